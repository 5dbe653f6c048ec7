/*
 * Maps one row of the dbo.schoolDetailBusiness table to an object that LINQ to SQL can query and
 * write back, keyed on businessID. Each property wraps the private field named by its Storage
 * setting. When a new value differs from the stored one, the setter raises PropertyChanging,
 * stores the value, then raises PropertyChanged, so a subscribed DataContext hears of an edit both
 * before and after it happens. Loading a row writes the backing fields directly, so no events fire
 * while an object is filled from the database.
 */
namespace EduClient2016
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.schoolDetailBusiness")]
	public class schoolDetailBusiness : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// A single shared instance with an empty property name goes with each PropertyChanging
		/// event. The before-change notice therefore never says which property is about to change;
		/// only PropertyChanged carries the name.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _rowID;
		
		private System.Nullable<int> _state;
		
		private string _description;
		
		private System.DateTime _updateTime;
		
		private int _recordYear;
		
		private string _organizationNo;
		
		private string _businessTypeNo;
		
		private System.Guid _businessID;
		
		private string _result;
		
		private string _operatorName;
		
		private string _operatorEmail;
		
		/// <summary>
		/// The constructor sets nothing, so strings start null and updateTime starts at
		/// DateTime.MinValue. A SQL datetime column cannot hold year 1, so updateTime needs a real
		/// value before an insert.
		/// </summary>
		public schoolDetailBusiness()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_rowID", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid rowID
		{
			get
			{
				return this._rowID;
			}
			set
			{
				// Assigning an equal value raises no events and leaves nothing for the DataContext
				// to record. rowID is not the key, so a change to it is sent as an ordinary column
				// update.
				if ((this._rowID != value))
				{
					this.SendPropertyChanging();
					this._rowID = value;
					this.SendPropertyChanged("rowID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_state", DbType="Int")]
		public System.Nullable<int> state
		{
			get
			{
				return this._state;
			}
			set
			{
				// The lifted != on int? counts null and 0 as different, so switching between them
				// raises both events, while null to null raises none.
				if ((this._state != value))
				{
					this.SendPropertyChanging();
					this._state = value;
					this.SendPropertyChanged("state");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_description", DbType="NVarChar(50)")]
		public string description
		{
			get
			{
				return this._description;
			}
			set
			{
				// String != compares contents, so an equal string from another instance raises
				// nothing, whereas null and "" count as different. The NVarChar(50) length is not
				// checked here; an over-long value only meets the column limit when changes are
				// submitted.
				if ((this._description != value))
				{
					this.SendPropertyChanging();
					this._description = value;
					this.SendPropertyChanged("description");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_updateTime", DbType="DateTime NOT NULL")]
		public System.DateTime updateTime
		{
			get
			{
				return this._updateTime;
			}
			set
			{
				if ((this._updateTime != value))
				{
					this.SendPropertyChanging();
					this._updateTime = value;
					this.SendPropertyChanged("updateTime");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_recordYear", DbType="Int NOT NULL")]
		public int recordYear
		{
			get
			{
				return this._recordYear;
			}
			set
			{
				if ((this._recordYear != value))
				{
					this.SendPropertyChanging();
					this._recordYear = value;
					this.SendPropertyChanged("recordYear");
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false marks the column as non-null for LINQ to SQL, but the setter still
		/// accepts null, and nothing in this class stops a null from being submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_organizationNo", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string organizationNo
		{
			get
			{
				return this._organizationNo;
			}
			set
			{
				if ((this._organizationNo != value))
				{
					this.SendPropertyChanging();
					this._organizationNo = value;
					this.SendPropertyChanged("organizationNo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_businessTypeNo", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string businessTypeNo
		{
			get
			{
				return this._businessTypeNo;
			}
			set
			{
				if ((this._businessTypeNo != value))
				{
					this.SendPropertyChanging();
					this._businessTypeNo = value;
					this.SendPropertyChanged("businessTypeNo");
				}
			}
		}
		
		/// <summary>
		/// This is the only column marked IsPrimaryKey, so updates and deletes find the row by this
		/// value alone, and two loaded objects with the same businessID are treated as the same
		/// row.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_businessID", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid businessID
		{
			get
			{
				return this._businessID;
			}
			set
			{
				if ((this._businessID != value))
				{
					this.SendPropertyChanging();
					this._businessID = value;
					this.SendPropertyChanged("businessID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_result", DbType="NVarChar(MAX)")]
		public string result
		{
			get
			{
				return this._result;
			}
			set
			{
				if ((this._result != value))
				{
					this.SendPropertyChanging();
					this._result = value;
					this.SendPropertyChanged("result");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_operatorName", DbType="NVarChar(50)")]
		public string operatorName
		{
			get
			{
				return this._operatorName;
			}
			set
			{
				if ((this._operatorName != value))
				{
					this.SendPropertyChanging();
					this._operatorName = value;
					this.SendPropertyChanged("operatorName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_operatorEmail", DbType="NVarChar(255)")]
		public string operatorEmail
		{
			get
			{
				return this._operatorEmail;
			}
			set
			{
				if ((this._operatorEmail != value))
				{
					this.SendPropertyChanging();
					this._operatorEmail = value;
					this.SendPropertyChanged("operatorEmail");
				}
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Runs after the field is written, so a listener that reads the named property sees the
		/// new value; unlike the changing notice, new event arguments are built on each call.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
