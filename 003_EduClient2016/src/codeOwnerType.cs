/*
 * Maps one row of the dbo.codeOwnerType table for LINQ to SQL, each property reading and writing a
 * private field that backs one column, with rowID as the primary key. Setters act only on a real
 * change. They then run a fixed sequence: the property's Changing hook with the new value,
 * PropertyChanging, the store, PropertyChanged with the property name, and finally the Changed
 * hook. Notifying before the store lets a tracking DataContext snapshot the old values so
 * SubmitChanges can detect what changed.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;
using System.ComponentModel;
namespace EduClient2016
{
	[System.Data.Linq.Mapping.TableAttribute(Name="dbo.codeOwnerType")]
	public partial class codeOwnerType : INotifyPropertyChanging, INotifyPropertyChanged
	{

		/// <summary>
		/// Static and shared across all instances. The empty name marks every changing notification
		/// as "some property", so one preallocated object serves them all.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private System.Guid _rowID;

		private System.Nullable<int> _state;

		private string _description;

		/// <summary>
		/// Required by the NOT NULL column. Left at DateTime.MinValue, it is below the 1753 minimum
		/// of the SQL Server datetime type and the insert fails.
		/// </summary>
		private System.DateTime _updateTime;

		/// <summary>
		/// Not nullable, so an unset sequenceID is stored as 0 rather than NULL.
		/// </summary>
		private int _sequenceID;

		private string _ownerAttrib;

		private string _ownerTypeGroup;

		private string _ownerType;

		private string _ownerTypeNo;

		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;
		public codeOwnerType()
		{
			OnCreated();
		}

		/// <summary>
		/// The identity key for LINQ to SQL. Once the object is tracked its key must stay fixed, so
		/// assign it before inserting or attaching.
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
				// Comparison on nullable ints: null versus 0 is unequal and notifies, while 0
				// versus 0 or null versus null does nothing.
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
		
		/// <summary>
		/// Mapped as NOT NULL with CanBeNull=false and a 50-character limit. None of this is
		/// enforced by the setter, so null or longer text surfaces as an error on submit.
		/// </summary>
		[Column(Storage="_ownerAttrib", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string ownerAttrib
		{
			get
			{
				return this._ownerAttrib;
			}
			set
			{
				// Ordinal content comparison: a new string instance with the same characters is
				// treated as no change.
				if ((this._ownerAttrib != value))
				{
					this.OnownerAttribChanging(value);
					// Must precede the assignment. A tracker snapshotting on this event would
					// otherwise copy the new value and miss the update.
					this.SendPropertyChanging();
					this._ownerAttrib = value;
					this.SendPropertyChanged("ownerAttrib");
					this.OnownerAttribChanged();
				}
			}
		}
		
		[Column(Storage="_ownerTypeGroup", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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
					this.OnownerTypeGroupChanging(value);
					this.SendPropertyChanging();
					this._ownerTypeGroup = value;
					this.SendPropertyChanged("ownerTypeGroup");
					this.OnownerTypeGroupChanged();
				}
			}
		}
		
		[Column(Storage="_ownerType", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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
					this.OnownerTypeChanging(value);
					this.SendPropertyChanging();
					this._ownerType = value;
					this.SendPropertyChanged("ownerType");
					this.OnownerTypeChanged();
				}
			}
		}
		
		[Column(Storage="_ownerTypeNo", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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
					this.OnownerTypeNoChanging(value);
					this.SendPropertyChanging();
					this._ownerTypeNo = value;
					this.SendPropertyChanged("ownerTypeNo");
					this.OnownerTypeNoChanged();
				}
			}
		}

		/// <summary>
		/// Overridable notification point. With no subscribers the event field is null and nothing
		/// is raised.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Passes the specific property name, so bound listeners can refresh only that property.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		#region Extensibility Method Definitions

		/// <summary>
		/// The per-property hook pairs bracket each assignment. The Changing hook sees the incoming
		/// value with the old one still stored, and throwing there aborts the assignment before any
		/// event.
		/// </summary>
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

		partial void OnownerAttribChanging(string value);

		partial void OnownerAttribChanged();

		partial void OnownerTypeGroupChanging(string value);

		partial void OnownerTypeGroupChanged();

		partial void OnownerTypeChanging(string value);

		partial void OnownerTypeChanged();

		partial void OnownerTypeNoChanging(string value);

		partial void OnownerTypeNoChanged();

		#endregion
	}
}
