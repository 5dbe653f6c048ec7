#pragma warning disable 1591

namespace EduClient2016 {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	/// <summary>
	/// Holds one row of `dbo.statisticsReportHead`. None of its columns sets `IsPrimaryKey`, so
	/// LINQ to SQL can return rows of this type from queries but refuses to insert, update or
	/// delete them through SubmitChanges. The class implements no notification interface, so
	/// nothing outside it learns when a property changes.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.statisticsReportHead")]
	public class statisticsReportHead
	{
		
		/// <summary>
		/// Each backing field is named in the `Storage` argument of its column's attribute. LINQ to
		/// SQL writes query results directly into that field and skips the setter. Renaming a field
		/// without also changing the matching `Storage` string breaks the mapping when it is first
		/// used at run time, not at compile time.
		/// </summary>
		private string _parentNo;
		
		private string _parentName;
		
		private System.Guid _statisticsOrganizationID;
		
		private string _statisticsOrganizationNo;
		
		private string _statisticsOrganizationName;
		
		private string _statisticsOrganizationCode;
		
		private string _statisticsRegionA;
		
		private string _statisticsRegionB;
		
		private string _statisticsRegionC;
		
		private string _statisticsRegionD;
		
		private string _statisticsRegionE;
		
		private System.Nullable<int> _statisticsOrganizationLevel;
		
		private string _organizationType;
		
		private System.Nullable<int> _isNation;
		
		private System.Nullable<int> _isImmediacy;
		
		private string _upOrganizationNo;
		
		private string _upOrganizationName;
		
		private string _upOrganizationType;
		
		private System.Nullable<double> _x;
		
		private System.Nullable<double> _y;
		
		private string _organizationAddress;
		
		private string _zipcode;
		
		private string _areacode;
		
		private string _officeTelephone;
		
		private string _fax;
		
		private string _website;
		
		private string _email;
		
		private string _partyManagerName;
		
		private string _partyManagerDuty;
		
		private string _administratorName;
		
		private string _administratorDuty;
		
		private string _businessManagerName;
		
		private string _businessManagerDuty;
		
		private string _businessManagerContact;
		
		private System.Guid _instanceID;
		
		private string _businessTypeNo;
		
		private string _templateNo;
		
		private string _templateName;
		
		private string _templateNoDisplay;
		
		/// <summary>
		/// The constructor sets nothing. A new instance holds null strings, null nullable numbers
		/// and `Guid.Empty` until its properties are assigned or LINQ to SQL fills the fields.
		/// </summary>
		public statisticsReportHead()
		{
		}
		
		/// <summary>
		/// `DbType` states the column's server type, here a Unicode string of up to 50 characters.
		/// It shapes SQL parameters and any schema built from these attributes. The setter itself
		/// does no length check, so a longer value is accepted in memory.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_parentNo", DbType="NVarChar(50)")]
		public string parentNo
		{
			get
			{
				return this._parentNo;
			}
			set
			{
				// String `!=` compares text rather than references, so assigning an equal string
				// is skipped. With no events in this class, the check only avoids a redundant
				// write.
				if ((this._parentNo != value))
				{
					this._parentNo = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_parentName", DbType="NVarChar(50)")]
		public string parentName
		{
			get
			{
				return this._parentName;
			}
			set
			{
				if ((this._parentName != value))
				{
					this._parentName = value;
				}
			}
		}
		
		/// <summary>
		/// `NOT NULL` matches the non-nullable `Guid` property, so a database NULL can't appear
		/// here. An instance that was never filled reports `Guid.Empty`.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_statisticsOrganizationID", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid statisticsOrganizationID
		{
			get
			{
				return this._statisticsOrganizationID;
			}
			set
			{
				if ((this._statisticsOrganizationID != value))
				{
					this._statisticsOrganizationID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_statisticsOrganizationNo", DbType="NVarChar(50)")]
		public string statisticsOrganizationNo
		{
			get
			{
				return this._statisticsOrganizationNo;
			}
			set
			{
				if ((this._statisticsOrganizationNo != value))
				{
					this._statisticsOrganizationNo = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_statisticsOrganizationName", DbType="NVarChar(50)")]
		public string statisticsOrganizationName
		{
			get
			{
				return this._statisticsOrganizationName;
			}
			set
			{
				if ((this._statisticsOrganizationName != value))
				{
					this._statisticsOrganizationName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_statisticsOrganizationCode", DbType="NVarChar(50)")]
		public string statisticsOrganizationCode
		{
			get
			{
				return this._statisticsOrganizationCode;
			}
			set
			{
				if ((this._statisticsOrganizationCode != value))
				{
					this._statisticsOrganizationCode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_statisticsRegionA", DbType="NVarChar(50)")]
		public string statisticsRegionA
		{
			get
			{
				return this._statisticsRegionA;
			}
			set
			{
				if ((this._statisticsRegionA != value))
				{
					this._statisticsRegionA = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_statisticsRegionB", DbType="NVarChar(50)")]
		public string statisticsRegionB
		{
			get
			{
				return this._statisticsRegionB;
			}
			set
			{
				if ((this._statisticsRegionB != value))
				{
					this._statisticsRegionB = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_statisticsRegionC", DbType="NVarChar(50)")]
		public string statisticsRegionC
		{
			get
			{
				return this._statisticsRegionC;
			}
			set
			{
				if ((this._statisticsRegionC != value))
				{
					this._statisticsRegionC = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_statisticsRegionD", DbType="NVarChar(50)")]
		public string statisticsRegionD
		{
			get
			{
				return this._statisticsRegionD;
			}
			set
			{
				if ((this._statisticsRegionD != value))
				{
					this._statisticsRegionD = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_statisticsRegionE", DbType="NVarChar(50)")]
		public string statisticsRegionE
		{
			get
			{
				return this._statisticsRegionE;
			}
			set
			{
				if ((this._statisticsRegionE != value))
				{
					this._statisticsRegionE = value;
				}
			}
		}
		
		/// <summary>
		/// `Nullable&lt;int&gt;` carries a SQL NULL as null, so callers must test `HasValue` before
		/// using the number.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_statisticsOrganizationLevel", DbType="Int")]
		public System.Nullable<int> statisticsOrganizationLevel
		{
			get
			{
				return this._statisticsOrganizationLevel;
			}
			set
			{
				// The lifted `!=` on nullable ints treats two nulls as equal, so null to null is
				// skipped. Null and 0 count as different: assigning 0 over null, or null over 0,
				// does write.
				if ((this._statisticsOrganizationLevel != value))
				{
					this._statisticsOrganizationLevel = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_organizationType", DbType="NVarChar(50)")]
		public string organizationType
		{
			get
			{
				return this._organizationType;
			}
			set
			{
				if ((this._organizationType != value))
				{
					this._organizationType = value;
				}
			}
		}
		
		/// <summary>
		/// This column is nullable here but declared `Int NOT NULL` on `powerUser.isNation`. Code
		/// that copies between the two types must decide what to do with null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isNation", DbType="Int")]
		public System.Nullable<int> isNation
		{
			get
			{
				return this._isNation;
			}
			set
			{
				if ((this._isNation != value))
				{
					this._isNation = value;
				}
			}
		}
		
		/// <summary>
		/// Same nullable-int handling as `isNation`, and the same nullability difference from the
		/// `powerUser` property of the same name.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isImmediacy", DbType="Int")]
		public System.Nullable<int> isImmediacy
		{
			get
			{
				return this._isImmediacy;
			}
			set
			{
				if ((this._isImmediacy != value))
				{
					this._isImmediacy = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_upOrganizationNo", DbType="NVarChar(50)")]
		public string upOrganizationNo
		{
			get
			{
				return this._upOrganizationNo;
			}
			set
			{
				if ((this._upOrganizationNo != value))
				{
					this._upOrganizationNo = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_upOrganizationName", DbType="NVarChar(50)")]
		public string upOrganizationName
		{
			get
			{
				return this._upOrganizationName;
			}
			set
			{
				if ((this._upOrganizationName != value))
				{
					this._upOrganizationName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_upOrganizationType", DbType="NVarChar(50)")]
		public string upOrganizationType
		{
			get
			{
				return this._upOrganizationType;
			}
			set
			{
				if ((this._upOrganizationType != value))
				{
					this._upOrganizationType = value;
				}
			}
		}
		
		/// <summary>
		/// SQL `Float` maps to `double`. `x` and `y` are each nullable on their own, so one can be
		/// set while the other is null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_x", DbType="Float")]
		public System.Nullable<double> x
		{
			get
			{
				return this._x;
			}
			set
			{
				if ((this._x != value))
				{
					this._x = value;
				}
			}
		}
		
		/// <summary>
		/// `double?` `!=` follows IEEE comparison on the underlying value: NaN never equals NaN, so
		/// assigning NaN over NaN still writes.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_y", DbType="Float")]
		public System.Nullable<double> y
		{
			get
			{
				return this._y;
			}
			set
			{
				if ((this._y != value))
				{
					this._y = value;
				}
			}
		}
		
		/// <summary>
		/// Allows 255 characters here, while the column of the same name on `powerUser` allows 50.
		/// A value read from this view can be too long for that table.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_organizationAddress", DbType="NVarChar(255)")]
		public string organizationAddress
		{
			get
			{
				return this._organizationAddress;
			}
			set
			{
				if ((this._organizationAddress != value))
				{
					this._organizationAddress = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_zipcode", DbType="NVarChar(50)")]
		public string zipcode
		{
			get
			{
				return this._zipcode;
			}
			set
			{
				if ((this._zipcode != value))
				{
					this._zipcode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_areacode", DbType="NVarChar(50)")]
		public string areacode
		{
			get
			{
				return this._areacode;
			}
			set
			{
				if ((this._areacode != value))
				{
					this._areacode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_officeTelephone", DbType="NVarChar(50)")]
		public string officeTelephone
		{
			get
			{
				return this._officeTelephone;
			}
			set
			{
				if ((this._officeTelephone != value))
				{
					this._officeTelephone = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fax", DbType="NVarChar(50)")]
		public string fax
		{
			get
			{
				return this._fax;
			}
			set
			{
				if ((this._fax != value))
				{
					this._fax = value;
				}
			}
		}
		
		/// <summary>
		/// Also 255 characters, unlike the 50-character contact columns around it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_website", DbType="NVarChar(255)")]
		public string website
		{
			get
			{
				return this._website;
			}
			set
			{
				if ((this._website != value))
				{
					this._website = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_email", DbType="NVarChar(50)")]
		public string email
		{
			get
			{
				return this._email;
			}
			set
			{
				if ((this._email != value))
				{
					this._email = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_partyManagerName", DbType="NVarChar(50)")]
		public string partyManagerName
		{
			get
			{
				return this._partyManagerName;
			}
			set
			{
				if ((this._partyManagerName != value))
				{
					this._partyManagerName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_partyManagerDuty", DbType="NVarChar(50)")]
		public string partyManagerDuty
		{
			get
			{
				return this._partyManagerDuty;
			}
			set
			{
				if ((this._partyManagerDuty != value))
				{
					this._partyManagerDuty = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_administratorName", DbType="NVarChar(50)")]
		public string administratorName
		{
			get
			{
				return this._administratorName;
			}
			set
			{
				if ((this._administratorName != value))
				{
					this._administratorName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_administratorDuty", DbType="NVarChar(50)")]
		public string administratorDuty
		{
			get
			{
				return this._administratorDuty;
			}
			set
			{
				if ((this._administratorDuty != value))
				{
					this._administratorDuty = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_businessManagerName", DbType="NVarChar(50)")]
		public string businessManagerName
		{
			get
			{
				return this._businessManagerName;
			}
			set
			{
				if ((this._businessManagerName != value))
				{
					this._businessManagerName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_businessManagerDuty", DbType="NVarChar(50)")]
		public string businessManagerDuty
		{
			get
			{
				return this._businessManagerDuty;
			}
			set
			{
				if ((this._businessManagerDuty != value))
				{
					this._businessManagerDuty = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_businessManagerContact", DbType="NVarChar(50)")]
		public string businessManagerContact
		{
			get
			{
				return this._businessManagerContact;
			}
			set
			{
				if ((this._businessManagerContact != value))
				{
					this._businessManagerContact = value;
				}
			}
		}
		
		/// <summary>
		/// A second non-nullable Guid column. Neither Guid column is marked as a key, so the class
		/// still has no identity for the DataContext to track.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_instanceID", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid instanceID
		{
			get
			{
				return this._instanceID;
			}
			set
			{
				if ((this._instanceID != value))
				{
					this._instanceID = value;
				}
			}
		}
		
		/// <summary>
		/// `CanBeNull=false` tells LINQ to SQL the column holds no NULLs. The setter does not
		/// enforce this, so null can still be assigned to the property in memory.
		/// </summary>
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
					this._businessTypeNo = value;
				}
			}
		}
		
		/// <summary>
		/// Same non-null string rule as `businessTypeNo`. The four `template` and `businessType`
		/// columns are the only strings in this class declared `NOT NULL`.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_templateNo", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string templateNo
		{
			get
			{
				return this._templateNo;
			}
			set
			{
				if ((this._templateNo != value))
				{
					this._templateNo = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_templateName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string templateName
		{
			get
			{
				return this._templateName;
			}
			set
			{
				if ((this._templateName != value))
				{
					this._templateName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_templateNoDisplay", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string templateNoDisplay
		{
			get
			{
				return this._templateNoDisplay;
			}
			set
			{
				if ((this._templateNoDisplay != value))
				{
					this._templateNoDisplay = value;
				}
			}
		}
	}

	/// <summary>
	/// Holds one row of `dbo.powerUser`. `rowID` is its primary key, so the DataContext can track
	/// instances and write inserts, updates and deletes. It implements `INotifyPropertyChanging`,
	/// which LINQ to SQL uses to copy an entity's original values just before its first change
	/// instead of copying every loaded entity up front.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.powerUser")]
	public class powerUser : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name is passed on every changing
		/// notification. This avoids an allocation per set, but a `PropertyChanging` handler cannot
		/// tell which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _rowID;
		
		private System.Nullable<int> _state;
		
		private string _description;
		
		/// <summary>
		/// A non-nullable `DateTime` that starts at `DateTime.MinValue`. That value lies below the
		/// lowest value SQL Server's `datetime` type accepts, so it must be set before the row is
		/// inserted.
		/// </summary>
		private System.DateTime _updateTime;
		
		private string _organizationType;
		
		/// <summary>
		/// Non-nullable `int` for an `Int NOT NULL` column. It defaults to 0 until assigned.
		/// </summary>
		private int _organizationLevel;
		
		private System.Guid _organizationID;
		
		private string _organizationNo;
		
		private string _organizationName;
		
		private string _dutyScope;
		
		private string _createOrganizationNo;
		
		private string _createOrganizationName;
		
		private string _regionA;
		
		private string _regionB;
		
		private string _regionC;
		
		private string _regionD;
		
		private string _regionE;
		
		private string _regionType;
		
		private int _isNation;
		
		private int _isImmediacy;
		
		private System.Guid _userID;
		
		private string _accountID;
		
		private string _password;
		
		private string _isFreeze;
		
		private string _accessType;
		
		private string _personName;
		
		private string _businessDuty;
		
		private string _sex;
		
		private System.DateTime _birthday;
		
		private string _organizationAddress;
		
		private string _officeTelephone;
		
		private string _mobilePhone;
		
		private string _zipcode;
		
		private string _email;
		
		private string _userMessage;

		/// <summary>
		/// The constructor sets nothing, so every non-null string column starts as null, and the
		/// `DateTime` and `Guid` columns start at their defaults until assigned.
		/// </summary>
		public powerUser()
		{
		}
		
		/// <summary>
		/// `IsPrimaryKey` makes `rowID` the identity the DataContext uses to find and cache this
		/// row. LINQ to SQL does not allow the key of an entity it already tracks to change, so set
		/// `rowID` before the instance is attached or inserted.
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
				// Assigning a value equal to the current one raises no events, so the DataContext
				// does not see the entity as modified.
				if ((this._rowID != value))
				{
					// Changing is raised while the field still holds the old value, so a listener
					// such as the DataContext can record the original value. The new value is
					// stored next, and `PropertyChanged` then reports it under the property's
					// name. Reordering these three steps would let the listener record the new
					// value as the original.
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
				if ((this._state != value))
				{
					this.SendPropertyChanging();
					this._state = value;
					this.SendPropertyChanged("state");
				}
			}
		}
		
		/// <summary>
		/// `NVarChar(MAX)` with no `CanBeNull` setting, so this column may be null, unlike most
		/// strings in this class.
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
		
		/// <summary>
		/// Unlike `statisticsReportHead.organizationType`, this column is declared non-null. Rows
		/// built from that view may carry null here and need a value before insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_organizationType", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string organizationType
		{
			get
			{
				return this._organizationType;
			}
			set
			{
				if ((this._organizationType != value))
				{
					this.SendPropertyChanging();
					this._organizationType = value;
					this.SendPropertyChanged("organizationType");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_organizationLevel", DbType="Int NOT NULL")]
		public int organizationLevel
		{
			get
			{
				return this._organizationLevel;
			}
			set
			{
				if ((this._organizationLevel != value))
				{
					this.SendPropertyChanging();
					this._organizationLevel = value;
					this.SendPropertyChanged("organizationLevel");
				}
			}
		}
		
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dutyScope", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string dutyScope
		{
			get
			{
				return this._dutyScope;
			}
			set
			{
				if ((this._dutyScope != value))
				{
					this.SendPropertyChanging();
					this._dutyScope = value;
					this.SendPropertyChanged("dutyScope");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createOrganizationNo", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string createOrganizationNo
		{
			get
			{
				return this._createOrganizationNo;
			}
			set
			{
				if ((this._createOrganizationNo != value))
				{
					this.SendPropertyChanging();
					this._createOrganizationNo = value;
					this.SendPropertyChanged("createOrganizationNo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createOrganizationName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string createOrganizationName
		{
			get
			{
				return this._createOrganizationName;
			}
			set
			{
				if ((this._createOrganizationName != value))
				{
					this.SendPropertyChanging();
					this._createOrganizationName = value;
					this.SendPropertyChanged("createOrganizationName");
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_regionB", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string regionB
		{
			get
			{
				return this._regionB;
			}
			set
			{
				if ((this._regionB != value))
				{
					this.SendPropertyChanging();
					this._regionB = value;
					this.SendPropertyChanged("regionB");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_regionC", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string regionC
		{
			get
			{
				return this._regionC;
			}
			set
			{
				if ((this._regionC != value))
				{
					this.SendPropertyChanging();
					this._regionC = value;
					this.SendPropertyChanged("regionC");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_regionD", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string regionD
		{
			get
			{
				return this._regionD;
			}
			set
			{
				if ((this._regionD != value))
				{
					this.SendPropertyChanging();
					this._regionD = value;
					this.SendPropertyChanged("regionD");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_regionE", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string regionE
		{
			get
			{
				return this._regionE;
			}
			set
			{
				if ((this._regionE != value))
				{
					this.SendPropertyChanging();
					this._regionE = value;
					this.SendPropertyChanged("regionE");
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
		
		/// <summary>
		/// Plain `int` for `Int NOT NULL`, defaulting to 0, while the view's property of the same
		/// name is `int?`.
		/// </summary>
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_userID", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid userID
		{
			get
			{
				return this._userID;
			}
			set
			{
				if ((this._userID != value))
				{
					this.SendPropertyChanging();
					this._userID = value;
					this.SendPropertyChanged("userID");
				}
			}
		}
		
		/// <summary>
		/// Every string column from here to `email` is declared `NVarChar(50) NOT NULL`. A new row
		/// therefore needs each of them set to a non-null string before it is submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_accountID", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string accountID
		{
			get
			{
				return this._accountID;
			}
			set
			{
				if ((this._accountID != value))
				{
					this.SendPropertyChanging();
					this._accountID = value;
					this.SendPropertyChanged("accountID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_password", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string password
		{
			get
			{
				return this._password;
			}
			set
			{
				if ((this._password != value))
				{
					this.SendPropertyChanging();
					this._password = value;
					this.SendPropertyChanged("password");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isFreeze", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string isFreeze
		{
			get
			{
				return this._isFreeze;
			}
			set
			{
				if ((this._isFreeze != value))
				{
					this.SendPropertyChanging();
					this._isFreeze = value;
					this.SendPropertyChanged("isFreeze");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_accessType", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string accessType
		{
			get
			{
				return this._accessType;
			}
			set
			{
				if ((this._accessType != value))
				{
					this.SendPropertyChanging();
					this._accessType = value;
					this.SendPropertyChanged("accessType");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_personName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string personName
		{
			get
			{
				return this._personName;
			}
			set
			{
				if ((this._personName != value))
				{
					this.SendPropertyChanging();
					this._personName = value;
					this.SendPropertyChanged("personName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_businessDuty", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string businessDuty
		{
			get
			{
				return this._businessDuty;
			}
			set
			{
				if ((this._businessDuty != value))
				{
					this.SendPropertyChanging();
					this._businessDuty = value;
					this.SendPropertyChanged("businessDuty");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sex", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string sex
		{
			get
			{
				return this._sex;
			}
			set
			{
				if ((this._sex != value))
				{
					this.SendPropertyChanging();
					this._sex = value;
					this.SendPropertyChanged("sex");
				}
			}
		}
		
		/// <summary>
		/// Same `DateTime` default issue as `updateTime`: the value must be assigned before an
		/// insert reaches the server.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_birthday", DbType="DateTime NOT NULL")]
		public System.DateTime birthday
		{
			get
			{
				return this._birthday;
			}
			set
			{
				if ((this._birthday != value))
				{
					this.SendPropertyChanging();
					this._birthday = value;
					this.SendPropertyChanged("birthday");
				}
			}
		}
		
		/// <summary>
		/// Limited to 50 characters, so an address taken from
		/// `statisticsReportHead.organizationAddress` (up to 255) can exceed this column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_organizationAddress", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string organizationAddress
		{
			get
			{
				return this._organizationAddress;
			}
			set
			{
				if ((this._organizationAddress != value))
				{
					this.SendPropertyChanging();
					this._organizationAddress = value;
					this.SendPropertyChanged("organizationAddress");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_officeTelephone", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string officeTelephone
		{
			get
			{
				return this._officeTelephone;
			}
			set
			{
				if ((this._officeTelephone != value))
				{
					this.SendPropertyChanging();
					this._officeTelephone = value;
					this.SendPropertyChanged("officeTelephone");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_mobilePhone", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string mobilePhone
		{
			get
			{
				return this._mobilePhone;
			}
			set
			{
				if ((this._mobilePhone != value))
				{
					this.SendPropertyChanging();
					this._mobilePhone = value;
					this.SendPropertyChanged("mobilePhone");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_zipcode", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string zipcode
		{
			get
			{
				return this._zipcode;
			}
			set
			{
				if ((this._zipcode != value))
				{
					this.SendPropertyChanging();
					this._zipcode = value;
					this.SendPropertyChanged("zipcode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_email", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string email
		{
			get
			{
				return this._email;
			}
			set
			{
				if ((this._email != value))
				{
					this.SendPropertyChanging();
					this._email = value;
					this.SendPropertyChanged("email");
				}
			}
		}
		
		/// <summary>
		/// Nullable `NVarChar(MAX)`, the only string besides `description` without a length limit
		/// or a non-null rule.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_userMessage", DbType="NVarChar(MAX)")]
		public string userMessage
		{
			get
			{
				return this._userMessage;
			}
			set
			{
				if ((this._userMessage != value))
				{
					this.SendPropertyChanging();
					this._userMessage = value;
					this.SendPropertyChanged("userMessage");
				}
			}
		}
		
		/// <summary>
		/// Raised through `SendPropertyChanging` before any column field changes. LINQ to SQL
		/// subscribes to it to track this entity.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Raised through `SendPropertyChanged` after a field changes, carrying the property's
		/// name. Data-binding code can listen to it.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Does nothing when no handler is subscribed. Otherwise it passes the shared empty-name
		/// args, so handlers learn only that some property is changing. The method is virtual, so a
		/// subclass can override it; an override that does not call this base method would leave
		/// the DataContext unaware of edits.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Builds new args for each call with the name passed by the setter. The names passed are
		/// literal strings, so renaming a property also means updating the string in its setter.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

	/// <summary>
	/// Holds one row of `dbo.sysCheckReportView`: an item code, a group label and a count-like
	/// value. Like `statisticsReportHead`, it has no primary key and raises no events, so LINQ to
	/// SQL treats it as read-only query output.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.sysCheckReportView")]
	public class sysCheckReportView
	{
		
		private string _item;
		
		private string _groupA;
		
		private System.Nullable<int> _vlaue;
		
		public sysCheckReportView()
		{
		}
		
		/// <summary>
		/// Uses `VarChar` (non-Unicode) with a 4-character limit and no nulls. It is the only
		/// non-Unicode column in these classes.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_item", DbType="VarChar(4) NOT NULL", CanBeNull=false)]
		public string item
		{
			get
			{
				return this._item;
			}
			set
			{
				if ((this._item != value))
				{
					this._item = value;
				}
			}
		}
		
		/// <summary>
		/// A non-null Unicode string of up to 100 characters. The setter does not enforce the
		/// non-null rule.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_groupA", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
		public string groupA
		{
			get
			{
				return this._groupA;
			}
			set
			{
				if ((this._groupA != value))
				{
					this._groupA = value;
				}
			}
		}
		
		/// <summary>
		/// The property keeps the column's spelling `vlaue`, because LINQ to SQL matches the member
		/// name to the column when no `Name` is given. Renaming it would point the mapping at a
		/// column of the new name. The value is nullable and may come back null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_vlaue", DbType="Int")]
		public System.Nullable<int> vlaue
		{
			get
			{
				return this._vlaue;
			}
			set
			{
				if ((this._vlaue != value))
				{
					this._vlaue = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
