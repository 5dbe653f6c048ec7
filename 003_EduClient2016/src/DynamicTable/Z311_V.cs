/*
 * Row object whose properties each wrap a private field. On a real change, a setter calls a
 * Changing hook with the incoming value, stores it, raises PropertyChanged with the property's
 * name and then calls a Changed hook, so WPF bindings refresh. The hooks and OnCreated are partial
 * methods that have no effect unless another part of this partial class implements them.
 * Descriptive text columns come first, then DID and the lettered columns A to R. rowType is stored
 * without any hook or notification.
 */
using System;
using System.Linq.Expressions;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.SqlClient;

namespace EduClient2016.DynamicTable
{
    public partial class Z311_V : INotifyPropertyChanged
    {

        /// <summary>
        /// OnCreated runs after field defaults are in place, so an implementation sees null for
        /// rowID, E and every string, and zero for DID and the lettered int columns.
        /// </summary>
        public Z311_V()
        {

            OnCreated();

        }

        /// <summary>
        /// Setup extension point; with no implementing declaration the constructor's call does
        /// nothing.
        /// </summary>
        partial void OnCreated();

        /// <summary>
        /// Nullable, so a row may have no rowID at all; a null here stays distinct from every Guid
        /// value.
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
        /// Unlike the int columns, _DID is a double, so a value such as 1.5 can be stored and sorts
        /// between 1 and 2.
        /// </summary>
        private double _DID;

        private int _A;

        private string _B;

        private string _C;

        private string _D;

        /// <summary>
        /// _E is the only nullable number among the lettered columns; A and F to R are plain int
        /// and cannot hold null.
        /// </summary>
        private System.Nullable<double> _E;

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

        private int _Q;

        private int _R;

        /// <summary>
        /// Backing field for rowType, written only through its setter, which skips the
        /// hook-and-notify steps used elsewhere.
        /// </summary>
        private string _rowType;

        /// <summary>
        /// uniqueidentifier
        /// </summary>
        public System.Nullable<System.Guid> rowID
        {
            get
            {
                return this._rowID;
            }
            set
            {
                // Lifted comparison on Nullable<Guid>: null against null is equal and skips
                // everything, while null to a value or a value to null counts as a change.
                if ((this._rowID != value))
                {


                    // Called while _rowID still holds the old value, so an implementation can
                    // compare old against new.
                    this.Onz311_VIDChanging(value);

                    this._rowID = value;
                    // Raised after the field is written, so a handler reading rowID sees the new
                    // value; the name string must match the property name exactly for bindings to
                    // react.
                    this.SendPropertyChanged("rowID");

                    // Runs after subscribers have been notified, so it observes the final state.
                    this.Onz311_VIDChanged();
                }
            }
        }

        partial void Onz311_VIDChanging(System.Nullable<System.Guid> value);

        partial void Onz311_VIDChanged();


        /// <summary>
        /// recordYear
        /// </summary>
        public int recordYear
        {
            get
            {
                return this._recordYear;
            }
            set
            {
                // Plain int comparison: assigning 2016 over 2016 fires no hook and no event.
                if ((this._recordYear != value))
                {
                    this.Onz311_recordYearChanging(value);
                    this._recordYear = value;
                    this.SendPropertyChanged("recordYear");
                    this.Onz311_recordYearChanged();
                }
            }
        }

        /// <summary>
        /// Declared before its Changing partner; declaration order has no effect, since the setter
        /// fixes the call order.
        /// </summary>
        partial void Onz311_recordYearChanged();

        partial void Onz311_recordYearChanging(int value);

        /// <summary>
        /// instanceID
        /// </summary>
        public System.Guid instanceID
        {
            get
            {
                return this._instanceID;
            }
            set
            {
                // Guid equality compares values, so a separately created Guid with the same value
                // is not treated as a change.
                if ((this._instanceID != value))
                {
                    this.Onz311_instanceIDChanging(value);

                    this._instanceID = value;
                    this.SendPropertyChanged("instanceID");
                    this.Onz311_instanceIDChanged();
                }
            }
        }

        partial void Onz311_instanceIDChanging(System.Guid value);

        partial void Onz311_instanceIDChanged();

        /// <summary>
        /// degree
        /// </summary>
        public string degree
        {
            get
            {
                return this._degree;
            }
            set
            {
                // String inequality compares text, not references, so equal text from another
                // source is ignored; null and empty differ, so switching between them raises the
                // event.
                if ((this._degree != value))
                {
                    this.Onz311_degreeChanging(value);
                    this._degree = value;
                    this.SendPropertyChanged("degree");
                    this.Onz311_degreeChanged();
                }
            }
        }

        partial void Onz311_degreeChanging(string value);

        partial void Onz311_degreeChanged();

        /// <summary>
        /// majorCategory
        /// </summary>
        public string majorCategory
        {
            get
            {
                return this._majorCategory;
            }
            set
            {
                // The comparison is ordinal and case-sensitive, so changing only letter case, e.g.
                // abc to ABC, counts as a change.
                if ((this._majorCategory != value))
                {
                    this.Onz311_majorCategoryChanging(value);
                    this._majorCategory = value;
                    this.SendPropertyChanged("majorCategory");
                    this.Onz311_majorCategoryChanged();
                }
            }
        }

        partial void Onz311_majorCategoryChanging(string value);

        partial void Onz311_majorCategoryChanged();

        /// <summary>
        /// majorCategoryNo
        /// </summary>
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
                    this.Onz311_majorCategoryNoChanging(value);
                    // The field changes only after the Changing hook returns; if that hook throws,
                    // the field, the event and the Changed hook are all skipped.
                    this._majorCategoryNo = value;
                    this.SendPropertyChanged("majorCategoryNo");
                    this.Onz311_majorCategoryNoChanged();
                }
            }
        }

        partial void Onz311_majorCategoryNoChanging(string value);

        partial void Onz311_majorCategoryNoChanged();

        /// <summary>
        /// majorType
        /// </summary>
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
                    this.Onz311_majorTypeChanging(value);
                    this._majorType = value;
                    // If a PropertyChanged handler throws, the exception leaves the setter with
                    // the field already updated, and the Changed hook does not run.
                    this.SendPropertyChanged("majorType");
                    this.Onz311_majorTypeChanged();
                }
            }
        }

        partial void Onz311_majorTypeChanging(string value);

        partial void Onz311_majorTypeChanged();

        /// <summary>
        /// majorTypeNo
        /// </summary>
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
                    // No validation is done: any string, including null, is stored as given.
                    this.Onz311_majorTypeNoChanging(value);
                    this._majorTypeNo = value;
                    this.SendPropertyChanged("majorTypeNo");
                    this.Onz311_majorTypeNoChanged();
                }
            }
        }

        partial void Onz311_majorTypeNoChanging(string value);

        partial void Onz311_majorTypeNoChanged();

        /// <summary>
        /// majorName
        /// </summary>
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
                    this.Onz311_majorNameChanging(value);
                    this._majorName = value;
                    // The event carries only the property name, not old or new values; handlers
                    // read the current value back from the row.
                    this.SendPropertyChanged("majorName");
                    this.Onz311_majorNameChanged();
                }
            }
        }

        partial void Onz311_majorNameChanging(string value);

        partial void Onz311_majorNameChanged();

        /// <summary>
        /// majorNo
        /// </summary>
        public string majorNo
        {
            get
            {
                return this._majorNo;
            }
            set
            {
                // If a Changed hook assigns the same property again, an equal value stops at the
                // comparison, so re-entry ends there.
                if ((this._majorNo != value))
                {
                    this.Onz311_majorNoChanging(value);
                    this._majorNo = value;
                    this.SendPropertyChanged("majorNo");
                    this.Onz311_majorNoChanged();
                }
            }
        }

        partial void Onz311_majorNoChanging(string value);

        partial void Onz311_majorNoChanged();

        /// <summary>
        /// groupA
        /// </summary>
        public string groupA
        {
            get
            {
                return this._groupA;
            }
            set
            {
                // Each property raises its own event: setting groupA then DID produces two
                // notifications, in that order, when both values differ.
                if ((this._groupA != value))
                {
                    this.Onz311_groupAChanging(value);
                    this._groupA = value;
                    this.SendPropertyChanged("groupA");
                    this.Onz311_groupAChanged();
                }
            }
        }

        partial void Onz311_groupAChanging(string value);

        partial void Onz311_groupAChanged();

        /// <summary>
        /// DID
        /// </summary>
        public double DID
        {
            get
            {
                return this._DID;
            }
            set
            {
                // Double comparison: NaN is never equal to itself, so assigning NaN again always
                // reports a change, while 0.0 and -0.0 compare equal and switching between them is
                // silent.
                if ((this._DID != value))
                {
                    this.Onz311_DIDChanging(value);
                    this._DID = value;
                    this.SendPropertyChanged("DID");
                    this.Onz311_DIDChanged();
                }
            }
        }

        partial void Onz311_DIDChanging(double value);

        partial void Onz311_DIDChanged();

        /// <summary>
        /// A
        /// </summary>
        public int A
        {
            get
            {
                return this._A;
            }
            set
            {
                // Direct int comparison with no range check, so negative values are accepted like
                // any other.
                if ((this._A != value))
                {
                    this.OnzAChanging(value);
                    this._A = value;
                    this.SendPropertyChanged("A");
                    this.OnzAChanged();
                }
            }
        }

        /// <summary>
        /// Hooks for A to R use the OnzXChanging and OnzXChanged names; an implementation must use
        /// these exact names and parameter types.
        /// </summary>
        partial void OnzAChanged();

        partial void OnzAChanging(int value);

        /// <summary>
        /// B
        /// </summary>
        public string B
        {
            get
            {
                return this._B;
            }
            set
            {
                // B, C and D are text columns and follow the same string comparison rules as
                // degree.
                if ((this._B != value))
                {
                    this.OnzBChanging(value);
                    this._B = value;
                    this.SendPropertyChanged("B");
                    this.OnzBChanged();
                }
            }
        }

        partial void OnzBChanged();

        partial void OnzBChanging(string value);

        /// <summary>
        /// C
        /// </summary>
        public string C
        {
            get
            {
                return this._C;
            }
            set
            {
                if ((this._C != value))
                {
                    this.OnzCChanging(value);
                    this._C = value;
                    this.SendPropertyChanged("C");
                    this.OnzCChanged();
                }
            }
        }

        partial void OnzCChanged();

        partial void OnzCChanging(string value);

        /// <summary>
        /// D
        /// </summary>
        public string D
        {
            get
            {
                return this._D;
            }
            set
            {
                if ((this._D != value))
                {
                    this.OnzDChanging(value);
                    this._D = value;
                    this.SendPropertyChanged("D");
                    this.OnzDChanged();
                }
            }
        }

        partial void OnzDChanged();

        partial void OnzDChanging(string value);

        /// <summary>
        /// E
        /// </summary>
        public System.Nullable<double> E
        {
            get
            {
                return this._E;
            }
            set
            {
                // Nullable double: null against null is equal, null to 0 and 0 to null both count
                // as changes, and NaN behaves as it does for DID.
                if ((this._E != value))
                {
                    this.OnzEChanging(value);
                    this._E = value;
                    this.SendPropertyChanged("E");
                    this.OnzEChanged();
                }
            }
        }

        partial void OnzEChanged();

        /// <summary>
        /// This hook receives a nullable value, so an implementation must handle null.
        /// </summary>
        partial void OnzEChanging(System.Nullable<double> value);

        /// <summary>
        /// F
        /// </summary>
        public int F
        {
            get
            {
                return this._F;
            }
            set
            {
                // F through R are int columns that repeat the pattern of A with their own hook
                // pairs.
                if ((this._F != value))
                {
                    this.OnzFChanging(value);
                    this._F = value;
                    this.SendPropertyChanged("F");
                    this.OnzFChanged();
                }
            }
        }

        partial void OnzFChanged();

        partial void OnzFChanging(int value);

        /// <summary>
        /// G
        /// </summary>
        public int G
        {
            get
            {
                return this._G;
            }
            set
            {
                // Until first assigned, G reads 0; assigning 0 then raises nothing, so a new row
                // left at 0 never notifies for G.
                if ((this._G != value))
                {
                    this.OnzGChanging(value);
                    this._G = value;
                    this.SendPropertyChanged("G");
                    this.OnzGChanged();
                }
            }
        }

        partial void OnzGChanged();

        partial void OnzGChanging(int value);

        /// <summary>
        /// H
        /// </summary>
        public int H
        {
            get
            {
                return this._H;
            }
            set
            {
                // An assignment raises at most one event per property, so setting H to 3 and then
                // to 3 again notifies once.
                if ((this._H != value))
                {
                    this.OnzHChanging(value);
                    this._H = value;
                    this.SendPropertyChanged("H");
                    this.OnzHChanged();
                }
            }
        }

        partial void OnzHChanged();

        partial void OnzHChanging(int value);

        /// <summary>
        /// I
        /// </summary>
        public int I
        {
            get
            {
                return this._I;
            }
            set
            {
                if ((this._I != value))
                {
                    this.OnzIChanging(value);
                    this._I = value;
                    this.SendPropertyChanged("I");
                    this.OnzIChanged();
                }
            }
        }

        partial void OnzIChanged();

        partial void OnzIChanging(int value);

        /// <summary>
        /// J
        /// </summary>
        public int J
        {
            get
            {
                return this._J;
            }
            set
            {
                if ((this._J != value))
                {
                    // Setters run synchronously on the calling thread, and so do PropertyChanged
                    // handlers.
                    this.OnzJChanging(value);
                    this._J = value;
                    this.SendPropertyChanged("J");
                    this.OnzJChanged();
                }
            }
        }

        partial void OnzJChanged();

        partial void OnzJChanging(int value);

        /// <summary>
        /// K
        /// </summary>
        public int K
        {
            get
            {
                return this._K;
            }
            set
            {
                if ((this._K != value))
                {
                    this.OnzKChanging(value);
                    this._K = value;
                    this.SendPropertyChanged("K");
                    this.OnzKChanged();
                }
            }
        }

        partial void OnzKChanged();

        partial void OnzKChanging(int value);

        /// <summary>
        /// L
        /// </summary>
        public int L
        {
            get
            {
                return this._L;
            }
            set
            {
                if ((this._L != value))
                {
                    // A hook can be implemented for L alone; the other columns' hooks keep doing
                    // nothing.
                    this.OnzLChanging(value);
                    this._L = value;
                    this.SendPropertyChanged("L");
                    this.OnzLChanged();
                }
            }
        }

        partial void OnzLChanged();

        partial void OnzLChanging(int value);

        /// <summary>
        /// M
        /// </summary>
        public int M
        {
            get
            {
                return this._M;
            }
            set
            {
                if ((this._M != value))
                {
                    this.OnzMChanging(value);
                    this._M = value;
                    this.SendPropertyChanged("M");
                    this.OnzMChanged();
                }
            }
        }

        partial void OnzMChanged();

        partial void OnzMChanging(int value);

        /// <summary>
        /// N
        /// </summary>
        public int N
        {
            get
            {
                return this._N;
            }
            set
            {
                if ((this._N != value))
                {
                    // Only N's own event is raised; rows exposing N and O together get no combined
                    // notification.
                    this.OnzNChanging(value);
                    this._N = value;
                    this.SendPropertyChanged("N");
                    this.OnzNChanged();
                }
            }
        }

        partial void OnzNChanged();

        partial void OnzNChanging(int value);

        /// <summary>
        /// O
        /// </summary>
        public int O
        {
            get
            {
                return this._O;
            }
            set
            {
                if ((this._O != value))
                {
                    this.OnzOChanging(value);
                    this._O = value;
                    this.SendPropertyChanged("O");
                    this.OnzOChanged();
                }
            }
        }

        partial void OnzOChanged();

        partial void OnzOChanging(int value);

        /// <summary>
        /// P
        /// </summary>
        public int P
        {
            get
            {
                return this._P;
            }
            set
            {
                if ((this._P != value))
                {
                    // Overflow is the caller's concern: the setter stores whatever int it is
                    // given.
                    this.OnzPChanging(value);
                    this._P = value;
                    this.SendPropertyChanged("P");
                    this.OnzPChanged();
                }
            }
        }

        partial void OnzPChanged();

        partial void OnzPChanging(int value);

        /// <summary>
        /// Q
        /// </summary>
        public int Q
        {
            get
            {
                return this._Q;
            }
            set
            {
                if ((this._Q != value))
                {
                    this.OnzQChanging(value);
                    this._Q = value;
                    this.SendPropertyChanged("Q");
                    this.OnzQChanged();
                }
            }
        }

        partial void OnzQChanged();

        partial void OnzQChanging(int value);

        /// <summary>
        /// R
        /// </summary>
        public int R
        {
            get
            {
                return this._R;
            }
            set
            {
                if ((this._R != value))
                {
                    // R is the last lettered column with hooks and notification; rowType below
                    // follows a different rule.
                    this.OnzRChanging(value);
                    this._R = value;
                    this.SendPropertyChanged("R");
                    this.OnzRChanged();
                }
            }
        }

        partial void OnzRChanged();

        partial void OnzRChanging(int value);

        /// <summary>
        /// Standard INotifyPropertyChanged event that WPF bindings subscribe to.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The null check skips raising when no one has subscribed. Being virtual lets a subclass
        /// change how every notifying setter reports its change, since all properties except
        /// rowType route through here.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                // The sender is this row, and a new args object is created for each change.
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// rowType
        /// </summary>
        public string rowType
        {
            get
            {
                return this._rowType;
            }
            set
            {
                // Only stores the value: no hooks run and no PropertyChanged is raised, so
                // bindings do not learn of later rowType changes through this object.
                if (this._rowType != value)
                {
                    this._rowType = value;
                }
            }
        }

    }
}
