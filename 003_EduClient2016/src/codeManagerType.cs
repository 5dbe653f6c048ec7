/*
 * Maps one row of the dbo.codeManagerType table for LINQ to SQL. Each private field backs the
 * column named in its property's Column attribute, and rowID is the primary key. Every setter
 * follows one order: return early if the value is unchanged, call the property's Changing hook,
 * raise PropertyChanging, store the field, raise PropertyChanged with the property name, then call
 * the Changed hook. Raising PropertyChanging before the store lets a DataContext tracking the
 * object keep the old values first, so a later submit sees the difference and writes an update.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;
using System.ComponentModel;
namespace EduClient2016
{
	[System.Data.Linq.Mapping.TableAttribute(Name="dbo.codeManagerType")]
	public partial class codeManagerType : INotifyPropertyChanging, INotifyPropertyChanged
	{

		/// <summary>
		/// A single instance, shared by every object of this class and every property, is sent with
		/// each PropertyChanging event. Its empty name tells listeners only that some property is
		/// about to change, not which one.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private System.Guid _rowID;

		/// <summary>
		/// Nullable because the column allows NULL, so a new object starts with null here.
		/// </summary>
		private System.Nullable<int> _state;

		private string _description;

		/// <summary>
		/// Must be assigned before the row is inserted. Its default, DateTime.MinValue, is earlier
		/// than the 1753 lower bound of the SQL Server datetime type, so the database would reject
		/// it.
		/// </summary>
		private System.DateTime _updateTime;

		private int _sequenceID;

		private string _managerAttrib;

		private string _managerTypeGroup;

		private string _managerType;

		private string _managerTypeNo;

		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Runs the OnCreated hook. C# omits calls to a partial method that has no implementing
		/// declaration, so construction does nothing more unless one exists.
		/// </summary>
		public codeManagerType()
		{
			OnCreated();
		}

		/// <summary>
		/// LINQ to SQL identifies a tracked object by this key and does not accept a changed key on
		/// an object it already tracks. Set rowID before inserting or attaching.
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
				// This is a lifted comparison on Nullable<int>. Going from null to 3 counts as
				// unequal and raises both events; null to null counts as equal and raises nothing.
				if ((this._state != value))
				{
					this.OnstateChanging(value);
					// Raised before the assignment so change tracking can capture the old value.
					// After the store, the captured copy would already hold the new value and no
					// update would be detected.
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
		/// The column is NOT NULL and holds at most 50 characters. The setter checks neither null
		/// nor length, so an invalid value is only rejected when changes are submitted.
		/// </summary>
		[Column(Storage="_managerAttrib", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string managerAttrib
		{
			get
			{
				return this._managerAttrib;
			}
			set
			{
				// String != compares contents ordinally. Assigning an equal string from another
				// instance raises no events, but a change of letter case does.
				if ((this._managerAttrib != value))
				{
					this.OnmanagerAttribChanging(value);
					this.SendPropertyChanging();
					this._managerAttrib = value;
					this.SendPropertyChanged("managerAttrib");
					this.OnmanagerAttribChanged();
				}
			}
		}
		
		[Column(Storage="_managerTypeGroup", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string managerTypeGroup
		{
			get
			{
				return this._managerTypeGroup;
			}
			set
			{
				if ((this._managerTypeGroup != value))
				{
					this.OnmanagerTypeGroupChanging(value);
					this.SendPropertyChanging();
					this._managerTypeGroup = value;
					this.SendPropertyChanged("managerTypeGroup");
					this.OnmanagerTypeGroupChanged();
				}
			}
		}
		
		[Column(Storage="_managerType", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string managerType
		{
			get
			{
				return this._managerType;
			}
			set
			{
				if ((this._managerType != value))
				{
					this.OnmanagerTypeChanging(value);
					this.SendPropertyChanging();
					this._managerType = value;
					this.SendPropertyChanged("managerType");
					this.OnmanagerTypeChanged();
				}
			}
		}
		
		[Column(Storage="_managerTypeNo", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string managerTypeNo
		{
			get
			{
				return this._managerTypeNo;
			}
			set
			{
				if ((this._managerTypeNo != value))
				{
					this.OnmanagerTypeNoChanging(value);
					this.SendPropertyChanging();
					this._managerTypeNo = value;
					this.SendPropertyChanged("managerTypeNo");
					this.OnmanagerTypeNoChanged();
				}
			}
		}

		/// <summary>
		/// Virtual so a derived class can change how notification is raised. The null test skips
		/// raising when nobody has subscribed.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// Unlike the changing event, each call allocates new arguments carrying the
				// property name, so listeners learn exactly which property changed.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		#region Extensibility Method Definitions

		/// <summary>
		/// Each property has two hooks. The Changing hook gets the incoming value before anything
		/// happens, and the Changed hook runs after both events. An exception thrown from a
		/// Changing hook leaves the field unchanged and raises no events.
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

		partial void OnmanagerAttribChanging(string value);

		partial void OnmanagerAttribChanged();

		partial void OnmanagerTypeGroupChanging(string value);

		partial void OnmanagerTypeGroupChanged();

		partial void OnmanagerTypeChanging(string value);

		partial void OnmanagerTypeChanged();

		partial void OnmanagerTypeNoChanging(string value);

		partial void OnmanagerTypeNoChanged();

		#endregion
	}
}
