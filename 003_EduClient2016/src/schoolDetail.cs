/*
 * Maps one row of the dbo.schoolDetail table to a LINQ to SQL entity. Each mapped property keeps
 * its value in the private field named by its ColumnAttribute Storage. Each setter raises
 * PropertyChanging, writes the field, then raises PropertyChanged, but only when the new value
 * differs from the stored one. The two protected Send methods are the only places these events
 * fire, so any listener sees every real edit in that order. organizationNo is the mapped primary
 * key. No member checks lengths or nulls: the DbType strings describe the columns and nothing
 * more.
 */
namespace EduClient2016
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	/// <summary>
	/// Name ties the class to the dbo.schoolDetail table, so the mapping does not depend on the
	/// class name.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.schoolDetail")]
	public class schoolDetail : INotifyPropertyChanging, INotifyPropertyChanged
	{		
		/// <summary>
		/// One static instance serves every object and every property, so the changing event
		/// carries an empty property name and listeners cannot tell which property is about to
		/// change; only PropertyChanged carries the name.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _rowID;
		
		/// <summary>
		/// Nullable so that the Int column can hold NULL; a new object starts with no value.
		/// </summary>
		private System.Nullable<int> _state;
		
		private string _description;
		
		/// <summary>
		/// Maps to a NOT NULL DateTime column; a new object holds DateTime.MinValue until it is
		/// set.
		/// </summary>
		private System.DateTime _updateTime;
		
		private int _recordYear;
		
		private string _organizationNo;
		
		private string _businessTypeNo;
		
		private double _x;
		
		private double _y;
		
		private string _organizationAddress;
		
		private string _zipcode;
		
		private string _areacode;
		
		private string _officeTelephone;
		
		private string _fax;
		
		private string _website;
		
		private string _email;
		
		private string _partyManagerName;
		
		private string _partyManagerDuty;
		
		private string _administratorName;
		
		private string _administratorDuty;
		
		private string _businessManagerName;
		
		private string _businessManagerDuty;
		
		private string _businessManagerContact;
		
		private string _customOwner;

		/// <summary>
		/// Leaves every field at its default (null strings, zero numbers, no state value) and runs
		/// no setters, so constructing an object raises no events.
		/// </summary>
		public schoolDetail()
		{
		}

		/// <summary>
		/// Storage points LINQ to SQL at the field, so when it loads a row it writes _rowID
		/// directly, without going through this setter or raising events.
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
				// The guard skips both events when the value is unchanged, so assigning the same
				// Guid again neither marks the object as edited nor notifies bindings.
				if ((this._rowID != value))
				{
					// Changing fires before the field is written, so a handler still reads the old
					// value at that moment.
					this.SendPropertyChanging();
					this._rowID = value;
					// The string must match the property name exactly; if the property is renamed,
					// this literal has to change with it, or listeners keyed on the name will miss
					// the update.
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
				// The comparison is lifted over Nullable: null to null counts as equal and fires
				// nothing, while null to 5 or 5 to null counts as a change.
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
				// string != compares content ordinally and case-sensitively, so changing "abc" to
				// "ABC" raises both events, while assigning an equal string built elsewhere raises
				// none.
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
		
		/// <summary>
		/// Plain int over an Int NOT NULL column; on a new object, assigning 0 raises no events
		/// because 0 is already stored.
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
		/// This is the only property with IsPrimaryKey in the class, so organizationNo alone
		/// identifies the row; rowID is NOT NULL but is not part of the key.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_organizationNo", DbType="NVarChar(50) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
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
		
		/// <summary>
		/// CanBeNull=false and NOT NULL describe the column only; this setter, like the string
		/// setters below it, accepts null and any length, so nothing here enforces limits such as
		/// NVarChar(50).
		/// </summary>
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_x", DbType="Float NOT NULL")]
		public double x
		{
			get
			{
				return this._x;
			}
			set
			{
				// For double, NaN != NaN is true, so assigning NaN again raises both events every
				// time; any other equal value raises none.
				if ((this._x != value))
				{
					this.SendPropertyChanging();
					this._x = value;
					this.SendPropertyChanged("x");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_y", DbType="Float NOT NULL")]
		public double y
		{
			get
			{
				return this._y;
			}
			set
			{
				if ((this._y != value))
				{
					this.SendPropertyChanging();
					this._y = value;
					this.SendPropertyChanged("y");
				}
			}
		}
		
		/// <summary>
		/// NVarChar(255), like website, where the surrounding string columns are NVarChar(50).
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_organizationAddress", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string organizationAddress
		{
			get
			{
				return this._organizationAddress;
			}
			set
			{
				if ((this._organizationAddress != value))
				{
					this.SendPropertyChanging();
					this._organizationAddress = value;
					this.SendPropertyChanged("organizationAddress");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_zipcode", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string zipcode
		{
			get
			{
				return this._zipcode;
			}
			set
			{
				if ((this._zipcode != value))
				{
					this.SendPropertyChanging();
					this._zipcode = value;
					this.SendPropertyChanged("zipcode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_areacode", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string areacode
		{
			get
			{
				return this._areacode;
			}
			set
			{
				if ((this._areacode != value))
				{
					this.SendPropertyChanging();
					this._areacode = value;
					this.SendPropertyChanged("areacode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_officeTelephone", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string officeTelephone
		{
			get
			{
				return this._officeTelephone;
			}
			set
			{
				if ((this._officeTelephone != value))
				{
					this.SendPropertyChanging();
					this._officeTelephone = value;
					this.SendPropertyChanged("officeTelephone");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fax", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string fax
		{
			get
			{
				return this._fax;
			}
			set
			{
				if ((this._fax != value))
				{
					this.SendPropertyChanging();
					this._fax = value;
					this.SendPropertyChanged("fax");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_website", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string website
		{
			get
			{
				return this._website;
			}
			set
			{
				if ((this._website != value))
				{
					this.SendPropertyChanging();
					this._website = value;
					this.SendPropertyChanged("website");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_email", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string email
		{
			get
			{
				return this._email;
			}
			set
			{
				if ((this._email != value))
				{
					this.SendPropertyChanging();
					this._email = value;
					this.SendPropertyChanged("email");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_partyManagerName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string partyManagerName
		{
			get
			{
				return this._partyManagerName;
			}
			set
			{
				if ((this._partyManagerName != value))
				{
					this.SendPropertyChanging();
					this._partyManagerName = value;
					this.SendPropertyChanged("partyManagerName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_partyManagerDuty", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string partyManagerDuty
		{
			get
			{
				return this._partyManagerDuty;
			}
			set
			{
				if ((this._partyManagerDuty != value))
				{
					this.SendPropertyChanging();
					this._partyManagerDuty = value;
					this.SendPropertyChanged("partyManagerDuty");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_administratorName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string administratorName
		{
			get
			{
				return this._administratorName;
			}
			set
			{
				if ((this._administratorName != value))
				{
					this.SendPropertyChanging();
					this._administratorName = value;
					this.SendPropertyChanged("administratorName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_administratorDuty", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string administratorDuty
		{
			get
			{
				return this._administratorDuty;
			}
			set
			{
				if ((this._administratorDuty != value))
				{
					this.SendPropertyChanging();
					this._administratorDuty = value;
					this.SendPropertyChanged("administratorDuty");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_businessManagerName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string businessManagerName
		{
			get
			{
				return this._businessManagerName;
			}
			set
			{
				if ((this._businessManagerName != value))
				{
					this.SendPropertyChanging();
					this._businessManagerName = value;
					this.SendPropertyChanged("businessManagerName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_businessManagerDuty", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string businessManagerDuty
		{
			get
			{
				return this._businessManagerDuty;
			}
			set
			{
				if ((this._businessManagerDuty != value))
				{
					this.SendPropertyChanging();
					this._businessManagerDuty = value;
					this.SendPropertyChanged("businessManagerDuty");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_businessManagerContact", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string businessManagerContact
		{
			get
			{
				return this._businessManagerContact;
			}
			set
			{
				if ((this._businessManagerContact != value))
				{
					this.SendPropertyChanging();
					this._businessManagerContact = value;
					this.SendPropertyChanged("businessManagerContact");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_customOwner", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string customOwner
		{
			get
			{
				return this._customOwner;
			}
			set
			{
				if ((this._customOwner != value))
				{
					this.SendPropertyChanging();
					this._customOwner = value;
					this.SendPropertyChanged("customOwner");
				}
			}
		}
		
		/// <summary>
		/// Raised by SendPropertyChanging before each real change, always with the shared
		/// empty-name arguments.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Raised once per setter call that actually changed a value, after the field holds the new
		/// value.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Virtual, so a derived class can extend or replace the notification; every setter calls
		/// this before writing its field.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			// With no subscribers the event is null and the call is skipped.
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Every setter calls this after writing its field, passing that property's name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// A new args object is made on each call because, unlike the changing event, this
				// one carries the property name.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
