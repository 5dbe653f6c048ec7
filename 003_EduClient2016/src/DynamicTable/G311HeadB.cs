/*
 * Declares a header user control and G311_V, a row object for a grid whose cells bind to its
 * properties. G311Head only builds its XAML content. G311_V keeps one private field per property.
 * Each setter except rowType's compares the new value to the field, and only on a change stores it
 * and then calls SendPropertyChanged with the property's own name. That raises PropertyChanged so
 * that bound views refresh. No property depends on another, so they can be set in any order.
 */
namespace EduClient2016.DynamicTable {
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.ComponentModel;

    public partial class G311Head : System.Windows.Controls.UserControl
        {

        /// <summary>
        /// Only builds the controls declared in the matching XAML part; it sets no data context or
        /// items.
        /// </summary>
        public G311Head()
            {
            InitializeComponent();
            }
        }

    /// <summary>
    /// Holds one grid row; raising PropertyChanged lets WPF bindings update a cell when a property
    /// is reassigned after the row is shown.
    /// </summary>
    public class G311_V : INotifyPropertyChanged
        {
        /// <summary>
        /// Backing fields hold their type defaults (0 for int, null for string and nullable) until
        /// a setter runs; A and F through P are int, B to D are strings, and E is a nullable
        /// double.
        /// </summary>
        private int _a;
        private string _b;
        private string _c;
        private string _d;
        private double _did;
        private double? _e;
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
        private string _degree;
        private string _groupA;
        private Guid _instanceID;
        private int _isTeacher;
        private string _majorCategory;
        private string _majorCategoryNo;
        private string _majorName;
        private string _majorNo;
        private string _majorType;
        private string _majorTypeNo;
        private int _recordYear;
        private Guid? _rowID;
        private string _rowType;

        /// <summary>
        /// Raised by SendPropertyChanged; it is null while nothing is subscribed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Single raise point for every notifying setter; because it is protected virtual, a
        /// derived class can override it to add work or suppress events. The name passed must match
        /// the property name exactly, or a binding listening for that property will not refresh.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName)
            {
            // Without this check, invoking the event with no subscribers would throw a
            // NullReferenceException.
            if ((this.PropertyChanged != null))
                {
                // The sender is this row, so one handler serving many rows can tell which row
                // changed.
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                }
            }

        /// <summary>
        /// Setting rowType raises no PropertyChanged, so a view already bound to it keeps showing
        /// the old value.
        /// </summary>
        public string rowType { get { return _rowType; } set { _rowType = value; } }

        public Guid? rowID
            {
            get
                {
                return this._rowID;
                }
            set
                {
                // Lifted comparison on Guid?: null equals null, so assigning null twice raises
                // nothing, while null to a Guid or a Guid to null raises once.
                if ((this._rowID != value))
                    {
                    // Storing before notifying matters: a handler that reads rowID during the
                    // event sees the new value.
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
                // Comparing first means assigning the same number twice, for example 7 then 7,
                // stores nothing and raises no event the second time; 7 then 8 raises once.
                if ((this._recordYear != value))
                    {
                    this._recordYear = value;
                    this.SendPropertyChanged("recordYear");
                    }
                }
            }

        public Guid instanceID
            {
            get
                {
                return this._instanceID;
                }
            set
                {
                // Guid equality is by value, so a separate Guid with the same bytes counts as
                // unchanged.
                if ((this._instanceID != value))
                    {
                    this._instanceID = value;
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
                // String != compares content ordinally, not references, so an equal string from
                // another source raises nothing; "A" and "a" differ and do raise, as does null to
                // any string.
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

        /// <summary>
        /// isTeacher is an int, not a bool; the setter accepts any int and raises on every distinct
        /// value.
        /// </summary>
        public int isTeacher
            {
            get
                {
                return this._isTeacher;
                }
            set
                {
                if ((this._isTeacher != value))
                    {
                    this._isTeacher = value;
                    this.SendPropertyChanged("isTeacher");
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
                    this.SendPropertyChanged("groupA");
                    }
                }
            }

        /// <summary>
        /// The public name DID differs in case from its field _did; the event carries "DID",
        /// matching the property.
        /// </summary>
        public double DID
            {
            get
                {
                return this._did;
                }
            set
                {
                // Double comparison: 1.5 then 1.5 raises nothing, and 0.0 then -0.0 compare equal
                // and raise nothing. NaN != NaN is true, however, so assigning NaN while NaN is
                // stored raises the event every time.
                if ((this._did != value))
                    {
                    this._did = value;
                    this.SendPropertyChanged("DID");
                    }
                }
            }

        /// <summary>
        /// A through P follow the same compare, store, notify pattern; each event name is the
        /// single letter of its property, so bindings must use those exact names.
        /// </summary>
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
        /// E is the only nullable double: null is a value of its own, so clearing a number to null
        /// raises, and null to null does not.
        /// </summary>
        public double? E
            {
            get
                {
                return this._e;
                }
            set
                {
                // Lifted != on double?: when one side is null and the other is not, they differ;
                // NaN against NaN also differs, so the event fires again.
                if ((this._e != value))
                    {
                    this._e = value;
                    this.SendPropertyChanged("E");
                    }
                }
            }

        /// <summary>
        /// F starts the run of int properties through P; ints compare exactly, so only a real
        /// change in value raises.
        /// </summary>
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

        /// <summary>
        /// P is the last field-backed property; adding a column takes a field, a property and a
        /// matching name string passed to SendPropertyChanged.
        /// </summary>
        public int P
            {
            get
                {
                return this._p;
                }
            set
                {
                // Example: P at 0 set to 5 stores 5 and raises "P"; setting 5 again stops at this
                // check.
                if ((this._p != value))
                    {
                    this._p = value;
                    this.SendPropertyChanged("P");
                    }
                }
            }
        }
}
