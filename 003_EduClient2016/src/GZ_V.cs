/*
 * Maps rows of the database objects dbo.GZ2_V and dbo.GZ3_V to plain classes through LINQ to SQL
 * attributes, so a DataContext can return them from queries such as GetTable<GZ2_V>(). Each public
 * property pairs with one private field named in its Column Storage. When LINQ to SQL builds an
 * object from a result row it writes that field directly, so the setters run only when application
 * code assigns a value. No column is marked IsPrimaryKey, so LINQ to SQL treats both types as
 * read-only and rejects inserts, updates and deletes through SubmitChanges. The two classes share
 * no state and need no particular call order.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;


namespace EduClient2016
{
	/// <summary>
	/// The Table name ties this class to dbo.GZ2_V, and each instance holds one row; LINQ to SQL
	/// creates instances through the parameterless constructor below and then fills the storage
	/// fields.
	/// </summary>
	[Table(Name = "dbo.GZ2_V")]
	public class GZ2_V
	{

		/// <summary>
		/// Backing field for rowID, found by LINQ to SQL through the Storage string on the
		/// property, so renaming the field requires the same change in that attribute.
		/// </summary>
		private System.Guid _rowID;

		/// <summary>
		/// Value-type fields such as this one start at zero on an object built in code; in a
		/// materialized row they hold the column value, which the NOT NULL mapping promises is
		/// present.
		/// </summary>
		private int _recordYear;

		private System.Guid _instanceID;

		private int _DID;

		private int _A;

		/// <summary>
		/// String fields start as null on an object built in code even though their columns are NOT
		/// NULL; nothing in this class supplies a default.
		/// </summary>
		private string _B;

		private string _C;

		private string _isAll;

		/// <summary>
		/// Float columns map to double, and SQL Server's default float is the same 8-byte
		/// precision, so values arrive without rounding.
		/// </summary>
		private double _D;

		private double _E;

		private string _F;

		private double _G;

		private double _H;

		private double _I;

		private double _J;

		private double _K;

		private double _L;

		private double _M;

		private double _N;

		private double _O;

		private double _P;

		private double _Q;

		public GZ2_V()
		{
		}


		/// <summary>
		/// Because the column is declared NOT NULL and the property is a plain Guid, a null in a
		/// result row cannot be stored and makes materialization throw instead of yielding a
		/// default.
		/// </summary>
		[Column(Storage = "_rowID", DbType = "UniqueIdentifier NOT NULL")]
		public Guid rowID
		{
			get
			{
				return this._rowID;
			}
			set
			{
				// Assigns only when the value differs; the class raises no change events, so
				// skipping an equal value has no visible effect, and every setter in both classes
				// follows this pattern.
				if ((this._rowID != value))
				{
					this._rowID = value;
				}
			}
		}


		[Column(Storage = "_recordYear", DbType = "Int NOT NULL")]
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
				}
			}
		}


		[Column(Storage = "_instanceID", DbType = "UniqueIdentifier NOT NULL")]
		public Guid instanceID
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
				}
			}
		}


		[Column(Storage = "_DID", DbType = "Int NOT NULL")]
		public int DID
		{
			get
			{
				return this._DID;
			}
			set
			{
				if ((this._DID != value))
				{
					this._DID = value;
				}
			}
		}


		[Column(Storage = "_A", DbType = "Int NOT NULL")]
		public int A
		{
			get
			{
				return this._A;
			}
			set
			{
				if ((this._A != value))
				{
					this._A = value;
				}
			}
		}


		/// <summary>
		/// NVarChar(50) and CanBeNull = false are mapping metadata only: the setter itself accepts
		/// null and strings longer than 50 characters.
		/// </summary>
		[Column(Storage = "_B", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
		public string B
		{
			get
			{
				return this._B;
			}
			set
			{
				// String != compares contents ordinally, so assigning an equal string from another
				// source keeps the reference already stored.
				if ((this._B != value))
				{
					this._B = value;
				}
			}
		}


		[Column(Storage = "_C", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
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
					this._C = value;
				}
			}
		}


		/// <summary>
		/// Held as a string of up to 50 characters per the mapping, not as a bool; no parsing or
		/// validation of its content happens here.
		/// </summary>
		[Column(Storage = "_isAll", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
		public string isAll
		{
			get
			{
				return this._isAll;
			}
			set
			{
				if ((this._isAll != value))
				{
					this._isAll = value;
				}
			}
		}


		[Column(Storage = "_D", DbType = "Float NOT NULL")]
		public double D
		{
			get
			{
				return this._D;
			}
			set
			{
				// For doubles, != is numeric: assigning -0.0 over 0.0 changes nothing because the
				// two compare equal, while NaN never equals itself, so assigning NaN always
				// writes.
				if ((this._D != value))
				{
					this._D = value;
				}
			}
		}


		[Column(Storage = "_E", DbType = "Float NOT NULL")]
		public double E
		{
			get
			{
				return this._E;
			}
			set
			{
				if ((this._E != value))
				{
					this._E = value;
				}
			}
		}


		[Column(Storage = "_F", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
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
					this._F = value;
				}
			}
		}


		[Column(Storage = "_G", DbType = "Float NOT NULL")]
		public double G
		{
			get
			{
				return this._G;
			}
			set
			{
				if ((this._G != value))
				{
					this._G = value;
				}
			}
		}


		[Column(Storage = "_H", DbType = "Float NOT NULL")]
		public double H
		{
			get
			{
				return this._H;
			}
			set
			{
				if ((this._H != value))
				{
					this._H = value;
				}
			}
		}


		[Column(Storage = "_I", DbType = "Float NOT NULL")]
		public double I
		{
			get
			{
				return this._I;
			}
			set
			{
				if ((this._I != value))
				{
					this._I = value;
				}
			}
		}


		[Column(Storage = "_J", DbType = "Float NOT NULL")]
		public double J
		{
			get
			{
				return this._J;
			}
			set
			{
				if ((this._J != value))
				{
					this._J = value;
				}
			}
		}


		[Column(Storage = "_K", DbType = "Float NOT NULL")]
		public double K
		{
			get
			{
				return this._K;
			}
			set
			{
				if ((this._K != value))
				{
					this._K = value;
				}
			}
		}


		[Column(Storage = "_L", DbType = "Float NOT NULL")]
		public double L
		{
			get
			{
				return this._L;
			}
			set
			{
				if ((this._L != value))
				{
					this._L = value;
				}
			}
		}


		[Column(Storage = "_M", DbType = "Float NOT NULL")]
		public double M
		{
			get
			{
				return this._M;
			}
			set
			{
				if ((this._M != value))
				{
					this._M = value;
				}
			}
		}


		[Column(Storage = "_N", DbType = "Float NOT NULL")]
		public double N
		{
			get
			{
				return this._N;
			}
			set
			{
				if ((this._N != value))
				{
					this._N = value;
				}
			}
		}


		[Column(Storage = "_O", DbType = "Float NOT NULL")]
		public double O
		{
			get
			{
				return this._O;
			}
			set
			{
				if ((this._O != value))
				{
					this._O = value;
				}
			}
		}


		[Column(Storage = "_P", DbType = "Float NOT NULL")]
		public double P
		{
			get
			{
				return this._P;
			}
			set
			{
				if ((this._P != value))
				{
					this._P = value;
				}
			}
		}


		[Column(Storage = "_Q", DbType = "Float NOT NULL")]
		public double Q
		{
			get
			{
				return this._Q;
			}
			set
			{
				if ((this._Q != value))
				{
					this._Q = value;
				}
			}
		}
	}


	/// <summary>
	/// Maps dbo.GZ3_V with the same field-per-column layout as GZ2_V, but most Float columns here
	/// allow null and rowID itself may be null, so the property types differ even where the names
	/// match.
	/// </summary>
	[Table(Name = "dbo.GZ3_V")]
	public class GZ3_V
	{

		/// <summary>
		/// Nullable Guid because this table's rowID column has no NOT NULL; code reading rowID must
		/// check HasValue before using Value.
		/// </summary>
		private System.Nullable<System.Guid> _rowID;

		private int _recordYear;

		private System.Guid _instanceID;

		private int _DID;

		private int _A;

		private string _B;

		private string _C;

		/// <summary>
		/// District sits between C and D in this class; GZ2_V has no such column.
		/// </summary>
		private string _District;

		/// <summary>
		/// D is an int here but a double in GZ2_V, so code that handles both classes cannot share
		/// one D type.
		/// </summary>
		private int _D;

		/// <summary>
		/// E is a string in this class, mapped to a wider NVarChar(255) than the other text
		/// columns, all of which are NVarChar(50).
		/// </summary>
		private string _E;

		/// <summary>
		/// Nullable doubles mirror Float columns without NOT NULL; a database null arrives here as
		/// null rather than zero, so sums or comparisons over these fields must handle the missing
		/// case.
		/// </summary>
		private System.Nullable<double> _F;

		private System.Nullable<double> _G;

		private System.Nullable<double> _H;

		/// <summary>
		/// I, J and K are the only Float columns in this class mapped NOT NULL, which is why they
		/// use plain double.
		/// </summary>
		private double _I;

		private double _J;

		private double _K;

		private System.Nullable<double> _L;

		private System.Nullable<double> _M;

		private System.Nullable<double> _N;

		private System.Nullable<double> _O;

		private System.Nullable<double> _P;

		private System.Nullable<double> _Q;

		private System.Nullable<double> _R;

		private System.Nullable<double> _S;

		private System.Nullable<double> _T;

		private System.Nullable<double> _U;

		private System.Nullable<double> _V;

		private System.Nullable<double> _W;

		private System.Nullable<double> _X;

		private System.Nullable<double> _Y;

		private System.Nullable<double> _Z;

		private System.Nullable<double> _AA;

		private System.Nullable<double> _AB;

		private System.Nullable<double> _AC;

		private string _AD;

		private System.Nullable<double> _AE;

		private System.Nullable<double> _AF;

		private string _AG;

		private System.Nullable<double> _AH;

		private System.Nullable<double> _AI;

		public GZ3_V()
		{
		}


		[Column(Storage = "_rowID", DbType = "UniqueIdentifier")]
		public System.Nullable<System.Guid> rowID
		{
			get
			{
				return this._rowID;
			}
			set
			{
				// For Nullable<Guid>, the lifted != treats two nulls as equal and treats null
				// against any Guid as different, so setting null over a value clears it and
				// setting null over null does nothing.
				if ((this._rowID != value))
				{
					this._rowID = value;
				}
			}
		}


		[Column(Storage = "_recordYear", DbType = "Int NOT NULL")]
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
				}
			}
		}


		[Column(Storage = "_instanceID", DbType = "UniqueIdentifier NOT NULL")]
		public Guid instanceID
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
				}
			}
		}


		[Column(Storage = "_DID", DbType = "Int NOT NULL")]
		public int DID
		{
			get
			{
				return this._DID;
			}
			set
			{
				if ((this._DID != value))
				{
					this._DID = value;
				}
			}
		}


		[Column(Storage = "_A", DbType = "Int NOT NULL")]
		public int A
		{
			get
			{
				return this._A;
			}
			set
			{
				if ((this._A != value))
				{
					this._A = value;
				}
			}
		}


		[Column(Storage = "_B", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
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
					this._B = value;
				}
			}
		}


		[Column(Storage = "_C", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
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
					this._C = value;
				}
			}
		}


		[Column(Storage = "_District", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
		public string District
		{
			get
			{
				return this._District;
			}
			set
			{
				if ((this._District != value))
				{
					this._District = value;
				}
			}
		}


		[Column(Storage = "_D", DbType = "Int NOT NULL")]
		public int D
		{
			get
			{
				return this._D;
			}
			set
			{
				if ((this._D != value))
				{
					this._D = value;
				}
			}
		}


		[Column(Storage = "_E", DbType = "NVarChar(255) NOT NULL", CanBeNull = false)]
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
					this._E = value;
				}
			}
		}


		/// <summary>
		/// No NOT NULL in the DbType, so a null from the database maps cleanly to a null F instead
		/// of throwing during materialization.
		/// </summary>
		[Column(Storage = "_F", DbType = "Float")]
		public System.Nullable<double> F
		{
			get
			{
				return this._F;
			}
			set
			{
				// With nullable doubles, null != 3.5 is true, so assigning 3.5 over null stores
				// it; null != null is false, so repeated null assignments leave the field
				// untouched.
				if ((this._F != value))
				{
					this._F = value;
				}
			}
		}


		[Column(Storage = "_G", DbType = "Float")]
		public System.Nullable<double> G
		{
			get
			{
				return this._G;
			}
			set
			{
				if ((this._G != value))
				{
					this._G = value;
				}
			}
		}


		[Column(Storage = "_H", DbType = "Float")]
		public System.Nullable<double> H
		{
			get
			{
				return this._H;
			}
			set
			{
				if ((this._H != value))
				{
					this._H = value;
				}
			}
		}


		/// <summary>
		/// Declared NOT NULL with a plain double property, so a null in this column would make
		/// loading the row throw rather than produce null.
		/// </summary>
		[Column(Storage = "_I", DbType = "Float NOT NULL")]
		public double I
		{
			get
			{
				return this._I;
			}
			set
			{
				if ((this._I != value))
				{
					this._I = value;
				}
			}
		}


		[Column(Storage = "_J", DbType = "Float NOT NULL")]
		public double J
		{
			get
			{
				return this._J;
			}
			set
			{
				if ((this._J != value))
				{
					this._J = value;
				}
			}
		}


		[Column(Storage = "_K", DbType = "Float NOT NULL")]
		public double K
		{
			get
			{
				return this._K;
			}
			set
			{
				if ((this._K != value))
				{
					this._K = value;
				}
			}
		}


		[Column(Storage = "_L", DbType = "Float")]
		public System.Nullable<double> L
		{
			get
			{
				return this._L;
			}
			set
			{
				if ((this._L != value))
				{
					this._L = value;
				}
			}
		}


		[Column(Storage = "_M", DbType = "Float")]
		public System.Nullable<double> M
		{
			get
			{
				return this._M;
			}
			set
			{
				if ((this._M != value))
				{
					this._M = value;
				}
			}
		}


		[Column(Storage = "_N", DbType = "Float")]
		public System.Nullable<double> N
		{
			get
			{
				return this._N;
			}
			set
			{
				if ((this._N != value))
				{
					this._N = value;
				}
			}
		}


		[Column(Storage = "_O", DbType = "Float")]
		public System.Nullable<double> O
		{
			get
			{
				return this._O;
			}
			set
			{
				if ((this._O != value))
				{
					this._O = value;
				}
			}
		}


		[Column(Storage = "_P", DbType = "Float")]
		public System.Nullable<double> P
		{
			get
			{
				return this._P;
			}
			set
			{
				if ((this._P != value))
				{
					this._P = value;
				}
			}
		}


		[Column(Storage = "_Q", DbType = "Float")]
		public System.Nullable<double> Q
		{
			get
			{
				return this._Q;
			}
			set
			{
				if ((this._Q != value))
				{
					this._Q = value;
				}
			}
		}


		[Column(Storage = "_R", DbType = "Float")]
		public System.Nullable<double> R
		{
			get
			{
				return this._R;
			}
			set
			{
				if ((this._R != value))
				{
					this._R = value;
				}
			}
		}


		[Column(Storage = "_S", DbType = "Float")]
		public System.Nullable<double> S
		{
			get
			{
				return this._S;
			}
			set
			{
				if ((this._S != value))
				{
					this._S = value;
				}
			}
		}


		[Column(Storage = "_T", DbType = "Float")]
		public System.Nullable<double> T
		{
			get
			{
				return this._T;
			}
			set
			{
				if ((this._T != value))
				{
					this._T = value;
				}
			}
		}


		[Column(Storage = "_U", DbType = "Float")]
		public System.Nullable<double> U
		{
			get
			{
				return this._U;
			}
			set
			{
				if ((this._U != value))
				{
					this._U = value;
				}
			}
		}


		[Column(Storage = "_V", DbType = "Float")]
		public System.Nullable<double> V
		{
			get
			{
				return this._V;
			}
			set
			{
				if ((this._V != value))
				{
					this._V = value;
				}
			}
		}


		[Column(Storage = "_W", DbType = "Float")]
		public System.Nullable<double> W
		{
			get
			{
				return this._W;
			}
			set
			{
				if ((this._W != value))
				{
					this._W = value;
				}
			}
		}


		[Column(Storage = "_X", DbType = "Float")]
		public System.Nullable<double> X
		{
			get
			{
				return this._X;
			}
			set
			{
				if ((this._X != value))
				{
					this._X = value;
				}
			}
		}


		[Column(Storage = "_Y", DbType = "Float")]
		public System.Nullable<double> Y
		{
			get
			{
				return this._Y;
			}
			set
			{
				if ((this._Y != value))
				{
					this._Y = value;
				}
			}
		}


		[Column(Storage = "_Z", DbType = "Float")]
		public System.Nullable<double> Z
		{
			get
			{
				return this._Z;
			}
			set
			{
				if ((this._Z != value))
				{
					this._Z = value;
				}
			}
		}


		[Column(Storage = "_AA", DbType = "Float")]
		public System.Nullable<double> AA
		{
			get
			{
				return this._AA;
			}
			set
			{
				if ((this._AA != value))
				{
					this._AA = value;
				}
			}
		}


		[Column(Storage = "_AB", DbType = "Float")]
		public System.Nullable<double> AB
		{
			get
			{
				return this._AB;
			}
			set
			{
				if ((this._AB != value))
				{
					this._AB = value;
				}
			}
		}


		[Column(Storage = "_AC", DbType = "Float")]
		public System.Nullable<double> AC
		{
			get
			{
				return this._AC;
			}
			set
			{
				if ((this._AC != value))
				{
					this._AC = value;
				}
			}
		}


		/// <summary>
		/// Unlike the nullable Float columns around it, AD is a required NVarChar(50) string, so
		/// its setter compares text rather than nullable numbers.
		/// </summary>
		[Column(Storage = "_AD", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
		public string AD
		{
			get
			{
				return this._AD;
			}
			set
			{
				if ((this._AD != value))
				{
					this._AD = value;
				}
			}
		}


		[Column(Storage = "_AE", DbType = "Float")]
		public System.Nullable<double> AE
		{
			get
			{
				return this._AE;
			}
			set
			{
				if ((this._AE != value))
				{
					this._AE = value;
				}
			}
		}


		[Column(Storage = "_AF", DbType = "Float")]
		public System.Nullable<double> AF
		{
			get
			{
				return this._AF;
			}
			set
			{
				if ((this._AF != value))
				{
					this._AF = value;
				}
			}
		}


		/// <summary>
		/// AG, like AD, is a required NVarChar(50) string, and its setter does not enforce the
		/// declared length or non-null rule either.
		/// </summary>
		[Column(Storage = "_AG", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
		public string AG
		{
			get
			{
				return this._AG;
			}
			set
			{
				if ((this._AG != value))
				{
					this._AG = value;
				}
			}
		}


		[Column(Storage = "_AH", DbType = "Float")]
		public System.Nullable<double> AH
		{
			get
			{
				return this._AH;
			}
			set
			{
				if ((this._AH != value))
				{
					this._AH = value;
				}
			}
		}


		/// <summary>
		/// Last mapped column; a new column needs a field whose name matches its Storage string
		/// exactly, because LINQ to SQL locates the field by that name and fails when building the
		/// mapping if it is absent.
		/// </summary>
		[Column(Storage = "_AI", DbType = "Float")]
		public System.Nullable<double> AI
		{
			get
			{
				return this._AI;
			}
			set
			{
				if ((this._AI != value))
				{
					this._AI = value;
				}
			}
		}
	}
}
