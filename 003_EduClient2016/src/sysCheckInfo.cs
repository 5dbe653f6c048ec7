/*
 * LINQ to SQL entity mapped to the dbo.sysCheckInfo table, with one property per column. rowID is
 * the primary key, instanceID, DID and expressID are required, and expressType is a nullable
 * string. Each setter announces a change through INotifyPropertyChanging before storing the value
 * and through INotifyPropertyChanged after, which LINQ to SQL change tracking and data binding
 * listen to.
 */
using ALF.MSSQL;
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.Sql;
using System.Windows.Media.Effects;

namespace EduClient2016
{
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.sysCheckInfo")]
    public class sysCheckInfo : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared args object with an empty property name serves every PropertyChanging call,
        /// so no new object is made per change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private System.Guid _rowID;

        private System.Guid _instanceID;

        private int _DID;

        private int _expressID;

        private string _expressType;

        public sysCheckInfo()
        {
        }

        /// <summary>
        /// IsPrimaryKey marks rowID as the identity LINQ to SQL uses to track and update this row.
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
                // Assigning an equal value does nothing and raises no events. A different value
                // raises PropertyChanging, is stored, then raises PropertyChanged with the
                // property name.
                if ((this._rowID != value))
                {
                    this.SendPropertyChanging();
                    this._rowID = value;
                    this.SendPropertyChanged("rowID");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_instanceID", DbType = "UniqueIdentifier NOT NULL")]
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
                    this.SendPropertyChanging();
                    this._instanceID = value;
                    this.SendPropertyChanged("instanceID");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DID", DbType = "Int NOT NULL")]
        public int DID
        {
            get
            {
                return this._DID;
            }
            set
            {
                if ((this._DID != value))
                {
                    this.SendPropertyChanging();
                    this._DID = value;
                    this.SendPropertyChanged("DID");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_expressID", DbType = "Int NOT NULL")]
        public int expressID
        {
            get
            {
                return this._expressID;
            }
            set
            {
                if ((this._expressID != value))
                {
                    this.SendPropertyChanging();
                    this._expressID = value;
                    this.SendPropertyChanged("expressID");
                }
            }
        }

        /// <summary>
        /// Unlike the other columns this one has no NOT NULL, so expressType may be null; the
        /// string != comparison in the setter handles null on either side.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_expressType", DbType = "NVarChar(255)")]
        public string expressType
        {
            get
            {
                return this._expressType;
            }
            set
            {
                if ((this._expressType != value))
                {
                    this.SendPropertyChanging();
                    this._expressType = value;
                    this.SendPropertyChanged("expressType");
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Does nothing without subscribers. Both notifiers are virtual, so a subclass can change
        /// how changes are reported.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                // A new args object is built per call because it carries the changed property's
                // name.
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
