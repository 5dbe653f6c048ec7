/*
 * G922_V is an observable row record with PascalCase properties: row, year, instance, GroupA, DID
 * and the columns A (int), B to D (strings) and E (double). Setters other than RowType store a new
 * value and raise PropertyChanged through SendPropertyChanged only when it differs from the stored
 * one. DID differs in how it decides, treating differences under 0.001 as no change.
 */
using System;
using System.Windows.Controls;

namespace EduClient2016.DynamicTable
{
    public class G922_V : System.ComponentModel.INotifyPropertyChanged
    {
        #region 变量定义

        private System.Nullable<System.Guid> _rowID;

        private int _recordYear;

        private System.Guid _instanceID;

        private string _groupA;

        /// <summary>
        /// Backs DID, the only value here compared with a tolerance rather than exactly.
        /// </summary>
        private double _did;

        private int _a;

        private string _b;

        private string _c;

        private string _d;

        private double _e;

        #endregion
        private string _rowType;
        /// <summary>
        /// Plain get/set: RowType is stored without comparison and never raises PropertyChanged.
        /// </summary>
        public string RowType
        {
            get { return _rowType; }
            set { _rowType = value; }
        }


        public System.Nullable<System.Guid> RowID
        {
            get
            {
                return this._rowID;
            }
            set
            {
                if ((this._rowID != value))
                {
                    this._rowID = value;
                    // Event names here are PascalCase to match these property names, and listeners
                    // match on the exact string.
                    this.SendPropertyChanged("RowID");
                }
            }
        }

        public int RecordYear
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
                    this.SendPropertyChanged("RecordYear");
                }
            }
        }

        public System.Guid InstanceID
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
                    this.SendPropertyChanged("InstanceID");
                }
            }
        }

        public string GroupA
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
                    this.SendPropertyChanged("GroupA");
                }
            }
        }

        public double DID
        {
            get
            {
                return this._did;
            }
            set
            {
                // Changes smaller than 0.001 are dropped: with DID at 1.0, assigning 1.0005
                // (difference 0.0005) keeps 1.0 and raises nothing, while 1.002 is stored and
                // notifies. NaN is never stored, since any comparison with NaN is false.
                if (Math.Abs(this._did - value) >= 0.001)
                {
                    this._did = value;
                    this.SendPropertyChanged("DID");
                }
            }
        }

        public int A
        {
            get
            {
                return this._a;
            }
            set
            {
                if ((this._a != value))
                {
                    this._a = value;
                    this.SendPropertyChanged("A");
                }
            }
        }

        public string B
        {
            get
            {
                return this._b;
            }
            set
            {
                if ((this._b != value))
                {
                    this._b = value;
                    this.SendPropertyChanged("B");
                }
            }
        }

        public string C
        {
            get
            {
                return this._c;
            }
            set
            {
                if ((this._c != value))
                {
                    this._c = value;
                    this.SendPropertyChanged("C");
                }
            }
        }

        public string D
        {
            get
            {
                return this._d;
            }
            set
            {
                if ((this._d != value))
                {
                    this._d = value;
                    this.SendPropertyChanged("D");
                }
            }
        }

        public double E
        {
            get
            {
                return this._e;
            }
            set
            {
                // Unlike DID, E is compared exactly, so any difference notifies and NaN notifies
                // on every assignment.
                if ((this._e != value))
                {
                    this._e = value;
                    this.SendPropertyChanged("E");
                }
            }
        }

        /// <summary>
        /// Declared outside any region here; null until a handler subscribes.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Used by every setter but RowType's; protected virtual so a subclass can alter how
        /// notifications go out.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            // Skips raising when no handler is attached; otherwise handlers run synchronously with
            // this instance as sender.
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

    }
}
