/*
 * Maps one row of dbo.schoolPresentation for LINQ to SQL, keyed by rowID. Besides the shared
 * bookkeeping columns, it holds several free-text NVarChar(MAX) columns. Every setter skips equal
 * values; otherwise it raises PropertyChanging, stores the value, and raises PropertyChanged with
 * the property name. A DataContext uses the first event to keep the original values and binding
 * uses the second. Loading from the database writes the Storage fields directly, so it raises no
 * events.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;
using System;

namespace EduClient2016
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.schoolPresentation")]
	public class schoolPresentation : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// This object is shared by all instances and all setters, so signalling a pending change
		/// allocates nothing. The empty name does not say which column is changing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _rowID;
		
		private System.Nullable<int> _state;
		
		private string _description;
		
		private System.DateTime _updateTime;
		
		private int _recordYear;
		
		private string _organizationID;
		
		private string _organizationNo;
		
		private string _businessTypeNo;
		
		private string _organizationContent;
		
		private string _history;
		
		private string _academe;
		
		private string _major;
		
		private string _researchOrganization;
		
		private string _publication;
		
		private string _scholarship;
		
		private string _industry;
		
		private string _postDoctor;
		
		public schoolPresentation()
		{
		}
		
		/// <summary>
		/// The key Guid is not generated by the database, so callers set it before inserting.
		/// Tracked rows are matched by this value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_rowID", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid rowID
		{
			get
			{
				return this._rowID;
			}
			set
			{
				// Setting a value equal to the current one raises no events, so it does not count
				// as an edit.
				if ((this._rowID != value))
				{
					// The notice fires before the write, leaving the old value visible to
					// listeners that record originals.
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
				// Null and null compare equal here, but null and 0 do not, so that step raises
				// both events.
				if ((this._state != value))
				{
					this.SendPropertyChanging();
					this._state = value;
					this.SendPropertyChanged("state");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_description", DbType="NVarChar(MAX)")]
		public string description
		{
			get
			{
				return this._description;
			}
			set
			{
				if ((this._description != value))
				{
					this.SendPropertyChanging();
					this._description = value;
					this.SendPropertyChanged("description");
				}
			}
		}
		
		/// <summary>
		/// The default DateTime in a new object lies outside what the SQL DateTime type stores, so
		/// assign this before inserting. Only ticks are compared, not Kind.
		/// </summary>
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
		/// organizationID is NVarChar(50) NOT NULL with CanBeNull=false. The rule is declared to
		/// the mapping, and the setter itself accepts null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_organizationID", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string organizationID
		{
			get
			{
				return this._organizationID;
			}
			set
			{
				if ((this._organizationID != value))
				{
					this.SendPropertyChanging();
					this._organizationID = value;
					this.SendPropertyChanged("organizationID");
				}
			}
		}
		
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
		
		/// <summary>
		/// Unlike organizationNo, businessTypeNo here is a nullable NVarChar(50) without
		/// CanBeNull=false, so null is a valid stored value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_businessTypeNo", DbType="NVarChar(50)")]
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
		/// organizationContent and every text column after it are nullable NVarChar(MAX), so they
		/// take null or text of any length. String != compares by content.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_organizationContent", DbType="NVarChar(MAX)")]
		public string organizationContent
		{
			get
			{
				return this._organizationContent;
			}
			set
			{
				if ((this._organizationContent != value))
				{
					this.SendPropertyChanging();
					this._organizationContent = value;
					this.SendPropertyChanged("organizationContent");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_history", DbType="NVarChar(MAX)")]
		public string history
		{
			get
			{
				return this._history;
			}
			set
			{
				if ((this._history != value))
				{
					this.SendPropertyChanging();
					this._history = value;
					this.SendPropertyChanged("history");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_academe", DbType="NVarChar(MAX)")]
		public string academe
		{
			get
			{
				return this._academe;
			}
			set
			{
				if ((this._academe != value))
				{
					this.SendPropertyChanging();
					this._academe = value;
					this.SendPropertyChanged("academe");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_major", DbType="NVarChar(MAX)")]
		public string major
		{
			get
			{
				return this._major;
			}
			set
			{
				if ((this._major != value))
				{
					this.SendPropertyChanging();
					this._major = value;
					this.SendPropertyChanged("major");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_researchOrganization", DbType="NVarChar(MAX)")]
		public string researchOrganization
		{
			get
			{
				return this._researchOrganization;
			}
			set
			{
				if ((this._researchOrganization != value))
				{
					this.SendPropertyChanging();
					this._researchOrganization = value;
					this.SendPropertyChanged("researchOrganization");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_publication", DbType="NVarChar(MAX)")]
		public string publication
		{
			get
			{
				return this._publication;
			}
			set
			{
				if ((this._publication != value))
				{
					this.SendPropertyChanging();
					this._publication = value;
					this.SendPropertyChanged("publication");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_scholarship", DbType="NVarChar(MAX)")]
		public string scholarship
		{
			get
			{
				return this._scholarship;
			}
			set
			{
				if ((this._scholarship != value))
				{
					this.SendPropertyChanging();
					this._scholarship = value;
					this.SendPropertyChanged("scholarship");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_industry", DbType="NVarChar(MAX)")]
		public string industry
		{
			get
			{
				return this._industry;
			}
			set
			{
				if ((this._industry != value))
				{
					this.SendPropertyChanging();
					this._industry = value;
					this.SendPropertyChanged("industry");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_postDoctor", DbType="NVarChar(MAX)")]
		public string postDoctor
		{
			get
			{
				return this._postDoctor;
			}
			set
			{
				if ((this._postDoctor != value))
				{
					this.SendPropertyChanging();
					this._postDoctor = value;
					this.SendPropertyChanged("postDoctor");
				}
			}
		}
		
		/// <summary>
		/// LINQ to SQL subscribes here once the entity is attached, so that it can copy the row
		/// before the first change.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// This is virtual for derived entities. Without subscribers it returns at once, which is
		/// the case for an object that is neither attached nor bound.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Each call creates args carrying the name from the setter. That text must exactly match
		/// the property name for listeners that compare names.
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
