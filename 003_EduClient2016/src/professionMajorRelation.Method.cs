/*
 * Maps each row of dbo.professionMajorRelation to an object through LINQ to SQL attributes, with
 * one private field and one public property per column. Every setter compares the incoming value
 * with the stored one. Only when they differ does it raise PropertyChanging, write the field, then
 * raise PropertyChanged with the property's name. The Column attributes name those fields as
 * Storage, so LINQ to SQL fills them directly when it materializes a row and no events fire during
 * loading. Events fire only for later edits made through the properties. A DataContext tracking
 * these objects can use the PropertyChanging notice to capture original values just before the
 * first edit.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;
using System.Data;
using System.Linq.Expressions;
using System.Data.SqlClient;
using ALF;
using System.Windows;

namespace EduClient2016
{
    /// <summary>
    /// LINQ to SQL puts this name, schema prefix included, into the SQL it generates, so it has to
    /// match the database object exactly.
    /// </summary>
    [Table(Name = "dbo.professionMajorRelation")]
    public class professionMajorRelation : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One instance with an empty property name is reused for every PropertyChanging raise, so
        /// an edit allocates nothing here. Listeners cannot tell from this event which property is
        /// about to change and must wait for PropertyChanged, which carries the name.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Primary key backing field. It holds Guid.Empty after construction and nothing in this
        /// class generates a new value, so the caller must set rowID before an insert or new rows
        /// would share the same key.
        /// </summary>
        private Guid _rowID;
        /// <summary>
        /// Unlike the other integer columns, this one maps to a nullable Int, so null is a stored
        /// value distinct from 0.
        /// </summary>
        private Nullable<int> _state;
        /// <summary>
        /// Mapped to NVarChar(MAX) without NOT NULL, so it may stay null and has no 50-character
        /// limit like the other strings.
        /// </summary>
        private string _description;
        /// <summary>
        /// After construction this holds DateTime.MinValue, which lies below the range of SQL
        /// Server's datetime type, so it must be assigned before the row is written.
        /// </summary>
        private DateTime _updateTime;
        private int _recordYear;
        /// <summary>
        /// This and the other NVarChar(50) NOT NULL strings start as null. Each needs a value of at
        /// most 50 characters before an insert, because the column rejects null and its declared
        /// length allows no more.
        /// </summary>
        private string _degree;
        private int _degreeType;
        private string _studentType;
        private string _majorCategory;
        private string _majorCategoryNo;
        private string _majorType;
        private string _majorTypeNo;
        private string _majorName;
        private string _majorNo;
        private string _customMajorName;
        /// <summary>
        /// Int NOT NULL columns start at 0 on a new object, so an unset value cannot be told apart
        /// from a stored 0.
        /// </summary>
        private int _periods;
        private string _schoolAttrib;
        private string _schoolTypeGroup;
        private string _schoolType;
        private string _schoolTypeNo;
        private int _isLastYearCancel;
        private Guid _organizationID;
        private string _organizationNo;
        private string _organizationName;
        private string _businessType;
        private string _businessTypeNo;
        private int _businessLevel;

        /// <summary>
        /// Raised before a field is overwritten, so a handler still sees the old value. It always
        /// carries the shared empty-name arguments.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;
        /// <summary>
        /// Raised after the field holds the new value. The name comes from a string literal in each
        /// setter, so renaming a property without updating its literal would notify under the old
        /// name.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Leaves every field at its default: null strings, zero ints, null state, Guid.Empty and
        /// DateTime.MinValue. No events fire here.
        /// </summary>
        public professionMajorRelation()
        {
        }

        /// <summary>
        /// IsPrimaryKey makes LINQ to SQL identify and cache tracked objects by this value and use
        /// it to locate the row for updates and deletes.
        /// </summary>
        [Column(Storage = "_rowID", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true)]
        public Guid rowID
        {
            get { return this._rowID; }
            set
            {
                // Guid values compare by content, so assigning the same key again changes nothing
                // and raises no events.
                if (this._rowID != value)
                {
                    this.SendPropertyChanging();
                    this._rowID = value;
                    this.SendPropertyChanged("rowID");
                }
            }
        }

        [Column(Storage = "_state", DbType = "Int")]
        public Nullable<int> state
        {
            get { return this._state; }
            set
            {
                // This is a lifted comparison on Nullable<int>: null to null and 3 to 3 count as
                // equal and raise nothing. Null to 0 or 0 to null counts as a change, so both
                // notify.
                if (this._state != value)
                {
                    this.SendPropertyChanging();
                    this._state = value;
                    this.SendPropertyChanged("state");
                }
            }
        }

        /// <summary>
        /// The Column attributes give no Name, so each one binds to the database column named like
        /// the property; renaming a property changes which column it maps to.
        /// </summary>
        [Column(Storage = "_description", DbType = "NVarChar(MAX)")]
        public string description
        {
            get { return this._description; }
            set
            {
                // String inequality compares text ordinally, not references, so an equal string
                // built elsewhere raises no events. Null versus an empty string counts as a
                // change.
                if (this._description != value)
                {
                    this.SendPropertyChanging();
                    this._description = value;
                    this.SendPropertyChanged("description");
                }
            }
        }

        [Column(Storage = "_updateTime", DbType = "DateTime NOT NULL")]
        public DateTime updateTime
        {
            get { return this._updateTime; }
            set
            {
                // DateTime equality compares ticks only. A value with the same ticks but a
                // different Kind counts as unchanged, so neither the field nor its Kind is
                // updated.
                if (this._updateTime != value)
                {
                    this.SendPropertyChanging();
                    this._updateTime = value;
                    this.SendPropertyChanged("updateTime");
                }
            }
        }

        [Column(Storage = "_recordYear", DbType = "Int NOT NULL")]
        public int recordYear
        {
            get { return this._recordYear; }
            set
            {
                if (this._recordYear != value)
                {
                    this.SendPropertyChanging();
                    this._recordYear = value;
                    this.SendPropertyChanged("recordYear");
                }
            }
        }

        /// <summary>
        /// CanBeNull = false declares to LINQ to SQL that this member holds no null, but the setter
        /// does not check, so a null assignment is accepted and stored here.
        /// </summary>
        [Column(Storage = "_degree", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string degree
        {
            get { return this._degree; }
            set
            {
                if (this._degree != value)
                {
                    this.SendPropertyChanging();
                    this._degree = value;
                    this.SendPropertyChanged("degree");
                }
            }
        }

        [Column(Storage = "_degreeType", DbType = "Int NOT NULL")]
        public int degreeType
        {
            get { return this._degreeType; }
            set
            {
                if (this._degreeType != value)
                {
                    this.SendPropertyChanging();
                    this._degreeType = value;
                    this.SendPropertyChanged("degreeType");
                }
            }
        }

        [Column(Storage = "_studentType", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string studentType
        {
            get { return this._studentType; }
            set
            {
                if (this._studentType != value)
                {
                    this.SendPropertyChanging();
                    this._studentType = value;
                    this.SendPropertyChanged("studentType");
                }
            }
        }

        [Column(Storage = "_majorCategory", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string majorCategory
        {
            get { return this._majorCategory; }
            set
            {
                if (this._majorCategory != value)
                {
                    this.SendPropertyChanging();
                    this._majorCategory = value;
                    this.SendPropertyChanged("majorCategory");
                }
            }
        }

        [Column(Storage = "_majorCategoryNo", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string majorCategoryNo
        {
            get { return this._majorCategoryNo; }
            set
            {
                if (this._majorCategoryNo != value)
                {
                    this.SendPropertyChanging();
                    this._majorCategoryNo = value;
                    this.SendPropertyChanged("majorCategoryNo");
                }
            }
        }

        [Column(Storage = "_majorType", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string majorType
        {
            get { return this._majorType; }
            set
            {
                if (this._majorType != value)
                {
                    this.SendPropertyChanging();
                    this._majorType = value;
                    this.SendPropertyChanged("majorType");
                }
            }
        }

        [Column(Storage = "_majorTypeNo", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string majorTypeNo
        {
            get { return this._majorTypeNo; }
            set
            {
                if (this._majorTypeNo != value)
                {
                    this.SendPropertyChanging();
                    this._majorTypeNo = value;
                    this.SendPropertyChanged("majorTypeNo");
                }
            }
        }

        [Column(Storage = "_majorName", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string majorName
        {
            get { return this._majorName; }
            set
            {
                if (this._majorName != value)
                {
                    this.SendPropertyChanging();
                    this._majorName = value;
                    this.SendPropertyChanged("majorName");
                }
            }
        }

        [Column(Storage = "_majorNo", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string majorNo
        {
            get { return this._majorNo; }
            set
            {
                if (this._majorNo != value)
                {
                    this.SendPropertyChanging();
                    this._majorNo = value;
                    this.SendPropertyChanged("majorNo");
                }
            }
        }

        [Column(Storage = "_customMajorName", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string customMajorName
        {
            get { return this._customMajorName; }
            set
            {
                if (this._customMajorName != value)
                {
                    this.SendPropertyChanging();
                    this._customMajorName = value;
                    this.SendPropertyChanged("customMajorName");
                }
            }
        }

        [Column(Storage = "_periods", DbType = "Int NOT NULL")]
        public int periods
        {
            get { return this._periods; }
            set
            {
                if (this._periods != value)
                {
                    this.SendPropertyChanging();
                    this._periods = value;
                    this.SendPropertyChanged("periods");
                }
            }
        }

        [Column(Storage = "_schoolAttrib", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string schoolAttrib
        {
            get { return this._schoolAttrib; }
            set
            {
                if (this._schoolAttrib != value)
                {
                    this.SendPropertyChanging();
                    this._schoolAttrib = value;
                    this.SendPropertyChanged("schoolAttrib");
                }
            }
        }

        [Column(Storage = "_schoolTypeGroup", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string schoolTypeGroup
        {
            get { return this._schoolTypeGroup; }
            set
            {
                if (this._schoolTypeGroup != value)
                {
                    this.SendPropertyChanging();
                    this._schoolTypeGroup = value;
                    this.SendPropertyChanged("schoolTypeGroup");
                }
            }
        }

        [Column(Storage = "_schoolType", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string schoolType
        {
            get { return this._schoolType; }
            set
            {
                if (this._schoolType != value)
                {
                    this.SendPropertyChanging();
                    this._schoolType = value;
                    this.SendPropertyChanged("schoolType");
                }
            }
        }

        [Column(Storage = "_schoolTypeNo", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string schoolTypeNo
        {
            get { return this._schoolTypeNo; }
            set
            {
                if (this._schoolTypeNo != value)
                {
                    this.SendPropertyChanging();
                    this._schoolTypeNo = value;
                    this.SendPropertyChanged("schoolTypeNo");
                }
            }
        }

        /// <summary>
        /// Mapped to an Int, not a bit, so the setter accepts any integer, not only 0 and 1.
        /// </summary>
        [Column(Storage = "_isLastYearCancel", DbType = "Int NOT NULL")]
        public int isLastYearCancel
        {
            get { return this._isLastYearCancel; }
            set
            {
                if (this._isLastYearCancel != value)
                {
                    this.SendPropertyChanging();
                    this._isLastYearCancel = value;
                    this.SendPropertyChanged("isLastYearCancel");
                }
            }
        }

        /// <summary>
        /// A second Guid column that is not a key here and carries no association attribute, so
        /// LINQ to SQL does not link it to objects of another table.
        /// </summary>
        [Column(Storage = "_organizationID", DbType = "UniqueIdentifier NOT NULL")]
        public Guid organizationID
        {
            get { return this._organizationID; }
            set
            {
                if (this._organizationID != value)
                {
                    this.SendPropertyChanging();
                    this._organizationID = value;
                    this.SendPropertyChanged("organizationID");
                }
            }
        }

        [Column(Storage = "_organizationNo", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string organizationNo
        {
            get { return this._organizationNo; }
            set
            {
                if (this._organizationNo != value)
                {
                    this.SendPropertyChanging();
                    this._organizationNo = value;
                    this.SendPropertyChanged("organizationNo");
                }
            }
        }

        [Column(Storage = "_organizationName", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string organizationName
        {
            get { return this._organizationName; }
            set
            {
                if (this._organizationName != value)
                {
                    this.SendPropertyChanging();
                    this._organizationName = value;
                    this.SendPropertyChanged("organizationName");
                }
            }
        }

        [Column(Storage = "_businessType", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string businessType
        {
            get { return this._businessType; }
            set
            {
                if (this._businessType != value)
                {
                    this.SendPropertyChanging();
                    this._businessType = value;
                    this.SendPropertyChanged("businessType");
                }
            }
        }

        [Column(Storage = "_businessTypeNo", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string businessTypeNo
        {
            get { return this._businessTypeNo; }
            set
            {
                if (this._businessTypeNo != value)
                {
                    this.SendPropertyChanging();
                    this._businessTypeNo = value;
                    this.SendPropertyChanged("businessTypeNo");
                }
            }
        }

        [Column(Storage = "_businessLevel", DbType = "Int NOT NULL")]
        public int businessLevel
        {
            get { return this._businessLevel; }
            set
            {
                if (this._businessLevel != value)
                {
                    this.SendPropertyChanging();
                    this._businessLevel = value;
                    this.SendPropertyChanged("businessLevel");
                }
            }
        }

        /// <summary>
        /// Raises PropertyChanging only when at least one handler is attached. Every setter calls
        /// this before writing, which is the order a change tracker needs to snapshot old values.
        /// Being virtual, a subclass can add work or suppress the event.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if (this.PropertyChanging != null)
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Unlike the changing notice, this allocates new arguments on each call because they carry
        /// the property name. It runs after the write, so handlers read the new value.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
