/*
 * Maps one row of the dbo.codeRegionC table to an object that LINQ to SQL can load, track and
 * save, and reports every real property change to listeners. Each public property is paired with a
 * private backing field named in its Column attribute. The setter compares the new value with that
 * field. Only when they differ does it raise PropertyChanging, store the value and then raise
 * PropertyChanged with the property name. A tracking DataContext uses the first event to record
 * the row's prior state. The only state shared across instances is one static event-args object.
 */
namespace EduClient2016
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;


	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.codeRegionC")]
	public class codeRegionC : INotifyPropertyChanging, INotifyPropertyChanged
	{

		/// <summary>
		/// One instance with an empty property name is reused for every PropertyChanging raise on
		/// every object of this class, which saves an allocation per change. Listeners learn from
		/// this event only that some property is about to change, not which one.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		/// <summary>
		/// The constructor sets nothing, so these fields start at their type defaults: strings
		/// null, ints zero, nullable ints null, and the Guids and DateTime at their default values.
		/// </summary>
		private System.Guid _rowID;
		private System.Nullable<int> _state;
		private string _description;
		private System.DateTime _updateTime;
		private int _recordYear;
		private int _sequenceID;
		private System.Guid _regionCID;
		private string _regionCNo;
		private string _regionA;
		private string _regionB;
		private string _regionC;
		private string _regionType;
		private string _applicationScope;
		private string _physiognomyType;
		private int _area;
		private int _personLocal;
		private int _personFlow;
		private int _isNation;
		private int _isImmediacy;
		private System.Nullable<int> _Y2011;
		private System.Nullable<int> _Y2012;
		
		public codeRegionC()
		{
		}
		
		/// <summary>
		/// Primary key of the mapped row. Because Storage names the field, LINQ to SQL reads and
		/// writes _rowID directly when loading, bypassing this setter and its events. The class
		/// generates no key, so callers assign it before an insert. LINQ to SQL does not allow
		/// changing the key of an object a DataContext already tracks.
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
				// Guids compare by value, so reassigning the same key raises neither event and
				// leaves the object unchanged for tracking.
				if ((this._rowID != value))
				{
					this.SendPropertyChanging();
					this._rowID = value;
					this.SendPropertyChanged("rowID");
				}
			}
		}
		
		/// <summary>
		/// The Int DbType carries no NOT NULL, so a null here is written as SQL NULL.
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
				// The lifted comparison on int? treats null against null as equal and raises
				// nothing, while 5 against null, or null against 5, counts as a change.
				if ((this._state != value))
				{
					this.SendPropertyChanging();
					this._state = value;
					this.SendPropertyChanged("state");
				}
			}
		}
		
		/// <summary>
		/// This is the only string column here declared without NOT NULL, so it alone may hold null
		/// when saved.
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
				// String != compares contents ordinally, not references. Assigning an equal string
				// built elsewhere is no change, while "Abc" versus "abc" is one.
				if ((this._description != value))
				{
					this.SendPropertyChanging();
					this._description = value;
					this.SendPropertyChanged("description");
				}
			}
		}
		
		/// <summary>
		/// Must be assigned before a save: the constructor leaves the field at DateTime.MinValue,
		/// which lies below the range the SQL DateTime type accepts.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_regionCID", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid regionCID
		{
			get
			{
				return this._regionCID;
			}
			set
			{
				if ((this._regionCID != value))
				{
					this.SendPropertyChanging();
					this._regionCID = value;
					this.SendPropertyChanged("regionCID");
				}
			}
		}
		
		/// <summary>
		/// NOT NULL and CanBeNull=false describe the column, but this setter still accepts null.
		/// The requirement only takes effect when the row is written, so every such string must be
		/// assigned before an insert. The 50-character limit is likewise checked only by the
		/// database.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_regionCNo", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string regionCNo
		{
			get
			{
				return this._regionCNo;
			}
			set
			{
				if ((this._regionCNo != value))
				{
					this.SendPropertyChanging();
					this._regionCNo = value;
					this.SendPropertyChanged("regionCNo");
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
		/// Int NOT NULL maps to a plain int, so a value never set is saved as zero rather than
		/// NULL.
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
		/// This is stored as an int, not a bool, so the column holds any integer; nothing in this
		/// class restricts it to 0 or 1.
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
		/// Y2011 and Y2012 are nullable, so null means no value and stays distinct from zero.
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
		/// Raised before a field changes; a change-tracking DataContext subscribes here.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Virtual, so a subclass can add work around the notification. With no subscribers the
		/// event is null and nothing is raised. The shared empty-name args are passed instead of
		/// the property name.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Raised after the field holds its new value, so handlers reading the property see the
		/// update. A fresh args object carries the exact property name, for example "recordYear".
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
