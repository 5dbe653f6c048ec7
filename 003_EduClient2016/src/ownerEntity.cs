/*
 * Maps one row of the dbo.ownerEntity table for LINQ to SQL and reports each field change to
 * listeners. Every public property is backed by the private field named in its ColumnAttribute
 * Storage argument, so LINQ to SQL fills loaded rows by writing those fields directly and no
 * change events fire. Each setter compares the new value with the stored one and does nothing if
 * they are equal. On a real change it raises PropertyChanging before the write and PropertyChanged
 * with the property name after it. A DataContext that tracks this object relies on that order to
 * capture the original value before it is overwritten.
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
	/// Each field below is exposed through a property with a ColumnAttribute, so all of them are
	/// read and written as columns of this table.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ownerEntity")]
	public class ownerEntity : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One static instance is shared by every entity and every setter, so a change does not
		/// allocate a new event-args object. Because it carries no property name, PropertyChanging
		/// handlers cannot tell which property is about to change; only PropertyChanged says that.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		/// <summary>
		/// Primary key storage. A new instance holds Guid.Empty until a key is assigned.
		/// </summary>
		private System.Guid _rowID;

		/// <summary>
		/// The only nullable value-type column. A null here is stored as SQL NULL.
		/// </summary>
		private System.Nullable<int> _state;

		/// <summary>
		/// Maps to an NVarChar(MAX) column that allows NULL, so null is a valid value here, unlike
		/// most string fields below.
		/// </summary>
		private string _description;

		/// <summary>
		/// A new instance holds DateTime.MinValue until assigned. SQL Server's datetime type starts
		/// at the year 1753, so a real value must be set before the row is inserted.
		/// </summary>
		private System.DateTime _updateTime;

		private int _recordYear;

		/// <summary>
		/// This and the other string fields whose columns are NOT NULL start as null. Each must be
		/// given a non-null value before insert. The setters do not check for null or length.
		/// </summary>
		private string _parentNo;

		private string _parentName;

		/// <summary>
		/// A second Guid column, not part of the key. It defaults to Guid.Empty like _rowID.
		/// </summary>
		private System.Guid _ownerOrganizationID;

		private string _ownerOrganizationNo;

		private string _ownerOrganizationName;

		private string _ownerOrganizationCode;

		private string _ownerRegionA;

		private string _ownerRegionB;

		private string _ownerRegionC;

		private string _ownerRegionD;

		private string _ownerRegionE;

		/// <summary>
		/// Defaults to 0 when never assigned, because the column is NOT NULL and the field is a
		/// plain int.
		/// </summary>
		private int _ownerOrganizationLevel;

		private string _ownerAttrib;

		private string _ownerTypeGroup;

		private string _ownerType;

		private string _ownerTypeNo;

		/// <summary>
		/// _x and _y map to SQL Float columns and default to 0.0.
		/// </summary>
		private double _x;

		private double _y;

		/// <summary>
		/// Mapped as NVarChar(255), as is _website; the other bounded strings here are
		/// NVarChar(50). No setter enforces these lengths.
		/// </summary>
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

		/// <summary>
		/// Raised before a field is overwritten, always with the shared nameless args.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;

		/// <summary>
		/// Raised after a field is overwritten, with the name of the property that changed.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Leaves every field at its type default; callers fill in the NOT NULL columns before
		/// saving.
		/// </summary>
		public ownerEntity()
		{
		}

		/// <summary>
		/// IsPrimaryKey makes this the value LINQ to SQL uses to identify the row, for example when
		/// it matches loaded rows to objects it already tracks.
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
				// Guid's != compares the 128-bit values, so assigning an equal Guid leaves the
				// entity unchanged and raises no events.
				if ((this._rowID != value))
				{
					// Changing must be raised before the assignment so a tracker can still read
					// the old value. Changed follows the assignment so its handlers see the new
					// one. Every setter in this class repeats this order.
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
				// The lifted != on int? treats two nulls as equal and null versus a number as
				// different. So null to null is silent, while null to 5 raises both events.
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
				// String != compares contents, so assigning a different string object with the
				// same text raises nothing. Assigning null over "a" does raise both events.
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
				// DateTime != compares only ticks and ignores Kind. A value with the same ticks
				// but a different Kind is treated as no change, so the field keeps its old Kind.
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

		/// <summary>
		/// Column is NOT NULL with CanBeNull=false, so null is not a valid value to save; the
		/// setter still accepts it and raises events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_parentNo", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string parentNo
		{
			get
			{
				return this._parentNo;
			}
			set
			{
				if ((this._parentNo != value))
				{
					this.SendPropertyChanging();
					this._parentNo = value;
					this.SendPropertyChanged("parentNo");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_parentName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string parentName
		{
			get
			{
				return this._parentName;
			}
			set
			{
				if ((this._parentName != value))
				{
					this.SendPropertyChanging();
					this._parentName = value;
					this.SendPropertyChanged("parentName");
				}
			}
		}

		/// <summary>
		/// Assigning Guid.Empty over an unset entity raises nothing, since the field already holds
		/// Guid.Empty.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ownerOrganizationID", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid ownerOrganizationID
		{
			get
			{
				return this._ownerOrganizationID;
			}
			set
			{
				if ((this._ownerOrganizationID != value))
				{
					this.SendPropertyChanging();
					this._ownerOrganizationID = value;
					this.SendPropertyChanged("ownerOrganizationID");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ownerOrganizationNo", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string ownerOrganizationNo
		{
			get
			{
				return this._ownerOrganizationNo;
			}
			set
			{
				if ((this._ownerOrganizationNo != value))
				{
					this.SendPropertyChanging();
					this._ownerOrganizationNo = value;
					this.SendPropertyChanged("ownerOrganizationNo");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ownerOrganizationName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string ownerOrganizationName
		{
			get
			{
				return this._ownerOrganizationName;
			}
			set
			{
				if ((this._ownerOrganizationName != value))
				{
					this.SendPropertyChanging();
					this._ownerOrganizationName = value;
					this.SendPropertyChanged("ownerOrganizationName");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ownerOrganizationCode", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string ownerOrganizationCode
		{
			get
			{
				return this._ownerOrganizationCode;
			}
			set
			{
				if ((this._ownerOrganizationCode != value))
				{
					this.SendPropertyChanging();
					this._ownerOrganizationCode = value;
					this.SendPropertyChanged("ownerOrganizationCode");
				}
			}
		}

		/// <summary>
		/// ownerRegionA through ownerRegionE share the same NVarChar(50) NOT NULL mapping and
		/// setter pattern.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ownerRegionA", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string ownerRegionA
		{
			get
			{
				return this._ownerRegionA;
			}
			set
			{
				if ((this._ownerRegionA != value))
				{
					this.SendPropertyChanging();
					this._ownerRegionA = value;
					this.SendPropertyChanged("ownerRegionA");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ownerRegionB", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string ownerRegionB
		{
			get
			{
				return this._ownerRegionB;
			}
			set
			{
				if ((this._ownerRegionB != value))
				{
					this.SendPropertyChanging();
					this._ownerRegionB = value;
					this.SendPropertyChanged("ownerRegionB");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ownerRegionC", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string ownerRegionC
		{
			get
			{
				return this._ownerRegionC;
			}
			set
			{
				if ((this._ownerRegionC != value))
				{
					this.SendPropertyChanging();
					this._ownerRegionC = value;
					this.SendPropertyChanged("ownerRegionC");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ownerRegionD", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string ownerRegionD
		{
			get
			{
				return this._ownerRegionD;
			}
			set
			{
				if ((this._ownerRegionD != value))
				{
					this.SendPropertyChanging();
					this._ownerRegionD = value;
					this.SendPropertyChanged("ownerRegionD");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ownerRegionE", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string ownerRegionE
		{
			get
			{
				return this._ownerRegionE;
			}
			set
			{
				if ((this._ownerRegionE != value))
				{
					this.SendPropertyChanging();
					this._ownerRegionE = value;
					this.SendPropertyChanged("ownerRegionE");
				}
			}
		}

		/// <summary>
		/// Int NOT NULL column. Assigning 0 to a new instance is silent because 0 is already the
		/// default.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ownerOrganizationLevel", DbType="Int NOT NULL")]
		public int ownerOrganizationLevel
		{
			get
			{
				return this._ownerOrganizationLevel;
			}
			set
			{
				if ((this._ownerOrganizationLevel != value))
				{
					this.SendPropertyChanging();
					this._ownerOrganizationLevel = value;
					this.SendPropertyChanged("ownerOrganizationLevel");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ownerAttrib", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string ownerAttrib
		{
			get
			{
				return this._ownerAttrib;
			}
			set
			{
				if ((this._ownerAttrib != value))
				{
					this.SendPropertyChanging();
					this._ownerAttrib = value;
					this.SendPropertyChanged("ownerAttrib");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ownerTypeGroup", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string ownerTypeGroup
		{
			get
			{
				return this._ownerTypeGroup;
			}
			set
			{
				if ((this._ownerTypeGroup != value))
				{
					this.SendPropertyChanging();
					this._ownerTypeGroup = value;
					this.SendPropertyChanged("ownerTypeGroup");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ownerType", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string ownerType
		{
			get
			{
				return this._ownerType;
			}
			set
			{
				if ((this._ownerType != value))
				{
					this.SendPropertyChanging();
					this._ownerType = value;
					this.SendPropertyChanged("ownerType");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ownerTypeNo", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string ownerTypeNo
		{
			get
			{
				return this._ownerTypeNo;
			}
			set
			{
				if ((this._ownerTypeNo != value))
				{
					this.SendPropertyChanging();
					this._ownerTypeNo = value;
					this.SendPropertyChanged("ownerTypeNo");
				}
			}
		}

		/// <summary>
		/// Float NOT NULL column mapped to a double.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_x", DbType="Float NOT NULL")]
		public double x
		{
			get
			{
				return this._x;
			}
			set
			{
				// Double != follows IEEE rules, so NaN never equals NaN. Assigning NaN when _x
				// already holds NaN still raises both events, while assigning 1.5 over 1.5 raises
				// none.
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
		/// The setter accepts any length; the 255 limit is only in the column mapping.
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

		/// <summary>
		/// Like organizationAddress, mapped at 255 characters with no check in the setter.
		/// </summary>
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

		/// <summary>
		/// Virtual, so a subclass can add work before any field write. It is called only from
		/// setters whose value actually differs. With no subscribers it does nothing and the write
		/// still happens.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				// Every call passes the shared static args instead of building new ones.
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		/// <summary>
		/// Called after the field is assigned, with the literal property name from each setter.
		/// Renaming a property without updating that string would make listeners watch the wrong
		/// name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// A new PropertyChangedEventArgs is built on each call because it carries the
				// property name.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
