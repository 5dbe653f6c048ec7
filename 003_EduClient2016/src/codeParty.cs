/*
 * Maps one row of the dbo.codeParty table for LINQ to SQL, with one private field behind each
 * mapped property and rowID as the primary key. Setting a property to a different value runs the
 * property's Changing hook, PropertyChanging, the store, PropertyChanged with the property name
 * and then the Changed hook. The early changing notification is what allows a tracking DataContext
 * to record original values before they are replaced.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;
using System.ComponentModel;
namespace EduClient2016
{
	[System.Data.Linq.Mapping.TableAttribute(Name="dbo.codeParty")]
	public partial class codeParty : INotifyPropertyChanging, INotifyPropertyChanged
	{

		/// <summary>
		/// One shared, preallocated argument object for all changing notifications. Its empty
		/// property name means listeners are told only that the object is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private System.Guid _rowID;

		/// <summary>
		/// Nullable to match the Int column that permits NULL.
		/// </summary>
		private System.Nullable<int> _state;

		private string _description;

		/// <summary>
		/// Needs an explicit value before insert: the default DateTime.MinValue lies before 1753,
		/// the earliest value the SQL Server datetime column accepts.
		/// </summary>
		private System.DateTime _updateTime;

		private int _sequenceID;

		private string _partyName;

		private string _partyNo;

		private string _partyDescription;

		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Construction only runs the OnCreated hook, and C# drops that call if no implementing
		/// declaration of the partial method exists.
		/// </summary>
		public codeParty()
		{
			OnCreated();
		}

		/// <summary>
		/// Primary key used for identity tracking. Changing it on an object already tracked is not
		/// accepted by LINQ to SQL, so assign it first.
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
				// Plain int equality: assigning the current number, for example 5 over 5, skips
				// both hooks and both events.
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
		/// Both the name and the number columns are NOT NULL with a 50-character limit. The setters
		/// do not check either rule, so violations appear when changes are submitted.
		/// </summary>
		[Column(Storage="_partyName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string partyName
		{
			get
			{
				return this._partyName;
			}
			set
			{
				if ((this._partyName != value))
				{
					this.OnpartyNameChanging(value);
					this.SendPropertyChanging();
					this._partyName = value;
					this.SendPropertyChanged("partyName");
					this.OnpartyNameChanged();
				}
			}
		}
		
		[Column(Storage="_partyNo", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string partyNo
		{
			get
			{
				return this._partyNo;
			}
			set
			{
				if ((this._partyNo != value))
				{
					this.OnpartyNoChanging(value);
					this.SendPropertyChanging();
					this._partyNo = value;
					this.SendPropertyChanged("partyNo");
					this.OnpartyNoChanged();
				}
			}
		}
		
		/// <summary>
		/// Unlike partyName, this column is nullable and of unbounded length.
		/// </summary>
		[Column(Storage="_partyDescription", DbType="NVarChar(MAX)")]
		public string partyDescription
		{
			get
			{
				return this._partyDescription;
			}
			set
			{
				if ((this._partyDescription != value))
				{
					this.OnpartyDescriptionChanging(value);
					// Sent while the old value is still stored, so change tracking can keep it for
					// comparison.
					this.SendPropertyChanging();
					this._partyDescription = value;
					this.SendPropertyChanged("partyDescription");
					this.OnpartyDescriptionChanged();
				}
			}
		}

		/// <summary>
		/// Virtual, and guarded so that nothing is raised when no handler is attached.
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
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		#region Extensibility Method Definitions

		/// <summary>
		/// Hook declarations: OnCreated runs from the constructor, and each property's Changing and
		/// Changed hooks run on either side of its two events. Throwing from a Changing hook stops
		/// the assignment.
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

		partial void OnpartyNameChanging(string value);

		partial void OnpartyNameChanged();

		partial void OnpartyNoChanging(string value);

		partial void OnpartyNoChanged();

		partial void OnpartyDescriptionChanging(string value);

		partial void OnpartyDescriptionChanged();

		#endregion
	}
}
