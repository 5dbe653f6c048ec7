/*
 * Maps one row of the dbo.codeRegionA table for LINQ to SQL, with rowID as primary key and each
 * mapped column backed by the private field named as its Storage. Every property setter follows
 * the same sequence: compare the new value with the stored one and, only if they differ, raise
 * PropertyChanging, write the field, then raise PropertyChanged with the property's name. Both
 * events go through the two protected Send methods, so a change-tracking subscriber always sees
 * the old value still in place when PropertyChanging arrives. The empty constructor leaves every
 * field at its CLR default until it is assigned or loaded.
 */
namespace EduClient2016
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.codeRegionA")]
	public class codeRegionA : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance is passed with every PropertyChanging event, so raising it never
		/// allocates. Its property name is empty, so a handler cannot tell which property is about
		/// to change and must treat the whole entity as changing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		/// <summary>
		/// LINQ to SQL reads and writes these fields directly through each column's Storage setting
		/// when rows are loaded, so materialising a row bypasses the setters and raises no change
		/// events.
		/// </summary>
		private System.Guid _rowID;

		private System.Nullable<int> _state;

		private string _description;

		private System.DateTime _updateTime;

		private int _recordYear;

		private int _sequenceID;

		private System.Guid _regionAID;

		private string _regionANo;

		private string _regionA;

		private string _regionType;

		private string _applicationScope;

		private string _physiognomyType;

		private int _area;

		private int _personLocal;

		private int _personFlow;

		private int _isNation;

		private int _isImmediacy;

		private System.Nullable<int> _Y2011;

		private System.Nullable<int> _Y2012;

		public codeRegionA()
		{
		}

		/// <summary>
		/// rowID is the only column marked IsPrimaryKey, so LINQ to SQL uses it to identify this
		/// row when tracking, updating or deleting the entity.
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
				if ((this._rowID != value))
				{
					// PropertyChanging must fire before the field is overwritten so a subscriber
					// can still read the old value; swapping these two lines would hand it the new
					// value instead.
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
				// The lifted != on Nullable<int> treats null as a value: a stored null and a new 5
				// differ, so the events fire, while null compared with null is equal and nothing
				// happens.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_updateTime", DbType="DateTime NOT NULL")]
		public System.DateTime updateTime
		{
			get
			{
				return this._updateTime;
			}
			set
			{
				// DateTime != compares ticks only and ignores Kind, so assigning the same instant
				// tagged with a different Kind raises no events and keeps the stored Kind.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sequenceID", DbType="Int NOT NULL")]
		public int sequenceID
		{
			get
			{
				return this._sequenceID;
			}
			set
			{
				if ((this._sequenceID != value))
				{
					this.SendPropertyChanging();
					this._sequenceID = value;
					this.SendPropertyChanged("sequenceID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_regionAID", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid regionAID
		{
			get
			{
				return this._regionAID;
			}
			set
			{
				if ((this._regionAID != value))
				{
					this.SendPropertyChanging();
					this._regionAID = value;
					this.SendPropertyChanged("regionAID");
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false and NVarChar(50) describe the column to LINQ to SQL only; the setter
		/// stores whatever string it receives, including null or one longer than 50 characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_regionANo", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string regionANo
		{
			get
			{
				return this._regionANo;
			}
			set
			{
				if ((this._regionANo != value))
				{
					this.SendPropertyChanging();
					this._regionANo = value;
					this.SendPropertyChanged("regionANo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_regionA", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string regionA
		{
			get
			{
				return this._regionA;
			}
			set
			{
				if ((this._regionA != value))
				{
					this.SendPropertyChanging();
					this._regionA = value;
					this.SendPropertyChanged("regionA");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_regionType", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string regionType
		{
			get
			{
				return this._regionType;
			}
			set
			{
				if ((this._regionType != value))
				{
					this.SendPropertyChanging();
					this._regionType = value;
					this.SendPropertyChanged("regionType");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_applicationScope", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string applicationScope
		{
			get
			{
				return this._applicationScope;
			}
			set
			{
				if ((this._applicationScope != value))
				{
					this.SendPropertyChanging();
					this._applicationScope = value;
					this.SendPropertyChanged("applicationScope");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_physiognomyType", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string physiognomyType
		{
			get
			{
				return this._physiognomyType;
			}
			set
			{
				if ((this._physiognomyType != value))
				{
					this.SendPropertyChanging();
					this._physiognomyType = value;
					this.SendPropertyChanged("physiognomyType");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_area", DbType="Int NOT NULL")]
		public int area
		{
			get
			{
				return this._area;
			}
			set
			{
				if ((this._area != value))
				{
					this.SendPropertyChanging();
					this._area = value;
					this.SendPropertyChanged("area");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_personLocal", DbType="Int NOT NULL")]
		public int personLocal
		{
			get
			{
				return this._personLocal;
			}
			set
			{
				if ((this._personLocal != value))
				{
					this.SendPropertyChanging();
					this._personLocal = value;
					this.SendPropertyChanged("personLocal");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_personFlow", DbType="Int NOT NULL")]
		public int personFlow
		{
			get
			{
				return this._personFlow;
			}
			set
			{
				if ((this._personFlow != value))
				{
					this.SendPropertyChanging();
					this._personFlow = value;
					this.SendPropertyChanged("personFlow");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isNation", DbType="Int NOT NULL")]
		public int isNation
		{
			get
			{
				return this._isNation;
			}
			set
			{
				if ((this._isNation != value))
				{
					this.SendPropertyChanging();
					this._isNation = value;
					this.SendPropertyChanged("isNation");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isImmediacy", DbType="Int NOT NULL")]
		public int isImmediacy
		{
			get
			{
				return this._isImmediacy;
			}
			set
			{
				if ((this._isImmediacy != value))
				{
					this.SendPropertyChanging();
					this._isImmediacy = value;
					this.SendPropertyChanged("isImmediacy");
				}
			}
		}
		
		/// <summary>
		/// Y2011 and Y2012 map nullable Int columns, so null here stands for a database NULL, not
		/// zero.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Y2011", DbType="Int")]
		public System.Nullable<int> Y2011
		{
			get
			{
				return this._Y2011;
			}
			set
			{
				if ((this._Y2011 != value))
				{
					this.SendPropertyChanging();
					this._Y2011 = value;
					this.SendPropertyChanged("Y2011");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Y2012", DbType="Int")]
		public System.Nullable<int> Y2012
		{
			get
			{
				return this._Y2012;
			}
			set
			{
				if ((this._Y2012 != value))
				{
					this.SendPropertyChanging();
					this._Y2012 = value;
					this.SendPropertyChanged("Y2012");
				}
			}
		}
		
		/// <summary>
		/// The two events satisfy INotifyPropertyChanging and INotifyPropertyChanged; a DataContext
		/// that tracks this entity can subscribe to them.
		/// </summary>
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
		/// Every setter calls this only after writing its field, so handlers that read the property
		/// back get the new value.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// Unlike the changing notification, each call allocates new args, because they
				// carry the specific property name.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
