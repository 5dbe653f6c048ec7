/*
 * A bindable row model with change notification. Every property setter except RowType compares the
 * new value with the stored one and raises PropertyChanged with the property name only when they
 * differ, so bound views refresh only on real changes. Storage types are int for RecordYear and A,
 * strings for GroupA and B to D, and doubles for DID and E to J. DID alone ignores differences of
 * 0.001 or less.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;


namespace EduClient2016.DynamicTable
{
    public class G921_V : System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Backs RowType, which raises no notification, so bound views do not see changes to it.
        /// </summary>
        private string rowType;
        
        public string RowType
        {
            get { return rowType; }
            set { rowType = value; }
        }
        public G921_V()
        {
        }


        private System.Nullable<System.Guid> _rowID;



        private int _recordYear;

        private System.Guid _instanceID;

        private string _groupA;

        private double _did;

        private int _a;

        private string _b;

        private string _c;

        private string _d;

        private double _e;

        private double _f;

        private double _g;

        private double _h;

        private double _i;

        private double _j;

      


        /// <summary>
        /// Suppresses code-analysis rule CA1033 for this event.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes")]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The null check covers the case with no subscribers, where the event field is null. The
        /// method is virtual so derived types can change how notifications are raised.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }


        /// <summary>
        /// Comparing nullable Guids treats null to null as no change, so no event is raised for it.
        /// </summary>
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

        /// <summary>
        /// String != compares by value, so assigning an equal string raises nothing, while null to
        /// "" counts as a change.
        /// </summary>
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

        /// <summary>
        /// Two guards apply: the value must differ and must move by more than 0.001. For example,
        /// 1.0 to 1.0005 is neither stored nor notified, while 1.0 to 1.002 is. NaN is never
        /// stored, because the difference test is false for NaN.
        /// </summary>
        public double DID
        {
            get
            {
                return this._did;
            }
            set
            {
                if ((this._did != value))
                {
                    
                    if ((Math.Abs(this._did - value) > 0.001))
                    {
                        this._did = value;
                        this.SendPropertyChanged("DID");
                    }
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

        /// <summary>
        /// Uses exact != with no tolerance, unlike DID, so any difference raises an event.
        /// Assigning NaN raises an event every time, because NaN != NaN is true.
        /// </summary>
        public double E
        {
            get
            {
                return this._e;
            }
            set
            {
                if ((this._e != value))
                {
                    this._e = value;
                    this.SendPropertyChanged("E");
                }
            }
        }

        public double F
        {
            get
            {
                return this._f;
            }
            set
            {
                if ((this._f != value))
                {
                    this._f = value;
                    this.SendPropertyChanged("F");
                }
            }
        }

        public double G
        {
            get
            {
                return this._g;
            }
            set
            {
                if ((this._g != value))
                {
                    this._g = value;
                    this.SendPropertyChanged("G");
                }
            }
        }

        public double H
        {
            get
            {
                return this._h;
            }
            set
            {
                if ((this._h != value))
                {
                    this._h = value;
                    this.SendPropertyChanged("H");
                }
            }
        }

        public double I
        {
            get
            {
                return this._i;
            }
            set
            {
                if ((this._i != value))
                {
                    this._i = value;
                    this.SendPropertyChanged("I");
                }
            }
        }

        public double J
        {
            get
            {
                return this._j;
            }
            set
            {
                if ((this._j != value))
                {
                    this._j = value;
                    this.SendPropertyChanged("J");
                }
            }
        }





    }
}
