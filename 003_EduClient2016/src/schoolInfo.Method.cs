/*
 * Maps rows of dbo.schoolInfo through LINQ to SQL using the same change-notifying setters:
 * compare, raise PropertyChanging, write the field, raise PropertyChanged with the name. Besides
 * the shared bookkeeping columns, a row holds keyID, organizationNo and businessTypeNo text plus
 * three nullable value columns of string, int and float type. Storage names the fields, so loading
 * from the database bypasses the setters and raises no events.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;
using System.Data;
using System.Linq.Expressions;
using System.Data.SqlClient;
using ALF;
using System.Windows;

namespace EduClient2016
{
	[Table(Name = "dbo.schoolInfo")]
	public class schoolInfo : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// A single empty-name instance serves every PropertyChanging raise, so listeners learn
		/// which property changed only from PropertyChanged.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private Guid _rowID;
		private Nullable<int> _state;
		private string _description;
		private DateTime _updateTime;
		private int _recordYear;
		private string _keyID;
		private string _organizationNo;
		private string _businessTypeNo;
		/// <summary>
		/// The three value columns are all nullable, and nothing here requires exactly one of them
		/// to be set; a row may carry none, one or several.
		/// </summary>
		private string _stringValue;
		private Nullable<int> _intValue;
		/// <summary>
		/// SQL Server's Float defaults to a 64-bit value, matching the double held here.
		/// </summary>
		private Nullable<double> _floatValue;

		public event PropertyChangingEventHandler PropertyChanging;
		public event PropertyChangedEventHandler PropertyChanged;

		public schoolInfo()
		{
		}

		/// <summary>
		/// Defaults to Guid.Empty and is not generated here, so callers assign it before inserting
		/// a row.
		/// </summary>
		[Column(Storage = "_rowID", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true)]
		public Guid rowID
		{
			get { return this._rowID; }
			set
			{
				if (this._rowID != value)
				{
					this.SendPropertyChanging();
					this._rowID = value;
					this.SendPropertyChanged("rowID");
				}
			}
		}

		[Column(Storage = "_state", DbType = "Int")]
		public Nullable<int> state
		{
			get { return this._state; }
			set
			{
				if (this._state != value)
				{
					this.SendPropertyChanging();
					this._state = value;
					this.SendPropertyChanged("state");
				}
			}
		}

		[Column(Storage = "_description", DbType = "NVarChar(MAX)")]
		public string description
		{
			get { return this._description; }
			set
			{
				if (this._description != value)
				{
					this.SendPropertyChanging();
					this._description = value;
					this.SendPropertyChanged("description");
				}
			}
		}

		[Column(Storage = "_updateTime", DbType = "DateTime NOT NULL")]
		public DateTime updateTime
		{
			get { return this._updateTime; }
			set
			{
				if (this._updateTime != value)
				{
					this.SendPropertyChanging();
					this._updateTime = value;
					this.SendPropertyChanged("updateTime");
				}
			}
		}

		[Column(Storage = "_recordYear", DbType = "Int NOT NULL")]
		public int recordYear
		{
			get { return this._recordYear; }
			set
			{
				if (this._recordYear != value)
				{
					this.SendPropertyChanging();
					this._recordYear = value;
					this.SendPropertyChanged("recordYear");
				}
			}
		}

		/// <summary>
		/// Starts as null although the column is NOT NULL, so it needs a value of at most 50
		/// characters before an insert.
		/// </summary>
		[Column(Storage = "_keyID", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
		public string keyID
		{
			get { return this._keyID; }
			set
			{
				if (this._keyID != value)
				{
					this.SendPropertyChanging();
					this._keyID = value;
					this.SendPropertyChanged("keyID");
				}
			}
		}

		[Column(Storage = "_organizationNo", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
		public string organizationNo
		{
			get { return this._organizationNo; }
			set
			{
				if (this._organizationNo != value)
				{
					this.SendPropertyChanging();
					this._organizationNo = value;
					this.SendPropertyChanged("organizationNo");
				}
			}
		}

		[Column(Storage = "_businessTypeNo", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
		public string businessTypeNo
		{
			get { return this._businessTypeNo; }
			set
			{
				if (this._businessTypeNo != value)
				{
					this.SendPropertyChanging();
					this._businessTypeNo = value;
					this.SendPropertyChanged("businessTypeNo");
				}
			}
		}

		[Column(Storage = "_stringValue", DbType = "NVarChar(50)")]
		public string stringValue
		{
			get { return this._stringValue; }
			set
			{
				if (this._stringValue != value)
				{
					this.SendPropertyChanging();
					this._stringValue = value;
					this.SendPropertyChanged("stringValue");
				}
			}
		}

		[Column(Storage = "_intValue", DbType = "Int")]
		public Nullable<int> intValue
		{
			get { return this._intValue; }
			set
			{
				if (this._intValue != value)
				{
					this.SendPropertyChanging();
					this._intValue = value;
					this.SendPropertyChanged("intValue");
				}
			}
		}

		[Column(Storage = "_floatValue", DbType = "Float")]
		public Nullable<double> floatValue
		{
			get { return this._floatValue; }
			set
			{
				// Compares value and presence separately. Example: null to 0.0 gives equal
				// defaults (0 and 0) but a different HasValue, so events fire; 2.5 to 2.5 matches
				// on both and nothing fires. NaN to NaN fires every time because NaN never equals
				// itself.
				if (this._floatValue.GetValueOrDefault() != value.GetValueOrDefault() || this._floatValue.HasValue != value.HasValue)
				{
					this.SendPropertyChanging();
					this._floatValue = value;
					this.SendPropertyChanged("floatValue");
				}
			}
		}

		protected virtual void SendPropertyChanging()
		{
			if (this.PropertyChanging != null)
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		protected virtual void SendPropertyChanged(string propertyName)
		{
			if (this.PropertyChanged != null)
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
