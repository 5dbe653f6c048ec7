/*
 * Maps one row of dbo.Z31005 for LINQ to SQL, with the same columns, types and mapping as J31013.
 * Each property reads and writes a Storage field. A setter that receives a new value first raises
 * PropertyChanging with a shared empty-name argument, then stores the value, then raises
 * PropertyChanged naming the property. A DataContext relies on the first event to copy the row's
 * original values before an edit. Materialized rows are written straight into the fields, so no
 * events fire while loading.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;
using System;

namespace EduClient2016
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Z31005")]
	public class Z31005 : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// This static argument object is reused by every Z31005. Because its property name is
		/// empty, listeners learn only that a change is about to happen.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _rowID;
		
		private System.Nullable<int> _state;
		
		private string _description;
		
		private System.DateTime _updateTime;
		
		private int _recordYear;
		
		private string _organizationNo;
		
		private string _businessTypeNo;
		
		private System.Guid _instanceID;
		
		private int _DID;
		
		private string _A;
		
		private string _ANo;
		
		private string _B;
		
		private string _BNo;
		
		private string _C;
		
		private string _CNo;
		
		private int _D;
		
		private int _E;
		
		private int _F;
		
		private int _G;
		
		private int _H;

		public Z31005()
		{
		}
		
		/// <summary>
		/// rowID is the only key column and is not database-generated, so every new row needs a
		/// Guid from the caller. The DataContext tracks attached entities by this value.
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
				// An assignment of an equal Guid stops here, with no events and no change
				// tracking.
				if ((this._rowID != value))
				{
					// The order matters: the notice goes out while the old value is still in the
					// field, so a tracker can record it as the original.
					this.SendPropertyChanging();
					this._rowID = value;
					this.SendPropertyChanged("rowID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_state", DbType="Int")]
		public System.Nullable<int> state
		{
			get
			{
				return this._state;
			}
			set
			{
				// Nullable comparison here is lifted. Null against null counts as equal, while
				// null against any number, 0 included, counts as a change.
				if ((this._state != value))
				{
					this.SendPropertyChanging();
					this._state = value;
					this.SendPropertyChanged("state");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_description", DbType="NVarChar(MAX)")]
		public string description
		{
			get
			{
				return this._description;
			}
			set
			{
				// The != on strings compares characters, not references, so re-assigning identical
				// text does nothing.
				if ((this._description != value))
				{
					this.SendPropertyChanging();
					this._description = value;
					this.SendPropertyChanged("description");
				}
			}
		}
		
		/// <summary>
		/// This column is NOT NULL DateTime. The field starts at the default DateTime, which the
		/// SQL DateTime type cannot hold, so assign it before an insert. Two values with the same
		/// ticks but different Kind compare equal.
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
					this.SendPropertyChanging();
					this._updateTime = value;
					this.SendPropertyChanged("updateTime");
				}
			}
		}
		
		/// <summary>
		/// A plain int means an unassigned year is written as 0.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_organizationNo", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string organizationNo
		{
			get
			{
				return this._organizationNo;
			}
			set
			{
				// CanBeNull=false is declared for the mapping only. This setter stores null like
				// any other value.
				if ((this._organizationNo != value))
				{
					this.SendPropertyChanging();
					this._organizationNo = value;
					this.SendPropertyChanged("organizationNo");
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
					this.SendPropertyChanging();
					this._businessTypeNo = value;
					this.SendPropertyChanged("businessTypeNo");
				}
			}
		}
		
		/// <summary>
		/// instanceID is a NOT NULL Guid but not part of the key, so this mapping lets several rows
		/// carry the same value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_instanceID", DbType="UniqueIdentifier NOT NULL")]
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
					this.SendPropertyChanging();
					this._instanceID = value;
					this.SendPropertyChanged("instanceID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DID", DbType="Int NOT NULL")]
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
					this.SendPropertyChanging();
					this._DID = value;
					this.SendPropertyChanged("DID");
				}
			}
		}
		
		/// <summary>
		/// The NVarChar(50) NOT NULL strings A, ANo, B, BNo, C and CNo all share this shape and
		/// none checks for null.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CNo", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string CNo
		{
			get
			{
				return this._CNo;
			}
			set
			{
				if ((this._CNo != value))
				{
					this.SendPropertyChanging();
					this._CNo = value;
					this.SendPropertyChanged("CNo");
				}
			}
		}
		
		/// <summary>
		/// D through H are Int NOT NULL and start at 0 until set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_D", DbType="Int NOT NULL")]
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
					this.SendPropertyChanging();
					this._D = value;
					this.SendPropertyChanged("D");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_E", DbType="Int NOT NULL")]
		public int E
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_F", DbType="Int NOT NULL")]
		public int F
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_G", DbType="Int NOT NULL")]
		public int G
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_H", DbType="Int NOT NULL")]
		public int H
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
		
		/// <summary>
		/// A DataContext attaching a Z31005 listens here so it can snapshot the row before the
		/// first edit.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// A null subscriber list means no one is listening, and the call returns without doing
		/// anything.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Each call builds its own args with the name the setter passes. That literal has to equal
		/// the property name for name-filtering listeners.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
