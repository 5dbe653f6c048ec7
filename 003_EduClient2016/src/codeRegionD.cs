/*
 * Maps one row of dbo.codeRegionD to an object that LINQ to SQL can load, track and save. It uses
 * the same notification pattern as codeRegionC, with an added regionD level column, its own
 * regionDID and regionDNo, and a cityCountryType column. Each setter checks the new value against
 * its backing field. Only on a difference does it raise PropertyChanging, assign, and then raise
 * PropertyChanged naming the property. The changing event comes first so a tracking DataContext
 * can capture the row before the update. The only state shared between instances is the static
 * empty-name event-args object.
 */
namespace EduClient2016
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;


	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.codeRegionD")]
	public class codeRegionD : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Static and shared by every codeRegionD instance. Because it carries an empty name, it
		/// tells listeners a change is coming but not which property, and it spares an allocation
		/// per set.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// The empty constructor leaves these at type defaults: null strings, zero ints, null
		/// nullable ints, and default Guid and DateTime values.
		/// </summary>
		private System.Guid _rowID;
		private System.Nullable<int> _state;
		private string _description;
		private System.DateTime _updateTime;
		private int _recordYear;
		private int _sequenceID;
		private System.Guid _regionDID;
		private string _regionDNo;
		private string _regionA;
		private string _regionB;
		private string _regionC;
		private string _regionD;
		private string _regionType;
		private string _applicationScope;
		private string _physiognomyType;
		private int _area;
		private int _personLocal;
		private int _personFlow;
		private int _isNation;
		private int _isImmediacy;
		private string _cityCountryType;
		private System.Nullable<int> _Y2011;
		private System.Nullable<int> _Y2012;
		
		public codeRegionD()
		{
		}
		
		/// <summary>
		/// Key column that LINQ to SQL uses to find this object's row for updates and deletes.
		/// Through Storage, LINQ to SQL fills _rowID directly on load without running this setter.
		/// Nothing here generates a key, so callers set it before inserting. LINQ to SQL does not
		/// allow the key of an object it already tracks to change.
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
				// Guid equality is by value, so the same key assigned twice fires no events.
				if ((this._rowID != value))
				{
					this.SendPropertyChanging();
					this._rowID = value;
					this.SendPropertyChanged("rowID");
				}
			}
		}
		
		/// <summary>
		/// Nullable int column: the lifted != treats null to null as no change and 3 to null as a
		/// change.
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
		/// Free text up to NVarChar(MAX). It is the sole string column here without NOT NULL, so a
		/// null saves as SQL NULL.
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
				// Ordinal content comparison: "A" to an equal "A" from another source is no
				// change, while "A" to "a" is one.
				if ((this._description != value))
				{
					this.SendPropertyChanging();
					this._description = value;
					this.SendPropertyChanged("description");
				}
			}
		}
		
		/// <summary>
		/// Set this before saving, because left at DateTime.MinValue it falls below what the SQL
		/// DateTime type can store.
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
		/// Int NOT NULL is held as a plain int, so a never-set value is saved as zero.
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
					this.SendPropertyChanging();
					this._sequenceID = value;
					this.SendPropertyChanged("sequenceID");
				}
			}
		}
		
		/// <summary>
		/// A Guid column mapped without IsPrimaryKey, so LINQ to SQL does not use it for object
		/// identity. It can never be null, matching its NOT NULL column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_regionDID", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid regionDID
		{
			get
			{
				return this._regionDID;
			}
			set
			{
				if ((this._regionDID != value))
				{
					this.SendPropertyChanging();
					this._regionDID = value;
					this.SendPropertyChanged("regionDID");
				}
			}
		}
		
		/// <summary>
		/// Required string: CanBeNull=false and NOT NULL describe the column, but this setter still
		/// accepts null. A null left here fails only when the database rejects the insert or
		/// update, and the 50-character limit is enforced only there as well.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_regionDNo", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string regionDNo
		{
			get
			{
				return this._regionDNo;
			}
			set
			{
				if ((this._regionDNo != value))
				{
					this.SendPropertyChanging();
					this._regionDNo = value;
					this.SendPropertyChanged("regionDNo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_regionA", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string regionA
		{
			get
			{
				return this._regionA;
			}
			set
			{
				if ((this._regionA != value))
				{
					this.SendPropertyChanging();
					this._regionA = value;
					this.SendPropertyChanged("regionA");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_regionB", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string regionB
		{
			get
			{
				return this._regionB;
			}
			set
			{
				if ((this._regionB != value))
				{
					this.SendPropertyChanging();
					this._regionB = value;
					this.SendPropertyChanged("regionB");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_regionC", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string regionC
		{
			get
			{
				return this._regionC;
			}
			set
			{
				if ((this._regionC != value))
				{
					this.SendPropertyChanging();
					this._regionC = value;
					this.SendPropertyChanged("regionC");
				}
			}
		}
		
		/// <summary>
		/// This is the column codeRegionD adds to codeRegionC's region columns. It follows the same
		/// rules as the other required strings.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_regionD", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string regionD
		{
			get
			{
				return this._regionD;
			}
			set
			{
				if ((this._regionD != value))
				{
					this.SendPropertyChanging();
					this._regionD = value;
					this.SendPropertyChanged("regionD");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_regionType", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string regionType
		{
			get
			{
				return this._regionType;
			}
			set
			{
				if ((this._regionType != value))
				{
					this.SendPropertyChanging();
					this._regionType = value;
					this.SendPropertyChanged("regionType");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_applicationScope", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string applicationScope
		{
			get
			{
				return this._applicationScope;
			}
			set
			{
				if ((this._applicationScope != value))
				{
					this.SendPropertyChanging();
					this._applicationScope = value;
					this.SendPropertyChanged("applicationScope");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_physiognomyType", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string physiognomyType
		{
			get
			{
				return this._physiognomyType;
			}
			set
			{
				if ((this._physiognomyType != value))
				{
					this.SendPropertyChanging();
					this._physiognomyType = value;
					this.SendPropertyChanged("physiognomyType");
				}
			}
		}
		
		/// <summary>
		/// Like every Int NOT NULL property here, this cannot hold null, so "no value" and zero are
		/// indistinguishable once saved.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_area", DbType="Int NOT NULL")]
		public int area
		{
			get
			{
				return this._area;
			}
			set
			{
				if ((this._area != value))
				{
					this.SendPropertyChanging();
					this._area = value;
					this.SendPropertyChanged("area");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_personLocal", DbType="Int NOT NULL")]
		public int personLocal
		{
			get
			{
				return this._personLocal;
			}
			set
			{
				if ((this._personLocal != value))
				{
					this.SendPropertyChanging();
					this._personLocal = value;
					this.SendPropertyChanged("personLocal");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_personFlow", DbType="Int NOT NULL")]
		public int personFlow
		{
			get
			{
				return this._personFlow;
			}
			set
			{
				if ((this._personFlow != value))
				{
					this.SendPropertyChanging();
					this._personFlow = value;
					this.SendPropertyChanged("personFlow");
				}
			}
		}
		
		/// <summary>
		/// Stored as an int, so any integer round-trips; this class imposes no range.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isNation", DbType="Int NOT NULL")]
		public int isNation
		{
			get
			{
				return this._isNation;
			}
			set
			{
				if ((this._isNation != value))
				{
					this.SendPropertyChanging();
					this._isNation = value;
					this.SendPropertyChanged("isNation");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isImmediacy", DbType="Int NOT NULL")]
		public int isImmediacy
		{
			get
			{
				return this._isImmediacy;
			}
			set
			{
				if ((this._isImmediacy != value))
				{
					this.SendPropertyChanging();
					this._isImmediacy = value;
					this.SendPropertyChanged("isImmediacy");
				}
			}
		}
		
		/// <summary>
		/// Also required and limited to 50 characters by the column. It is null after construction,
		/// so it must be assigned before a save like the other NOT NULL strings.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cityCountryType", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string cityCountryType
		{
			get
			{
				return this._cityCountryType;
			}
			set
			{
				if ((this._cityCountryType != value))
				{
					this.SendPropertyChanging();
					this._cityCountryType = value;
					this.SendPropertyChanged("cityCountryType");
				}
			}
		}
		
		/// <summary>
		/// Nullable year columns: null means no recorded value and is distinct from zero.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Y2011", DbType="Int")]
		public System.Nullable<int> Y2011
		{
			get
			{
				return this._Y2011;
			}
			set
			{
				if ((this._Y2011 != value))
				{
					this.SendPropertyChanging();
					this._Y2011 = value;
					this.SendPropertyChanged("Y2011");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Y2012", DbType="Int")]
		public System.Nullable<int> Y2012
		{
			get
			{
				return this._Y2012;
			}
			set
			{
				if ((this._Y2012 != value))
				{
					this.SendPropertyChanging();
					this._Y2012 = value;
					this.SendPropertyChanged("Y2012");
				}
			}
		}
		
		/// <summary>
		/// A DataContext tracking this object listens here to snapshot its state before the first
		/// change.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Virtual hook that a subclass can override. When nothing is subscribed, the null check
		/// skips the raise.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Fires after assignment with a fresh args object naming the property, for example
		/// "cityCountryType", so listeners can tell which value changed.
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
#pragma warning restore 1591
