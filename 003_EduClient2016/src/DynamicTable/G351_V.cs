/*
 * Holds one row of a dynamic table as a bindable object. Each property except rowType stores its
 * value in a private field and raises PropertyChanged when that value really changes. Setters
 * compare old and new values first, so assigning the same value again sends no notification and
 * bound views are not refreshed needlessly. All notifications go through SendPropertyChanged,
 * which receives the property name as a string literal.
 */
using System;
using System.ComponentModel;

namespace EduClient2016.DynamicTable
{
    public class G351_V : INotifyPropertyChanged
    {
        /// <summary>
        /// Backing fields for the lettered columns; the remaining backing fields are declared
        /// further down, and field order does not matter.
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
        private Guid? _rowID;

        /// <summary>
        /// Plain auto-property: changing rowType raises no notification, so bound views do not see
        /// later changes to it.
        /// </summary>
        public string rowType { get; set; }

        public Guid? rowID
        {
            get => _rowID;
            set
            {
                // Lifted equality on Guid?: null to null is equal and sends nothing, while null to
                // a value or back counts as a change.
                if (_rowID == value) return;
                _rowID = value;
                SendPropertyChanged("rowID");
            }
        }

        public int recordYear
        {
            get => _recordYear;
            set
            {
                if (_recordYear == value) return;
                _recordYear = value;
                // Each name string must match its property name exactly, or bindings to that
                // property will not refresh; a rename must update both.
                SendPropertyChanged("recordYear");
            }
        }

        public Guid instanceID
        {
            get => _instanceID;
            set
            {
                if (_instanceID == value) return;
                _instanceID = value;
                SendPropertyChanged("instanceID");
            }
        }

        public string degree
        {
            get => _degree;
            set
            {
                if (_degree == value) return;
                _degree = value;
                SendPropertyChanged("degree");
            }
        }

        public string majorCategory
        {
            get => _majorCategory;
            set
            {
                if (_majorCategory == value) return;
                _majorCategory = value;
                SendPropertyChanged("majorCategory");
            }
        }

        public string majorCategoryNo
        {
            get => _majorCategoryNo;
            set
            {
                if (_majorCategoryNo == value) return;
                _majorCategoryNo = value;
                SendPropertyChanged("majorCategoryNo");
            }
        }

        public string majorType
        {
            get => _majorType;
            set
            {
                if (_majorType == value) return;
                _majorType = value;
                SendPropertyChanged("majorType");
            }
        }

        public string majorTypeNo
        {
            get => _majorTypeNo;
            set
            {
                if (_majorTypeNo == value) return;
                _majorTypeNo = value;
                SendPropertyChanged("majorTypeNo");
            }
        }

        public string majorName
        {
            get => _majorName;
            set
            {
                if (_majorName == value) return;
                _majorName = value;
                SendPropertyChanged("majorName");
            }
        }

        public string majorNo
        {
            get => _majorNo;
            set
            {
                if (_majorNo == value) return;
                _majorNo = value;
                SendPropertyChanged("majorNo");
            }
        }

        public string groupA
        {
            get => _groupA;
            set
            {
                if (_groupA == value) return;
                _groupA = value;
                SendPropertyChanged("groupA");
            }
        }

        public double DID
        {
            get => _did;
            set
            {
                // Exact double comparison: NaN never equals itself, so assigning NaN again always
                // raises the event, and 0.1 + 0.2 counts as a change from 0.3.
                if (_did == value) return;
                _did = value;
                SendPropertyChanged("DID");
            }
        }

        public int A
        {
            get => _a;
            set
            {
                if (_a == value) return;
                _a = value;
                SendPropertyChanged("A");
            }
        }

        public string B
        {
            get => _b;
            set
            {
                if (_b == value) return;
                _b = value;
                SendPropertyChanged("B");
            }
        }

        public string C
        {
            get => _c;
            set
            {
                if (_c == value) return;
                _c = value;
                SendPropertyChanged("C");
            }
        }

        public string D
        {
            get => _d;
            set
            {
                if (_d == value) return;
                _d = value;
                SendPropertyChanged("D");
            }
        }

        public double? E
        {
            get => _e;
            set
            {
                // The nullable double follows the same rules: null to null is no change, and a
                // stored NaN still compares unequal to a new NaN.
                if (_e == value) return;
                _e = value;
                SendPropertyChanged("E");
            }
        }

        public int F
        {
            get => _f;
            set
            {
                if (_f == value) return;
                _f = value;
                SendPropertyChanged("F");
            }
        }

        public int G
        {
            get => _g;
            set
            {
                if (_g == value) return;
                _g = value;
                SendPropertyChanged("G");
            }
        }

        public int H
        {
            get => _h;
            set
            {
                if (_h == value) return;
                _h = value;
                SendPropertyChanged("H");
            }
        }

        public int I
        {
            get => _i;
            set
            {
                if (_i == value) return;
                _i = value;
                SendPropertyChanged("I");
            }
        }

        public int J
        {
            get => _j;
            set
            {
                if (_j == value) return;
                _j = value;
                SendPropertyChanged("J");
            }
        }

        public int K
        {
            get => _k;
            set
            {
                if (_k == value) return;
                _k = value;
                SendPropertyChanged("K");
            }
        }

        /// <summary>
        /// Raised after the backing field is updated, so handlers reading the property see the new
        /// value.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Backing fields for the descriptive columns and the record keys used by the properties
        /// above.
        /// </summary>
        private string _degree;
        private string _majorCategory;
        private string _majorCategoryNo;
        private string _majorType;
        private string _majorTypeNo;
        private string _majorName;
        private string _majorNo;
        private string _groupA;
        private int _recordYear;
        private Guid _instanceID;

        /// <summary>
        /// Protected virtual, so a derived row type can intercept or extend every notification.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName)
        {
            // With no subscribers the null-conditional call does nothing, so rows can be filled
            // before any binding attaches.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
