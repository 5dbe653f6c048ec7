/*
 * Holds one row of dbo.codeCountry for LINQ to SQL. Country names and codes sit beside the
 * continent names, which are stored as plain text columns in this row, not as a mapped
 * association. Each property pairs a private storage field with a Column attribute. Its setter
 * compares, calls the partial Changing hook, raises PropertyChanging, stores, raises
 * PropertyChanged and calls the Changed hook. Loading goes straight to the fields, so events mark
 * only edits made through the setters.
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
	/// 国家
	/// </summary>
	[Table(Name="dbo.codeCountry")]
	public partial class codeCountry : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// A single args object reused for every PropertyChanging raised by any instance of this
		/// type.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _rowID;
		
		private System.Nullable<int> _state;
		
		private string _description;
		
		private System.DateTime _updateTime;
		
		private int _sequenceID;
		
		private string _countryName;
		
		private string _countryFullName;
		
		private string _countryNo;
		
		/// <summary>
		/// The continent name is kept as its own text value in this row. This class has no
		/// Association attribute, so nothing here keeps it in step with codeContinent.
		/// </summary>
		private string _continentName;
		
		private string _countryDescription;
		
		private string _countryNameEn;
		
		private string _countryFullNameEn;
		
		/// <summary>
		/// The English continent names are likewise separate required text columns, each limited to
		/// 50 characters by the mapping only.
		/// </summary>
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
		partial void OncountryNameChanging(string value);
		partial void OncountryNameChanged();
		partial void OncountryFullNameChanging(string value);
		partial void OncountryFullNameChanged();
		partial void OncountryNoChanging(string value);
		partial void OncountryNoChanged();
		partial void OncontinentNameChanging(string value);
		partial void OncontinentNameChanged();
		partial void OncountryDescriptionChanging(string value);
		partial void OncountryDescriptionChanged();
		partial void OncountryNameEnChanging(string value);
		partial void OncountryNameEnChanged();
		partial void OncountryFullNameEnChanging(string value);
		partial void OncountryFullNameEnChanged();
		partial void OncontinentNameEnChanging(string value);
		partial void OncontinentNameEnChanged();
		partial void OncontinentFullNameEnChanging(string value);
		partial void OncontinentFullNameEnChanged();
		#endregion

		/// <summary>
		/// Only calls the OnCreated hook. All fields start at their defaults: null strings, zero
		/// ints, and a null state.
		/// </summary>
		public codeCountry()
		{
			OnCreated();
		}


		/// <summary>
		/// The key column. The constructor does not assign it, so callers set it before the object
		/// is inserted.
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
				// The nullable comparison means that null to null is no change, while 0 to null is
				// a change and raises both events.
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
					this.SendPropertyChanging();
					// A new updateTime is stored as given. Nothing here stamps it automatically
					// when other properties change.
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

		[Column(Storage="_countryName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string countryName
		{
			get
			{
				return this._countryName;
			}
			set
			{
				if ((this._countryName != value))
				{
					this.OncountryNameChanging(value);
					this.SendPropertyChanging();
					this._countryName = value;
					this.SendPropertyChanged("countryName");
					this.OncountryNameChanged();
				}
			}
		}

		[Column(Storage="_countryFullName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string countryFullName
		{
			get
			{
				return this._countryFullName;
			}
			set
			{
				if ((this._countryFullName != value))
				{
					this.OncountryFullNameChanging(value);
					this.SendPropertyChanging();
					this._countryFullName = value;
					this.SendPropertyChanged("countryFullName");
					this.OncountryFullNameChanged();
				}
			}
		}

		[Column(Storage="_countryNo", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string countryNo
		{
			get
			{
				return this._countryNo;
			}
			set
			{
				if ((this._countryNo != value))
				{
					this.OncountryNoChanging(value);
					this.SendPropertyChanging();
					this._countryNo = value;
					this.SendPropertyChanged("countryNo");
					this.OncountryNoChanged();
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

		/// <summary>
		/// Mapped without NOT NULL, so unlike most text columns here it can legally stay null.
		/// </summary>
		[Column(Storage="_countryDescription", DbType="NVarChar(MAX)")]
		public string countryDescription
		{
			get
			{
				return this._countryDescription;
			}
			set
			{
				if ((this._countryDescription != value))
				{
					this.OncountryDescriptionChanging(value);
					this.SendPropertyChanging();
					this._countryDescription = value;
					this.SendPropertyChanged("countryDescription");
					this.OncountryDescriptionChanged();
				}
			}
		}

		[Column(Storage="_countryNameEn", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string countryNameEn
		{
			get
			{
				return this._countryNameEn;
			}
			set
			{
				if ((this._countryNameEn != value))
				{
					this.OncountryNameEnChanging(value);
					this.SendPropertyChanging();
					this._countryNameEn = value;
					this.SendPropertyChanged("countryNameEn");
					this.OncountryNameEnChanged();
				}
			}
		}

		/// <summary>
		/// The one column with a 255-character limit; the other English names allow 50.
		/// </summary>
		[Column(Storage="_countryFullNameEn", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string countryFullNameEn
		{
			get
			{
				return this._countryFullNameEn;
			}
			set
			{
				if ((this._countryFullNameEn != value))
				{
					this.OncountryFullNameEnChanging(value);
					this.SendPropertyChanging();
					this._countryFullNameEn = value;
					this.SendPropertyChanged("countryFullNameEn");
					this.OncountryFullNameEnChanged();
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
				// The equality check keeps repeated assignments of the same text from producing
				// change notifications.
				if ((this._continentFullNameEn != value))
				{
					this.OncontinentFullNameEnChanging(value);
					// Notifying before the write gives subscribers the old value; the Changed hook
					// after the event sees the new one.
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
			// Raises only when at least one handler is subscribed.
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// The property name given by the setter goes into fresh args, so subscribers can
				// tell which column changed.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
