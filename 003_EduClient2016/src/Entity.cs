/*
 * Defines two LINQ to SQL entity classes, one mapped to the dbo.schoolInfoTemplate table and one
 * to dbo.statisticsEntity, each a set of column-backed properties with no other logic. Every
 * property follows one pattern: the getter returns a private field, and the setter acts only when
 * the new value differs, raising PropertyChanging, writing the field, then raising PropertyChanged
 * with the property name. Because each Column attribute names its private field as Storage, LINQ
 * to SQL fills loaded rows straight into the fields without running the setters, so no events fire
 * while rows are read. The two classes share no state; each has its own static event-args instance
 * and its own pair of events.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace EduClient2016
{
    /// <summary>
    /// 基础信息集实体类
    /// </summary>
    [Table(Name = "dbo.schoolInfoTemplate")]
    public class schoolInfoTemplate : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One instance with an empty property name is shared by every schoolInfoTemplate object
        /// and reused for every PropertyChanging event, so a set allocates nothing on the changing
        /// side. The cost is that a changing-listener cannot tell from the args which property is
        /// about to change; only PropertyChanged carries the name.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Leaves every field at its default: rowID is Guid.Empty, strings are null, ints are 0,
        /// state is null and updateTime is DateTime.MinValue. The key is not marked
        /// database-generated, so a caller inserting new rows must assign a distinct rowID first;
        /// two inserts both left at Guid.Empty would collide on the primary key.
        /// </summary>
        public schoolInfoTemplate()
        {


        }


        /// <summary>
        /// 主键，关联于schoolInfo表
        /// </summary>
        private System.Guid _rowID;

        /// <summary>
        /// 数据状态，用于描述上报单位提交数据时的状态
        ///0：未提交；1：已经提交
        /// </summary>
        private System.Nullable<int> _state;

        /// <summary>
        /// 描述单位上报数据时的备注情况
        /// </summary>
        private string _description;

        /// <summary>
        /// 数据最后更新时间
        /// </summary>
        private System.DateTime _updateTime;

        /// <summary>
        /// 年份
        /// </summary>
        private int _recordYear;

        /// <summary>
        /// 信息类型
        /// </summary>
        private string _infoType;

        /// <summary>
        /// 信息名称
        /// </summary>
        private string _infoName;

        /// <summary>
        /// 信息指标
        /// </summary>
        private string _infoItem;

        /// <summary>
        /// 数据单位
        /// </summary>
        private string _dataUnit;

        /// <summary>
        /// 记录枚举值（枚举值之间因为逗号隔开，如果为数字类型则此值为NULL）
        /// </summary>
        private string _enumerateValue;

        /// <summary>
        /// 数据类型：
        ///枚举/数字/文本/
        /// </summary>
        private string _dataType;

        /// <summary>
        /// 唯一表示ID
        /// </summary>
        private string _keyID;

        /// <summary>
        /// 序列号
        /// </summary>
        private int _sequenceID;

        /// <summary>
        /// 标示是否学校控制填报的字段
        /// </summary>
        private int _isSchoolFill;


        /// <summary>
        /// 主键，关联于schoolInfo表
        /// </summary>
        [Column(Storage = "_rowID", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true)]
        public System.Guid rowID
        {
            // LINQ to SQL uses this key to identify the row in the updates and deletes it issues
            // for this entity.
            get
            {
                return this._rowID;
            }
            set
            {
                // Guid inequality compares by value, so assigning an equal Guid obtained elsewhere
                // raises no events and leaves the entity unmarked as changed.
                if ((this._rowID != value))
                {
                    // Raised before the write so a tracking DataContext can record the old values
                    // while they are still in the fields; raised after the assignment, the tracker
                    // would take the new key as the original. LINQ to SQL does not accept a
                    // changed identity member on an entity it already tracks.
                    this.SendPropertyChanging();
                    this._rowID = value;
                    // This literal must match the property name exactly, because binding listeners
                    // match on the string; renaming the property without updating it leaves bound
                    // views showing stale values.
                    this.SendPropertyChanged("rowID");
                }
            }
        }

        /// <summary>
        /// 数据状态，用于描述上报单位提交数据时的状态
        ///0：未提交；1：已经提交
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_state", DbType = "Int")]
        public System.Nullable<int> state
        {
            get
            {
                return this._state;
            }
            set
            {
                // For a nullable int, != treats null and 0 as different and two nulls as equal, so
                // setting null over null raises nothing while switching between null and 0 raises
                // both events.
                if ((this._state != value))
                {
                    this.SendPropertyChanging();
                    // Only this column and description accept null in this class's mapping, so
                    // null here is a storable value rather than an unset placeholder.
                    this._state = value;
                    this.SendPropertyChanged("state");
                }
            }
        }

        /// <summary>
        /// 描述单位上报数据时的备注情况
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_description", DbType = "NVarChar(MAX)")]
        public string description
        {
            get
            {
                return this._description;
            }
            set
            {
                // String != compares contents ordinally, so a different string instance with
                // identical text is not a change, while null versus empty string is a change and
                // raises both events.
                if ((this._description != value))
                {
                    this.SendPropertyChanging();
                    // This is the only string column in this class mapped as nullable and as
                    // NVarChar(MAX), so null is valid here and no column width applies.
                    this._description = value;
                    this.SendPropertyChanged("description");
                }
            }
        }

        /// <summary>
        /// 数据最后更新时间
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_updateTime", DbType = "DateTime NOT NULL")]
        public System.DateTime updateTime
        {
            get
            {
                return this._updateTime;
            }
            set
            {
                // DateTime != compares ticks only, so a value with the same ticks but a different
                // Kind counts as equal and raises no events.
                if ((this._updateTime != value))
                {
                    this.SendPropertyChanging();
                    // The value is stored exactly as given, with no clock lookup or time-zone
                    // conversion; the constructor's DateTime.MinValue lies below the range of the
                    // SQL Server DateTime type, so this must be set before the row is submitted.
                    this._updateTime = value;
                    this.SendPropertyChanged("updateTime");
                }
            }
        }

        /// <summary>
        /// 年份
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_recordYear", DbType = "Int NOT NULL")]
        public int recordYear
        {
            get
            {
                return this._recordYear;
            }
            set
            {
                // Any int passes; nothing here checks that the value is a plausible year.
                if ((this._recordYear != value))
                {
                    this.SendPropertyChanging();
                    this._recordYear = value;
                    this.SendPropertyChanged("recordYear");
                }
            }
        }

        /// <summary>
        /// 信息类型
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_infoType", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string infoType
        {
            get
            {
                return this._infoType;
            }
            // The mapping declares NOT NULL with CanBeNull false, but the setter accepts null like
            // any other value; null is only refused by the column constraint when the row is sent
            // to the database.
            set
            {
                if ((this._infoType != value))
                {
                    this.SendPropertyChanging();
                    // The column is NVarChar(50) and the setter checks no length, so text longer
                    // than 50 characters is accepted here and only fails when written to the
                    // database.
                    this._infoType = value;
                    this.SendPropertyChanged("infoType");
                }
            }
        }

        /// <summary>
        /// 信息名称
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_infoName", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string infoName
        {
            get
            {
                return this._infoName;
            }
            set
            {
                // As in every string setter here, the comparison is ordinal and case-sensitive, so
                // changing only the letter case counts as a change and raises both events.
                if ((this._infoName != value))
                {
                    this.SendPropertyChanging();
                    this._infoName = value;
                    this.SendPropertyChanged("infoName");
                }
            }
        }

        /// <summary>
        /// 信息指标
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_infoItem", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string infoItem
        {
            get
            {
                return this._infoItem;
            }
            set
            {
                if ((this._infoItem != value))
                {
                    // Handlers of PropertyChanging still read the old infoItem if they query the
                    // property, because the field is written only on the next line.
                    this.SendPropertyChanging();
                    this._infoItem = value;
                    this.SendPropertyChanged("infoItem");
                }
            }
        }

        /// <summary>
        /// 数据单位
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_dataUnit", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string dataUnit
        {
            get
            {
                return this._dataUnit;
            }
            set
            {
                if ((this._dataUnit != value))
                {
                    this.SendPropertyChanging();
                    this._dataUnit = value;
                    // Fired after the field holds the new value, so a handler that reads dataUnit
                    // sees the updated text.
                    this.SendPropertyChanged("dataUnit");
                }
            }
        }

        /// <summary>
        /// 记录枚举值（枚举值之间因为逗号隔开，如果为数字类型则此值为NULL）
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_enumerateValue", DbType = "NVarChar(255) NOT NULL", CanBeNull = false)]
        public string enumerateValue
        {
            // Returns the raw stored text; no splitting into separate values happens in this
            // class, so readers parse the list themselves.
            get
            {
                return this._enumerateValue;
            }
            set
            {
                if ((this._enumerateValue != value))
                {
                    this.SendPropertyChanging();
                    // The column is NVarChar(255), wider than most strings in this class, and the
                    // setter checks no length.
                    this._enumerateValue = value;
                    this.SendPropertyChanged("enumerateValue");
                }
            }
        }

        /// <summary>
        /// 数据类型：
        ///枚举/数字/文本/
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_dataType", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string dataType
        {
            get
            {
                return this._dataType;
            }
            set
            {
                // Comparison is ordinal, so two strings that differ only in letter case count as
                // different values.
                if ((this._dataType != value))
                {
                    this.SendPropertyChanging();
                    this._dataType = value;
                    this.SendPropertyChanged("dataType");
                }
            }
        }

        /// <summary>
        /// 唯一表示ID
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_keyID", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string keyID
        {
            get
            {
                return this._keyID;
            }
            set
            {
                // Nothing in the entity or its mapping checks that this value is unique; only
                // rowID is declared as primary key.
                if ((this._keyID != value))
                {
                    this.SendPropertyChanging();
                    this._keyID = value;
                    this.SendPropertyChanged("keyID");
                }
            }
        }

        /// <summary>
        /// 序列号
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_sequenceID", DbType = "Int NOT NULL")]
        public int sequenceID
        {
            get
            {
                return this._sequenceID;
            }
            set
            {
                // Plain int storage; the class itself applies no ordering or numbering based on
                // this value.
                if ((this._sequenceID != value))
                {
                    this.SendPropertyChanging();
                    this._sequenceID = value;
                    this.SendPropertyChanged("sequenceID");
                }
            }
        }

        /// <summary>
        /// 标示是否学校控制填报的字段
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_isSchoolFill", DbType = "Int NOT NULL")]
        public int isSchoolFill
        {
            get
            {
                return this._isSchoolFill;
            }
            set
            {
                // Stored as an int rather than a bool, so the setter accepts any value, not only 0
                // and 1, and a change from 1 to 2 raises both events like any other change.
                if ((this._isSchoolFill != value))
                {
                    this.SendPropertyChanging();
                    this._isSchoolFill = value;
                    this.SendPropertyChanged("isSchoolFill");
                }
            }
        }

        /// <summary>
        /// Each setter raises this before writing, always with the shared empty-name args; a LINQ
        /// to SQL DataContext tracking the entity subscribes here to learn that it is about to be
        /// modified.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// Raised after a write with the property's own name, which data binding uses to refresh
        /// the one affected value.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Virtual so a derived entity can add behavior around the notification; an override that
        /// stops raising the event would also stop change trackers from seeing the modification.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            // With no handler attached this does nothing, and the setter writes its field with no
            // notification at all.
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Allocates new args on every call, unlike the changing side, because each call carries a
        /// distinct property name.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                // The entity itself is passed as sender, so one handler attached to many entities
                // can tell which object changed.
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// 学校或教育局信息实体
    /// </summary>
    [Table(Name = "dbo.statisticsEntity")]
    public class statisticsEntity : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Separate from the instance in schoolInfoTemplate; each class owns one, and all
        /// statisticsEntity objects share this one with its empty property name.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Leaves rowID and statisticsOrganizationID at Guid.Empty, x and y at 0.0, the ints at 0,
        /// state and every string at null, and updateTime at DateTime.MinValue, so all NOT NULL
        /// string columns need values before a submit.
        /// </summary>
        public statisticsEntity()
        {


        }

        /// <summary>
        /// 主键
        /// </summary>
        private System.Guid _rowID;

        /// <summary>
        /// 数据状态，用于描述上报单位提交数据时的状态
        ///0：未提交；1：已经提交
        /// </summary>
        private System.Nullable<int> _state;

        /// <summary>
        /// 描述单位上报数据时的备注情况
        /// </summary>
        private string _description;

        /// <summary>
        /// 数据最后更新时间
        /// </summary>
        private System.DateTime _updateTime;

        /// <summary>
        /// 年份
        /// </summary>
        private int _recordYear;

        /// <summary>
        /// 上级单位编号
        /// </summary>
        private string _parentNo;

        /// <summary>
        /// 上级单位名称
        /// </summary>
        private string _parentName;

        /// <summary>
        /// 填报单位ID
        /// </summary>
        private System.Guid _statisticsOrganizationID;

        /// <summary>
        /// 填报单位编号
        /// </summary>
        private string _statisticsOrganizationNo;

        /// <summary>
        /// 填报单位名称
        /// </summary>
        private string _statisticsOrganizationName;

        /// <summary>
        /// 统计单位行政编码
        /// </summary>
        private string _statisticsOrganizationCode;

        /// <summary>
        /// 统计单位所在地省
        /// </summary>
        private string _statisticsRegionA;

        /// <summary>
        /// 统计单位所在地市
        /// </summary>
        private string _statisticsRegionB;

        /// <summary>
        /// 统计单位所在地区
        /// </summary>
        private string _statisticsRegionC;

        /// <summary>
        /// 统计单位所在地县
        /// </summary>
        private string _statisticsRegionD;

        /// <summary>
        /// 统计单位所在地乡
        /// </summary>
        private string _statisticsRegionE;

        /// <summary>
        /// 统计单位级别
        /// </summary>
        private int _statisticsOrganizationLevel;

        /// <summary>
        /// 机构类型
        /// </summary>
        private string _organizationType;

        /// <summary>
        /// 是否国办
        /// </summary>
        private int _isNation;

        /// <summary>
        /// 是否直属
        /// </summary>
        private int _isImmediacy;

        /// <summary>
        /// 上级单位编号
        /// </summary>
        private string _upOrganizationNo;

        /// <summary>
        /// 上级单位名称
        /// </summary>
        private string _upOrganizationName;

        /// <summary>
        /// 上级单位类别
        /// </summary>
        private string _upOrganizationType;

        /// <summary>
        /// X坐标
        /// </summary>
        private double _x;

        /// <summary>
        /// Y坐标
        /// </summary>
        private double _y;

        /// <summary>
        /// 单位地址
        /// </summary>
        private string _organizationAddress;

        /// <summary>
        /// 邮政编码
        /// </summary>
        private string _zipcode;

        /// <summary>
        /// 区号
        /// </summary>
        private string _areacode;

        /// <summary>
        /// 办公电话
        /// </summary>
        private string _officeTelephone;

        /// <summary>
        /// 传真
        /// </summary>
        private string _fax;

        /// <summary>
        /// 单位WEB站址
        /// </summary>
        private string _website;

        /// <summary>
        /// 电子邮箱
        /// </summary>
        private string _email;

        /// <summary>
        /// 领导姓名
        /// </summary>
        private string _partyManagerName;

        /// <summary>
        /// 领导职称
        /// </summary>
        private string _partyManagerDuty;

        /// <summary>
        /// 联系人姓名
        /// </summary>
        private string _administratorName;

        /// <summary>
        /// 联系人职称
        /// </summary>
        private string _administratorDuty;

        /// <summary>
        /// 项目负责人姓名
        /// </summary>
        private string _businessManagerName;

        /// <summary>
        /// 项目负责人职务
        /// </summary>
        private string _businessManagerDuty;

        /// <summary>
        /// 业务负责人联系方式
        /// </summary>
        private string _businessManagerContact;


        /// <summary>
        /// 主键
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_rowID", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true)]
        public System.Guid rowID
        {
            get
            {
                return this._rowID;
            }
            set
            {
                // Guid comparison is by value; assigning the same key again raises nothing.
                if ((this._rowID != value))
                {
                    // Raised before the write so a tracking DataContext can still see the original
                    // key, which it uses to find the row.
                    this.SendPropertyChanging();
                    this._rowID = value;
                    this.SendPropertyChanged("rowID");
                }
            }
        }

        /// <summary>
        /// 数据状态，用于描述上报单位提交数据时的状态
        ///0：未提交；1：已经提交
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_state", DbType = "Int")]
        public System.Nullable<int> state
        {
            get
            {
                return this._state;
            }
            set
            {
                // Null and 0 are distinct for the nullable int, so moving between them raises both
                // events while null over null raises none.
                if ((this._state != value))
                {
                    this.SendPropertyChanging();
                    this._state = value;
                    this.SendPropertyChanged("state");
                }
            }
        }

        /// <summary>
        /// 描述单位上报数据时的备注情况
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_description", DbType = "NVarChar(MAX)")]
        public string description
        {
            get
            {
                return this._description;
            }
            set
            {
                // Ordinal string comparison: same text in a new instance raises nothing, and null
                // versus empty string raises both events.
                if ((this._description != value))
                {
                    this.SendPropertyChanging();
                    // Nullable NVarChar(MAX) column, so null or text of any length is stored as
                    // given.
                    this._description = value;
                    this.SendPropertyChanged("description");
                }
            }
        }

        /// <summary>
        /// 数据最后更新时间
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_updateTime", DbType = "DateTime NOT NULL")]
        public System.DateTime updateTime
        {
            get
            {
                return this._updateTime;
            }
            set
            {
                // DateTime != ignores Kind and compares ticks, so equal ticks with a different
                // Kind raise no events.
                if ((this._updateTime != value))
                {
                    this.SendPropertyChanging();
                    // Stored exactly as given with no conversion; the default DateTime.MinValue is
                    // outside the SQL Server DateTime range, so a real value is needed before the
                    // row is written.
                    this._updateTime = value;
                    this.SendPropertyChanged("updateTime");
                }
            }
        }

        /// <summary>
        /// 年份
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_recordYear", DbType = "Int NOT NULL")]
        public int recordYear
        {
            get
            {
                return this._recordYear;
            }
            set
            {
                // Accepts any int with no range check.
                if ((this._recordYear != value))
                {
                    this.SendPropertyChanging();
                    this._recordYear = value;
                    this.SendPropertyChanged("recordYear");
                }
            }
        }

        /// <summary>
        /// 上级单位编号
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_parentNo", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string parentNo
        {
            get
            {
                return this._parentNo;
            }
            set
            {
                // parentNo and upOrganizationNo are separate columns with separate setters;
                // setting one never updates the other.
                if ((this._parentNo != value))
                {
                    this.SendPropertyChanging();
                    this._parentNo = value;
                    this.SendPropertyChanged("parentNo");
                }
            }
        }

        /// <summary>
        /// 上级单位名称
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_parentName", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string parentName
        {
            get
            {
                return this._parentName;
            }
            set
            {
                // Like parentNo, this is independent of upOrganizationName; the two are kept in
                // step only by whoever assigns them.
                if ((this._parentName != value))
                {
                    this.SendPropertyChanging();
                    this._parentName = value;
                    this.SendPropertyChanged("parentName");
                }
            }
        }

        /// <summary>
        /// 填报单位ID
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_statisticsOrganizationID", DbType = "UniqueIdentifier NOT NULL")]
        public System.Guid statisticsOrganizationID
        {
            // A Guid identifier, distinct from the text number in statisticsOrganizationNo; the
            // two are not linked by any code here.
            get
            {
                return this._statisticsOrganizationID;
            }
            set
            {
                // Guid.Empty from the constructor is an ordinary value to this comparison and to
                // the NOT NULL column, so an unassigned ID is stored rather than rejected.
                if ((this._statisticsOrganizationID != value))
                {
                    this.SendPropertyChanging();
                    this._statisticsOrganizationID = value;
                    this.SendPropertyChanged("statisticsOrganizationID");
                }
            }
        }

        /// <summary>
        /// 填报单位编号
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_statisticsOrganizationNo", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string statisticsOrganizationNo
        {
            get
            {
                return this._statisticsOrganizationNo;
            }
            set
            {
                // Ordinal comparison, so leading or trailing spaces make a different value and
                // raise both events.
                if ((this._statisticsOrganizationNo != value))
                {
                    this.SendPropertyChanging();
                    this._statisticsOrganizationNo = value;
                    this.SendPropertyChanged("statisticsOrganizationNo");
                }
            }
        }

        /// <summary>
        /// 填报单位名称
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_statisticsOrganizationName", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string statisticsOrganizationName
        {
            get
            {
                return this._statisticsOrganizationName;
            }
            set
            {
                // NVarChar(50) column; longer names pass the setter and only fail when written to
                // the database.
                if ((this._statisticsOrganizationName != value))
                {
                    this.SendPropertyChanging();
                    this._statisticsOrganizationName = value;
                    this.SendPropertyChanged("statisticsOrganizationName");
                }
            }
        }

        /// <summary>
        /// 统计单位行政编码
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_statisticsOrganizationCode", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string statisticsOrganizationCode
        {
            get
            {
                return this._statisticsOrganizationCode;
            }
            set
            {
                // Held as text, so a code with leading zeros keeps them exactly as assigned.
                if ((this._statisticsOrganizationCode != value))
                {
                    this.SendPropertyChanging();
                    this._statisticsOrganizationCode = value;
                    this.SendPropertyChanged("statisticsOrganizationCode");
                }
            }
        }

        /// <summary>
        /// 统计单位所在地省
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_statisticsRegionA", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string statisticsRegionA
        {
            get
            {
                return this._statisticsRegionA;
            }
            set
            {
                // The five region properties A through E are independent; no setter checks that
                // they form a consistent chain, and each raises its own pair of events.
                if ((this._statisticsRegionA != value))
                {
                    this.SendPropertyChanging();
                    this._statisticsRegionA = value;
                    this.SendPropertyChanged("statisticsRegionA");
                }
            }
        }

        /// <summary>
        /// 统计单位所在地市
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_statisticsRegionB", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string statisticsRegionB
        {
            get
            {
                return this._statisticsRegionB;
            }
            set
            {
                // Changing this level does not clear or adjust the levels below it.
                if ((this._statisticsRegionB != value))
                {
                    this.SendPropertyChanging();
                    this._statisticsRegionB = value;
                    this.SendPropertyChanged("statisticsRegionB");
                }
            }
        }

        /// <summary>
        /// 统计单位所在地区
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_statisticsRegionC", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string statisticsRegionC
        {
            get
            {
                return this._statisticsRegionC;
            }
            set
            {
                // Independent of the other region values; assigning null passes here and is only
                // refused by the column constraint.
                if ((this._statisticsRegionC != value))
                {
                    this.SendPropertyChanging();
                    this._statisticsRegionC = value;
                    this.SendPropertyChanged("statisticsRegionC");
                }
            }
        }

        /// <summary>
        /// 统计单位所在地县
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_statisticsRegionD", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string statisticsRegionD
        {
            get
            {
                return this._statisticsRegionD;
            }
            set
            {
                // Same pattern as the other region setters: no check against the levels above or
                // below.
                if ((this._statisticsRegionD != value))
                {
                    this.SendPropertyChanging();
                    this._statisticsRegionD = value;
                    this.SendPropertyChanged("statisticsRegionD");
                }
            }
        }

        /// <summary>
        /// 统计单位所在地乡
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_statisticsRegionE", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string statisticsRegionE
        {
            get
            {
                return this._statisticsRegionE;
            }
            set
            {
                // NVarChar(50) with CanBeNull false, so both null and text longer than 50
                // characters pass here and fail only at the database.
                if ((this._statisticsRegionE != value))
                {
                    this.SendPropertyChanging();
                    this._statisticsRegionE = value;
                    this.SendPropertyChanged("statisticsRegionE");
                }
            }
        }

        /// <summary>
        /// 统计单位级别
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_statisticsOrganizationLevel", DbType = "Int NOT NULL")]
        public int statisticsOrganizationLevel
        {
            get
            {
                return this._statisticsOrganizationLevel;
            }
            set
            {
                // Any int is accepted; no set of valid levels is enforced here.
                if ((this._statisticsOrganizationLevel != value))
                {
                    this.SendPropertyChanging();
                    this._statisticsOrganizationLevel = value;
                    this.SendPropertyChanged("statisticsOrganizationLevel");
                }
            }
        }

        /// <summary>
        /// 机构类型
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_organizationType", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string organizationType
        {
            get
            {
                return this._organizationType;
            }
            set
            {
                // Free text, compared ordinally and case-sensitively like every other string here.
                if ((this._organizationType != value))
                {
                    this.SendPropertyChanging();
                    this._organizationType = value;
                    this.SendPropertyChanged("organizationType");
                }
            }
        }

        /// <summary>
        /// 是否国办
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_isNation", DbType = "Int NOT NULL")]
        public int isNation
        {
            get
            {
                return this._isNation;
            }
            set
            {
                // An int rather than a bool, so values other than 0 and 1 pass unchanged.
                if ((this._isNation != value))
                {
                    this.SendPropertyChanging();
                    this._isNation = value;
                    this.SendPropertyChanged("isNation");
                }
            }
        }

        /// <summary>
        /// 是否直属
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_isImmediacy", DbType = "Int NOT NULL")]
        public int isImmediacy
        {
            get
            {
                return this._isImmediacy;
            }
            set
            {
                // Also an int; 2 replacing 1 counts as a change and raises both events.
                if ((this._isImmediacy != value))
                {
                    this.SendPropertyChanging();
                    this._isImmediacy = value;
                    this.SendPropertyChanged("isImmediacy");
                }
            }
        }

        /// <summary>
        /// 上级单位编号
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_upOrganizationNo", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string upOrganizationNo
        {
            get
            {
                return this._upOrganizationNo;
            }
            set
            {
                // Separate from parentNo; the two are not synchronized by any code here.
                if ((this._upOrganizationNo != value))
                {
                    this.SendPropertyChanging();
                    this._upOrganizationNo = value;
                    this.SendPropertyChanged("upOrganizationNo");
                }
            }
        }

        /// <summary>
        /// 上级单位名称
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_upOrganizationName", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string upOrganizationName
        {
            get
            {
                return this._upOrganizationName;
            }
            set
            {
                // Independent of parentName even where both describe the same unit.
                if ((this._upOrganizationName != value))
                {
                    this.SendPropertyChanging();
                    this._upOrganizationName = value;
                    this.SendPropertyChanged("upOrganizationName");
                }
            }
        }

        /// <summary>
        /// 上级单位类别
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_upOrganizationType", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string upOrganizationType
        {
            get
            {
                return this._upOrganizationType;
            }
            set
            {
                // Free text of up to 50 characters in the column; no list of allowed values is
                // checked.
                if ((this._upOrganizationType != value))
                {
                    this.SendPropertyChanging();
                    this._upOrganizationType = value;
                    this.SendPropertyChanged("upOrganizationType");
                }
            }
        }

        /// <summary>
        /// X坐标
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_x", DbType = "Float NOT NULL")]
        public double x
        {
            get
            {
                return this._x;
            }
            set
            {
                // Double comparison: NaN is never equal to itself, so assigning NaN raises both
                // events on every call even when the field already holds NaN, while 0.0 and -0.0
                // compare equal and raise nothing.
                if ((this._x != value))
                {
                    this.SendPropertyChanging();
                    this._x = value;
                    this.SendPropertyChanged("x");
                }
            }
        }

        /// <summary>
        /// Y坐标
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_y", DbType = "Float NOT NULL")]
        public double y
        {
            get
            {
                return this._y;
            }
            set
            {
                // Same double semantics as x; the Float NOT NULL column is a double-precision SQL
                // float, so the value round-trips without narrowing.
                if ((this._y != value))
                {
                    this.SendPropertyChanging();
                    this._y = value;
                    this.SendPropertyChanged("y");
                }
            }
        }

        /// <summary>
        /// 单位地址
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_organizationAddress", DbType = "NVarChar(255) NOT NULL", CanBeNull = false)]
        public string organizationAddress
        {
            get
            {
                return this._organizationAddress;
            }
            set
            {
                // NVarChar(255), one of the wider string columns in this class; the setter checks
                // no length.
                if ((this._organizationAddress != value))
                {
                    this.SendPropertyChanging();
                    this._organizationAddress = value;
                    this.SendPropertyChanged("organizationAddress");
                }
            }
        }

        /// <summary>
        /// 邮政编码
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_zipcode", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string zipcode
        {
            get
            {
                return this._zipcode;
            }
            set
            {
                // Kept as text, so a value such as 010000 keeps its leading zero.
                if ((this._zipcode != value))
                {
                    this.SendPropertyChanging();
                    this._zipcode = value;
                    this.SendPropertyChanged("zipcode");
                }
            }
        }

        /// <summary>
        /// 区号
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_areacode", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string areacode
        {
            get
            {
                return this._areacode;
            }
            set
            {
                // Also text, so leading zeros are preserved exactly as entered.
                if ((this._areacode != value))
                {
                    this.SendPropertyChanging();
                    this._areacode = value;
                    this.SendPropertyChanged("areacode");
                }
            }
        }

        /// <summary>
        /// 办公电话
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_officeTelephone", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string officeTelephone
        {
            get
            {
                return this._officeTelephone;
            }
            set
            {
                // No format check; any string up to the 50-character column width is stored.
                if ((this._officeTelephone != value))
                {
                    this.SendPropertyChanging();
                    this._officeTelephone = value;
                    this.SendPropertyChanged("officeTelephone");
                }
            }
        }

        /// <summary>
        /// 传真
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_fax", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string fax
        {
            get
            {
                return this._fax;
            }
            set
            {
                // Empty string and null are different values here; only null is refused, and only
                // by the column.
                if ((this._fax != value))
                {
                    this.SendPropertyChanging();
                    this._fax = value;
                    this.SendPropertyChanged("fax");
                }
            }
        }

        /// <summary>
        /// 单位WEB站址
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_website", DbType = "NVarChar(255) NOT NULL", CanBeNull = false)]
        public string website
        {
            get
            {
                return this._website;
            }
            set
            {
                // NVarChar(255); the setter does not validate the address format.
                if ((this._website != value))
                {
                    this.SendPropertyChanging();
                    this._website = value;
                    this.SendPropertyChanged("website");
                }
            }
        }

        /// <summary>
        /// 电子邮箱
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_email", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string email
        {
            get
            {
                return this._email;
            }
            set
            {
                // No format check on the address; anything up to 50 characters is stored.
                if ((this._email != value))
                {
                    this.SendPropertyChanging();
                    this._email = value;
                    this.SendPropertyChanged("email");
                }
            }
        }

        /// <summary>
        /// 领导姓名
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_partyManagerName", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string partyManagerName
        {
            get
            {
                return this._partyManagerName;
            }
            set
            {
                // Plain text with no validation, compared ordinally.
                if ((this._partyManagerName != value))
                {
                    this.SendPropertyChanging();
                    this._partyManagerName = value;
                    this.SendPropertyChanged("partyManagerName");
                }
            }
        }

        /// <summary>
        /// 领导职称
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_partyManagerDuty", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string partyManagerDuty
        {
            get
            {
                return this._partyManagerDuty;
            }
            set
            {
                // Independent of partyManagerName; setting one never touches the other.
                if ((this._partyManagerDuty != value))
                {
                    this.SendPropertyChanging();
                    this._partyManagerDuty = value;
                    this.SendPropertyChanged("partyManagerDuty");
                }
            }
        }

        /// <summary>
        /// 联系人姓名
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_administratorName", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string administratorName
        {
            get
            {
                return this._administratorName;
            }
            set
            {
                // Ordinary NOT NULL string column of width 50 with no validation in the setter.
                if ((this._administratorName != value))
                {
                    this.SendPropertyChanging();
                    this._administratorName = value;
                    this.SendPropertyChanged("administratorName");
                }
            }
        }

        /// <summary>
        /// 联系人职称
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_administratorDuty", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string administratorDuty
        {
            get
            {
                return this._administratorDuty;
            }
            set
            {
                // Changing only letter case counts as a change and raises both events.
                if ((this._administratorDuty != value))
                {
                    this.SendPropertyChanging();
                    this._administratorDuty = value;
                    this.SendPropertyChanged("administratorDuty");
                }
            }
        }

        /// <summary>
        /// 项目负责人姓名
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_businessManagerName", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string businessManagerName
        {
            get
            {
                return this._businessManagerName;
            }
            set
            {
                // Plain text; null passes here and is only refused by the column.
                if ((this._businessManagerName != value))
                {
                    this.SendPropertyChanging();
                    this._businessManagerName = value;
                    this.SendPropertyChanged("businessManagerName");
                }
            }
        }

        /// <summary>
        /// 项目负责人职务
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_businessManagerDuty", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string businessManagerDuty
        {
            get
            {
                return this._businessManagerDuty;
            }
            set
            {
                // Same NVarChar(50) limit, checked only when the row is written.
                if ((this._businessManagerDuty != value))
                {
                    this.SendPropertyChanging();
                    this._businessManagerDuty = value;
                    this.SendPropertyChanged("businessManagerDuty");
                }
            }
        }

        /// <summary>
        /// 业务负责人联系方式
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_businessManagerContact", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string businessManagerContact
        {
            get
            {
                return this._businessManagerContact;
            }
            set
            {
                // Free text with no format check; the column is 50 characters wide.
                if ((this._businessManagerContact != value))
                {
                    this.SendPropertyChanging();
                    this._businessManagerContact = value;
                    this.SendPropertyChanged("businessManagerContact");
                }
            }
        }

        /// <summary>
        /// Every setter raises this before writing, with the class's shared empty-name args, so a
        /// tracking DataContext learns of each pending modification.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// Carries the changed property's name, which data binding uses to refresh only that value.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Virtual so a derived entity can extend it; an override that skips raising the event also
        /// hides modifications from change tracking.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            // With no subscriber, setters update fields silently.
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Builds new args per call because each carries a distinct property name.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                // Passes this entity as sender so a shared handler can tell which object changed.
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
