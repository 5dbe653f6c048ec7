/*
 * Represents one row of dbo.codeContinent for LINQ to SQL. It has five common columns (key, state,
 * description, update time, sequence) followed by six required text columns, each stored in a
 * private field named in its Column attribute. Assigning a property through its setter runs hooks
 * and raises change events around the store, in a fixed order. Values that the framework
 * materialises go into the fields directly and skip that sequence.
 */
namespace EduClient2016
{
	using System;
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;

	/// <summary>
	/// 洲
	/// </summary>
	[Table(Name="dbo.codeContinent")]
	public partial class codeContinent : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared by every property of this type for the PropertyChanging event, so no allocation
		/// is made per assignment.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _rowID;
		
		private System.Nullable<int> _state;
		
		private string _description;
		
		private System.DateTime _updateTime;
		
		private int _sequenceID;
		
		/// <summary>
		/// Each continent text column below is declared NOT NULL. Without assignment the field
		/// stays null, so every one needs a value before insert.
		/// </summary>
		private string _continentName;
		
		private string _continentFullName;
		
		private string _continentNo;
		
		/// <summary>
		/// Unlike the general description field, this one is mapped as NOT NULL NVarChar(MAX), so
		/// it has no length cap but must not be null.
		/// </summary>
		private string _continentDescription;
		
		private string _continentNameEn;
		
		private string _continentFullNameEn;

		#region 可扩展性方法定义
		partial void OnCreated();
		partial void OnrowIDChanging(System.Guid value);
		partial void OnrowIDChanged();
		partial void OnstateChanging(System.Nullable<int> value);
		partial void OnstateChanged();
		partial void OndescriptionChanging(string value);
		partial void OndescriptionChanged();
		partial void OnupdateTimeChanging(System.DateTime value);
		partial void OnupdateTimeChanged();
		partial void OnsequenceIDChanging(int value);
		partial void OnsequenceIDChanged();
		partial void OncontinentNameChanging(string value);
		partial void OncontinentNameChanged();
		partial void OncontinentFullNameChanging(string value);
		partial void OncontinentFullNameChanged();
		partial void OncontinentNoChanging(string value);
		partial void OncontinentNoChanged();
		partial void OncontinentDescriptionChanging(string value);
		partial void OncontinentDescriptionChanged();
		partial void OncontinentNameEnChanging(string value);
		partial void OncontinentNameEnChanged();
		partial void OncontinentFullNameEnChanging(string value);
		partial void OncontinentFullNameEnChanged();
		#endregion

		public codeContinent()
		{
			// Lets another part of the partial class initialise the object. No field is set here.
			OnCreated();
		}


		/// <summary>
		/// The primary key. LINQ to SQL matches loaded objects to rows by this value.
		/// </summary>
		[Column(Storage="_rowID", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid rowID
		{
			get
			{
				return this._rowID;
			}
			set
			{
				// A Guid compares by value, so setting an equal key does nothing and fires
				// nothing.
				if ((this._rowID != value))
				{
					this.OnrowIDChanging(value);
					this.SendPropertyChanging();
					this._rowID = value;
					this.SendPropertyChanged("rowID");
					this.OnrowIDChanged();
				}
			}
		}

		[Column(Storage="_state", DbType="Int")]
		public System.Nullable<int> state
		{
			get
			{
				return this._state;
			}
			set
			{
				// The lifted != treats two nulls as equal and null against any number as
				// different, so only a real change passes.
				if ((this._state != value))
				{
					this.OnstateChanging(value);
					this.SendPropertyChanging();
					this._state = value;
					this.SendPropertyChanged("state");
					this.OnstateChanged();
				}
			}
		}

		[Column(Storage="_description", DbType="NVarChar(MAX)")]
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
					this.OndescriptionChanging(value);
					this.SendPropertyChanging();
					this._description = value;
					this.SendPropertyChanged("description");
					this.OndescriptionChanged();
				}
			}
		}

		[Column(Storage="_updateTime", DbType="DateTime NOT NULL")]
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
					this.OnupdateTimeChanging(value);
					// PropertyChanging fires before the assignment so a tracker can record the
					// original value. PropertyChanged fires after, once the new value is readable.
					this.SendPropertyChanging();
					this._updateTime = value;
					this.SendPropertyChanged("updateTime");
					this.OnupdateTimeChanged();
				}
			}
		}

		[Column(Storage="_sequenceID", DbType="Int NOT NULL")]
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
					this.OnsequenceIDChanging(value);
					this.SendPropertyChanging();
					this._sequenceID = value;
					this.SendPropertyChanged("sequenceID");
					this.OnsequenceIDChanged();
				}
			}
		}

		[Column(Storage="_continentName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string continentName
		{
			get
			{
				return this._continentName;
			}
			set
			{
				if ((this._continentName != value))
				{
					this.OncontinentNameChanging(value);
					this.SendPropertyChanging();
					this._continentName = value;
					this.SendPropertyChanged("continentName");
					this.OncontinentNameChanged();
				}
			}
		}

		[Column(Storage="_continentFullName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string continentFullName
		{
			get
			{
				return this._continentFullName;
			}
			set
			{
				if ((this._continentFullName != value))
				{
					this.OncontinentFullNameChanging(value);
					this.SendPropertyChanging();
					this._continentFullName = value;
					this.SendPropertyChanged("continentFullName");
					this.OncontinentFullNameChanged();
				}
			}
		}

		[Column(Storage="_continentNo", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string continentNo
		{
			get
			{
				return this._continentNo;
			}
			set
			{
				if ((this._continentNo != value))
				{
					this.OncontinentNoChanging(value);
					this.SendPropertyChanging();
					this._continentNo = value;
					this.SendPropertyChanged("continentNo");
					this.OncontinentNoChanged();
				}
			}
		}

		/// <summary>
		/// The setter forwards null unchecked; the NOT NULL rule is enforced only by the mapping
		/// and the column.
		/// </summary>
		[Column(Storage="_continentDescription", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string continentDescription
		{
			get
			{
				return this._continentDescription;
			}
			set
			{
				if ((this._continentDescription != value))
				{
					this.OncontinentDescriptionChanging(value);
					this.SendPropertyChanging();
					this._continentDescription = value;
					this.SendPropertyChanged("continentDescription");
					this.OncontinentDescriptionChanged();
				}
			}
		}

		[Column(Storage="_continentNameEn", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string continentNameEn
		{
			get
			{
				return this._continentNameEn;
			}
			set
			{
				if ((this._continentNameEn != value))
				{
					this.OncontinentNameEnChanging(value);
					this.SendPropertyChanging();
					this._continentNameEn = value;
					this.SendPropertyChanged("continentNameEn");
					this.OncontinentNameEnChanged();
				}
			}
		}

		[Column(Storage="_continentFullNameEn", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string continentFullNameEn
		{
			get
			{
				return this._continentFullNameEn;
			}
			set
			{
				if ((this._continentFullNameEn != value))
				{
					this.OncontinentFullNameEnChanging(value);
					this.SendPropertyChanging();
					this._continentFullNameEn = value;
					this.SendPropertyChanged("continentFullNameEn");
					this.OncontinentFullNameEnChanged();
				}
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void SendPropertyChanging()
		{
			// When no handler is attached the call is skipped, so a set costs only the comparison,
			// the assignment and any hooks.
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// Each notification builds fresh args naming the property, e.g. "continentNameEn"
				// when that setter runs.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
