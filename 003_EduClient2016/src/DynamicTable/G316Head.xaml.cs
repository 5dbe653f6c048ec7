/*
 * Pairs a header user control loaded from its XAML markup with G316_V, a bindable row object whose
 * setters store a value and raise PropertyChanged only when it differs from the current one.
 * G316_V has the same identity, major and groupA fields as G313_V but has no groupB, ends its
 * single-letter properties at I, and holds E as a plain int. Every setter passes its own property
 * name to SendPropertyChanged, except rowType, which stores its value without notifying. Instances
 * share no state, so properties can be set in any order.
 */
using System;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using EduClient2016;

using System.ComponentModel;

namespace EduClient2016.DynamicTable
{
    public partial class G316Head : UserControl
    {
        public G316Head()
        {
            // Generated from the paired XAML, this call loads the markup and assigns its named
            // elements; elements declared there cannot be used before it returns.
            InitializeComponent();
        }
    }

    /// <summary>
    /// Starts with null strings and rowID, Guid.Empty for instanceID and zero for every number;
    /// construction raises no events because no setter runs.
    /// </summary>
    public class G316_V : INotifyPropertyChanged
    {

        public event PropertyChangedEventHandler PropertyChanged;

        private Nullable<Guid> _rowID;
        /// <summary>
        /// Lifted != on Nullable&lt;Guid&gt;: null over null raises nothing, and moving between
        /// null and a Guid raises once.
        /// </summary>
        public Nullable<Guid> rowID
        {
            get { return _rowID; }
            set
            {
                if (_rowID != value)
                {
                    _rowID = value;
                    // The string must match the property name exactly, including case, for
                    // bindings to refresh; renaming the property means changing this literal as
                    // well.
                    SendPropertyChanged("rowID");
                }
            }
        }
        private int _recordYear;
        public int recordYear
        {
            get { return _recordYear; }
            set
            {
                // On a new instance, assigning 0 is no change and raises nothing; any other year
                // raises once, and repeating it raises nothing.
                if (_recordYear != value)
                {
                    _recordYear = value;
                    SendPropertyChanged("recordYear");
                }
            }
        }
        private Guid _instanceID;
        public Guid instanceID
        {
            get { return _instanceID; }
            set
            {
                if (_instanceID != value)
                {
                    _instanceID = value;
                    SendPropertyChanged("instanceID");
                }
            }
        }
        private string _degree;
        public string degree
        {
            get { return _degree; }
            set
            {
                // Strings compare by content, so an equal string from another source raises
                // nothing, while switching between null and a string raises.
                if (_degree != value)
                {
                    _degree = value;
                    SendPropertyChanged("degree");
                }
            }
        }
        private string _majorCategory;
        public string majorCategory
        {
            get { return _majorCategory; }
            set
            {
                if (_majorCategory != value)
                {
                    _majorCategory = value;
                    SendPropertyChanged("majorCategory");
                }
            }
        }
        private int _isTeacher;
        public int isTeacher
        {
            get { return _isTeacher; }
            set
            {
                if (_isTeacher != value)
                {
                    _isTeacher = value;
                    SendPropertyChanged("isTeacher");
                }
            }
        }
        private string _majorCategoryNo;
        public string majorCategoryNo
        {
            get { return _majorCategoryNo; }
            set
            {
                if (_majorCategoryNo != value)
                {
                    _majorCategoryNo = value;
                    SendPropertyChanged("majorCategoryNo");
                }
            }
        }
        private string _majorType;
        public string majorType
        {
            get { return _majorType; }
            set
            {
                if (_majorType != value)
                {
                    _majorType = value;
                    SendPropertyChanged("majorType");
                }
            }
        }
        private string _majorTypeNo;
        public string majorTypeNo
        {
            get { return _majorTypeNo; }
            set
            {
                if (_majorTypeNo != value)
                {
                    _majorTypeNo = value;
                    SendPropertyChanged("majorTypeNo");
                }
            }
        }
        private string _majorName;
        public string majorName
        {
            get { return _majorName; }
            set
            {
                if (_majorName != value)
                {
                    _majorName = value;
                    SendPropertyChanged("majorName");
                }
            }
        }
        private string _majorNo;
        public string majorNo
        {
            get { return _majorNo; }
            set
            {
                if (_majorNo != value)
                {
                    _majorNo = value;
                    SendPropertyChanged("majorNo");
                }
            }
        }
        private string _groupA;
        public string groupA
        {
            get { return _groupA; }
            set
            {
                if (_groupA != value)
                {
                    _groupA = value;
                    SendPropertyChanged("groupA");
                }
            }
        }
   



        /// <summary>
        /// NaN never equals itself, so assigning NaN raises on every assignment; 0.0 and -0.0 are
        /// equal, so swapping them raises nothing and keeps the stored sign.
        /// </summary>
        private double _did;
        public double DID
        {
            get { return _did; }
            set
            {
                if (_did != value)
                {
                    _did = value;
                    SendPropertyChanged("DID");
                }
            }
        }

        private int _a;
        public int A
        {
            get { return _a; }
            set
            {
                if (_a != value)
                {
                    _a = value;
                    SendPropertyChanged("A");
                }
            }
        }

        private string _b;
        public string B
        {
            get { return _b; }
            set
            {
                if (_b != value)
                {
                    _b = value;
                    SendPropertyChanged("B");
                }
            }
        }

        private string _c;
        public string C
        {
            get { return _c; }
            set
            {
                if (_c != value)
                {
                    _c = value;
                    SendPropertyChanged("C");
                }
            }
        }

        private string _d;
        public string D
        {
            get { return _d; }
            set
            {
                if (_d != value)
                {
                    _d = value;
                    SendPropertyChanged("D");
                }
            }
        }




        private int _e;
        /// <summary>
        /// As a plain int, E has no null state; it starts at zero, and assigning 0 to a new
        /// instance raises nothing.
        /// </summary>
        public int E
        {
            get { return _e; }
            set
            {
                if (_e != value)
                {
                    _e = value;
                    SendPropertyChanged("E");
                }
            }
        }

        private int _f;
        public int F
        {
            get { return _f; }
            set
            {
                if (_f != value)
                {
                    _f = value;
                    SendPropertyChanged("F");
                }
            }
        }

        private int _g;
        public int G
        {
            get { return _g; }
            set
            {
                if (_g != value)
                {
                    _g = value;
                    SendPropertyChanged("G");
                }
            }
        }


        private int _h;
        public int H
        {
            get { return _h; }
            set
            {
                if (_h != value)
                {
                    _h = value;
                    SendPropertyChanged("H");
                }
            }
        }

        private int _i;
        public int I
        {
            get { return _i; }
            set
            {
                if (_i != value)
                {
                    _i = value;
                    SendPropertyChanged("I");
                }
            }
        }

        private string _rowType;
        /// <summary>
        /// Unlike every other property here, the setter neither compares nor calls
        /// SendPropertyChanged, so bound controls are not told when rowType changes.
        /// </summary>
        public string rowType
        {
            get
            {
                return _rowType;
            }
            set
            {
                _rowType = value;
            }
        }

        //使用SendPropertyChanged方法来通知任何绑定的控件
        protected virtual void SendPropertyChanged(string propertyName)
        {
            // Skipped when nothing has subscribed, which leaves setters on an unbound instance
            // storing values silently.
            if (this.PropertyChanged != null)
            {
                // Subscribers run synchronously on the setter's thread, and the setter returns
                // only after every one has finished.
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
