/*
 * Maps each row of the dbo.J21002 table to one object for LINQ to SQL and reports every property
 * edit to listeners. Each column is kept in a private field and exposed by a property whose
 * ColumnAttribute names that field as Storage, so the mapping reads and writes the field directly
 * while outside code goes through the setter. Every setter compares the new value with the stored
 * one. Only when they differ does it raise PropertyChanging, store the value, and then raise
 * PropertyChanged with the property's name. The two protected Send methods at the end are the
 * single path all setters use to raise those events.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace EduClient2016
{
	/// <summary>
	/// The Table attribute binds the class to dbo.J21002. Implementing both notification interfaces
	/// lets a change tracker or a bound view subscribe to edits instead of comparing whole objects.
	/// rowID is the only member marked as key.
	/// </summary>
	[Table(Name="dbo.J21002")]
	public class J21002 : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One args object is created once for the type and handed to every PropertyChanging raise
		/// from any instance. Its name is String.Empty rather than a property name, so handlers
		/// learn only that this object is about to change, not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Backing field for the primary key, written either by the mapping through Storage or by
		/// the rowID setter.
		/// </summary>
		private System.Guid _rowID;
		
		/// <summary>
		/// Nullable because the state column's DbType allows NULL; a null here corresponds to NULL
		/// in the row.
		/// </summary>
		private System.Nullable<int> _state;
		
		private string _description;
		
		/// <summary>
		/// Value typed, so it can never hold null, which matches the NOT NULL column; it stays at
		/// DateTime's default until assigned.
		/// </summary>
		private System.DateTime _updateTime;
		
		private int _recordYear;
		
		private string _organizationNo;
		
		private string _businessTypeNo;
		
		/// <summary>
		/// Nullable Guid matching a UniqueIdentifier column that allows NULL, unlike the key field
		/// above.
		/// </summary>
		private System.Nullable<System.Guid> _instanceID;
		
		/// <summary>
		/// _DID and _R are the only non-string fields from here to the end; every other field below
		/// backs an NVarChar(50) column.
		/// </summary>
		private int _DID;
		
		private string _A;
		
		private string _ANo;
		
		/// <summary>
		/// Most letters have a value field plus a No companion, and some also have a Group field
		/// before them; C, E and R stand alone. Each field maps only to its own column through the
		/// property that names it as Storage.
		/// </summary>
		private string _BGroup;
		
		private string _B;
		
		private string _BNo;
		
		private string _C;
		
		private string _D;
		
		private string _DNo;
		
		private string _E;
		
		private string _F;
		
		private string _FNo;
		
		private string _G;
		
		private string _GNo;
		
		private string _H;
		
		private string _HNo;
		
		private string _I;
		
		private string _INo;
		
		private string _J;
		
		private string _JNo;
		
		private string _K;
		
		private string _KNo;
		
		private string _L;
		
		private string _LNo;
		
		private string _MGroup;
		
		private string _M;
		
		private string _MNo;
		
		private string _N;
		
		private string _NNo;
		
		private string _OGroup;
		
		private string _O;
		
		private string _ONo;
		
		private string _PGroup;
		
		private string _P;
		
		private string _PNo;
		
		private string _QGroup;
		
		private string _Q;
		
		private string _QNo;
		
		private int _R;
		
		private string _S;
		
		private string _SNo;
		
		private string _T;
		
		private string _TNo;
		
		private string _UGroup;
		
		private string _U;
		
		private string _UNo;
		
		private string _VGroup;
		
		private string _V;
		
		private string _VNo;
		
		private string _WGroup;
		
		private string _W;
		
		private string _WNo;
		
		/// <summary>
		/// Leaves every field at its default: strings null, ints 0, nullables null. No events are
		/// raised because nothing goes through the setters, so a fresh object holds null in string
		/// properties whose columns are NOT NULL until the caller assigns them.
		/// </summary>
		public J21002()
		{
		}
		
		/// <summary>
		/// IsPrimaryKey marks rowID as the value that identifies this object's row when the mapping
		/// tracks objects and builds update or delete statements. The NOT NULL UniqueIdentifier
		/// matches a non-nullable Guid.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_rowID", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid rowID
		{
			get
			{
				return this._rowID;
			}
			set
			{
				// Guid inequality compares the full 16-byte value, so reassigning the same key
				// raises nothing; only a different key reaches the two events.
				if ((this._rowID != value))
				{
					// Raised before the assignment so a listener such as a change tracker can
					// still read the old value. Moving it after the assignment would hand
					// listeners the new value instead.
					this.SendPropertyChanging();
					this._rowID = value;
					// The name must match the property name exactly, because listeners and
					// bindings match on this string; a mistyped name would notify a property that
					// does not exist.
					this.SendPropertyChanged("rowID");
				}
			}
		}
		
		/// <summary>
		/// DbType Int without NOT NULL pairs with Nullable&lt;int&gt;, unlike the other int
		/// columns.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_state", DbType="Int")]
		public System.Nullable<int> state
		{
			get
			{
				return this._state;
			}
			set
			{
				// The lifted comparison treats null against null as equal, so no events are
				// raised. Null against 3, or 3 against null, counts as a change, and 3 against 3
				// raises nothing.
				if ((this._state != value))
				{
					this.SendPropertyChanging();
					this._state = value;
					this.SendPropertyChanged("state");
				}
			}
		}
		
		/// <summary>
		/// NVarChar(MAX) without CanBeNull=false makes description the only string column here that
		/// may hold NULL and has no 50-character size.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_description", DbType="NVarChar(MAX)")]
		public string description
		{
			get
			{
				return this._description;
			}
			set
			{
				// String != compares content ordinally, so replacing "abc" with another "abc"
				// raises nothing, while "abc" to "ABC" raises both events; null to an empty string
				// also counts as a change.
				if ((this._description != value))
				{
					this.SendPropertyChanging();
					this._description = value;
					this.SendPropertyChanged("description");
				}
			}
		}
		
		/// <summary>
		/// DateTime NOT NULL maps to the value type, so the property cannot be set to null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_updateTime", DbType="DateTime NOT NULL")]
		public System.DateTime updateTime
		{
			get
			{
				return this._updateTime;
			}
			set
			{
				// DateTime inequality compares ticks only, so two values with the same ticks but
				// different Kind count as equal and raise no events.
				if ((this._updateTime != value))
				{
					this.SendPropertyChanging();
					this._updateTime = value;
					this.SendPropertyChanged("updateTime");
				}
			}
		}
		
		/// <summary>
		/// Int NOT NULL; the setter accepts any int and applies no range check.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_recordYear", DbType="Int NOT NULL")]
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
					this.SendPropertyChanging();
					this._recordYear = value;
					this.SendPropertyChanged("recordYear");
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false and NOT NULL tell the mapping that the column rejects NULL. The setter
		/// itself applies neither that rule nor the 50-character size; both are left to the mapping
		/// and the database.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_organizationNo", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string organizationNo
		{
			get
			{
				return this._organizationNo;
			}
			set
			{
				if ((this._organizationNo != value))
				{
					this.SendPropertyChanging();
					this._organizationNo = value;
					this.SendPropertyChanged("organizationNo");
				}
			}
		}
		
		/// <summary>
		/// Same mapping and setter pattern as organizationNo: an NVarChar(50) NOT NULL column with
		/// change-only notification.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_businessTypeNo", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string businessTypeNo
		{
			get
			{
				return this._businessTypeNo;
			}
			set
			{
				if ((this._businessTypeNo != value))
				{
					this.SendPropertyChanging();
					this._businessTypeNo = value;
					this.SendPropertyChanged("businessTypeNo");
				}
			}
		}
		
		/// <summary>
		/// Nullable Guid column; the lifted != treats two nulls as equal, so clearing an already
		/// null value raises nothing.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_instanceID", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> instanceID
		{
			get
			{
				return this._instanceID;
			}
			set
			{
				// Changing from null to a Guid, or from a Guid to null, counts as a change and
				// raises both events.
				if ((this._instanceID != value))
				{
					this.SendPropertyChanging();
					this._instanceID = value;
					this.SendPropertyChanged("instanceID");
				}
			}
		}
		
		/// <summary>
		/// Plain Int NOT NULL column that is not part of the key, since only rowID carries
		/// IsPrimaryKey.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DID", DbType="Int NOT NULL")]
		public int DID
		{
			get
			{
				return this._DID;
			}
			set
			{
				// Int inequality means that on a fresh object setting DID to 0 raises nothing,
				// because the field already holds 0.
				if ((this._DID != value))
				{
					this.SendPropertyChanging();
					this._DID = value;
					this.SendPropertyChanged("DID");
				}
			}
		}
		
		/// <summary>
		/// Every lettered string property from here on follows one pattern. It maps an NVarChar(50)
		/// NOT NULL column to the same name with a leading underscore, and its setter raises events
		/// only when the value changes.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_A", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string A
		{
			get
			{
				return this._A;
			}
			set
			{
				// Setting A to "x" when it already holds "x" raises nothing. Setting it to "y"
				// raises PropertyChanging, stores "y", then raises PropertyChanged with "A".
				if ((this._A != value))
				{
					this.SendPropertyChanging();
					this._A = value;
					this.SendPropertyChanged("A");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ANo", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string ANo
		{
			get
			{
				return this._ANo;
			}
			set
			{
				if ((this._ANo != value))
				{
					this.SendPropertyChanging();
					this._ANo = value;
					this.SendPropertyChanged("ANo");
				}
			}
		}
		
		/// <summary>
		/// Group properties use the same NVarChar(50) NOT NULL mapping as the value and No
		/// properties; nothing in this class links a Group value to the value that follows it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BGroup", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string BGroup
		{
			get
			{
				return this._BGroup;
			}
			set
			{
				if ((this._BGroup != value))
				{
					this.SendPropertyChanging();
					this._BGroup = value;
					this.SendPropertyChanged("BGroup");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_B", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string B
		{
			get
			{
				return this._B;
			}
			set
			{
				if ((this._B != value))
				{
					this.SendPropertyChanging();
					this._B = value;
					this.SendPropertyChanged("B");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BNo", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string BNo
		{
			get
			{
				return this._BNo;
			}
			set
			{
				if ((this._BNo != value))
				{
					this.SendPropertyChanging();
					this._BNo = value;
					this.SendPropertyChanged("BNo");
				}
			}
		}
		
		/// <summary>
		/// C has no No or Group companion and maps only its own column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_C", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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
					this.SendPropertyChanging();
					this._C = value;
					this.SendPropertyChanged("C");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_D", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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
					this.SendPropertyChanging();
					this._D = value;
					this.SendPropertyChanged("D");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DNo", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string DNo
		{
			get
			{
				return this._DNo;
			}
			set
			{
				if ((this._DNo != value))
				{
					this.SendPropertyChanging();
					this._DNo = value;
					this.SendPropertyChanged("DNo");
				}
			}
		}
		
		/// <summary>
		/// E, like C, has no No companion.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_E", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string E
		{
			get
			{
				return this._E;
			}
			set
			{
				if ((this._E != value))
				{
					this.SendPropertyChanging();
					this._E = value;
					this.SendPropertyChanged("E");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_F", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string F
		{
			get
			{
				return this._F;
			}
			set
			{
				if ((this._F != value))
				{
					this.SendPropertyChanging();
					this._F = value;
					this.SendPropertyChanged("F");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FNo", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string FNo
		{
			get
			{
				return this._FNo;
			}
			set
			{
				if ((this._FNo != value))
				{
					this.SendPropertyChanging();
					this._FNo = value;
					this.SendPropertyChanged("FNo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_G", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string G
		{
			get
			{
				return this._G;
			}
			set
			{
				if ((this._G != value))
				{
					this.SendPropertyChanging();
					this._G = value;
					this.SendPropertyChanged("G");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GNo", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string GNo
		{
			get
			{
				return this._GNo;
			}
			set
			{
				if ((this._GNo != value))
				{
					this.SendPropertyChanging();
					this._GNo = value;
					this.SendPropertyChanged("GNo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_H", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string H
		{
			get
			{
				return this._H;
			}
			set
			{
				if ((this._H != value))
				{
					this.SendPropertyChanging();
					this._H = value;
					this.SendPropertyChanged("H");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HNo", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string HNo
		{
			get
			{
				return this._HNo;
			}
			set
			{
				if ((this._HNo != value))
				{
					this.SendPropertyChanging();
					this._HNo = value;
					this.SendPropertyChanged("HNo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_I", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string I
		{
			get
			{
				return this._I;
			}
			set
			{
				if ((this._I != value))
				{
					this.SendPropertyChanging();
					this._I = value;
					this.SendPropertyChanged("I");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_INo", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string INo
		{
			get
			{
				return this._INo;
			}
			set
			{
				if ((this._INo != value))
				{
					this.SendPropertyChanging();
					this._INo = value;
					this.SendPropertyChanged("INo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_J", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string J
		{
			get
			{
				return this._J;
			}
			set
			{
				if ((this._J != value))
				{
					this.SendPropertyChanging();
					this._J = value;
					this.SendPropertyChanged("J");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JNo", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string JNo
		{
			get
			{
				return this._JNo;
			}
			set
			{
				if ((this._JNo != value))
				{
					this.SendPropertyChanging();
					this._JNo = value;
					this.SendPropertyChanged("JNo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_K", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string K
		{
			get
			{
				return this._K;
			}
			set
			{
				if ((this._K != value))
				{
					this.SendPropertyChanging();
					this._K = value;
					this.SendPropertyChanged("K");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KNo", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string KNo
		{
			get
			{
				return this._KNo;
			}
			set
			{
				if ((this._KNo != value))
				{
					this.SendPropertyChanging();
					this._KNo = value;
					this.SendPropertyChanged("KNo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_L", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string L
		{
			get
			{
				return this._L;
			}
			set
			{
				if ((this._L != value))
				{
					this.SendPropertyChanging();
					this._L = value;
					this.SendPropertyChanged("L");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LNo", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string LNo
		{
			get
			{
				return this._LNo;
			}
			set
			{
				if ((this._LNo != value))
				{
					this.SendPropertyChanging();
					this._LNo = value;
					this.SendPropertyChanged("LNo");
				}
			}
		}
		
		/// <summary>
		/// MGroup starts the next Group, value and No trio, handled exactly like BGroup, B and BNo.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MGroup", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string MGroup
		{
			get
			{
				return this._MGroup;
			}
			set
			{
				if ((this._MGroup != value))
				{
					this.SendPropertyChanging();
					this._MGroup = value;
					this.SendPropertyChanged("MGroup");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_M", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string M
		{
			get
			{
				return this._M;
			}
			set
			{
				if ((this._M != value))
				{
					this.SendPropertyChanging();
					this._M = value;
					this.SendPropertyChanged("M");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MNo", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string MNo
		{
			get
			{
				return this._MNo;
			}
			set
			{
				if ((this._MNo != value))
				{
					this.SendPropertyChanging();
					this._MNo = value;
					this.SendPropertyChanged("MNo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_N", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string N
		{
			get
			{
				return this._N;
			}
			set
			{
				if ((this._N != value))
				{
					this.SendPropertyChanging();
					this._N = value;
					this.SendPropertyChanged("N");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NNo", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string NNo
		{
			get
			{
				return this._NNo;
			}
			set
			{
				if ((this._NNo != value))
				{
					this.SendPropertyChanging();
					this._NNo = value;
					this.SendPropertyChanged("NNo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OGroup", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string OGroup
		{
			get
			{
				return this._OGroup;
			}
			set
			{
				if ((this._OGroup != value))
				{
					this.SendPropertyChanging();
					this._OGroup = value;
					this.SendPropertyChanged("OGroup");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_O", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string O
		{
			get
			{
				return this._O;
			}
			set
			{
				if ((this._O != value))
				{
					this.SendPropertyChanging();
					this._O = value;
					this.SendPropertyChanged("O");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ONo", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string ONo
		{
			get
			{
				return this._ONo;
			}
			set
			{
				if ((this._ONo != value))
				{
					this.SendPropertyChanging();
					this._ONo = value;
					this.SendPropertyChanged("ONo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PGroup", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string PGroup
		{
			get
			{
				return this._PGroup;
			}
			set
			{
				if ((this._PGroup != value))
				{
					this.SendPropertyChanging();
					this._PGroup = value;
					this.SendPropertyChanged("PGroup");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_P", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string P
		{
			get
			{
				return this._P;
			}
			set
			{
				if ((this._P != value))
				{
					this.SendPropertyChanging();
					this._P = value;
					this.SendPropertyChanged("P");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PNo", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string PNo
		{
			get
			{
				return this._PNo;
			}
			set
			{
				if ((this._PNo != value))
				{
					this.SendPropertyChanging();
					this._PNo = value;
					this.SendPropertyChanged("PNo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QGroup", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string QGroup
		{
			get
			{
				return this._QGroup;
			}
			set
			{
				if ((this._QGroup != value))
				{
					this.SendPropertyChanging();
					this._QGroup = value;
					this.SendPropertyChanged("QGroup");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Q", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string Q
		{
			get
			{
				return this._Q;
			}
			set
			{
				if ((this._Q != value))
				{
					this.SendPropertyChanging();
					this._Q = value;
					this.SendPropertyChanged("Q");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QNo", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string QNo
		{
			get
			{
				return this._QNo;
			}
			set
			{
				if ((this._QNo != value))
				{
					this.SendPropertyChanging();
					this._QNo = value;
					this.SendPropertyChanged("QNo");
				}
			}
		}
		
		/// <summary>
		/// R is the only int among the lettered properties and has no No companion.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_R", DbType="Int NOT NULL")]
		public int R
		{
			get
			{
				return this._R;
			}
			set
			{
				// On a fresh object setting R to 0 raises nothing, because the field already holds
				// 0; setting it to 5 raises both events once.
				if ((this._R != value))
				{
					this.SendPropertyChanging();
					this._R = value;
					this.SendPropertyChanged("R");
				}
			}
		}
		
		/// <summary>
		/// From S onward the lettered strings return to the value and No pattern, with Group fields
		/// before U, V and W.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_S", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string S
		{
			get
			{
				return this._S;
			}
			set
			{
				if ((this._S != value))
				{
					this.SendPropertyChanging();
					this._S = value;
					this.SendPropertyChanged("S");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SNo", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string SNo
		{
			get
			{
				return this._SNo;
			}
			set
			{
				if ((this._SNo != value))
				{
					this.SendPropertyChanging();
					this._SNo = value;
					this.SendPropertyChanged("SNo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_T", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string T
		{
			get
			{
				return this._T;
			}
			set
			{
				if ((this._T != value))
				{
					this.SendPropertyChanging();
					this._T = value;
					this.SendPropertyChanged("T");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TNo", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string TNo
		{
			get
			{
				return this._TNo;
			}
			set
			{
				if ((this._TNo != value))
				{
					this.SendPropertyChanging();
					this._TNo = value;
					this.SendPropertyChanged("TNo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UGroup", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string UGroup
		{
			get
			{
				return this._UGroup;
			}
			set
			{
				if ((this._UGroup != value))
				{
					this.SendPropertyChanging();
					this._UGroup = value;
					this.SendPropertyChanged("UGroup");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_U", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string U
		{
			get
			{
				return this._U;
			}
			set
			{
				if ((this._U != value))
				{
					this.SendPropertyChanging();
					this._U = value;
					this.SendPropertyChanged("U");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UNo", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string UNo
		{
			get
			{
				return this._UNo;
			}
			set
			{
				if ((this._UNo != value))
				{
					this.SendPropertyChanging();
					this._UNo = value;
					this.SendPropertyChanged("UNo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VGroup", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string VGroup
		{
			get
			{
				return this._VGroup;
			}
			set
			{
				if ((this._VGroup != value))
				{
					this.SendPropertyChanging();
					this._VGroup = value;
					this.SendPropertyChanged("VGroup");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_V", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string V
		{
			get
			{
				return this._V;
			}
			set
			{
				if ((this._V != value))
				{
					this.SendPropertyChanging();
					this._V = value;
					this.SendPropertyChanged("V");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VNo", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string VNo
		{
			get
			{
				return this._VNo;
			}
			set
			{
				if ((this._VNo != value))
				{
					this.SendPropertyChanging();
					this._VNo = value;
					this.SendPropertyChanged("VNo");
				}
			}
		}
		
		/// <summary>
		/// The W trio is the last mapped set. Adding a column takes a field, a property whose
		/// Storage names that field, and a setter that passes its own property name.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WGroup", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string WGroup
		{
			get
			{
				return this._WGroup;
			}
			set
			{
				if ((this._WGroup != value))
				{
					this.SendPropertyChanging();
					this._WGroup = value;
					this.SendPropertyChanged("WGroup");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_W", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string W
		{
			get
			{
				return this._W;
			}
			set
			{
				if ((this._W != value))
				{
					this.SendPropertyChanging();
					this._W = value;
					this.SendPropertyChanged("W");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WNo", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string WNo
		{
			get
			{
				return this._WNo;
			}
			set
			{
				if ((this._WNo != value))
				{
					this.SendPropertyChanging();
					this._WNo = value;
					// The string must be "WNo"; copying a setter without changing this name would
					// notify the wrong property.
					this.SendPropertyChanged("WNo");
				}
			}
		}
		
		/// <summary>
		/// Field-like event that stays null until someone subscribes, which is why
		/// SendPropertyChanging tests it before raising.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Also null with no subscribers; SendPropertyChanged checks it the same way.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Called by every setter just before the field is overwritten, and does nothing when no
		/// one has subscribed. It is protected virtual so a subclass can add work before a change,
		/// but an override that skips the base call stops the event.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				// Passes the shared static args, so raising this event allocates nothing.
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Called by every setter after the new value is stored, so handlers that read the property
		/// see the new value. propertyName comes straight from the setter's literal.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// A fresh args object carrying the name is created on each raise, unlike the
				// shared one used for PropertyChanging.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
