/*
 * Maps one row of the SQL table dbo.managerEntity to an object that LINQ to SQL can read, track
 * and write back. Each public property is bound to one column through a Column attribute that
 * names its backing field, SQL type and nullability. Every setter follows one pattern: compare the
 * new value with the stored one, raise PropertyChanging, store it, then raise PropertyChanged with
 * the property's name. A DataContext or a UI binding can learn of edits only through these two
 * events. The single static event-args object is the only state that instances share.
 */
using System;
using System.Data.Linq;
using System.ComponentModel;
using System.Data.Linq.Mapping;

namespace EduClient2016
{
    /// <summary>
    /// The Table attribute ties the class to dbo.managerEntity, so a DataContext
    /// Table&lt;managerEntity&gt; query reads and writes that table and needs no mapping file.
    /// </summary>
    [Table(Name = "dbo.managerEntity")]
    public class managerEntity : INotifyPropertyChanging, INotifyPropertyChanged

    {
        /// <summary>
        /// One static instance is reused for every PropertyChanging event on every entity, so no
        /// object is allocated per edit. Its property name is empty, so a PropertyChanging handler
        /// cannot tell which property is about to change and must wait for PropertyChanged to get
        /// the name.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        /// <summary>
        /// LINQ to SQL needs a public parameterless constructor to build entities from rows. A new
        /// object starts with default values: Guid.Empty for the Guids, null for every string, 0
        /// for the ints and doubles, and DateTime.MinValue for updateTime.
        /// </summary>
        public managerEntity() { }

        /// <summary>
        /// Each backing field is named in its column's Storage setting. LINQ to SQL then writes
        /// loaded values straight into the field and skips the setter, so loading a row raises no
        /// events.
        /// </summary>
        private System.Guid _rowID;
        /// <summary>
        /// rowID is the only column marked IsPrimaryKey. The DataContext uses it to identify the
        /// row on update and delete, so changing it on an attached entity changes which row it
        /// refers to.
        /// </summary>
        [Column(Storage = "_rowID", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true)]
        public System.Guid rowID
        {
            get { return this._rowID; }
            set
            {
                // If the new value equals the stored one, the setter raises no event and the
                // entity is not marked as changed. Setting rowID to its current Guid therefore
                // does nothing.
                if ((this._rowID != value))
                {
                    // PropertyChanging must fire before the field is overwritten, so a change
                    // tracker can still read the old value. Moving the assignment above this call
                    // would hand it the new value instead.
                    this.SendPropertyChanging();
                    this._rowID = value;
                    this.SendPropertyChanged("rowID");
                }
            }
        }

        /// <summary>
        /// state is the first nullable column here: DbType "Int" without NOT NULL maps to int?, and
        /// a database NULL loads as null.
        /// </summary>
        private System.Nullable<int> _state;

        [Column(Storage = "_state", DbType = "Int")]
        public System.Nullable<int> state
        {
            get { return this._state; }
            // The != on int? is lifted. null != null is false, so assigning null over null raises
            // nothing, while null != 5 is true, so setting 5 over null raises both events.
            set { if ((this._state != value)) { this.SendPropertyChanging(); this._state = value; this.SendPropertyChanged("state"); } }
        }

        private string _description;

        /// <summary>
        /// description is NVarChar(MAX) and has no CanBeNull = false, so null is an allowed value
        /// for it, unlike the NOT NULL string columns below.
        /// </summary>
        [Column(Storage = "_description", DbType = "NVarChar(MAX)")]
        public string description
        {
            get { return this._description; }
            // string != compares content, not references. "Abc" over "abc" counts as a change, and
            // an equal string built elsewhere does not.
            set { if ((this._description != value)) { this.SendPropertyChanging(); this._description = value; this.SendPropertyChanged("description"); } }
        }

        private System.DateTime _updateTime;

        [Column(Storage = "_updateTime", DbType = "DateTime NOT NULL")]
        public System.DateTime updateTime
        {
            get { return this._updateTime; }
            // DateTime != compares only ticks and ignores Kind. A UTC value and a Local value with
            // the same ticks are equal here, so swapping one for the other raises no event and is
            // not saved.
            set { if ((this._updateTime != value)) { this.SendPropertyChanging(); this._updateTime = value; this.SendPropertyChanged("updateTime"); } }
        }

        private int _recordYear;
        [Column(Storage = "_recordYear", DbType = "Int NOT NULL")]
        public int recordYear
        {
            get { return this._recordYear; }
            // recordYear is a plain int mapped to Int NOT NULL. It has no range check, so any int,
            // including 0 or a negative number, is stored as given.
            set { if ((this._recordYear != value)) { this.SendPropertyChanging(); this._recordYear = value; this.SendPropertyChanged("recordYear"); } }
        }

        private string _parentNo;
        /// <summary>
        /// CanBeNull = false states the NOT NULL rule in the mapping, but this setter still accepts
        /// null. It also does not check the 50-character length of NVarChar(50).
        /// </summary>
        [Column(Storage = "_parentNo", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string parentNo
        {
            get { return this._parentNo; }
            set { if ((this._parentNo != value)) { this.SendPropertyChanging(); this._parentNo = value; this.SendPropertyChanged("parentNo"); } }
        }

        private string _parentName;
        [Column(Storage = "_parentName", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string parentName
        {
            get { return this._parentName; }
            set { if ((this._parentName != value)) { this.SendPropertyChanging(); this._parentName = value; this.SendPropertyChanged("parentName"); } }
        }

        private System.Guid _managerOrganizationID;
        /// <summary>
        /// managerOrganizationID is a second Guid column but not a key. Its setter follows the same
        /// compare-then-notify pattern as rowID.
        /// </summary>
        [Column(Storage = "_managerOrganizationID", DbType = "UniqueIdentifier NOT NULL")]
        public System.Guid managerOrganizationID
        {
            get { return this._managerOrganizationID; }
            set
            {
                if ((this._managerOrganizationID != value))
                {
                    this.SendPropertyChanging();
                    this._managerOrganizationID = value;
                    this.SendPropertyChanged("managerOrganizationID");
                }
            }
        }

        private string _managerOrganizationNo;
        [Column(Storage = "_managerOrganizationNo", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string managerOrganizationNo
        {
            get { return this._managerOrganizationNo; }
            set { if ((this._managerOrganizationNo != value)) { this.SendPropertyChanging(); this._managerOrganizationNo = value; this.SendPropertyChanged("managerOrganizationNo"); } }
        }

        private string _managerOrganizationName;
        [Column(Storage = "_managerOrganizationName", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string managerOrganizationName
        {
            get { return this._managerOrganizationName; }
            set { if ((this._managerOrganizationName != value)) { this.SendPropertyChanging(); this._managerOrganizationName = value; this.SendPropertyChanged("managerOrganizationName"); } }
        }

        private string _managerOrganizationCode;
        [Column(Storage = "_managerOrganizationCode", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string managerOrganizationCode
        {
            get { return this._managerOrganizationCode; }
            set { if ((this._managerOrganizationCode != value)) { this.SendPropertyChanging(); this._managerOrganizationCode = value; this.SendPropertyChanged("managerOrganizationCode"); } }
        }

        private string _managerRegionA;
        [Column(Storage = "_managerRegionA", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string managerRegionA
        {
            get { return this._managerRegionA; }
            set { if ((this._managerRegionA != value)) { this.SendPropertyChanging(); this._managerRegionA = value; this.SendPropertyChanged("managerRegionA"); } }
        }

        private string _managerRegionB;
        [Column(Storage = "_managerRegionB", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string managerRegionB
        {
            get { return this._managerRegionB; }
            set { if ((this._managerRegionB != value)) { this.SendPropertyChanging(); this._managerRegionB = value; this.SendPropertyChanged("managerRegionB"); } }
        }

        private string _managerRegionC;
        [Column(Storage = "_managerRegionC", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string managerRegionC
        {
            get { return this._managerRegionC; }
            set { if ((this._managerRegionC != value)) { this.SendPropertyChanging(); this._managerRegionC = value; this.SendPropertyChanged("managerRegionC"); } }
        }

        private string _managerRegionD;
        [Column(Storage = "_managerRegionD", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string managerRegionD
        {
            get { return this._managerRegionD; }
            set { if ((this._managerRegionD != value)) { this.SendPropertyChanging(); this._managerRegionD = value; this.SendPropertyChanged("managerRegionD"); } }
        }

        private string _managerRegionE;
        [Column(Storage = "_managerRegionE", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string managerRegionE
        {
            get { return this._managerRegionE; }
            set { if ((this._managerRegionE != value)) { this.SendPropertyChanging(); this._managerRegionE = value; this.SendPropertyChanged("managerRegionE"); } }
        }

        private int _managerOrganizationLevel;
        /// <summary>
        /// managerOrganizationLevel is an int with no range check here. Any int value passes
        /// through to the column.
        /// </summary>
        [Column(Storage = "_managerOrganizationLevel", DbType = "Int NOT NULL")]
        public int managerOrganizationLevel
        {
            get { return this._managerOrganizationLevel; }
            set { if ((this._managerOrganizationLevel != value)) { this.SendPropertyChanging(); this._managerOrganizationLevel = value; this.SendPropertyChanged("managerOrganizationLevel"); } }
        }

        private string _managerAttrib;
        [Column(Storage = "_managerAttrib", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string managerAttrib
        {
            get { return this._managerAttrib; }
            set { if ((this._managerAttrib != value)) { this.SendPropertyChanging(); this._managerAttrib = value; this.SendPropertyChanged("managerAttrib"); } }
        }

        private string _managerTypeGroup;
        [Column(Storage = "_managerTypeGroup", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string managerTypeGroup
        {
            get { return this._managerTypeGroup; }
            set { if ((this._managerTypeGroup != value)) { this.SendPropertyChanging(); this._managerTypeGroup = value; this.SendPropertyChanged("managerTypeGroup"); } }
        }

        private string _managerType;
        [Column(Storage = "_managerType", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string managerType
        {
            get { return this._managerType; }
            set { if ((this._managerType != value)) { this.SendPropertyChanging(); this._managerType = value; this.SendPropertyChanged("managerType"); } }
        }

        private string _managerTypeNo;
        [Column(Storage = "_managerTypeNo", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string managerTypeNo
        {
            get { return this._managerTypeNo; }
            set { if ((this._managerTypeNo != value)) { this.SendPropertyChanging(); this._managerTypeNo = value; this.SendPropertyChanged("managerTypeNo"); } }
        }

        private double _x;
        /// <summary>
        /// x and y map to SQL Float NOT NULL, stored as double. Equal doubles raise no event.
        /// </summary>
        [Column(Storage = "_x", DbType = "Float NOT NULL")]
        public double x
        {
            get { return this._x; }
            // Because of how double != works, NaN != NaN is true, so assigning NaN over NaN raises
            // both events every time. 0.0 and -0.0 compare equal, so switching between them raises
            // nothing.
            set { if ((this._x != value)) { this.SendPropertyChanging(); this._x = value; this.SendPropertyChanged("x"); } }
        }

        private double _y;
        [Column(Storage = "_y", DbType = "Float NOT NULL")]
        public double y
        {
            get { return this._y; }
            set { if ((this._y != value)) { this.SendPropertyChanging(); this._y = value; this.SendPropertyChanged("y"); } }
        }

        private string _organizationAddress;
        /// <summary>
        /// organizationAddress and website are declared NVarChar(255), while the other non-MAX
        /// strings are NVarChar(50). The setters check neither length.
        /// </summary>
        [Column(Storage = "_organizationAddress", DbType = "NVarChar(255) NOT NULL", CanBeNull = false)]
        public string organizationAddress
        {
            get { return this._organizationAddress; }
            set { if ((this._organizationAddress != value)) { this.SendPropertyChanging(); this._organizationAddress = value; this.SendPropertyChanged("organizationAddress"); } }
        }

        private string _zipcode;
        [Column(Storage = "_zipcode", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string zipcode
        {
            get { return this._zipcode; }
            set { if ((this._zipcode != value)) { this.SendPropertyChanging(); this._zipcode = value; this.SendPropertyChanged("zipcode"); } }
        }

        private string _areacode;
        [Column(Storage = "_areacode", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string areacode
        {
            get { return this._areacode; }
            set { if ((this._areacode != value)) { this.SendPropertyChanging(); this._areacode = value; this.SendPropertyChanged("areacode"); } }
        }

        private string _officeTelephone;
        [Column(Storage = "_officeTelephone", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string officeTelephone
        {
            get { return this._officeTelephone; }
            set { if ((this._officeTelephone != value)) { this.SendPropertyChanging(); this._officeTelephone = value; this.SendPropertyChanged("officeTelephone"); } }
        }

        private string _fax;
        /// <summary>
        /// The contact and officer columns from fax down to businessManagerContact all use the same
        /// NVarChar(50) NOT NULL mapping and the same setter pattern, so a new column can copy any
        /// one of them.
        /// </summary>
        [Column(Storage = "_fax", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]    
        public string fax
        {
            get { return this._fax; }
            set { if ((this._fax != value)) { this.SendPropertyChanging(); this._fax = value; this.SendPropertyChanged("fax"); } }
        }

        private string _website;
        [Column(Storage = "_website", DbType = "NVarChar(255) NOT NULL", CanBeNull = false)]    
        public string website
        {
            get { return this._website; }
            set { if ((this._website != value)) { this.SendPropertyChanging(); this._website = value; this.SendPropertyChanged("website"); } }
        }

        private string _email;
        [Column(Storage = "_email", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]    
        public string email
        {
            get { return this._email; }
            set { if ((this._email != value)) { this.SendPropertyChanging(); this._email = value; this.SendPropertyChanged("email"); } }
        }

        private string _partyManagerName;
        [Column(Storage = "_partyManagerName", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]    
        public string partyManagerName
        {
            get { return this._partyManagerName; }
            set { if ((this._partyManagerName != value)) { this.SendPropertyChanging(); this._partyManagerName = value; this.SendPropertyChanged("partyManagerName"); } }
        }

        private string _partyManagerDuty;
        [Column(Storage = "_partyManagerDuty", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]    
        public string partyManagerDuty
        {
            get { return this._partyManagerDuty; }
            set { if ((this._partyManagerDuty != value)) { this.SendPropertyChanging(); this._partyManagerDuty = value; this.SendPropertyChanged("partyManagerDuty"); } }
        }

        private string _administratorName;
        [Column(Storage = "_administratorName", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]    
        public string administratorName
        {
            get { return this._administratorName; }
            set { if ((this._administratorName != value)) { this.SendPropertyChanging(); this._administratorName = value; this.SendPropertyChanged("administratorName"); } }
        }

        private string _administratorDuty;
        [Column(Storage = "_administratorDuty", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]    
        public string administratorDuty
        {
            get { return this._administratorDuty; }
            set { if ((this._administratorDuty != value)) { this.SendPropertyChanging(); this._administratorDuty = value; this.SendPropertyChanged("administratorDuty"); } }
        }

        private string _businessManagerName;
        [Column(Storage = "_businessManagerName", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]    
        public string businessManagerName
        {
            get { return this._businessManagerName; }
            set { if ((this._businessManagerName != value)) { this.SendPropertyChanging(); this._businessManagerName = value; this.SendPropertyChanged("businessManagerName"); } }
        }

        private string _businessManagerDuty;
        [Column(Storage = "_businessManagerDuty", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]    
        public string businessManagerDuty
        {
            get { return this._businessManagerDuty; }
            set { if ((this._businessManagerDuty != value)) { this.SendPropertyChanging(); this._businessManagerDuty = value; this.SendPropertyChanged("businessManagerDuty"); } }
        }

        private string _businessManagerContact;
        [Column(Storage = "_businessManagerContact", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]    
        public string businessManagerContact
        {
            get { return this._businessManagerContact; }
            set { if ((this._businessManagerContact != value)) { this.SendPropertyChanging(); this._businessManagerContact = value; this.SendPropertyChanged("businessManagerContact"); } }
        }

        /// <summary>
        /// A DataContext or a binding subscribes to these events. PropertyChanging always carries
        /// the shared empty-name args, and PropertyChanged carries the name the setter passes.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// This method is virtual and protected, so a subclass can override it to add handling
        /// before any field is written. It takes no name because it always sends the shared
        /// empty-name args.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            // With no subscriber the delegate is null. This check lets setters run on an entity
            // that is not attached to anything, such as one built with new and not yet added to a
            // table.
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Each setter passes its own property name as a string literal. Renaming a property
        /// without updating that literal makes listeners that match by name, such as data bindings,
        /// miss the change.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                // Unlike the changing event, a new PropertyChangedEventArgs is created on every
                // call, because each one carries a different property name.
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

}
