/*
 * Provides a WPF header control that only loads its XAML, and G318_V, an observable row record.
 * Its columns are A (int), B to D (strings), E (a nullable double) and F to P (ints), plus row,
 * year, instance and major fields and two text groups, groupA and groupB. Every property but
 * rowType follows one pattern: compare the incoming value with the field, and only when it differs
 * store it and call SendPropertyChanged with the property's name. That call raises PropertyChanged
 * if a handler is attached. Equal reassignments produce no events, and a handler always observes
 * the value already stored.
 */
using System;
using System.Windows.Controls;

namespace EduClient2016.DynamicTable
{
    /// <summary>
    /// G318Head.xaml 的交互逻辑
    /// </summary>
    public partial class G318Head : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// The constructor holds nothing but the markup load; the control's content comes from its
        /// XAML half.
        /// </summary>
        public G318Head()
        {
            // Generated from the XAML; elements named there are usable only after this returns.
            InitializeComponent();
        }
    }

    public class G318_V : System.ComponentModel.INotifyPropertyChanged
    {
        #region 变量定义
        /// <summary>
        /// Fields for the single-letter columns default to 0 or null until their setters run; among
        /// them only _e can hold null.
        /// </summary>
        private int _a;

        private string _b;

        private string _c;

        private string _d;

        private double _did;

        /// <summary>
        /// Nullable double, so E distinguishes null from 0.0.
        /// </summary>
        private System.Nullable<double> _e;

        private int _f;

        private int _g;

        private int _h;

        private int _i;

        private int _j;

        private int _k;

        private int _l;

        private int _m;

        private int _n;

        private int _o;

        private int _p;

        /// <summary>
        /// Null until assigned; instanceID, by contrast, always holds a Guid, starting at
        /// Guid.Empty.
        /// </summary>
        private System.Nullable<System.Guid> _rowID;

        private int _recordYear;

        private System.Guid _instanceID;

        private string _degree;

        private string _majorCategory;

        private string _majorCategoryNo;

        private string _majorType;

        private string _majorTypeNo;

        private string _majorName;

        private string _majorNo;

        private string _groupA;

        /// <summary>
        /// Backs groupB, the one text field this row has beyond those of G312_V and G315_V.
        /// </summary>
        private string _groupB;

        #endregion
        public System.Nullable<System.Guid> rowID
        {
            get
            {
                return this._rowID;
            }
            set
            {
                // Nullable equality: null to null is no change, while a Guid to null is a change
                // and notifies.
                if ((this._rowID != value))
                {
                    this._rowID = value;
                    this.SendPropertyChanged("rowID");
                }
            }
        }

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
                    // Stored before the event, so handlers reading recordYear see the new year.
                    this._recordYear = value;
                    this.SendPropertyChanged("recordYear");
                }
            }
        }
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
                    // On a new instance the field is Guid.Empty, so assigning Guid.Empty first is
                    // silent.
                    this.SendPropertyChanged("instanceID");
                }
            }
        }
        public string degree
        {
            get
            {
                return this._degree;
            }
            set
            {
                if ((this._degree != value))
                {
                    this._degree = value;
                    this.SendPropertyChanged("degree");
                }
            }
        }
        public string majorCategory
        {
            get
            {
                return this._majorCategory;
            }
            set
            {
                if ((this._majorCategory != value))
                {
                    this._majorCategory = value;
                    this.SendPropertyChanged("majorCategory");
                }
            }
        }
        public string majorCategoryNo
        {
            get
            {
                return this._majorCategoryNo;
            }
            set
            {
                if ((this._majorCategoryNo != value))
                {
                    this._majorCategoryNo = value;
                    // Each of the major fields notifies on its own, so filling a whole row raises
                    // one event per field whose value changed.
                    this.SendPropertyChanged("majorCategoryNo");
                }
            }
        }
        public string majorType
        {
            get
            {
                return this._majorType;
            }
            set
            {
                if ((this._majorType != value))
                {
                    this._majorType = value;
                    this.SendPropertyChanged("majorType");
                }
            }
        }
        public string majorTypeNo
        {
            get
            {
                return this._majorTypeNo;
            }
            set
            {
                if ((this._majorTypeNo != value))
                {
                    this._majorTypeNo = value;
                    this.SendPropertyChanged("majorTypeNo");
                }
            }
        }
        public string majorName
        {
            get
            {
                return this._majorName;
            }
            set
            {
                if ((this._majorName != value))
                {
                    this._majorName = value;
                    this.SendPropertyChanged("majorName");
                }
            }
        }
        public string majorNo
        {
            get
            {
                return this._majorNo;
            }
            set
            {
                if ((this._majorNo != value))
                {
                    this._majorNo = value;
                    this.SendPropertyChanged("majorNo");
                }
            }
        }
        public string groupA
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
                    // groupA and groupB notify independently; setting both to new values raises
                    // two events, each with its own name.
                    this.SendPropertyChanged("groupA");
                }
            }
        }
        public string groupB
        {
            get
            {
                return this._groupB;
            }
            set
            {
                // Content comparison for strings: "x" to an equal "x" fires nothing, while null to
                // "" fires once.
                if ((this._groupB != value))
                {
                    this._groupB = value;
                    this.SendPropertyChanged("groupB");
                }
            }
        }
        public double DID
        {
            get { return this._did; }
            set
            {
                // Exact double test: 2.0 to 2.0 is silent, 2.0 to 2.0000001 notifies, and NaN
                // notifies every time since it never equals itself.
                if ((this._did != value))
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
                    // Reassigning the same B text is silent; a listener sees an event only for new
                    // content.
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
        public System.Nullable<double> E
        {
            get
            {
                return this._e;
            }
            set
            {
                // Lifted comparison on double?: null to 0.0 is a change, so clearing or filling E
                // always notifies, while null to null does not.
                if ((this._e != value))
                {
                    this._e = value;
                    this.SendPropertyChanged("E");
                }
            }
        }
        public int F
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
        public int G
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
        public int H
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
        public int I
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
        public int J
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
                    // Int comparison: 0 to 0 on a fresh instance is silent, while 0 to 7 raises
                    // exactly one event named J.
                    this.SendPropertyChanged("J");
                }
            }
        }
        public int K
        {
            get
            {
                return this._k;
            }
            set
            {
                if ((this._k != value))
                {
                    this._k = value;
                    this.SendPropertyChanged("K");
                }
            }
        }
        public int L
        {
            get
            {
                return this._l;
            }
            set
            {
                if ((this._l != value))
                {
                    this._l = value;
                    this.SendPropertyChanged("L");
                }
            }
        }
        public int M
        {
            get
            {
                return this._m;
            }
            set
            {
                if ((this._m != value))
                {
                    this._m = value;
                    this.SendPropertyChanged("M");
                }
            }
        }
        public int N
        {
            get
            {
                return this._n;
            }
            set
            {
                if ((this._n != value))
                {
                    this._n = value;
                    this.SendPropertyChanged("N");
                }
            }
        }
        public int O
        {
            get
            {
                return this._o;
            }
            set
            {
                if ((this._o != value))
                {
                    this._o = value;
                    this.SendPropertyChanged("O");
                }
            }
        }
        public int P
        {
            get
            {
                return this._p;
            }
            set
            {
                // P closes the int run F to P; as with the rest, the event fires only after the
                // field is updated.
                if ((this._p != value))
                {
                    this._p = value;
                    this.SendPropertyChanged("P");
                }
            }
        }

        #region INotifyPropertyChanged Members
        /// <summary>
        /// Null until a handler subscribes; SendPropertyChanged checks for that before raising.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Shared by every setter except rowType's; protected virtual so a subclass can change how
        /// notifications are sent.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            // With nothing attached the event is null and the raise is skipped, so unobserved
            // instances only store values.
            if ((this.PropertyChanged != null))
            {
                // Raises synchronously with this instance as sender, so handlers finish before the
                // setter returns. The name must equal the property name for listeners to match it.
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

        /// <summary>
        /// Placed after the notification members; backs rowType.
        /// </summary>
        private string _rowType;
        /// <summary>
        /// No equality check and no PropertyChanged: rowType changes are stored silently and are
        /// not seen by listeners.
        /// </summary>
        public string rowType
        {
            get { return _rowType; }
            set { _rowType = value; }
        }
    }
}
