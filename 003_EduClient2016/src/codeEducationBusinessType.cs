/*
 * Maps rows of dbo.codeEducationBusinessType for LINQ to SQL as a plain, read-oriented shape.
 * Unlike the other tables it implements no change notification, and no column is marked
 * IsPrimaryKey. As a result, LINQ to SQL can return rows of this type from queries but will not
 * insert, update or delete them through a DataContext. The setters only store values, and one
 * column, XX, is computed by the database and read back rather than written.
 */
#pragma warning disable 1591

namespace EduClient2016
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.codeEducationBusinessType")]
	public class codeEducationBusinessType
	{
		
		private System.Guid _rowID;
		
		private System.Nullable<int> _state;
		
		private string _description;
		
		private System.DateTime _updateTime;
		
		private int _sequenceID;
		
		private string _businessType;
		
		private string _businessTypeNo;
		
		private string _teachType;
		
		private string _structureType;
		
		private string _populationGroup;
		
		private string _populationType;
		
		private string _XA;
		
		private string _XB;
		
		private string _XC;
		
		private string _XD;
		
		private string _XE;
		
		private string _XF;
		
		private string _XG;
		
		private string _XH;
		
		private string _XI;
		
		private string _XJ;
		
		private string _XK;
		
		private string _XX;
		
		private int _isCount;

	    /// <summary>
	    /// The constructor sets nothing, so a fresh object has Guid.Empty, null strings, a null
	    /// state, 0 for both ints and DateTime.MinValue; only objects built by a query carry table
	    /// values.
	    /// </summary>
	    public codeEducationBusinessType()
		{
		}

		/// <summary>
		/// rowID is an ordinary column here, not a key, so LINQ to SQL does not use it to identify
		/// rows or to merge repeated query results into one object.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_rowID", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid rowID
		{
			get
			{
				return this._rowID;
			}
			set
			{
				// The equality test only skips a redundant write: with no events, nothing outside
				// observes whether the value changed.
				if ((this._rowID != value))
				{
					this._rowID = value;
				}
			}
		}
		
		/// <summary>
		/// Nullable int column, so a NULL in the table arrives as a null state rather than 0.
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
				if ((this._state != value))
				{
					this._state = value;
				}
			}
		}
		
		/// <summary>
		/// The only nullable text column; NVarChar(MAX) sets no length limit.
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
				if ((this._description != value))
				{
					this._description = value;
				}
			}
		}
		
		/// <summary>
		/// DateTime equality compares ticks only, so two values differing just in Kind count as
		/// equal and the write is skipped.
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
				if ((this._updateTime != value))
				{
					this._updateTime = value;
				}
			}
		}
		
		/// <summary>
		/// Read as a required int; a NULL in this column could not be stored in the property, and
		/// materializing such a row fails.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sequenceID", DbType="Int NOT NULL")]
		public int sequenceID
		{
			get
			{
				return this._sequenceID;
			}
			set
			{
				if ((this._sequenceID != value))
				{
					this._sequenceID = value;
				}
			}
		}
		
		/// <summary>
		/// The setter performs no length or null check; the 50-character limit and the non-null
		/// rule live only in the DbType and CanBeNull settings.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_businessType", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string businessType
		{
			get
			{
				return this._businessType;
			}
			set
			{
				if ((this._businessType != value))
				{
					this._businessType = value;
				}
			}
		}
		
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
					this._businessTypeNo = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_teachType", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string teachType
		{
			get
			{
				return this._teachType;
			}
			set
			{
				if ((this._teachType != value))
				{
					this._teachType = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_structureType", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string structureType
		{
			get
			{
				return this._structureType;
			}
			set
			{
				if ((this._structureType != value))
				{
					this._structureType = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_populationGroup", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string populationGroup
		{
			get
			{
				return this._populationGroup;
			}
			set
			{
				if ((this._populationGroup != value))
				{
					this._populationGroup = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_populationType", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string populationType
		{
			get
			{
				return this._populationType;
			}
			set
			{
				if ((this._populationType != value))
				{
					this._populationType = value;
				}
			}
		}
		
		/// <summary>
		/// XA through XK share one mapping shape: required NVarChar(50) columns with a plain get
		/// and set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_XA", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string XA
		{
			get
			{
				return this._XA;
			}
			set
			{
				if ((this._XA != value))
				{
					this._XA = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_XB", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string XB
		{
			get
			{
				return this._XB;
			}
			set
			{
				if ((this._XB != value))
				{
					this._XB = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_XC", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string XC
		{
			get
			{
				return this._XC;
			}
			set
			{
				if ((this._XC != value))
				{
					this._XC = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_XD", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string XD
		{
			get
			{
				return this._XD;
			}
			set
			{
				if ((this._XD != value))
				{
					this._XD = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_XE", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string XE
		{
			get
			{
				return this._XE;
			}
			set
			{
				if ((this._XE != value))
				{
					this._XE = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_XF", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string XF
		{
			get
			{
				return this._XF;
			}
			set
			{
				if ((this._XF != value))
				{
					this._XF = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_XG", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string XG
		{
			get
			{
				return this._XG;
			}
			set
			{
				if ((this._XG != value))
				{
					this._XG = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_XH", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string XH
		{
			get
			{
				return this._XH;
			}
			set
			{
				if ((this._XH != value))
				{
					this._XH = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_XI", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string XI
		{
			get
			{
				return this._XI;
			}
			set
			{
				if ((this._XI != value))
				{
					this._XI = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_XJ", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string XJ
		{
			get
			{
				return this._XJ;
			}
			set
			{
				if ((this._XJ != value))
				{
					this._XJ = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_XK", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string XK
		{
			get
			{
				return this._XK;
			}
			set
			{
				if ((this._XK != value))
				{
					this._XK = value;
				}
			}
		}
		
		/// <summary>
		/// IsDbGenerated means LINQ to SQL leaves XX out of the values it sends and takes it from
		/// the database instead. AutoSync.Always asks it to re-read the value after both inserts
		/// and updates. UpdateCheck.Never keeps it out of the optimistic concurrency WHERE clause.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_XX", AutoSync=AutoSync.Always, DbType="NVarChar(550) NOT NULL", CanBeNull=false, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		public string XX
		{
			get
			{
				return this._XX;
			}
			set
			{
				// A value assigned in code is not written to the table, because the column is
				// generated.
				if ((this._XX != value))
				{
					this._XX = value;
				}
			}
		}
		
		/// <summary>
		/// Mapped as a required int, so a new instance holds 0 until set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isCount", DbType="Int NOT NULL")]
		public int isCount
		{
			get
			{
				return this._isCount;
			}
			set
			{
				if ((this._isCount != value))
				{
					this._isCount = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
