/*
 * Maps rows of the dbo.sysSchoolEntity table to plain objects for LINQ to SQL queries, holding a
 * school's classification, int-valued indicator columns, organization identifiers, coordinates and
 * contact details. No column is marked as primary key, so LINQ to SQL treats these objects as
 * read-only: it reads the rows but will not insert, update or delete them through a DataContext.
 * The class raises no change events, and loading writes the backing fields named by Storage
 * directly. Columns it shares with schoolDetailBusiness, such as organizationNo, are linked by no
 * association, so a query that relates the two tables has to join them explicitly.
 */
namespace EduClient2016
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;

	/// <summary>
	/// Without change notifications or a key, edits made to a loaded object stay in memory only and
	/// are never written back by SubmitChanges.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.sysSchoolEntity")]
	public class sysSchoolEntity
	{
		private System.Guid _rowID;
		
		private System.Nullable<int> _state;
		
		private string _description;
		
		private System.DateTime _updateTime;
		
		private int _recordYear;
		
		private string _schoolAttrib;
		
		private string _schoolTypeGroup;
		
		private string _schoolType;
		
		private string _schoolTypeNo;
		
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
		
		private System.Guid _organizationID;
		
		private string _organizationNo;
		
		private string _organizationName;
		
		private string _organizationCode;
		
		private string _auditNo;
		
		private string _organizationAbbleviation;
		
		private string _organizationNameEnglish;
		
		private double _x;
		
		private double _y;
		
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
		
		private string _combineSchoolNo;
		
		private System.Nullable<System.Guid> _combineSchoolID;
		
		private System.Nullable<int> _isThisYearAdd;
		
		/// <summary>
		/// The constructor sets nothing, so strings start null and numbers at zero even for columns
		/// declared NOT NULL; an object built in code rather than loaded carries none of the
		/// database's non-null guarantees.
		/// </summary>
		public sysSchoolEntity()
		{
		}
		
		/// <summary>
		/// rowID is a NOT NULL unique identifier but not the key here, so objects are not cached by
		/// it, and each query returns fresh instances even for rows already read.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_rowID", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid rowID
		{
			get
			{
				return this._rowID;
			}
			set
			{
				// The comparison only skips a redundant store; with no events or tracking, callers
				// cannot tell an equal assignment from a different one. Every setter in this class
				// follows this same pattern.
				if ((this._rowID != value))
				{
					this._rowID = value;
				}
			}
		}
		
		/// <summary>
		/// state is nullable, so null and 0 are distinct values, and the lifted != treats a switch
		/// between them as a change.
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
				if ((this._state != value))
				{
					this._state = value;
				}
			}
		}
		
		/// <summary>
		/// This column is NVarChar(MAX), whereas schoolDetailBusiness maps its description as
		/// NVarChar(50), so text read here may be longer than that column accepts.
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
					this._description = value;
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
					this._updateTime = value;
				}
			}
		}
		
		/// <summary>
		/// recordYear is a plain int NOT NULL with no range check, so any int is accepted,
		/// including the 0 a new object starts with.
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
					this._recordYear = value;
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false marks this text column as non-null for LINQ to SQL; the setter itself
		/// accepts null, as it does for every string property here.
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
				if ((this._schoolAttrib != value))
				{
					this._schoolAttrib = value;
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
					this._schoolTypeGroup = value;
				}
			}
		}
		
		/// <summary>
		/// The type and its number sit in separate columns, and nothing here keeps them consistent,
		/// so filtering on one says nothing about the other.
		/// </summary>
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
					this._schoolType = value;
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
					this._schoolTypeNo = value;
				}
			}
		}
		
		/// <summary>
		/// Columns named is… or has…, like this one, are int NOT NULL rather than bit, and the
		/// mapping accepts any int. Code that tests them should compare with the specific stored
		/// value instead of assuming only 0 and 1 occur.
		/// </summary>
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
					this._isCount = value;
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
					this._isLastYearCancel = value;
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
					this._isNation = value;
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
					this._isExistsDoubleLanguage = value;
				}
			}
		}
		
		/// <summary>
		/// This name column is required whatever isExistsDoubleLanguage holds; no rule here ties
		/// the name to that indicator.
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
					this._doubleLanguageName = value;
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
					this._isCountryPrimarySchool = value;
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
					this._isCountryNurserySchool = value;
				}
			}
		}
		
		/// <summary>
		/// This column is stored as text (NVarChar(50) NOT NULL), not as int like the indicator
		/// columns around it, so tests on it are string comparisons.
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
					this._fugleTradeSchool = value;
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
					this._emphasesTradeSchool = value;
				}
			}
		}
		
		/// <summary>
		/// This column has the same int NOT NULL shape as the other indicator columns, and the
		/// class gives its value no meaning of its own.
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
					this._is211School = value;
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
					this._is985School = value;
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
					this._hasAcademy = value;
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
					this._isNetSchool = value;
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
					this._isExistsHypotaxis = value;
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
					this._isHypotaxisSchool = value;
				}
			}
		}
		
		/// <summary>
		/// hypotaxisOrganizationNo and hypotaxisOrganizationName are required text whatever
		/// isHypotaxisSchool or isExistsHypotaxis hold; the code sets no rule among these columns.
		/// </summary>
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
					this._hypotaxisOrganizationNo = value;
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
					this._hypotaxisOrganizationName = value;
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
					this._universityType = value;
				}
			}
		}
		
		/// <summary>
		/// Like schoolType and schoolTypeNo, the university type name and number are independent
		/// columns with nothing keeping them in step.
		/// </summary>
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
					this._universityTypeNo = value;
				}
			}
		}
		
		/// <summary>
		/// organizationID is a NOT NULL Guid but not a key, and no association maps it to another
		/// entity, so lookups by it are written as explicit joins or where clauses.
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
					this._organizationID = value;
				}
			}
		}
		
		/// <summary>
		/// This column has the same NVarChar(50) NOT NULL shape as
		/// schoolDetailBusiness.organizationNo, so the values can be compared directly in a join,
		/// and the match is made by string equality in SQL.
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
					this._organizationNo = value;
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
					this._organizationName = value;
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
					this._organizationCode = value;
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
					this._auditNo = value;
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
					this._organizationAbbleviation = value;
				}
			}
		}
		
		/// <summary>
		/// This column allows 255 characters rather than the 50 of most text columns here, and no
		/// length is checked on assignment.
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
					this._organizationNameEnglish = value;
				}
			}
		}
		
		/// <summary>
		/// SQL Float NOT NULL maps to double, so values round-trip at full precision, and a new
		/// object starts at 0.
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
				// Under double !=, NaN differs from itself, so assigning NaN always takes this
				// branch.
				if ((this._x != value))
				{
					this._x = value;
				}
			}
		}
		
		/// <summary>
		/// y uses the same mapping and guard as x.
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
					this._y = value;
				}
			}
		}
		
		/// <summary>
		/// createSchoolTime is text, not a date type. Nothing here parses it or checks its format,
		/// so callers that need a date must parse it and handle values that fail to parse.
		/// </summary>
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
					this._createSchoolTime = value;
				}
			}
		}
		
		/// <summary>
		/// This column also allows 255 characters; the address is one unsplit string with no
		/// structure imposed here.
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
					this._organizationAddress = value;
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
					this._zipcode = value;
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
					this._areacode = value;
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
					this._officeTelephone = value;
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
					this._fax = value;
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
					this._website = value;
				}
			}
		}
		
		/// <summary>
		/// email allows 50 characters, narrower than the 255 of operatorEmail in
		/// schoolDetailBusiness, so values copied across may not fit.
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
					this._email = value;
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
					this._partyManagerName = value;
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
					this._partyManagerDuty = value;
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
					this._administratorName = value;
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
					this._administratorDuty = value;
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
					this._businessManagerName = value;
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
					this._businessManagerDuty = value;
				}
			}
		}
		
		/// <summary>
		/// The contact and manager columns are all required text, but the code only keeps what it
		/// is given; it never checks that a value is non-empty or well formed.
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
					this._businessManagerContact = value;
				}
			}
		}
		
		/// <summary>
		/// This is one of the few nullable columns. combineSchoolNo and combineSchoolID are set
		/// independently, with no rule here that both are present or both null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_combineSchoolNo", DbType="NVarChar(50)")]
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
					this._combineSchoolNo = value;
				}
			}
		}
		
		/// <summary>
		/// Guid? uses the lifted !=, so null and any Guid count as different, and null to null
		/// stores nothing.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_combineSchoolID", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> combineSchoolID
		{
			get
			{
				return this._combineSchoolID;
			}
			set
			{
				if ((this._combineSchoolID != value))
				{
					this._combineSchoolID = value;
				}
			}
		}
		
		/// <summary>
		/// Unlike the int NOT NULL indicator columns, this one is nullable, so readers must handle
		/// null apart from any stored number; for example, isThisYearAdd == 1 is false when the
		/// value is null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isThisYearAdd", DbType="Int")]
		public System.Nullable<int> isThisYearAdd
		{
			get
			{
				return this._isThisYearAdd;
			}
			set
			{
				if ((this._isThisYearAdd != value))
				{
					this._isThisYearAdd = value;
				}
			}
		}
	}
}
