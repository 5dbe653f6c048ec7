/*
 * Maps one row of the dbo.schoolEntity table to a LINQ to SQL entity. Each column is a private
 * backing field exposed through a property, and the property's attribute gives the field name, SQL
 * type and nullability. When a query loads a row, LINQ to SQL fills the backing fields directly
 * through the Storage setting, so no events fire while loading. Every setter follows the same
 * path: it compares the new value with the stored one, and only when they differ does it raise
 * PropertyChanging, store the value, then raise PropertyChanged with the property's name. The two
 * protected Send methods are the only route to both events, so a DataContext's change tracker and
 * any other listener see edits through them.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;

namespace EduClient2016
{
    /// <summary>
    /// Binds the class to the dbo.schoolEntity table. No association members are declared, so rows
    /// load and save as a flat record, and columns such as organizationID are plain values rather
    /// than links to other entities.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.schoolEntity")]
    public class schoolEntity : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared args object with an empty property name serves every setter of every
        /// instance, so raising PropertyChanging allocates nothing. Listeners therefore learn only
        /// that this object is about to change, not which property is changing.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Backing field for the primary key. Like every field named in a Storage setting, LINQ to
        /// SQL writes it directly when materialising a row, bypassing the setter, its comparison
        /// and its events.
        /// </summary>
        private System.Guid _rowID;

        /// <summary>
        /// Nullable because the state column allows NULL. A new object starts with no value here,
        /// whereas the non-nullable int fields start at 0.
        /// </summary>
        private System.Nullable<int> _state;

        /// <summary>
        /// Backs an NVarChar(MAX) column that allows NULL, so unlike most string fields in this
        /// class, null is a legitimate stored value.
        /// </summary>
        private string _description;

        /// <summary>
        /// Starts at DateTime.MinValue on a new object, which is below the range the SQL DateTime
        /// column type accepts, so a value has to be assigned before the row is inserted.
        /// </summary>
        private System.DateTime _updateTime;

        private int _recordYear;

        private string _schoolAttrib;

        private string _schoolTypeGroup;

        private string _schoolType;

        private string _schoolTypeNo;

        /// <summary>
        /// This field and the other non-nullable int fields whose names begin with is or has map
        /// Int NOT NULL columns. Nothing here limits them to 0 and 1, so the setter stores any int,
        /// including negative ones.
        /// </summary>
        private int _isCount;

        private int _isLastYearCancel;

        private int _isNation;

        private int _isExistsDoubleLanguage;

        private string _doubleLanguageName;

        private int _isCountryPrimarySchool;

        private int _isCountryNurserySchool;

        private string _fugleTradeSchool;

        private string _emphasesTradeSchool;

        private int _is211School;

        private int _is985School;

        private int _hasAcademy;

        private int _isNetSchool;

        private int _isExistsHypotaxis;

        private int _isHypotaxisSchool;

        private string _hypotaxisOrganizationNo;

        private string _hypotaxisOrganizationName;

        private string _universityType;

        private string _universityTypeNo;

        /// <summary>
        /// Second Guid backing field. Like _rowID it is a value type and cannot be null, so a new
        /// object holds the Guid default until assigned or loaded.
        /// </summary>
        private System.Guid _organizationID;

        private string _organizationNo;

        private string _organizationName;

        private string _organizationCode;

        private string _auditNo;

        /// <summary>
        /// The Storage setting on the property refers to this field by its exact spelling, so
        /// renaming the field without editing the attribute breaks the column mapping at runtime
        /// rather than at compile time.
        /// </summary>
        private string _organizationAbbleviation;

        private string _organizationNameEnglish;

        /// <summary>
        /// Stored as a 64-bit double to match the SQL Float column. No range check is applied to
        /// this field or to _y.
        /// </summary>
        private double _x;

        private double _y;

        /// <summary>
        /// Held as text in an NVarChar(50) column rather than as a DateTime, so no format is parsed
        /// or enforced on what is stored.
        /// </summary>
        private string _createSchoolTime;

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

        /// <summary>
        /// This field and _combineSchoolID back NVarChar(MAX) columns without CanBeNull=false, so
        /// they may hold null both here and in the database. The ID is kept as text, not as a Guid
        /// like _rowID.
        /// </summary>
        private string _combineSchoolNo;

        private string _combineSchoolID;

        /// <summary>
        /// The second nullable int besides _state. Null and 0 are distinct values here, and moving
        /// between them counts as a change.
        /// </summary>
        private System.Nullable<int> _isThisYearAdd;

        private string _auditInfo;

        /// <summary>
        /// Raised before a field changes, using the shared empty args. A change tracker that
        /// subscribes can record the old state at this point because the assignment has not
        /// happened yet.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// Raised after the new value is stored and carries the property name, so handlers that
        /// read the property see the new value.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Assigns nothing, so each field keeps its type's default (null strings, zero numbers,
        /// null nullables) until assigned or loaded. The NOT NULL string columns therefore need
        /// values before an insert.
        /// </summary>
        public schoolEntity()
        {
        }

        /// <summary>
        /// Marks rowID as the primary key. LINQ to SQL uses this key to identify the object in its
        /// identity cache and to locate the row on update and delete.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_rowID", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
        public System.Guid rowID
        {
            // Getters return the backing field directly, with no events and no loading, so reading
            // a property never marks the object as changed.
            get
            {
                return this._rowID;
            }
            set
            {
                // Guid comparison is by value, so assigning an equal Guid obtained elsewhere
                // raises no events and leaves the object unmarked.
                if ((this._rowID != value))
                {
                    // Raised before the assignment so a listener still sees the old key. Swapping
                    // this line with the next would hand listeners the new value as if it were the
                    // original.
                    this.SendPropertyChanging();
                    this._rowID = value;
                    // This literal must match the property name exactly, because listeners match
                    // on the string. Renaming the property without editing the literal leaves
                    // notifications pointing at a name that no longer exists.
                    this.SendPropertyChanged("rowID");
                }
            }
        }
        
        /// <summary>
        /// Int column that allows NULL, paired with a Nullable&lt;int&gt; property so that a
        /// database NULL round-trips as a missing value rather than as 0.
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
                // Lifted comparison: with _state null and value 0, null != 0 is true, so both
                // events fire and 0 is stored. With both null the result is false and nothing
                // happens.
                if ((this._state != value))
                {
                    this.SendPropertyChanging();
                    this._state = value;
                    this.SendPropertyChanged("state");
                }
            }
        }
        
        /// <summary>
        /// NVarChar(MAX) without CanBeNull=false, so null is valid both in memory and in the
        /// column, and no length limit applies.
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
                // String != compares contents ordinally and is case-sensitive. Null versus ""
                // counts as a change, as does "a" versus "A", while two separate string instances
                // with the same characters do not.
                if ((this._description != value))
                {
                    this.SendPropertyChanging();
                    this._description = value;
                    this.SendPropertyChanged("description");
                }
            }
        }
        
        /// <summary>
        /// NOT NULL DateTime column. Since DateTime is a value type, the property itself can never
        /// be null, only left at its default.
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
                // DateTime equality compares ticks only and ignores Kind. Assigning the same tick
                // count with a different Kind therefore raises no events, and the stored Kind
                // stays as it was.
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
                // Plain int comparison. A new object holds 0, so assigning 0 right after
                // construction raises nothing and leaves the object looking unchanged to a
                // tracker.
                if ((this._recordYear != value))
                {
                    this.SendPropertyChanging();
                    this._recordYear = value;
                    this.SendPropertyChanged("recordYear");
                }
            }
        }
        
        /// <summary>
        /// CanBeNull=false tells LINQ to SQL the column is NOT NULL, but the setter itself accepts
        /// null. The rule applies only when the row is written, so a null here surfaces at submit
        /// time rather than at assignment.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_schoolAttrib", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string schoolAttrib
        {
            get
            {
                return this._schoolAttrib;
            }
            set
            {
                // No length check happens here. The NVarChar(50) limit of 50 UTF-16 code units is
                // a database rule, so longer text is held in memory without complaint.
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isCount", DbType="Int NOT NULL")]
        public int isCount
        {
            get
            {
                return this._isCount;
            }
            set
            {
                if ((this._isCount != value))
                {
                    this.SendPropertyChanging();
                    this._isCount = value;
                    this.SendPropertyChanged("isCount");
                }
            }
        }
        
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isExistsDoubleLanguage", DbType="Int NOT NULL")]
        public int isExistsDoubleLanguage
        {
            get
            {
                return this._isExistsDoubleLanguage;
            }
            set
            {
                if ((this._isExistsDoubleLanguage != value))
                {
                    this.SendPropertyChanging();
                    this._isExistsDoubleLanguage = value;
                    this.SendPropertyChanged("isExistsDoubleLanguage");
                }
            }
        }
        
        /// <summary>
        /// Declared NOT NULL, so an object with nothing to record here still needs a non-null
        /// string, such as an empty one, before insert.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_doubleLanguageName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string doubleLanguageName
        {
            get
            {
                return this._doubleLanguageName;
            }
            set
            {
                if ((this._doubleLanguageName != value))
                {
                    this.SendPropertyChanging();
                    this._doubleLanguageName = value;
                    this.SendPropertyChanged("doubleLanguageName");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isCountryPrimarySchool", DbType="Int NOT NULL")]
        public int isCountryPrimarySchool
        {
            get
            {
                return this._isCountryPrimarySchool;
            }
            set
            {
                if ((this._isCountryPrimarySchool != value))
                {
                    this.SendPropertyChanging();
                    this._isCountryPrimarySchool = value;
                    this.SendPropertyChanged("isCountryPrimarySchool");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isCountryNurserySchool", DbType="Int NOT NULL")]
        public int isCountryNurserySchool
        {
            get
            {
                return this._isCountryNurserySchool;
            }
            set
            {
                if ((this._isCountryNurserySchool != value))
                {
                    this.SendPropertyChanging();
                    this._isCountryNurserySchool = value;
                    this.SendPropertyChanged("isCountryNurserySchool");
                }
            }
        }
        
        /// <summary>
        /// Like every NVarChar(50) NOT NULL property in this class, it uses the same
        /// compare-then-notify setter; only the column type, storage name and event literal differ
        /// between them.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fugleTradeSchool", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string fugleTradeSchool
        {
            get
            {
                return this._fugleTradeSchool;
            }
            set
            {
                if ((this._fugleTradeSchool != value))
                {
                    this.SendPropertyChanging();
                    this._fugleTradeSchool = value;
                    this.SendPropertyChanged("fugleTradeSchool");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_emphasesTradeSchool", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string emphasesTradeSchool
        {
            get
            {
                return this._emphasesTradeSchool;
            }
            set
            {
                if ((this._emphasesTradeSchool != value))
                {
                    this.SendPropertyChanging();
                    this._emphasesTradeSchool = value;
                    this.SendPropertyChanged("emphasesTradeSchool");
                }
            }
        }
        
        /// <summary>
        /// Int column, named as it stands. The setter stores whatever int it is given: setting 1
        /// when 0 is stored fires both events, and setting 1 again fires neither.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_is211School", DbType="Int NOT NULL")]
        public int is211School
        {
            get
            {
                return this._is211School;
            }
            set
            {
                if ((this._is211School != value))
                {
                    this.SendPropertyChanging();
                    this._is211School = value;
                    this.SendPropertyChanged("is211School");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_is985School", DbType="Int NOT NULL")]
        public int is985School
        {
            get
            {
                return this._is985School;
            }
            set
            {
                if ((this._is985School != value))
                {
                    this.SendPropertyChanging();
                    this._is985School = value;
                    this.SendPropertyChanged("is985School");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_hasAcademy", DbType="Int NOT NULL")]
        public int hasAcademy
        {
            get
            {
                return this._hasAcademy;
            }
            set
            {
                if ((this._hasAcademy != value))
                {
                    this.SendPropertyChanging();
                    this._hasAcademy = value;
                    this.SendPropertyChanged("hasAcademy");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isNetSchool", DbType="Int NOT NULL")]
        public int isNetSchool
        {
            get
            {
                return this._isNetSchool;
            }
            set
            {
                if ((this._isNetSchool != value))
                {
                    this.SendPropertyChanging();
                    this._isNetSchool = value;
                    this.SendPropertyChanged("isNetSchool");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isExistsHypotaxis", DbType="Int NOT NULL")]
        public int isExistsHypotaxis
        {
            get
            {
                return this._isExistsHypotaxis;
            }
            set
            {
                if ((this._isExistsHypotaxis != value))
                {
                    this.SendPropertyChanging();
                    this._isExistsHypotaxis = value;
                    this.SendPropertyChanged("isExistsHypotaxis");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isHypotaxisSchool", DbType="Int NOT NULL")]
        public int isHypotaxisSchool
        {
            get
            {
                return this._isHypotaxisSchool;
            }
            set
            {
                if ((this._isHypotaxisSchool != value))
                {
                    this.SendPropertyChanging();
                    this._isHypotaxisSchool = value;
                    this.SendPropertyChanged("isHypotaxisSchool");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_hypotaxisOrganizationNo", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string hypotaxisOrganizationNo
        {
            get
            {
                return this._hypotaxisOrganizationNo;
            }
            set
            {
                if ((this._hypotaxisOrganizationNo != value))
                {
                    this.SendPropertyChanging();
                    this._hypotaxisOrganizationNo = value;
                    this.SendPropertyChanged("hypotaxisOrganizationNo");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_hypotaxisOrganizationName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string hypotaxisOrganizationName
        {
            get
            {
                return this._hypotaxisOrganizationName;
            }
            set
            {
                if ((this._hypotaxisOrganizationName != value))
                {
                    this.SendPropertyChanging();
                    this._hypotaxisOrganizationName = value;
                    this.SendPropertyChanged("hypotaxisOrganizationName");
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
        /// A second Guid column that is neither a key nor linked to another entity here. Change
        /// tracking treats it like any other value, unlike the identity-bearing rowID.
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_organizationCode", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string organizationCode
        {
            get
            {
                return this._organizationCode;
            }
            set
            {
                if ((this._organizationCode != value))
                {
                    this.SendPropertyChanging();
                    this._organizationCode = value;
                    this.SendPropertyChanged("organizationCode");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_auditNo", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string auditNo
        {
            get
            {
                return this._auditNo;
            }
            set
            {
                if ((this._auditNo != value))
                {
                    this.SendPropertyChanging();
                    this._auditNo = value;
                    this.SendPropertyChanged("auditNo");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_organizationAbbleviation", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string organizationAbbleviation
        {
            get
            {
                return this._organizationAbbleviation;
            }
            set
            {
                if ((this._organizationAbbleviation != value))
                {
                    this.SendPropertyChanging();
                    this._organizationAbbleviation = value;
                    this.SendPropertyChanged("organizationAbbleviation");
                }
            }
        }
        
        /// <summary>
        /// One of three NVarChar(255) columns, along with organizationAddress and website. The
        /// remaining string columns that are not NVarChar(MAX) are NVarChar(50).
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_organizationNameEnglish", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
        public string organizationNameEnglish
        {
            get
            {
                return this._organizationNameEnglish;
            }
            set
            {
                if ((this._organizationNameEnglish != value))
                {
                    this.SendPropertyChanging();
                    this._organizationNameEnglish = value;
                    this.SendPropertyChanged("organizationNameEnglish");
                }
            }
        }
        
        /// <summary>
        /// SQL Float is a 64-bit floating-point type, matching double, so values round-trip without
        /// narrowing.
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
                // Double comparison: 0.0 and -0.0 are equal, so switching between them raises
                // nothing and keeps the old sign. NaN never equals itself, so assigning NaN when
                // NaN is already stored raises both events every time.
                if ((this._x != value))
                {
                    this.SendPropertyChanging();
                    this._x = value;
                    this.SendPropertyChanged("x");
                }
            }
        }
        
        /// <summary>
        /// Same shape as x. The two coordinates are set independently, so moving both produces two
        /// separate pairs of notifications.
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
                    this.SendPropertyChanging();
                    this._y = value;
                    this.SendPropertyChanged("y");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createSchoolTime", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string createSchoolTime
        {
            get
            {
                return this._createSchoolTime;
            }
            set
            {
                if ((this._createSchoolTime != value))
                {
                    this.SendPropertyChanging();
                    this._createSchoolTime = value;
                    this.SendPropertyChanged("createSchoolTime");
                }
            }
        }
        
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
                    this.SendPropertyChanging();
                    this._organizationAddress = value;
                    this.SendPropertyChanged("organizationAddress");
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
                    this.SendPropertyChanging();
                    this._areacode = value;
                    this.SendPropertyChanged("areacode");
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
                    this.SendPropertyChanging();
                    this._fax = value;
                    this.SendPropertyChanged("fax");
                }
            }
        }
        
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
                    this.SendPropertyChanging();
                    this._website = value;
                    this.SendPropertyChanged("website");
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
                    this.SendPropertyChanging();
                    this._partyManagerName = value;
                    this.SendPropertyChanged("partyManagerName");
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
                    this.SendPropertyChanging();
                    this._partyManagerDuty = value;
                    this.SendPropertyChanged("partyManagerDuty");
                }
            }
        }
        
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
                    this.SendPropertyChanging();
                    this._administratorName = value;
                    this.SendPropertyChanged("administratorName");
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
                    this.SendPropertyChanging();
                    this._administratorDuty = value;
                    this.SendPropertyChanged("administratorDuty");
                }
            }
        }
        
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
                    this.SendPropertyChanging();
                    this._businessManagerName = value;
                    this.SendPropertyChanged("businessManagerName");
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
                    this.SendPropertyChanging();
                    this._businessManagerDuty = value;
                    this.SendPropertyChanged("businessManagerDuty");
                }
            }
        }
        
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
                    this.SendPropertyChanging();
                    this._businessManagerContact = value;
                    this.SendPropertyChanged("businessManagerContact");
                }
            }
        }
        
        /// <summary>
        /// Nullable NVarChar(MAX) column. Nothing in this class splits or parses its contents.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_combineSchoolNo", DbType="NVarChar(MAX)")]
        public string combineSchoolNo
        {
            get
            {
                return this._combineSchoolNo;
            }
            set
            {
                if ((this._combineSchoolNo != value))
                {
                    // Any length is stored because the column is NVarChar(MAX). Setting null over
                    // a non-null value fires both events, and NULL is written.
                    this.SendPropertyChanging();
                    this._combineSchoolNo = value;
                    this.SendPropertyChanged("combineSchoolNo");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_combineSchoolID", DbType="NVarChar(MAX)")]
        public string combineSchoolID
        {
            get
            {
                return this._combineSchoolID;
            }
            set
            {
                if ((this._combineSchoolID != value))
                {
                    this.SendPropertyChanging();
                    this._combineSchoolID = value;
                    this.SendPropertyChanged("combineSchoolID");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isThisYearAdd", DbType="Int")]
        public System.Nullable<int> isThisYearAdd
        {
            get
            {
                return this._isThisYearAdd;
            }
            set
            {
                // With _isThisYearAdd at 0 and value null, 0 != null is true, so clearing the
                // value is reported as a change.
                if ((this._isThisYearAdd != value))
                {
                    this.SendPropertyChanging();
                    this._isThisYearAdd = value;
                    this.SendPropertyChanged("isThisYearAdd");
                }
            }
        }
        
        /// <summary>
        /// The last of the four NVarChar(MAX) columns that permit NULL (description,
        /// combineSchoolNo, combineSchoolID and auditInfo).
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_auditInfo", DbType="NVarChar(MAX)")]
        public string auditInfo
        {
            get
            {
                return this._auditInfo;
            }
            set
            {
                // Null and the empty string differ here: changing auditInfo from null to "" raises
                // both events and later writes an empty value instead of NULL.
                if ((this._auditInfo != value))
                {
                    this.SendPropertyChanging();
                    this._auditInfo = value;
                    this.SendPropertyChanged("auditInfo");
                }
            }
        }
        
        /// <summary>
        /// Called by every setter before it stores a new value. It is protected virtual so a
        /// derived class can act at the moment before any property changes.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            // Without subscribers the event field is null. This check avoids a
            // NullReferenceException, so a setter on an untracked object costs only the comparison
            // and the assignment.
            if ((this.PropertyChanging != null))
            {
                // Passes the shared static args rather than a new object. The property name is not
                // reported here, so a listener that needs it must wait for PropertyChanged.
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        /// <summary>
        /// Called by every setter after storing. propertyName comes from the setter's string
        /// literal and is passed through unchecked, so a wrong literal produces a notification for
        /// a name the class does not have.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                // Creates a fresh args object on each call because each one carries its own
                // property name. When nobody subscribes, no args object is allocated.
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
