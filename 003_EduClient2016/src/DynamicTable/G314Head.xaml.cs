/*
 * Pairs a XAML user control, whose constructor only loads its markup, with G314_V, a row object
 * whose values are read through bindings. Each G314_V property except rowType keeps its value in a
 * private backing field. A setter calls SendPropertyChanged with the property's own name only when
 * the incoming value differs from the stored one, and that raises PropertyChanged so listeners
 * re-read just that property. Instances share no state and need no call order: a new object holds
 * type defaults until its setters run.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Data.Linq;

namespace EduClient2016.DynamicTable
{
    /// <summary>
    /// G314Head.xaml 的互動邏輯
    /// </summary>
    public partial class G314Head : UserControl
    {
        public G314Head()
        {
            // InitializeComponent has to run before any element named in the markup is touched, so
            // nothing should be placed ahead of it in the constructor.
            InitializeComponent();
        }
    }


    /// <summary>
    /// Every field starts at its type default: 0 for ints, null for strings and nullable types.
    /// Assigning that default to a fresh object raises nothing, because a setter of 0 on a new int
    /// property finds 0 != 0 false and skips the notification.
    /// </summary>
    public class G314_V : INotifyPropertyChanged
    {
        private int _A;
        private string _B;
        private string _C;
        private string _D;
        /// <summary>
        /// A plain double, so DID can never be null, unlike _E just below.
        /// </summary>
        private double _DID;
        /// <summary>
        /// Nullable, so E can be empty. Assigning null when it already holds null compares equal
        /// and raises no event.
        /// </summary>
        private double? _E;
        private int _F;
        private int _G;
        private int _H;
        private int _I;
        private int _J;
        private int _K;
        private int _L;
        private int _M;
        private int _N;
        private int _O;
        private int _P;
        /// <summary>
        /// A nullable Guid. The rowID setter uses the lifted comparison, in which null and null are
        /// equal.
        /// </summary>
        private Guid? _rowID;
        private int _recordYear;
        private Guid _instanceID;
        private string _degree;
        private string _majorCategory;
        private string _majorCategoryNo;
        private string _majorType;
        private string _majorTypeNo;
        private string _majorName;
        private string _majorNo;
        private string _groupA;
        private string _groupB;
        /// <summary>
        /// An int rather than a bool, so the isTeacher setter treats any change of number as a
        /// change: 0 to 1 raises the event, and so does 1 to 2.
        /// </summary>
        private int _isTeacher;







        //產生更新事件的方法
        public event PropertyChangedEventHandler PropertyChanged;
        //定義事件通知的方法，任何屬性改變都會呼叫此方法
        protected virtual void SendPropertyChanged(String propertyName)
        {
            // With no subscriber the event field is null and the method returns without doing
            // anything. Setters can therefore run before any binding or handler has attached.
            if (PropertyChanged != null)
            {
                // Listeners find the property by this string, so the name each setter passes must
                // match the property's name exactly. A misspelled or outdated literal leaves the
                // bound value stale with no error.
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        //以下定義每個屬性呼叫SendPropertyChange事件處理常式
        public Guid? rowID
        {
            get { return _rowID; }
            set
            {
                // Null to any Guid, or any Guid to null, counts as a change and notifies. Null to
                // null does not.
                if (_rowID != value)
                {
                    // The field is written before the notification, so a handler that reads rowID
                    // during the event sees the new value. Reversing the two lines would hand
                    // handlers the old one.
                    _rowID = value;
                    SendPropertyChanged("rowID");
                }
            }
        }

        public int recordYear
        {
            get { return _recordYear; }
            set
            {
                if (_recordYear != value)
                {
                    _recordYear = value;
                    SendPropertyChanged("recordYear");
                }
            }
        }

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


        public string degree
        {
            get { return _degree; }
            set
            {
                // String != compares contents, not references, so assigning an equal string built
                // elsewhere raises no event.
                if (_degree != value)
                {
                    _degree = value;
                    SendPropertyChanged("degree");
                }
            }
        }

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

        /// <summary>
        /// Declared among the major* properties, but it follows the same compare, store, then
        /// notify sequence with the literal "isTeacher".
        /// </summary>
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

        public string groupB
        {
            get { return _groupB; }
            set
            {
                if (_groupB != value)
                {
                    _groupB = value;
                    SendPropertyChanged("groupB");
                }
            }
        }


        public double DID
        {
            get { return _DID; }
            set
            {
                // Double != means NaN never equals itself, so assigning NaN raises PropertyChanged
                // every time, even when DID already holds NaN. An ordinary value such as 3.0
                // assigned twice notifies only the first time.
                if (_DID != value)
                {
                    _DID = value;
                    SendPropertyChanged("DID");
                }
            }
        }

        public int A
        {
            get { return _A; }
            set
            {
                if (_A != value)
                {
                    _A = value;
                    SendPropertyChanged("A");
                }
            }
        }

        public string B
        {
            get { return _B; }
            set
            {
                if (_B != value)
                {
                    _B = value;
                    SendPropertyChanged("B");
                }
            }
        }


        /// <summary>
        /// An auto-property with no notification: a binding shows whatever rowType held when it was
        /// read and does not follow later assignments.
        /// </summary>
        public string rowType
        {
            get; set;
        }

        public string C
        {
            get { return _C; }
            set
            {
                if (_C != value)
                {
                    _C = value;
                    SendPropertyChanged("C");
                }
            }
        }

        public string D
        {
            get { return _D; }
            set
            {
                if (_D != value)
                {
                    _D = value;
                    SendPropertyChanged("D");
                }
            }
        }

        public double? E
        {
            get { return _E; }
            set
            {
                // Lifted comparison on double?: null to 0.0 notifies, 0.0 to null notifies, and
                // NaN to NaN also notifies, since the underlying comparison treats NaN as unequal.
                if (_E != value)
                {
                    _E = value;
                    SendPropertyChanged("E");
                }
            }
        }

        public int F
        {
            get { return _F; }
            set
            {
                // Plain int comparison: with F at 5, setting 5 again raises nothing, while setting
                // 6 raises the event with the name "F".
                if (_F != value)
                {
                    _F = value;
                    SendPropertyChanged("F");
                }
            }
        }

        public int G
        {
            get { return _G; }
            set
            {
                if (_G != value)
                {
                    _G = value;
                    SendPropertyChanged("G");
                }
            }
        }

        public int H
        {
            get { return _H; }
            set
            {
                if (_H != value)
                {
                    _H = value;
                    SendPropertyChanged("H");
                }
            }
        }

        public int I
        {
            get { return _I; }
            set
            {
                if (_I != value)
                {
                    _I = value;
                    SendPropertyChanged("I");
                }
            }
        }

        public int J
        {
            get { return _J; }
            set
            {
                if (_J != value)
                {
                    _J = value;
                    SendPropertyChanged("J");
                }
            }
        }

        public int K
        {
            get { return _K; }
            set
            {
                if (_K != value)
                {
                    _K = value;
                    SendPropertyChanged("K");
                }
            }
        }

        public int L
        {
            get { return _L; }
            set
            {
                if (_L != value)
                {
                    _L = value;
                    SendPropertyChanged("L");
                }
            }
        }

        public int M
        {
            get { return _M; }
            set
            {
                if (_M != value)
                {
                    _M = value;
                    SendPropertyChanged("M");
                }
            }
        }

        public int N
        {
            get { return _N; }
            set
            {
                if (_N != value)
                {
                    _N = value;
                    SendPropertyChanged("N");
                }
            }
        }

        public int O
        {
            get { return _O; }
            set
            {
                if (_O != value)
                {
                    _O = value;
                    SendPropertyChanged("O");
                }
            }
        }

        public int P
        {
            get { return _P; }
            set
            {
                if (_P != value)
                {
                    // P is the last notifying property here. Like the others it passes a
                    // hand-written literal, which must be edited along with any rename of the
                    // property.
                    _P = value;
                    SendPropertyChanged("P");
                }
            }
        }


    }
}
