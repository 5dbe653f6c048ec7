#pragma warning disable 1591

namespace EduClient2016
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.excelTemplateStatisticsRelation")]
	public partial class excelTemplateStatisticsRelation : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One PropertyChangingEventArgs with an empty property name is created once for the class
		/// and reused by every setter, so raising PropertyChanging allocates nothing. Listeners
		/// learn only that some member of this object is about to change, not which one. A
		/// DataContext tracking the object can use that signal to copy the original values before
		/// the first write lands.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Backing field for the primary-key column. The ColumnAttribute on rowID names it through
		/// Storage, which lets LINQ to SQL fill the field directly when it materializes a row,
		/// without going through the setter, its hooks or its events.
		/// </summary>
		private System.Guid _rowID;
		
		/// <summary>
		/// Nullable because the mapped column is plain Int without NOT NULL; a null here stands for
		/// a database NULL, not for zero.
		/// </summary>
		private System.Nullable<int> _state;
		
		private string _description;
		
		private System.DateTime _updateTime;
		
		private int _recordYear;
		
		private int _organizationLevel;
		
		private string _templateNo;
		
		private string _templateName;
		
		private string _templateNoDisplay;
		
		private int _isNation;
		
		private int _isImmediacy;
		
		#region 可扩展性方法定义
    /// <summary>
    /// Partial method declarations without bodies. If no other part of this partial class
    /// implements one, the compiler removes the declaration and every call to it, so the setters
    /// below pay nothing for unused hooks. Each Changing hook receives the incoming value while the
    /// field still holds the old one; each Changed hook runs after the field has been written and
    /// PropertyChanged has been raised.
    /// </summary>
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnrowIDChanging(System.Guid value);
    partial void OnrowIDChanged();
    partial void OnstateChanging(System.Nullable<int> value);
    partial void OnstateChanged();
    partial void OndescriptionChanging(string value);
    partial void OndescriptionChanged();
    partial void OnupdateTimeChanging(System.DateTime value);
    partial void OnupdateTimeChanged();
    partial void OnrecordYearChanging(int value);
    partial void OnrecordYearChanged();
    partial void OnorganizationLevelChanging(int value);
    partial void OnorganizationLevelChanged();
    partial void OntemplateNoChanging(string value);
    partial void OntemplateNoChanged();
    partial void OntemplateNameChanging(string value);
    partial void OntemplateNameChanged();
    partial void OntemplateNoDisplayChanging(string value);
    partial void OntemplateNoDisplayChanged();
    partial void OnisNationChanging(int value);
    partial void OnisNationChanged();
    partial void OnisImmediacyChanging(int value);
    partial void OnisImmediacyChanged();
    #endregion
		
		/// <summary>
		/// Leaves every field at its CLR default (null strings, zero numbers, null state,
		/// DateTime.MinValue) and then calls OnCreated, the only initialization point this class
		/// offers to other parts of the partial class.
		/// </summary>
		public excelTemplateStatisticsRelation()
		{
			OnCreated();
		}
		
		/// <summary>
		/// Primary key of the mapped table; IsPrimaryKey makes LINQ to SQL use this value as the
		/// object's identity when it tracks, updates or deletes the row.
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
				// The guard turns an assignment of the current value into a no-op: no hook runs
				// and no event is raised, so listeners hear only about real changes.
				if ((this._rowID != value))
				{
					// The order matters. The Changing hook and PropertyChanging both run while the
					// field still holds the old value, so a hook that throws leaves the object
					// untouched and a PropertyChanging listener can still read the value being
					// replaced. PropertyChanged fires only after the write, so its listeners read
					// the new value.
					this.OnrowIDChanging(value);
					this.SendPropertyChanging();
					this._rowID = value;
					this.SendPropertyChanged("rowID");
					this.OnrowIDChanged();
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
				// The lifted != on Nullable<int> treats two nulls as equal and null as different
				// from every number. For example, going from null to 0 raises both events, while
				// assigning null to a field that is already null raises none.
				if ((this._state != value))
				{
					this.OnstateChanging(value);
					this.SendPropertyChanging();
					this._state = value;
					this.SendPropertyChanged("state");
					this.OnstateChanged();
				}
			}
		}
		
		/// <summary>
		/// description is the only string column in this class mapped without CanBeNull=false,
		/// matching its nullable NVarChar(MAX) type, so null is a valid stored value here.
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
				// String != compares contents, not references, so assigning a different string
				// instance with the same text raises no events.
				if ((this._description != value))
				{
					this.OndescriptionChanging(value);
					this.SendPropertyChanging();
					this._description = value;
					this.SendPropertyChanged("description");
					this.OndescriptionChanged();
				}
			}
		}
		
		/// <summary>
		/// A DateTime NOT NULL column held in a non-nullable DateTime. A newly constructed object
		/// holds DateTime.MinValue here until something assigns it, and that value lies below the
		/// year-1753 lower bound of the SQL Server datetime type.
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
					this.OnupdateTimeChanging(value);
					this.SendPropertyChanging();
					this._updateTime = value;
					this.SendPropertyChanged("updateTime");
					this.OnupdateTimeChanged();
				}
			}
		}
		
		/// <summary>
		/// A non-nullable int mapped to Int NOT NULL; the setter accepts any int and applies no
		/// range check.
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
					this.OnrecordYearChanging(value);
					this.SendPropertyChanging();
					this._recordYear = value;
					this.SendPropertyChanged("recordYear");
					this.OnrecordYearChanged();
				}
			}
		}
		
		/// <summary>
		/// Same pattern as recordYear: any int is stored as given, and only a real difference
		/// raises events.
		/// </summary>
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
					this.OnorganizationLevelChanging(value);
					this.SendPropertyChanging();
					this._organizationLevel = value;
					this.SendPropertyChanged("organizationLevel");
					this.OnorganizationLevelChanged();
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false tells LINQ to SQL the column rejects NULL, but the setter itself accepts
		/// null and does not check the NVarChar(50) length. Such values are left for the database
		/// to reject when the row is written.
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
					this.OntemplateNoChanging(value);
					this.SendPropertyChanging();
					this._templateNo = value;
					this.SendPropertyChanged("templateNo");
					this.OntemplateNoChanged();
				}
			}
		}
		
		/// <summary>
		/// Like templateNo: NOT NULL and at most 50 characters at the database level, neither of
		/// which is checked in this setter.
		/// </summary>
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
					this.OntemplateNameChanging(value);
					this.SendPropertyChanging();
					this._templateName = value;
					this.SendPropertyChanged("templateName");
					this.OntemplateNameChanged();
				}
			}
		}
		
		/// <summary>
		/// A column separate from templateNo. The setter keeps no link between the two, so changing
		/// one never updates the other.
		/// </summary>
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
					this.OntemplateNoDisplayChanging(value);
					this.SendPropertyChanging();
					this._templateNoDisplay = value;
					this.SendPropertyChanged("templateNoDisplay");
					this.OntemplateNoDisplayChanged();
				}
			}
		}
		
		/// <summary>
		/// isNation is an Int column, not a bit column, so the setter stores any integer, not only
		/// 0 and 1.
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
					this.OnisNationChanging(value);
					this.SendPropertyChanging();
					this._isNation = value;
					this.SendPropertyChanged("isNation");
					this.OnisNationChanged();
				}
			}
		}
		
		/// <summary>
		/// Same Int mapping as isNation; any integer value passes through unchanged.
		/// </summary>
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
					this.OnisImmediacyChanging(value);
					this.SendPropertyChanging();
					this._isImmediacy = value;
					this.SendPropertyChanged("isImmediacy");
					this.OnisImmediacyChanged();
				}
			}
		}
		
		/// <summary>
		/// Raised with the shared empty-name args just before a column field changes. The backing
		/// delegate stays null while nobody has subscribed.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Raised just after a column field changes, carrying the property name (for example
		/// "templateNo"), so a listener can tell which property changed.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Protected and virtual so a subclass can intercept or extend change notification. The
		/// null check skips raising the event when no handler is attached.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Builds a fresh PropertyChangedEventArgs for each raised change, unlike the shared
		/// changing args, because this event has to carry the specific property name passed in by
		/// the setter.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.gatherEntity")]
	public partial class gatherEntity : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// This class holds its own static empty-name instance, separate from the one in
		/// excelTemplateStatisticsRelation, and reuses it for every PropertyChanging raised by any
		/// gatherEntity object.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _rowID;
		
		private System.Nullable<int> _state;
		
		private string _description;
		
		private System.DateTime _updateTime;
		
		private int _recordYear;
		
		private string _parentNo;
		
		private string _parentName;
		
		/// <summary>
		/// A second Guid column that is not a key: its mapping lacks IsPrimaryKey, so only rowID
		/// identifies the row to LINQ to SQL.
		/// </summary>
		private System.Guid _gatherOrganizationID;
		
		private string _gatherOrganizationNo;
		
		private string _gatherOrganizationName;
		
		private string _gatherOrganizationCode;
		
		private string _gatherRegionA;
		
		private string _gatherRegionB;
		
		private string _gatherRegionC;
		
		private string _gatherRegionD;
		
		private string _gatherRegionE;
		
		private int _gatherOrganizationLevel;
		
		private string _organizationType;
		
		private int _isNation;
		
		private int _isImmediacy;
		
		private string _upOrganizationNo;
		
		private string _upOrganizationName;
		
		private string _upOrganizationType;
		
		/// <summary>
		/// Coordinates are stored as double and mapped to Float NOT NULL; a new object starts with
		/// 0 in both x and y.
		/// </summary>
		private double _x;
		
		private double _y;
		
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
		
		#region 可扩展性方法定义
    /// <summary>
    /// Hook declarations in the same pattern as the first class, with one Changing and Changed pair
    /// for each mapped column and the same removal by the compiler when no implementation exists.
    /// </summary>
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnrowIDChanging(System.Guid value);
    partial void OnrowIDChanged();
    partial void OnstateChanging(System.Nullable<int> value);
    partial void OnstateChanged();
    partial void OndescriptionChanging(string value);
    partial void OndescriptionChanged();
    partial void OnupdateTimeChanging(System.DateTime value);
    partial void OnupdateTimeChanged();
    partial void OnrecordYearChanging(int value);
    partial void OnrecordYearChanged();
    partial void OnparentNoChanging(string value);
    partial void OnparentNoChanged();
    partial void OnparentNameChanging(string value);
    partial void OnparentNameChanged();
    partial void OngatherOrganizationIDChanging(System.Guid value);
    partial void OngatherOrganizationIDChanged();
    partial void OngatherOrganizationNoChanging(string value);
    partial void OngatherOrganizationNoChanged();
    partial void OngatherOrganizationNameChanging(string value);
    partial void OngatherOrganizationNameChanged();
    partial void OngatherOrganizationCodeChanging(string value);
    partial void OngatherOrganizationCodeChanged();
    partial void OngatherRegionAChanging(string value);
    partial void OngatherRegionAChanged();
    partial void OngatherRegionBChanging(string value);
    partial void OngatherRegionBChanged();
    partial void OngatherRegionCChanging(string value);
    partial void OngatherRegionCChanged();
    partial void OngatherRegionDChanging(string value);
    partial void OngatherRegionDChanged();
    partial void OngatherRegionEChanging(string value);
    partial void OngatherRegionEChanged();
    partial void OngatherOrganizationLevelChanging(int value);
    partial void OngatherOrganizationLevelChanged();
    partial void OnorganizationTypeChanging(string value);
    partial void OnorganizationTypeChanged();
    partial void OnisNationChanging(int value);
    partial void OnisNationChanged();
    partial void OnisImmediacyChanging(int value);
    partial void OnisImmediacyChanged();
    partial void OnupOrganizationNoChanging(string value);
    partial void OnupOrganizationNoChanged();
    partial void OnupOrganizationNameChanging(string value);
    partial void OnupOrganizationNameChanged();
    partial void OnupOrganizationTypeChanging(string value);
    partial void OnupOrganizationTypeChanged();
    partial void OnxChanging(double value);
    partial void OnxChanged();
    partial void OnyChanging(double value);
    partial void OnyChanged();
    partial void OnorganizationAddressChanging(string value);
    partial void OnorganizationAddressChanged();
    partial void OnzipcodeChanging(string value);
    partial void OnzipcodeChanged();
    partial void OnareacodeChanging(string value);
    partial void OnareacodeChanged();
    partial void OnofficeTelephoneChanging(string value);
    partial void OnofficeTelephoneChanged();
    partial void OnfaxChanging(string value);
    partial void OnfaxChanged();
    partial void OnwebsiteChanging(string value);
    partial void OnwebsiteChanged();
    partial void OnemailChanging(string value);
    partial void OnemailChanged();
    partial void OnpartyManagerNameChanging(string value);
    partial void OnpartyManagerNameChanged();
    partial void OnpartyManagerDutyChanging(string value);
    partial void OnpartyManagerDutyChanged();
    partial void OnadministratorNameChanging(string value);
    partial void OnadministratorNameChanged();
    partial void OnadministratorDutyChanging(string value);
    partial void OnadministratorDutyChanged();
    partial void OnbusinessManagerNameChanging(string value);
    partial void OnbusinessManagerNameChanged();
    partial void OnbusinessManagerDutyChanging(string value);
    partial void OnbusinessManagerDutyChanged();
    partial void OnbusinessManagerContactChanging(string value);
    partial void OnbusinessManagerContactChanged();
    #endregion
		
		/// <summary>
		/// As in the first class, fields stay at their CLR defaults and OnCreated is the single
		/// hook run during construction.
		/// </summary>
		public gatherEntity()
		{
			OnCreated();
		}
		
		/// <summary>
		/// Primary key of dbo.gatherEntity, mapped to UniqueIdentifier NOT NULL; LINQ to SQL
		/// identifies tracked objects of this class by this value.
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
				// Guid != compares the 128-bit values, so assigning an equal Guid produced
				// elsewhere raises nothing.
				if ((this._rowID != value))
				{
					this.OnrowIDChanging(value);
					this.SendPropertyChanging();
					this._rowID = value;
					this.SendPropertyChanged("rowID");
					this.OnrowIDChanged();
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
				// Lifted comparison on Nullable<int>: null to a number, or a number to null,
				// counts as a change, while null to null does not.
				if ((this._state != value))
				{
					this.OnstateChanging(value);
					this.SendPropertyChanging();
					this._state = value;
					this.SendPropertyChanged("state");
					this.OnstateChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable NVarChar(MAX) column, the only string in this class mapped without
		/// CanBeNull=false.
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
					this.OndescriptionChanging(value);
					this.SendPropertyChanging();
					this._description = value;
					this.SendPropertyChanged("description");
					this.OndescriptionChanged();
				}
			}
		}
		
		/// <summary>
		/// Same default as in the first class: DateTime.MinValue until assigned, which is below the
		/// range of the SQL Server datetime type.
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
					this.OnupdateTimeChanging(value);
					this.SendPropertyChanging();
					this._updateTime = value;
					this.SendPropertyChanged("updateTime");
					this.OnupdateTimeChanged();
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
					this.OnrecordYearChanging(value);
					this.SendPropertyChanging();
					this._recordYear = value;
					this.SendPropertyChanged("recordYear");
					this.OnrecordYearChanged();
				}
			}
		}
		
		/// <summary>
		/// parentNo and parentName are two independent NOT NULL NVarChar(50) columns; setting one
		/// never changes the other.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_parentNo", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string parentNo
		{
			get
			{
				return this._parentNo;
			}
			set
			{
				if ((this._parentNo != value))
				{
					this.OnparentNoChanging(value);
					this.SendPropertyChanging();
					this._parentNo = value;
					this.SendPropertyChanged("parentNo");
					this.OnparentNoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_parentName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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
					this.OnparentNameChanging(value);
					this.SendPropertyChanging();
					this._parentName = value;
					this.SendPropertyChanged("parentName");
					this.OnparentNameChanged();
				}
			}
		}
		
		/// <summary>
		/// Stored and compared by value like rowID, but without any key role in the mapping.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_gatherOrganizationID", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid gatherOrganizationID
		{
			get
			{
				return this._gatherOrganizationID;
			}
			set
			{
				if ((this._gatherOrganizationID != value))
				{
					this.OngatherOrganizationIDChanging(value);
					this.SendPropertyChanging();
					this._gatherOrganizationID = value;
					this.SendPropertyChanged("gatherOrganizationID");
					this.OngatherOrganizationIDChanged();
				}
			}
		}
		
		/// <summary>
		/// Text column for the organization number; string comparison in the setter is ordinal and
		/// case-sensitive, so "a1" replacing "A1" counts as a change.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_gatherOrganizationNo", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string gatherOrganizationNo
		{
			get
			{
				return this._gatherOrganizationNo;
			}
			set
			{
				if ((this._gatherOrganizationNo != value))
				{
					this.OngatherOrganizationNoChanging(value);
					this.SendPropertyChanging();
					this._gatherOrganizationNo = value;
					this.SendPropertyChanged("gatherOrganizationNo");
					this.OngatherOrganizationNoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_gatherOrganizationName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string gatherOrganizationName
		{
			get
			{
				return this._gatherOrganizationName;
			}
			set
			{
				if ((this._gatherOrganizationName != value))
				{
					this.OngatherOrganizationNameChanging(value);
					this.SendPropertyChanging();
					this._gatherOrganizationName = value;
					this.SendPropertyChanged("gatherOrganizationName");
					this.OngatherOrganizationNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_gatherOrganizationCode", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string gatherOrganizationCode
		{
			get
			{
				return this._gatherOrganizationCode;
			}
			set
			{
				if ((this._gatherOrganizationCode != value))
				{
					this.OngatherOrganizationCodeChanging(value);
					this.SendPropertyChanging();
					this._gatherOrganizationCode = value;
					this.SendPropertyChanged("gatherOrganizationCode");
					this.OngatherOrganizationCodeChanged();
				}
			}
		}
		
		/// <summary>
		/// gatherRegionA through gatherRegionE are five separate NOT NULL NVarChar(50) columns,
		/// each with its own setter and events; nothing here keeps them consistent with each other
		/// or with gatherOrganizationCode.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_gatherRegionA", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string gatherRegionA
		{
			get
			{
				return this._gatherRegionA;
			}
			set
			{
				if ((this._gatherRegionA != value))
				{
					this.OngatherRegionAChanging(value);
					this.SendPropertyChanging();
					this._gatherRegionA = value;
					this.SendPropertyChanged("gatherRegionA");
					this.OngatherRegionAChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_gatherRegionB", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string gatherRegionB
		{
			get
			{
				return this._gatherRegionB;
			}
			set
			{
				if ((this._gatherRegionB != value))
				{
					this.OngatherRegionBChanging(value);
					this.SendPropertyChanging();
					this._gatherRegionB = value;
					this.SendPropertyChanged("gatherRegionB");
					this.OngatherRegionBChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_gatherRegionC", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string gatherRegionC
		{
			get
			{
				return this._gatherRegionC;
			}
			set
			{
				if ((this._gatherRegionC != value))
				{
					this.OngatherRegionCChanging(value);
					this.SendPropertyChanging();
					this._gatherRegionC = value;
					this.SendPropertyChanged("gatherRegionC");
					this.OngatherRegionCChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_gatherRegionD", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string gatherRegionD
		{
			get
			{
				return this._gatherRegionD;
			}
			set
			{
				if ((this._gatherRegionD != value))
				{
					this.OngatherRegionDChanging(value);
					this.SendPropertyChanging();
					this._gatherRegionD = value;
					this.SendPropertyChanged("gatherRegionD");
					this.OngatherRegionDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_gatherRegionE", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string gatherRegionE
		{
			get
			{
				return this._gatherRegionE;
			}
			set
			{
				if ((this._gatherRegionE != value))
				{
					this.OngatherRegionEChanging(value);
					this.SendPropertyChanging();
					this._gatherRegionE = value;
					this.SendPropertyChanged("gatherRegionE");
					this.OngatherRegionEChanged();
				}
			}
		}
		
		/// <summary>
		/// Int NOT NULL column; the setter accepts any integer without range checks.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_gatherOrganizationLevel", DbType="Int NOT NULL")]
		public int gatherOrganizationLevel
		{
			get
			{
				return this._gatherOrganizationLevel;
			}
			set
			{
				if ((this._gatherOrganizationLevel != value))
				{
					this.OngatherOrganizationLevelChanging(value);
					this.SendPropertyChanging();
					this._gatherOrganizationLevel = value;
					this.SendPropertyChanged("gatherOrganizationLevel");
					this.OngatherOrganizationLevelChanged();
				}
			}
		}
		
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
					this.OnorganizationTypeChanging(value);
					this.SendPropertyChanging();
					this._organizationType = value;
					this.SendPropertyChanged("organizationType");
					this.OnorganizationTypeChanged();
				}
			}
		}
		
		/// <summary>
		/// Int column like the one in the first class, so any integer is accepted, not only 0 and
		/// 1.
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
					this.OnisNationChanging(value);
					this.SendPropertyChanging();
					this._isNation = value;
					this.SendPropertyChanged("isNation");
					this.OnisNationChanged();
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
					this.OnisImmediacyChanging(value);
					this.SendPropertyChanging();
					this._isImmediacy = value;
					this.SendPropertyChanged("isImmediacy");
					this.OnisImmediacyChanged();
				}
			}
		}
		
		/// <summary>
		/// upOrganizationNo, upOrganizationName and upOrganizationType are three independent
		/// columns; changing one raises events only for that property.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_upOrganizationNo", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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
					this.OnupOrganizationNoChanging(value);
					this.SendPropertyChanging();
					this._upOrganizationNo = value;
					this.SendPropertyChanged("upOrganizationNo");
					this.OnupOrganizationNoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_upOrganizationName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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
					this.OnupOrganizationNameChanging(value);
					this.SendPropertyChanging();
					this._upOrganizationName = value;
					this.SendPropertyChanged("upOrganizationName");
					this.OnupOrganizationNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_upOrganizationType", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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
					this.OnupOrganizationTypeChanging(value);
					this.SendPropertyChanging();
					this._upOrganizationType = value;
					this.SendPropertyChanged("upOrganizationType");
					this.OnupOrganizationTypeChanged();
				}
			}
		}
		
		/// <summary>
		/// Mapped to SQL Float NOT NULL, which holds the full range of a .NET double.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_x", DbType="Float NOT NULL")]
		public double x
		{
			get
			{
				return this._x;
			}
			set
			{
				// double != follows IEEE rules. NaN is unequal to itself, so assigning NaN when
				// the field already holds NaN still runs the hooks and raises both events; 0.0 and
				// -0.0 compare equal, so assigning one over the other raises nothing and keeps the
				// stored sign.
				if ((this._x != value))
				{
					this.OnxChanging(value);
					this.SendPropertyChanging();
					this._x = value;
					this.SendPropertyChanged("x");
					this.OnxChanged();
				}
			}
		}
		
		/// <summary>
		/// Same Float mapping and the same NaN and signed-zero behavior in the comparison as x.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_y", DbType="Float NOT NULL")]
		public double y
		{
			get
			{
				return this._y;
			}
			set
			{
				if ((this._y != value))
				{
					this.OnyChanging(value);
					this.SendPropertyChanging();
					this._y = value;
					this.SendPropertyChanged("y");
					this.OnyChanged();
				}
			}
		}
		
		/// <summary>
		/// Allows up to 255 characters at the database level, wider than the NVarChar(50) used by
		/// most string columns here; the setter does not enforce either limit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_organizationAddress", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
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
					this.OnorganizationAddressChanging(value);
					this.SendPropertyChanging();
					this._organizationAddress = value;
					this.SendPropertyChanged("organizationAddress");
					this.OnorganizationAddressChanged();
				}
			}
		}
		
		/// <summary>
		/// Kept as text rather than a number, so leading zeros survive; the setter applies no
		/// format check.
		/// </summary>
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
					this.OnzipcodeChanging(value);
					this.SendPropertyChanging();
					this._zipcode = value;
					this.SendPropertyChanged("zipcode");
					this.OnzipcodeChanged();
				}
			}
		}
		
		/// <summary>
		/// Text column like zipcode; any string, including null, passes the setter.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_areacode", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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
					this.OnareacodeChanging(value);
					this.SendPropertyChanging();
					this._areacode = value;
					this.SendPropertyChanged("areacode");
					this.OnareacodeChanged();
				}
			}
		}
		
		/// <summary>
		/// Stored as free text up to 50 characters at the database level, with no format validation
		/// in the setter.
		/// </summary>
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
					this.OnofficeTelephoneChanging(value);
					this.SendPropertyChanging();
					this._officeTelephone = value;
					this.SendPropertyChanged("officeTelephone");
					this.OnofficeTelephoneChanged();
				}
			}
		}
		
		/// <summary>
		/// Same NOT NULL NVarChar(50) mapping as officeTelephone.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fax", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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
					this.OnfaxChanging(value);
					this.SendPropertyChanging();
					this._fax = value;
					this.SendPropertyChanged("fax");
					this.OnfaxChanged();
				}
			}
		}
		
		/// <summary>
		/// Allows 255 characters at the database level like organizationAddress; the value is
		/// stored exactly as given.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_website", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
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
					this.OnwebsiteChanging(value);
					this.SendPropertyChanging();
					this._website = value;
					this.SendPropertyChanged("website");
					this.OnwebsiteChanged();
				}
			}
		}
		
		/// <summary>
		/// NVarChar(50) NOT NULL; the setter performs no syntax check on the address text.
		/// </summary>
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
					this.OnemailChanging(value);
					this.SendPropertyChanging();
					this._email = value;
					this.SendPropertyChanged("email");
					this.OnemailChanged();
				}
			}
		}
		
		/// <summary>
		/// partyManagerName and partyManagerDuty form an independent name and duty pair of NOT NULL
		/// NVarChar(50) columns.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_partyManagerName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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
					this.OnpartyManagerNameChanging(value);
					this.SendPropertyChanging();
					this._partyManagerName = value;
					this.SendPropertyChanged("partyManagerName");
					this.OnpartyManagerNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_partyManagerDuty", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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
					this.OnpartyManagerDutyChanging(value);
					this.SendPropertyChanging();
					this._partyManagerDuty = value;
					this.SendPropertyChanged("partyManagerDuty");
					this.OnpartyManagerDutyChanged();
				}
			}
		}
		
		/// <summary>
		/// Second name and duty pair, mapped the same way and independent of the party manager
		/// pair.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_administratorName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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
					this.OnadministratorNameChanging(value);
					this.SendPropertyChanging();
					this._administratorName = value;
					this.SendPropertyChanged("administratorName");
					this.OnadministratorNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_administratorDuty", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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
					this.OnadministratorDutyChanging(value);
					this.SendPropertyChanging();
					this._administratorDuty = value;
					this.SendPropertyChanged("administratorDuty");
					this.OnadministratorDutyChanged();
				}
			}
		}
		
		/// <summary>
		/// businessManagerName, businessManagerDuty and businessManagerContact are three more NOT
		/// NULL NVarChar(50) columns; each setter raises events only for its own property.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_businessManagerName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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
					this.OnbusinessManagerNameChanging(value);
					this.SendPropertyChanging();
					this._businessManagerName = value;
					this.SendPropertyChanged("businessManagerName");
					this.OnbusinessManagerNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_businessManagerDuty", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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
					this.OnbusinessManagerDutyChanging(value);
					this.SendPropertyChanging();
					this._businessManagerDuty = value;
					this.SendPropertyChanged("businessManagerDuty");
					this.OnbusinessManagerDutyChanged();
				}
			}
		}
		
		/// <summary>
		/// Last mapped column of dbo.gatherEntity, following the same compare, hook, event, write,
		/// event, hook sequence as every other setter.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_businessManagerContact", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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
					this.OnbusinessManagerContactChanging(value);
					this.SendPropertyChanging();
					this._businessManagerContact = value;
					this.SendPropertyChanged("businessManagerContact");
					this.OnbusinessManagerContactChanged();
				}
			}
		}
		
		/// <summary>
		/// Raised with this class's shared empty-name args before any column field changes; null
		/// while no handler is attached.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Raised after a column field changes, carrying the name of that property.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Same role as in the first class: skips raising when no handler is attached, and can be
		/// overridden by a subclass.
		/// </summary>
		protected virtual void SendPropertyChanging() 
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// A new args object per raised change carries the property name given by the calling
		/// setter, for example "gatherRegionC".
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
#pragma warning restore 1591
