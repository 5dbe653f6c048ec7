/*
 * Maps one row of the dbo.J31013 table for LINQ to SQL. Each public property is a column bound
 * through its Storage field, and rowID is the primary key. Every setter runs the same steps in the
 * same order: compare with the stored value, raise PropertyChanging, write the field, then raise
 * PropertyChanged with the property's name. Those two events let a DataContext snapshot the row
 * before its first edit and let bound views refresh afterwards. Rows read from the database are
 * filled through the Storage fields, so loading a row raises no events.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;
using System;

namespace EduClient2016
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.J31013")]
	public class J31013 : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One instance is shared by every PropertyChanging call on every J31013, so a setter
		/// allocates nothing before a change. Its empty property name tells listeners only that
		/// some column is about to change, not which one.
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

		public J31013()
		{
		}
		
		/// <summary>
		/// The key has no IsDbGenerated flag, so the caller must supply the Guid before inserting.
		/// LINQ to SQL identifies attached rows by this value.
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
				// This guard means that assigning the value already stored raises neither event,
				// so the row is not treated as edited.
				if ((this._rowID != value))
				{
					// Changing is raised before the write so that a listener still sees the old
					// value. Swapping these lines would let a DataContext snapshot the
					// already-changed row.
					this.SendPropertyChanging();
					this._rowID = value;
					this.SendPropertyChanged("rowID");
				}
			}
		}
		
		/// <summary>
		/// This is a nullable Int column. The lifted != treats two nulls as equal but null and 0 as
		/// different, so going from null to 0 raises both events.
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
					this.SendPropertyChanging();
					this._state = value;
					this.SendPropertyChanged("state");
				}
			}
		}
		
		/// <summary>
		/// This column is NVarChar(MAX) with no CanBeNull setting, so null is stored as SQL NULL.
		/// String != compares content, so an equal but separate string counts as unchanged.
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
					this.SendPropertyChanging();
					this._description = value;
					this.SendPropertyChanged("description");
				}
			}
		}
		
		/// <summary>
		/// Until assigned, this field holds the default DateTime, which lies below the range of the
		/// SQL DateTime type, so set it before inserting. DateTime != compares ticks only, so a
		/// value that differs only in Kind counts as unchanged.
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
		/// Int NOT NULL maps to a plain int, so an unset value is written as 0 rather than
		/// rejected.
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
		/// CanBeNull=false lives only in the mapping. The setter itself accepts null, so the NOT
		/// NULL rule is met only if callers assign a string.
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
		/// A through CNo repeat this pattern: each is an NVarChar(50) NOT NULL string whose setter
		/// does not check for null.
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
		/// D through H are Int NOT NULL columns held as plain ints, each 0 on a new object.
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
		/// A DataContext that attaches this entity subscribes here to learn that an edit is coming.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// This is virtual so a derived entity can hook in. With no subscribers it does nothing, as
		/// for an object that is neither attached nor bound.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// A new args object is created on each call, carrying the name passed by the setter. That
		/// string must match the property name exactly for listeners that filter on it.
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
