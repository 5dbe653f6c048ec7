/*
 * Maps one row of the dbo.universityMajorRelation table to an object for LINQ to SQL. Each public
 * property is bound to a column through its attribute and keeps its value in the private field
 * named by Storage. Every setter follows the same steps: it compares the new value with the
 * current one, raises PropertyChanging, stores the value, then raises PropertyChanged with the
 * property's name. A DataContext that watches these events learns about an edit before the field
 * is overwritten, so it can record the old value and later send only changed columns in an update.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;
using System.Linq.Expressions;

namespace EduClient2016
{
    /// <summary>
    /// The table name here must match the database exactly, because LINQ to SQL builds its SELECT,
    /// INSERT, UPDATE and DELETE statements from this attribute and from the column attributes
    /// below.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.universityMajorRelation")]
	public class universityMajorRelation : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name is passed on every PropertyChanging
		/// call, so listeners learn that some property is about to change but not which one.
		/// Sharing it also means no new event-args object is created per set.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Backing field of the primary key rowID; it holds Guid.Empty until a value is assigned.
		/// </summary>
		private System.Guid _rowID;
		
		/// <summary>
		/// This is the only value-type field declared nullable, matching the one Int column below
		/// that has no NOT NULL.
		/// </summary>
		private System.Nullable<int> _state;
		
		private string _description;
		
		/// <summary>
		/// A new instance holds DateTime.MinValue here until a value is assigned. SQL Server's
		/// datetime type only starts in 1753, so that default cannot be stored in this column.
		/// </summary>
		private System.DateTime _updateTime;
		
		/// <summary>
		/// The int fields of a new instance start at 0, and string fields start at null.
		/// </summary>
		private int _recordYear;
		
		private string _degree;
		
		private int _degreeType;
		
		private int _isDoctor;
		
		private string _studentType;
		
		private string _majorCategory;
		
		private string _majorCategoryNo;
		
		private string _majorType;
		
		private string _majorTypeNo;
		
		private string _majorName;
		
		private string _majorNo;
		
		private string _customMajorName;
		
		private int _periods;
		
		private string _schoolAttrib;
		
		private string _schoolTypeGroup;
		
		private string _schoolType;
		
		private string _schoolTypeNo;
		
		private int _isLastYearCancel;
		
		private string _universityType;
		
		private string _universityTypeNo;
		
		/// <summary>
		/// Starts as Guid.Empty on a new instance, just like the key field.
		/// </summary>
		private System.Guid _organizationID;
		
		private string _organizationNo;
		
		private string _organizationName;
		
		private string _businessType;
		
		private string _businessTypeNo;
		
		private int _businessLevel;

        /// <summary>
        /// Event that is raised just before the property's value is changed.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// Event that is raised immediately after the property's value is changed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Sets nothing, so every field keeps the defaults of its type until the caller or LINQ to
		/// SQL materialization assigns it.
		/// </summary>
		public universityMajorRelation()
		{
		}
		
		/// <summary>
		/// IsPrimaryKey makes this value the row's identity: the DataContext keys its identity
		/// cache on it and uses it in the WHERE clause of updates and deletes.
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
				// Assigning the value the field already holds raises no events, so the tracker
				// does not record a change for it.
				if ((this._rowID != value))
				{
					// PropertyChanging must fire before the field is overwritten, because a
					// listener that snapshots the object needs to see the old value at this point.
					this.SendPropertyChanging();
					this._rowID = value;
					// The string passed here must stay equal to the property name, since
					// PropertyChanged listeners look the property up by this name.
					this.SendPropertyChanged("rowID");
				}
			}
		}
		
		/// <summary>
		/// Column declared as plain Int with no NOT NULL, so null values from the database load as
		/// null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_state", DbType="Int")]
		public System.Nullable<int> state
		{
			get
			{
				return this._state;
			}
			set
			{
				// The comparison is the lifted nullable operator: null against null counts as
				// equal and raises nothing, while null against 5 counts as different and raises
				// both events.
				if ((this._state != value))
				{
					this.SendPropertyChanging();
					this._state = value;
					this.SendPropertyChanged("state");
				}
			}
		}
		
		/// <summary>
		/// NVarChar(MAX) with no CanBeNull setting, so this string column accepts null in the
		/// mapping.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_description", DbType="NVarChar(MAX)")]
		public string description
		{
			get
			{
				return this._description;
			}
			set
			{
				// String != compares the characters, not the references, so assigning an equal
				// string held in a different object does not count as a change.
				if ((this._description != value))
				{
					this.SendPropertyChanging();
					this._description = value;
					this.SendPropertyChanged("description");
				}
			}
		}
		
		/// <summary>
		/// NOT NULL DateTime column; see the note on its field about the default value.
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
				// DateTime equality compares only Ticks and ignores Kind, so changing only the
				// Kind of an equal instant raises no events.
				if ((this._updateTime != value))
				{
					this.SendPropertyChanging();
					this._updateTime = value;
					this.SendPropertyChanged("updateTime");
				}
			}
		}
		
		/// <summary>
		/// Int NOT NULL column, stored as a plain int with no range check in the setter.
		/// </summary>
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
		/// CanBeNull=false tells LINQ to SQL that the column is non-nullable. The setter still
		/// accepts null, and the database's NOT NULL constraint applies when the row is written.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_degree", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string degree
		{
			get
			{
				return this._degree;
			}
			set
			{
				if ((this._degree != value))
				{
					this.SendPropertyChanging();
					this._degree = value;
					this.SendPropertyChanged("degree");
				}
			}
		}
		
		/// <summary>
		/// Any int is accepted; the shown code checks neither range nor allowed values.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_degreeType", DbType="Int NOT NULL")]
		public int degreeType
		{
			get
			{
				return this._degreeType;
			}
			set
			{
				if ((this._degreeType != value))
				{
					this.SendPropertyChanging();
					this._degreeType = value;
					this.SendPropertyChanged("degreeType");
				}
			}
		}
		
		/// <summary>
		/// Stored as an Int column and exposed as int rather than bool, so any integer can be
		/// written, not only 0 and 1.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isDoctor", DbType="Int NOT NULL")]
		public int isDoctor
		{
			get
			{
				return this._isDoctor;
			}
			set
			{
				if ((this._isDoctor != value))
				{
					this.SendPropertyChanging();
					this._isDoctor = value;
					this.SendPropertyChanged("isDoctor");
				}
			}
		}
		
		/// <summary>
		/// Follows the same NVarChar(50) NOT NULL pattern as degree. No length check happens in the
		/// setter, so a longer string only fails when it is written to the database.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_studentType", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string studentType
		{
			get
			{
				return this._studentType;
			}
			set
			{
				if ((this._studentType != value))
				{
					this.SendPropertyChanging();
					this._studentType = value;
					this.SendPropertyChanged("studentType");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_majorCategory", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string majorCategory
		{
			get
			{
				return this._majorCategory;
			}
			set
			{
				if ((this._majorCategory != value))
				{
					this.SendPropertyChanging();
					this._majorCategory = value;
					this.SendPropertyChanged("majorCategory");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_majorCategoryNo", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string majorCategoryNo
		{
			get
			{
				return this._majorCategoryNo;
			}
			set
			{
				if ((this._majorCategoryNo != value))
				{
					this.SendPropertyChanging();
					this._majorCategoryNo = value;
					this.SendPropertyChanged("majorCategoryNo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_majorType", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string majorType
		{
			get
			{
				return this._majorType;
			}
			set
			{
				if ((this._majorType != value))
				{
					this.SendPropertyChanging();
					this._majorType = value;
					this.SendPropertyChanged("majorType");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_majorTypeNo", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string majorTypeNo
		{
			get
			{
				return this._majorTypeNo;
			}
			set
			{
				if ((this._majorTypeNo != value))
				{
					this.SendPropertyChanging();
					this._majorTypeNo = value;
					this.SendPropertyChanged("majorTypeNo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_majorName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string majorName
		{
			get
			{
				return this._majorName;
			}
			set
			{
				if ((this._majorName != value))
				{
					this.SendPropertyChanging();
					this._majorName = value;
					this.SendPropertyChanged("majorName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_majorNo", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string majorNo
		{
			get
			{
				return this._majorNo;
			}
			set
			{
				if ((this._majorNo != value))
				{
					this.SendPropertyChanging();
					this._majorNo = value;
					this.SendPropertyChanged("majorNo");
				}
			}
		}
		
		/// <summary>
		/// Same pattern as the other NVarChar(50) NOT NULL strings; it is not tied to majorName in
		/// this class.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_customMajorName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string customMajorName
		{
			get
			{
				return this._customMajorName;
			}
			set
			{
				if ((this._customMajorName != value))
				{
					this.SendPropertyChanging();
					this._customMajorName = value;
					this.SendPropertyChanged("customMajorName");
				}
			}
		}
		
		/// <summary>
		/// Int NOT NULL column with no validation in the setter; zero and negative values are
		/// accepted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_periods", DbType="Int NOT NULL")]
		public int periods
		{
			get
			{
				return this._periods;
			}
			set
			{
				if ((this._periods != value))
				{
					this.SendPropertyChanging();
					this._periods = value;
					this.SendPropertyChanged("periods");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_schoolAttrib", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string schoolAttrib
		{
			get
			{
				return this._schoolAttrib;
			}
			set
			{
				if ((this._schoolAttrib != value))
				{
					this.SendPropertyChanging();
					this._schoolAttrib = value;
					this.SendPropertyChanged("schoolAttrib");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_schoolTypeGroup", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string schoolTypeGroup
		{
			get
			{
				return this._schoolTypeGroup;
			}
			set
			{
				if ((this._schoolTypeGroup != value))
				{
					this.SendPropertyChanging();
					this._schoolTypeGroup = value;
					this.SendPropertyChanged("schoolTypeGroup");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_schoolType", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string schoolType
		{
			get
			{
				return this._schoolType;
			}
			set
			{
				if ((this._schoolType != value))
				{
					this.SendPropertyChanging();
					this._schoolType = value;
					this.SendPropertyChanged("schoolType");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_schoolTypeNo", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string schoolTypeNo
		{
			get
			{
				return this._schoolTypeNo;
			}
			set
			{
				if ((this._schoolTypeNo != value))
				{
					this.SendPropertyChanging();
					this._schoolTypeNo = value;
					this.SendPropertyChanged("schoolTypeNo");
				}
			}
		}
		
		/// <summary>
		/// Int column exposed as int, like isDoctor, so any integer is accepted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isLastYearCancel", DbType="Int NOT NULL")]
		public int isLastYearCancel
		{
			get
			{
				return this._isLastYearCancel;
			}
			set
			{
				if ((this._isLastYearCancel != value))
				{
					this.SendPropertyChanging();
					this._isLastYearCancel = value;
					this.SendPropertyChanged("isLastYearCancel");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_universityType", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string universityType
		{
			get
			{
				return this._universityType;
			}
			set
			{
				if ((this._universityType != value))
				{
					this.SendPropertyChanging();
					this._universityType = value;
					this.SendPropertyChanged("universityType");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_universityTypeNo", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string universityTypeNo
		{
			get
			{
				return this._universityTypeNo;
			}
			set
			{
				if ((this._universityTypeNo != value))
				{
					this.SendPropertyChanging();
					this._universityTypeNo = value;
					this.SendPropertyChanged("universityTypeNo");
				}
			}
		}
		
		/// <summary>
		/// Not marked as a key and with no association declared here, so LINQ to SQL treats it as
		/// an ordinary column value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_organizationID", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid organizationID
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
		
		/// <summary>
		/// Stored independently of organizationID; nothing in this class keeps the two in
		/// agreement.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_organizationName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string organizationName
		{
			get
			{
				return this._organizationName;
			}
			set
			{
				if ((this._organizationName != value))
				{
					this.SendPropertyChanging();
					this._organizationName = value;
					this.SendPropertyChanged("organizationName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_businessType", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string businessType
		{
			get
			{
				return this._businessType;
			}
			set
			{
				if ((this._businessType != value))
				{
					this.SendPropertyChanging();
					this._businessType = value;
					this.SendPropertyChanged("businessType");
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
		/// Last mapped column; like the other Int NOT NULL columns it defaults to 0 on a new
		/// instance.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_businessLevel", DbType="Int NOT NULL")]
		public int businessLevel
		{
			get
			{
				return this._businessLevel;
			}
			set
			{
				if ((this._businessLevel != value))
				{
					this.SendPropertyChanging();
					this._businessLevel = value;
					this.SendPropertyChanged("businessLevel");
				}
			}
		}
		
		/// <summary>
		/// Virtual, so a derived class can add behavior before a change; an override that skips the
		/// base call stops PropertyChanging from reaching subscribers.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			// With no subscribers, for example an object created outside any DataContext, setting
			// a property only stores the value.
			if ((this.PropertyChanging != null))
			{
				// Always passes the shared empty-name args from the static field instead of the
				// property being changed.
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Called by every setter after the field has been assigned, so handlers read the new
		/// value.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// A new PropertyChangedEventArgs is built on each call so that the property name
				// reaches listeners such as data-binding code.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
