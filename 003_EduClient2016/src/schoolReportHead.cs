/*
 * Maps rows of the dbo.schoolReportHead table onto plain objects through LINQ to SQL attribute
 * mapping, so querying this type through a DataContext yields one instance per row. Each public
 * property carries a Column attribute whose Storage value names the private field LINQ to SQL
 * reads and writes directly, so loading a row fills the fields without running any setter. The
 * columns fall into blocks: the school itself, its organization, business, region, city-country
 * grouping, and the statistics, gather, owner and manager organizations, plus the instance and
 * template the row belongs to. No column is marked IsPrimaryKey, so LINQ to SQL can neither track
 * identity for these objects nor submit inserts, updates or deletes for them, and instances serve
 * for reading. The setters only skip assignments that would leave the value unchanged; no change
 * event is raised anywhere.
 */
namespace EduClient2016
{
    using System;
    using System.Data.SqlTypes;
    using System.Data.Linq.Mapping;

    /// <summary>
    /// The Name includes the dbo schema, so the SQL that LINQ to SQL builds always targets
    /// dbo.schoolReportHead whatever the connection's default schema is; changing this string
    /// redirects every query on the type.
    /// </summary>
    [global::System.Data.Linq.Mapping.Table(Name="dbo.schoolReportHead")]
    public class schoolReportHead
    {
        /// <summary>
        /// Backing fields for the mapped columns, each named exactly in one Storage value below;
        /// renaming a field without updating that string makes the mapping fail when LINQ to SQL
        /// first builds its model for this type. On a new instance the strings start as null, the
        /// ints as 0 and the Guids as Guid.Empty.
        /// </summary>
        private string _schoolAttrib;
        private string _schoolTypeGroup;
        private string _schoolType;
        private string _schoolTypeNo;
        /// <summary>
        /// Non-nullable Guid because its column is UniqueIdentifier NOT NULL; until a row is loaded
        /// or a caller assigns it, it holds Guid.Empty, which is indistinguishable here from a
        /// loaded all-zero value.
        /// </summary>
        private Guid _organizationID;
        private string _organizationNo;
        private string _organizationName;
        /// <summary>
        /// These three flag-like fields are plain ints over Int NOT NULL columns; nothing in the
        /// class limits them to particular values, so whatever integer the table holds comes
        /// through unchanged.
        /// </summary>
        private int _isNation;
        private int _isCount;
        private int _isLastYearCancel;
        /// <summary>
        /// Unlike the school type fields above, both university fields back NOT NULL columns.
        /// </summary>
        private string _universityType;
        private string _universityTypeNo;
        /// <summary>
        /// Four int fields over Int NOT NULL columns; a new instance starts all of them at 0, the
        /// same value a loaded row holding 0 would give.
        /// </summary>
        private int _primaryAttendAge;
        private int _primaryProvisionsYear;
        private int _middleAttendAge;
        private int _middleProvisionsYear;
        /// <summary>
        /// Second non-nullable Guid of the row, again Guid.Empty until filled.
        /// </summary>
        private Guid _businessID;
        private string _businessName;
        private int _businessLevel;
        private string _structureType;
        private string _populationGroup;
        private string _populationType;
        private string _teachType;
        private string _businessType;
        private string _businessTypeNo;
        /// <summary>
        /// _XA through _XK back eleven NVarChar(50) NOT NULL columns and _XX backs one
        /// NVarChar(550) NOT NULL column; the class attaches no logic to any of them beyond
        /// storage.
        /// </summary>
        private string _XA;
        private string _XB;
        private string _XC;
        private string _XD;
        private string _XE;
        private string _XF;
        private string _XG;
        private string _XH;
        private string _XI;
        private string _XJ;
        private string _XK;
        private string _XX;
        /// <summary>
        /// The region block pairs a non-nullable Guid with a number string and five strings
        /// _regionA to _regionE, all over NOT NULL columns.
        /// </summary>
        private Guid _regionID;
        private string _regionNo;
        private string _regionA;
        private string _regionB;
        private string _regionC;
        private string _regionD;
        private string _regionE;
        /// <summary>
        /// Three strings over NOT NULL columns; like the other NOT NULL strings, non-null is
        /// declared only in the mapping.
        /// </summary>
        private string _cityCountryGroup;
        private string _cityCountryType;
        private string _cityCountryTypeNo;
        /// <summary>
        /// Only _statisticsOrganizationType in this block backs a nullable column; the level, ID,
        /// number, name, five region strings and the path all back NOT NULL columns.
        /// </summary>
        private string _statisticsOrganizationType;
        private int _statisticsOrganizationLevel;
        /// <summary>
        /// Kept as a plain Guid because its column is NOT NULL, in contrast to the gather, owner
        /// and manager organization IDs below, which are Guid?.
        /// </summary>
        private Guid _statisticsOrganizationID;
        private string _statisticsOrganizationNo;
        private string _statisticsOrganizationName;
        private string _statisticsRegionA;
        private string _statisticsRegionB;
        private string _statisticsRegionC;
        private string _statisticsRegionD;
        private string _statisticsRegionE;
        private string _statisticsPath;
        /// <summary>
        /// The gather block mirrors the statistics block in layout, but its ID is nullable and it
        /// has no path field.
        /// </summary>
        private string _gatherOrganizationType;
        private int _gatherOrganizationLevel;
        /// <summary>
        /// Guid? because the column allows NULL; a row without a gather organization reads as null
        /// here instead of Guid.Empty, so callers must check HasValue before using .Value.
        /// </summary>
        private Guid? _gatherOrganizationID;
        private string _gatherOrganizationNo;
        private string _gatherOrganizationName;
        private string _gatherRegionA;
        private string _gatherRegionB;
        private string _gatherRegionC;
        private string _gatherRegionD;
        private string _gatherRegionE;
        /// <summary>
        /// The owner block keeps its four type strings and its number and name over NOT NULL
        /// columns, while its organization ID stays nullable.
        /// </summary>
        private string _ownerAttrib;
        private string _ownerTypeGroup;
        private string _ownerType;
        private string _ownerTypeNo;
        /// <summary>
        /// Nullable for the same reason as _gatherOrganizationID: its UniqueIdentifier column is
        /// declared without NOT NULL.
        /// </summary>
        private Guid? _ownerOrganizationID;
        private string _ownerOrganizationNo;
        private string _ownerOrganizationName;
        /// <summary>
        /// Every manager field backs a nullable column, strings and Guid? alike, so a row may carry
        /// none of them.
        /// </summary>
        private string _managerAttrib;
        private string _managerTypeGroup;
        private string _managerType;
        private string _managerTypeNo;
        private Guid? _managerOrganizationID;
        private string _managerOrganizationNo;
        private string _managerOrganizationName;
        /// <summary>
        /// The instance ID backs a NOT NULL UniqueIdentifier column and so is a plain Guid.
        /// </summary>
        private Guid _instanceID;
        /// <summary>
        /// Three template strings, each over an NVarChar(50) NOT NULL column.
        /// </summary>
        private string _templateNo;
        private string _templateName;
        private string _templateNoDisplay;
        /// <summary>
        /// LINQ to SQL materializes each row by calling this parameterless constructor and then
        /// writing the fields named in Storage, so it must stay parameterless; any work placed here
        /// runs before the row's values arrive.
        /// </summary>
        public schoolReportHead()
        {
        }
        /// <summary>
        /// No Name is given, so the column name defaults to the property name schoolAttrib;
        /// renaming the property changes the column LINQ to SQL asks for. The DbType lacks NOT NULL
        /// and CanBeNull keeps its default, so null is a valid value.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_schoolAttrib", DbType="NVarChar(50)")]
        public string schoolAttrib
        {
            get
            {
                return this._schoolAttrib;
            }
            set
            {
                // String != compares contents, not references, so assigning a different string
                // object with the same text leaves the field as it is; with no change events in
                // this class, the guard saves only the assignment.
                if ((this._schoolAttrib != value))
                {
                    this._schoolAttrib = value;
                }
            }
        }

        /// <summary>
        /// Nullable column like schoolAttrib; a row with no group leaves the property null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_schoolTypeGroup", DbType="NVarChar(50)")]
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
        /// CanBeNull=false tells LINQ to SQL that this column never holds null, which it uses when
        /// translating comparisons; the setter itself still accepts null, so the rule lives only in
        /// the mapping and the table.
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

        /// <summary>
        /// Nullable column: it may be null even when schoolType holds a value, since the two
        /// columns differ in nullability.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_schoolTypeNo", DbType="NVarChar(50)")]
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
        /// Guid != compares the full value; assigning Guid.Empty to a fresh instance is skipped
        /// because the field already holds Guid.Empty.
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
        /// The length 50 exists only in DbType; the setter does not check it, so a 60-character
        /// string is kept in memory and any limit is applied by the database alone.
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

        /// <summary>
        /// Declared as NVarChar(50) NOT NULL, shorter than statisticsOrganizationName and
        /// gatherOrganizationName, which use NVarChar(255).
        /// </summary>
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

        /// <summary>
        /// Because the column is Int NOT NULL the property is int rather than int?, so a loaded
        /// value is always a number and 0 cannot be told apart from an unset field.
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
                // Value comparison on int: setting 0 on a new instance matches the default and
                // skips the assignment.
                if ((this._isNation != value))
                {
                    this._isNation = value;
                }
            }
        }

        /// <summary>
        /// Same shape as isNation: an Int NOT NULL column read into a plain int.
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

        /// <summary>
        /// Another Int NOT NULL column; the class does not restrict it to 0 or 1.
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
                    this._isLastYearCancel = value;
                }
            }
        }

        /// <summary>
        /// NOT NULL string column; CanBeNull=false must accompany it because string is a reference
        /// type and would otherwise be mapped as nullable.
        /// </summary>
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
        /// Paired in naming with universityType and, like it, declared NOT NULL.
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
        /// Int NOT NULL column; no range check, so a negative value from the table is stored as is.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_primaryAttendAge", DbType="Int NOT NULL")]
        public int primaryAttendAge
        {
            get
            {
                return this._primaryAttendAge;
            }
            set
            {
                if ((this._primaryAttendAge != value))
                {
                    this._primaryAttendAge = value;
                }
            }
        }

        /// <summary>
        /// Plain int over an Int NOT NULL column; the property adds no validation.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_primaryProvisionsYear", DbType="Int NOT NULL")]
        public int primaryProvisionsYear
        {
            get
            {
                return this._primaryProvisionsYear;
            }
            set
            {
                if ((this._primaryProvisionsYear != value))
                {
                    this._primaryProvisionsYear = value;
                }
            }
        }

        /// <summary>
        /// Mirrors primaryAttendAge for its own column, with the same int mapping.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_middleAttendAge", DbType="Int NOT NULL")]
        public int middleAttendAge
        {
            get
            {
                return this._middleAttendAge;
            }
            set
            {
                if ((this._middleAttendAge != value))
                {
                    this._middleAttendAge = value;
                }
            }
        }

        /// <summary>
        /// Last of the four int age/year columns, mapped the same way.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_middleProvisionsYear", DbType="Int NOT NULL")]
        public int middleProvisionsYear
        {
            get
            {
                return this._middleProvisionsYear;
            }
            set
            {
                if ((this._middleProvisionsYear != value))
                {
                    this._middleProvisionsYear = value;
                }
            }
        }

        /// <summary>
        /// UniqueIdentifier NOT NULL column read into a plain Guid, Guid.Empty before loading.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_businessID", DbType="UniqueIdentifier NOT NULL")]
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
                    this._businessID = value;
                }
            }
        }

        /// <summary>
        /// NVarChar(50) NOT NULL; the string is returned exactly as read, with no trimming.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_businessName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string businessName
        {
            get
            {
                return this._businessName;
            }
            set
            {
                if ((this._businessName != value))
                {
                    this._businessName = value;
                }
            }
        }

        /// <summary>
        /// Int NOT NULL column; the class does not interpret the level.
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
                    this._businessLevel = value;
                }
            }
        }

        /// <summary>
        /// NOT NULL string column; null here would break only the mapping's declaration, not the
        /// property.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_structureType", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string structureType
        {
            get
            {
                return this._structureType;
            }
            set
            {
                if ((this._structureType != value))
                {
                    this._structureType = value;
                }
            }
        }

        /// <summary>
        /// NOT NULL string column mapped by property name populationGroup.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_populationGroup", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string populationGroup
        {
            get
            {
                return this._populationGroup;
            }
            set
            {
                if ((this._populationGroup != value))
                {
                    this._populationGroup = value;
                }
            }
        }

        /// <summary>
        /// NOT NULL string column mapped by property name populationType.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_populationType", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string populationType
        {
            get
            {
                return this._populationType;
            }
            set
            {
                if ((this._populationType != value))
                {
                    this._populationType = value;
                }
            }
        }

        /// <summary>
        /// NOT NULL string column mapped by property name teachType.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_teachType", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string teachType
        {
            get
            {
                return this._teachType;
            }
            set
            {
                if ((this._teachType != value))
                {
                    this._teachType = value;
                }
            }
        }

        /// <summary>
        /// NOT NULL string column; together with businessTypeNo it forms the last pair before the X
        /// columns.
        /// </summary>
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
                    this._businessType = value;
                }
            }
        }

        /// <summary>
        /// NOT NULL string column; its setter follows the same compare-then-assign pattern.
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
        /// Column name defaults to XA; no Name override exists, so it must match the table exactly.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_XA", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string XA
        {
            get
            {
                return this._XA;
            }
            set
            {
                if ((this._XA != value))
                {
                    this._XA = value;
                }
            }
        }

        /// <summary>
        /// Same NVarChar(50) NOT NULL mapping as XA, under column name XB.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_XB", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string XB
        {
            get
            {
                return this._XB;
            }
            set
            {
                if ((this._XB != value))
                {
                    this._XB = value;
                }
            }
        }

        /// <summary>
        /// Same mapping under column name XC.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_XC", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string XC
        {
            get
            {
                return this._XC;
            }
            set
            {
                if ((this._XC != value))
                {
                    this._XC = value;
                }
            }
        }

        /// <summary>
        /// Same mapping under column name XD.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_XD", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string XD
        {
            get
            {
                return this._XD;
            }
            set
            {
                if ((this._XD != value))
                {
                    this._XD = value;
                }
            }
        }

        /// <summary>
        /// Same mapping under column name XE.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_XE", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string XE
        {
            get
            {
                return this._XE;
            }
            set
            {
                if ((this._XE != value))
                {
                    this._XE = value;
                }
            }
        }

        /// <summary>
        /// Same mapping under column name XF.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_XF", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string XF
        {
            get
            {
                return this._XF;
            }
            set
            {
                if ((this._XF != value))
                {
                    this._XF = value;
                }
            }
        }

        /// <summary>
        /// Same mapping under column name XG.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_XG", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string XG
        {
            get
            {
                return this._XG;
            }
            set
            {
                if ((this._XG != value))
                {
                    this._XG = value;
                }
            }
        }

        /// <summary>
        /// Same mapping under column name XH.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_XH", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string XH
        {
            get
            {
                return this._XH;
            }
            set
            {
                if ((this._XH != value))
                {
                    this._XH = value;
                }
            }
        }

        /// <summary>
        /// Same mapping under column name XI.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_XI", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string XI
        {
            get
            {
                return this._XI;
            }
            set
            {
                if ((this._XI != value))
                {
                    this._XI = value;
                }
            }
        }

        /// <summary>
        /// Same mapping under column name XJ.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_XJ", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string XJ
        {
            get
            {
                return this._XJ;
            }
            set
            {
                if ((this._XJ != value))
                {
                    this._XJ = value;
                }
            }
        }

        /// <summary>
        /// Last of the eleven NVarChar(50) X columns, under column name XK.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_XK", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string XK
        {
            get
            {
                return this._XK;
            }
            set
            {
                if ((this._XK != value))
                {
                    this._XK = value;
                }
            }
        }

        /// <summary>
        /// Wider than the other X columns: NVarChar(550) NOT NULL, so a string up to 550 characters
        /// fits the declared column.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_XX", DbType="NVarChar(550) NOT NULL", CanBeNull=false)]
        public string XX
        {
            get
            {
                return this._XX;
            }
            set
            {
                if ((this._XX != value))
                {
                    this._XX = value;
                }
            }
        }

        /// <summary>
        /// UniqueIdentifier NOT NULL column; it starts as Guid.Empty on a new instance.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_regionID", DbType="UniqueIdentifier NOT NULL")]
        public System.Guid regionID
        {
            get
            {
                return this._regionID;
            }
            set
            {
                if ((this._regionID != value))
                {
                    this._regionID = value;
                }
            }
        }

        /// <summary>
        /// NOT NULL string column read by property name regionNo.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_regionNo", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string regionNo
        {
            get
            {
                return this._regionNo;
            }
            set
            {
                if ((this._regionNo != value))
                {
                    this._regionNo = value;
                }
            }
        }

        /// <summary>
        /// regionA through regionE are five NVarChar(50) NOT NULL columns with identical mappings,
        /// differing only in name.
        /// </summary>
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
                    this._regionA = value;
                }
            }
        }

        /// <summary>
        /// Second of the five region strings, mapped like regionA.
        /// </summary>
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
                    this._regionB = value;
                }
            }
        }

        /// <summary>
        /// Third of the five region strings, mapped like regionA.
        /// </summary>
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
                    this._regionC = value;
                }
            }
        }

        /// <summary>
        /// Fourth of the five region strings, mapped like regionA.
        /// </summary>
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
                    this._regionD = value;
                }
            }
        }

        /// <summary>
        /// Fifth of the five region strings, mapped like regionA.
        /// </summary>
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
                    this._regionE = value;
                }
            }
        }

        /// <summary>
        /// NOT NULL string column; first of three city-country columns.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cityCountryGroup", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string cityCountryGroup
        {
            get
            {
                return this._cityCountryGroup;
            }
            set
            {
                if ((this._cityCountryGroup != value))
                {
                    this._cityCountryGroup = value;
                }
            }
        }

        /// <summary>
        /// NOT NULL string column mapped by property name cityCountryType.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cityCountryType", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string cityCountryType
        {
            get
            {
                return this._cityCountryType;
            }
            set
            {
                if ((this._cityCountryType != value))
                {
                    this._cityCountryType = value;
                }
            }
        }

        /// <summary>
        /// NOT NULL string column mapped by property name cityCountryTypeNo.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cityCountryTypeNo", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string cityCountryTypeNo
        {
            get
            {
                return this._cityCountryTypeNo;
            }
            set
            {
                if ((this._cityCountryTypeNo != value))
                {
                    this._cityCountryTypeNo = value;
                }
            }
        }

        /// <summary>
        /// Only nullable column of the statistics block; it may be null while the rest of the block
        /// is filled.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_statisticsOrganizationType", DbType="NVarChar(50)")]
        public string statisticsOrganizationType
        {
            get
            {
                return this._statisticsOrganizationType;
            }
            set
            {
                if ((this._statisticsOrganizationType != value))
                {
                    this._statisticsOrganizationType = value;
                }
            }
        }

        /// <summary>
        /// Int NOT NULL column, a plain int that starts at 0 on a new instance.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_statisticsOrganizationLevel", DbType="Int NOT NULL")]
        public int statisticsOrganizationLevel
        {
            get
            {
                return this._statisticsOrganizationLevel;
            }
            set
            {
                if ((this._statisticsOrganizationLevel != value))
                {
                    this._statisticsOrganizationLevel = value;
                }
            }
        }

        /// <summary>
        /// Non-nullable Guid, unlike gatherOrganizationID, ownerOrganizationID and
        /// managerOrganizationID.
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

        /// <summary>
        /// NOT NULL string column mapped by property name statisticsOrganizationNo.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_statisticsOrganizationNo", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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

        /// <summary>
        /// NVarChar(255) NOT NULL: the name may run longer here than in organizationName, which is
        /// limited to 50.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_statisticsOrganizationName", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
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

        /// <summary>
        /// statisticsRegionA through statisticsRegionE are five NVarChar(50) NOT NULL columns laid
        /// out like regionA to regionE.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_statisticsRegionA", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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

        /// <summary>
        /// Second statistics region column, mapped like statisticsRegionA.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_statisticsRegionB", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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

        /// <summary>
        /// Third statistics region column, mapped like statisticsRegionA.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_statisticsRegionC", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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

        /// <summary>
        /// Fourth statistics region column, mapped like statisticsRegionA.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_statisticsRegionD", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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

        /// <summary>
        /// Fifth statistics region column, mapped like statisticsRegionA.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_statisticsRegionE", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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
        /// NVarChar(255) NOT NULL; the string is passed through as read, and no format or separator
        /// is applied or checked here.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_statisticsPath", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
        public string statisticsPath
        {
            get
            {
                return this._statisticsPath;
            }
            set
            {
                if ((this._statisticsPath != value))
                {
                    this._statisticsPath = value;
                }
            }
        }

        /// <summary>
        /// Nullable column, mirroring statisticsOrganizationType.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_gatherOrganizationType", DbType="NVarChar(50)")]
        public string gatherOrganizationType
        {
            get
            {
                return this._gatherOrganizationType;
            }
            set
            {
                if ((this._gatherOrganizationType != value))
                {
                    this._gatherOrganizationType = value;
                }
            }
        }

        /// <summary>
        /// Int NOT NULL column; it is a plain int even though the gather ID beside it is nullable.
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
                    this._gatherOrganizationLevel = value;
                }
            }
        }

        /// <summary>
        /// Maps a nullable UniqueIdentifier column to Guid?, so a NULL in the row reads as null
        /// rather than Guid.Empty.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_gatherOrganizationID", DbType="UniqueIdentifier")]
        public System.Nullable<System.Guid> gatherOrganizationID
        {
            get
            {
                return this._gatherOrganizationID;
            }
            set
            {
                // Lifted != on Guid?: null versus null is equal and skips the assignment, null
                // versus a Guid is unequal and assigns, and two equal Guids skip.
                if ((this._gatherOrganizationID != value))
                {
                    this._gatherOrganizationID = value;
                }
            }
        }

        /// <summary>
        /// NOT NULL string column, even though the matching ID may be null.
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
                    this._gatherOrganizationNo = value;
                }
            }
        }

        /// <summary>
        /// NVarChar(255) NOT NULL, the same width as statisticsOrganizationName.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_gatherOrganizationName", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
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
                    this._gatherOrganizationName = value;
                }
            }
        }

        /// <summary>
        /// gatherRegionA through gatherRegionE are five NVarChar(50) NOT NULL columns laid out like
        /// the statistics region columns.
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
                    this._gatherRegionA = value;
                }
            }
        }

        /// <summary>
        /// Second gather region column, mapped like gatherRegionA.
        /// </summary>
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
                    this._gatherRegionB = value;
                }
            }
        }

        /// <summary>
        /// Third gather region column, mapped like gatherRegionA.
        /// </summary>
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
                    this._gatherRegionC = value;
                }
            }
        }

        /// <summary>
        /// Fourth gather region column, mapped like gatherRegionA.
        /// </summary>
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
                    this._gatherRegionD = value;
                }
            }
        }

        /// <summary>
        /// Fifth gather region column, mapped like gatherRegionA.
        /// </summary>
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
                    this._gatherRegionE = value;
                }
            }
        }

        /// <summary>
        /// NOT NULL here, while the matching managerAttrib column allows NULL.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ownerAttrib", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string ownerAttrib
        {
            get
            {
                return this._ownerAttrib;
            }
            set
            {
                if ((this._ownerAttrib != value))
                {
                    this._ownerAttrib = value;
                }
            }
        }

        /// <summary>
        /// NOT NULL string column mapped by property name ownerTypeGroup.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ownerTypeGroup", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string ownerTypeGroup
        {
            get
            {
                return this._ownerTypeGroup;
            }
            set
            {
                if ((this._ownerTypeGroup != value))
                {
                    this._ownerTypeGroup = value;
                }
            }
        }

        /// <summary>
        /// NOT NULL string column mapped by property name ownerType.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ownerType", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string ownerType
        {
            get
            {
                return this._ownerType;
            }
            set
            {
                if ((this._ownerType != value))
                {
                    this._ownerType = value;
                }
            }
        }

        /// <summary>
        /// NOT NULL string column mapped by property name ownerTypeNo.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ownerTypeNo", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string ownerTypeNo
        {
            get
            {
                return this._ownerTypeNo;
            }
            set
            {
                if ((this._ownerTypeNo != value))
                {
                    this._ownerTypeNo = value;
                }
            }
        }

        /// <summary>
        /// Nullable Guid column; its setter uses the same lifted comparison as
        /// gatherOrganizationID.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ownerOrganizationID", DbType="UniqueIdentifier")]
        public System.Nullable<System.Guid> ownerOrganizationID
        {
            get
            {
                return this._ownerOrganizationID;
            }
            set
            {
                if ((this._ownerOrganizationID != value))
                {
                    this._ownerOrganizationID = value;
                }
            }
        }

        /// <summary>
        /// NOT NULL string column, held non-null in the table even when ownerOrganizationID is
        /// null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ownerOrganizationNo", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string ownerOrganizationNo
        {
            get
            {
                return this._ownerOrganizationNo;
            }
            set
            {
                if ((this._ownerOrganizationNo != value))
                {
                    this._ownerOrganizationNo = value;
                }
            }
        }

        /// <summary>
        /// NVarChar(50) NOT NULL, narrower than the gather and statistics organization names.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ownerOrganizationName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string ownerOrganizationName
        {
            get
            {
                return this._ownerOrganizationName;
            }
            set
            {
                if ((this._ownerOrganizationName != value))
                {
                    this._ownerOrganizationName = value;
                }
            }
        }

        /// <summary>
        /// Nullable column; every manager property may be null for a given row.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_managerAttrib", DbType="NVarChar(50)")]
        public string managerAttrib
        {
            get
            {
                return this._managerAttrib;
            }
            set
            {
                if ((this._managerAttrib != value))
                {
                    this._managerAttrib = value;
                }
            }
        }

        /// <summary>
        /// Nullable string column mapped by property name managerTypeGroup.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_managerTypeGroup", DbType="NVarChar(50)")]
        public string managerTypeGroup
        {
            get
            {
                return this._managerTypeGroup;
            }
            set
            {
                if ((this._managerTypeGroup != value))
                {
                    this._managerTypeGroup = value;
                }
            }
        }

        /// <summary>
        /// Nullable string column mapped by property name managerType.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_managerType", DbType="NVarChar(50)")]
        public string managerType
        {
            get
            {
                return this._managerType;
            }
            set
            {
                if ((this._managerType != value))
                {
                    this._managerType = value;
                }
            }
        }

        /// <summary>
        /// Nullable string column mapped by property name managerTypeNo.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_managerTypeNo", DbType="NVarChar(50)")]
        public string managerTypeNo
        {
            get
            {
                return this._managerTypeNo;
            }
            set
            {
                if ((this._managerTypeNo != value))
                {
                    this._managerTypeNo = value;
                }
            }
        }

        /// <summary>
        /// Guid? over a nullable UniqueIdentifier column, so callers must test HasValue before
        /// reading .Value.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_managerOrganizationID", DbType="UniqueIdentifier")]
        public System.Nullable<System.Guid> managerOrganizationID
        {
            get
            {
                return this._managerOrganizationID;
            }
            set
            {
                if ((this._managerOrganizationID != value))
                {
                    this._managerOrganizationID = value;
                }
            }
        }

        /// <summary>
        /// Nullable string column, unlike ownerOrganizationNo, which is NOT NULL.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_managerOrganizationNo", DbType="NVarChar(50)")]
        public string managerOrganizationNo
        {
            get
            {
                return this._managerOrganizationNo;
            }
            set
            {
                if ((this._managerOrganizationNo != value))
                {
                    this._managerOrganizationNo = value;
                }
            }
        }

        /// <summary>
        /// Nullable NVarChar(50) column; null and an empty string are distinct values here.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_managerOrganizationName", DbType="NVarChar(50)")]
        public string managerOrganizationName
        {
            get
            {
                return this._managerOrganizationName;
            }
            set
            {
                if ((this._managerOrganizationName != value))
                {
                    this._managerOrganizationName = value;
                }
            }
        }

        /// <summary>
        /// UniqueIdentifier NOT NULL; it is not marked IsPrimaryKey, so LINQ to SQL does not use it
        /// as the row's identity.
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
        /// NOT NULL string column mapped by property name templateNo.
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

        /// <summary>
        /// NOT NULL string column mapped by property name templateName.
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
                    this._templateName = value;
                }
            }
        }

        /// <summary>
        /// NOT NULL string column kept separately from templateNo; the class does not derive one
        /// from the other.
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
                    this._templateNoDisplay = value;
                }
            }
        }
    }
}
#pragma warning restore 1591
