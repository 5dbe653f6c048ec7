/*
 * Provides a WPF header control that only loads its XAML, and G315_V, an observable row record.
 * Its columns are A (int), B to D (strings) and E to H (ints), alongside the row, year, instance
 * and major fields. Each notifying setter compares the new value with the stored one; only on a
 * difference does it store the value and raise PropertyChanged through SendPropertyChanged with
 * its own name. rowType is the exception and never notifies.
 */
using System;
using System.Windows.Controls;

namespace EduClient2016.DynamicTable
{
    /// <summary>
    /// G315Head.xaml 的交互逻辑
    /// </summary>
    public partial class G315Head : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// The constructor only loads the paired markup; the control has no code-side state.
        /// </summary>
        public G315Head()
        {
            // Must stay first in the constructor, since the named elements declared in XAML exist
            // only after it runs.
            InitializeComponent();
        }
    }

    public class G315_V : System.ComponentModel.INotifyPropertyChanged
    {
        #region 变量定义

        /// <summary>
        /// Declared inside the field region rather than next to SendPropertyChanged. It is null
        /// until a listener subscribes, which SendPropertyChanged checks before raising.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        private int _a;

        private string _b;

        private string _c;

        private string _d;

        private double _did;

        /// <summary>
        /// Here _e is a plain int, so E cannot be null and starts at 0, unlike the nullable double
        /// E of the G312 and G318 rows.
        /// </summary>
        private int _e;

        private int _f;

        private int _g;

        private int _h;

        /// <summary>
        /// Stays null until assigned; the setter treats null-to-null as no change.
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

        #endregion
        public System.Nullable<System.Guid> rowID
        {
            get
            {
                return this._rowID;
            }
            set
            {
                // Lifted comparison: two nulls are equal and null versus a Guid is a change, so
                // clearing rowID from a value to null does notify.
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
                    // Guid.Empty is the default, so assigning Guid.Empty to a fresh instance
                    // raises nothing.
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
        /// Declared beside its property instead of in the field region; it is an int with default
        /// 0.
        /// </summary>
        private int _isTeacher;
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
                // Comparison is by content: changing majorNo from "A1" to another "A1" string
                // instance fires nothing, while null and the empty string count as different
                // values.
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
        public double DID
        {
            get
            {
                return this._did;
            }
            set
            {
                // Exact comparison on a double: any nonzero difference notifies, and NaN notifies
                // on every assignment because it never equals itself.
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
                    // The value is stored before notifying, so a handler that reads A sees the new
                    // value.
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
        public int E
        {
            get
            {
                return this._e;
            }
            set
            {
                // Int comparison: setting E from 0 to 0 on a fresh instance fires nothing, while 0
                // to 3 fires one event.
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

        #region INotifyPropertyChanged Members
        /// <summary>
        /// 工具方法
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            // Skips raising when nothing has subscribed, so an unobserved instance just stores
            // values.
            if ((this.PropertyChanged != null))
            {
                // The name string travels in the event args, and listeners match it against
                // property names, so it must equal the property name exactly.
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

        /// <summary>
        /// Declared after the notification members; backs rowType, the one property here outside
        /// the change-notification pattern.
        /// </summary>
        private string _rowType;
        /// <summary>
        /// Stores whatever is assigned, with no equality check and no PropertyChanged, so a change
        /// to rowType is not announced to listeners.
        /// </summary>
        public string rowType
        {
            get { return _rowType; }
            set { _rowType = value; }
        }
    }
}
