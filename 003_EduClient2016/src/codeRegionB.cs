/*
 * Maps one row of dbo.codeRegionB for LINQ to SQL, holding both a regionA and a regionB text
 * column alongside its own regionBID and regionBNo. Each public property is backed by the private
 * field its column attribute names as Storage, and rowID is the primary key. Every setter follows
 * one sequence: compare, raise PropertyChanging through SendPropertyChanging, store, then raise
 * PropertyChanged through SendPropertyChanged with the property's name. Loading goes through
 * Storage and bypasses the setters, so notifications come only from assignments made in code.
 */
namespace EduClient2016
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.codeRegionB")]
	public class codeRegionB : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// This static instance is reused for every PropertyChanging event on every codeRegionB
		/// object; its empty property name means "some property is changing" rather than naming
		/// one.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		/// <summary>
		/// A new instance leaves these fields at CLR defaults, such as 0 for the int columns and
		/// null for the strings, until they are assigned or loaded.
		/// </summary>
		private System.Guid _rowID;

		private System.Nullable<int> _state;

		private string _description;

		private System.DateTime _updateTime;

		private int _recordYear;

		private int _sequenceID;

		private System.Guid _regionBID;

		private string _regionBNo;

		private string _regionA;

		private string _regionB;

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

		public codeRegionB()
		{
		}

		/// <summary>
		/// rowID is the only column marked IsPrimaryKey, so changing it on a tracked entity changes
		/// which row it identifies.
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
				// The inequality guard makes assigning the current value a no-op, so no events
				// fire and a subscribed tracker has nothing to record.
				if ((this._rowID != value))
				{
					this.SendPropertyChanging();
					this._rowID = value;
					// The string passed here must match the property name exactly, because it is
					// the only thing that identifies the changed property to PropertyChanged
					// handlers.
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
				// String != compares contents, not references, so assigning a different string
				// object with the same characters raises no events.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_regionBID", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid regionBID
		{
			get
			{
				return this._regionBID;
			}
			set
			{
				if ((this._regionBID != value))
				{
					this.SendPropertyChanging();
					this._regionBID = value;
					this.SendPropertyChanged("regionBID");
				}
			}
		}
		
		/// <summary>
		/// regionBNo maps an NVarChar(50) NOT NULL column; CanBeNull=false informs the mapping, but
		/// this setter does no null or length check.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_regionBNo", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string regionBNo
		{
			get
			{
				return this._regionBNo;
			}
			set
			{
				if ((this._regionBNo != value))
				{
					this.SendPropertyChanging();
					this._regionBNo = value;
					this.SendPropertyChanged("regionBNo");
				}
			}
		}
		
		/// <summary>
		/// regionA is stored on this row as a plain NVarChar(50) NOT NULL value; nothing in this
		/// class links it to another entity.
		/// </summary>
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
		/// area, like the other int columns, maps to Int NOT NULL, so it can never hold a null and
		/// defaults to 0 on a new instance.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Y2011", DbType="Int")]
		public System.Nullable<int> Y2011
		{
			get
			{
				return this._Y2011;
			}
			set
			{
				// On Nullable<int>, null != 7 is true and null != null is false, so clearing an
				// already-null Y2011 raises nothing.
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
		/// Both events stay null until a handler subscribes, which is why the Send methods check
		/// them before invoking.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Virtual, so a derived class can change how the changing notification is raised. Every
		/// setter calls it just before writing its field.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			// Without this check, raising the event with no subscribers would throw a
			// NullReferenceException.
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Called only after the field has been written, with the property's own name, so handlers
		/// reading the property see the new value.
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
