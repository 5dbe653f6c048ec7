#pragma warning disable 1591

namespace EduClientDataTool
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	/// <summary>
	/// rowID is the only member marked as primary key, so the mapping identifies rows by it.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.codeRegionD")]
	public class codeRegionD : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared args object with no property name is used for every PropertyChanging event,
		/// so listeners learn that the row is changing but not which column.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Each of these fields is named in a ColumnAttribute's Storage, so the mapping reads and
		/// writes it directly, bypassing the setters and their events.
		/// </summary>
		private System.Guid _rowID;
		
		/// <summary>
		/// state is the only Nullable&lt;int&gt;. The other int columns are NOT NULL and hold 0 on
		/// a new object.
		/// </summary>
		private System.Nullable<int> _state;
		
		private string _description;
		
		/// <summary>
		/// A new object holds the DateTime default here, which is below the lowest value the SQL
		/// datetime type accepts, so updateTime needs setting before an insert.
		/// </summary>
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
		
		private int _Y2011;
		
		private int _Y2012;
		
		/// <summary>
		/// The constructor sets nothing, so Guids start empty, strings start null and ints start at
		/// 0.
		/// </summary>
		public codeRegionD()
		{
		}
		
		/// <summary>
		/// Guid comparison is by value, so assigning an equal Guid raises no events.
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
				// Writing the field between the two events means PropertyChanging listeners still
				// read the old value and PropertyChanged listeners read the new one.
				if ((this._rowID != value))
				{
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
				// This is a lifted comparison on Nullable<int>. Null to null and 5 to 5 are equal
				// and raise nothing, while null to 5 or 5 to null differ and raise both events.
				if ((this._state != value))
				{
					this.SendPropertyChanging();
					this._state = value;
					this.SendPropertyChanged("state");
				}
			}
		}
		
		/// <summary>
		/// NVarChar(MAX) without NOT NULL, so null is a valid stored value here, unlike the
		/// NVarChar(50) columns below.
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
				// String != compares contents, so setting an equal string held in another instance
				// raises no events.
				if ((this._description != value))
				{
					this.SendPropertyChanging();
					this._description = value;
					this.SendPropertyChanged("description");
				}
			}
		}
		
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
		/// CanBeNull=false marks this column as not accepting null in the mapping. The setter
		/// itself does not test for null, so a null passes through it and raises events like any
		/// other change.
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
		/// area, personLocal, personFlow, isNation and isImmediacy are plain Int NOT NULL columns,
		/// and nothing in this class limits their range.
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
		/// Y2011 and Y2012 follow the same Int NOT NULL pattern as the columns above.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Y2011", DbType="Int NOT NULL")]
		public int Y2011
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Y2012", DbType="Int NOT NULL")]
		public int Y2012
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
		/// This class attaches no handlers itself. With none attached, SendPropertyChanging and
		/// SendPropertyChanged do nothing.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Virtual, so a derived class can change what is raised, and the null test keeps an event
		/// with no handlers from being invoked.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// A new args object is built per call with the name passed by the setter, so that string
		/// must match the property name for listeners to recognise it.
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
