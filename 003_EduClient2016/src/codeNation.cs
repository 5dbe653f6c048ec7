/*
 * Maps one row of the dbo.codeNation table for LINQ to SQL, with rowID as the primary key and one
 * field behind each mapped property. A setter that receives a different value calls the property's
 * Changing hook, raises PropertyChanging, stores the value, raises PropertyChanged with the
 * property's name and then calls the Changed hook. The changing notification must come first so a
 * tracking DataContext copies the original values before they are overwritten.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;
using System.ComponentModel;
namespace EduClient2016
{
	[System.Data.Linq.Mapping.TableAttribute(Name="dbo.codeNation")]
	public partial class codeNation : INotifyPropertyChanging, INotifyPropertyChanged
	{

		/// <summary>
		/// Shared and reused for every changing notification; because its property name is empty,
		/// subscribers cannot tell which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private System.Guid _rowID;

		private System.Nullable<int> _state;

		/// <summary>
		/// NVarChar(MAX) and nullable, so null is a valid stored value here, unlike the NOT NULL
		/// name and number columns.
		/// </summary>
		private string _description;

		/// <summary>
		/// The column is NOT NULL, and the default DateTime.MinValue falls before the SQL Server
		/// datetime range that starts in 1753. Give it a real value before inserting.
		/// </summary>
		private System.DateTime _updateTime;

		private int _sequenceID;

		private string _nationName;

		private string _nationNo;

		private string _nationDescription;

		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// The only work done is the OnCreated hook. Without an implementing declaration of that
		/// partial method, C# removes the call.
		/// </summary>
		public codeNation()
		{
			OnCreated();
		}

		/// <summary>
		/// The primary key. A DataContext keys its identity cache on it, so it must be set, and
		/// unique, before the object is inserted.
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
				// Guid compares by value, so reassigning the same key raises no notifications.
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
		/// NVarChar(50) NOT NULL. Null or a name longer than 50 characters passes the setter and
		/// fails only when the row is written.
		/// </summary>
		[Column(Storage="_nationName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string nationName
		{
			get
			{
				return this._nationName;
			}
			set
			{
				if ((this._nationName != value))
				{
					this.OnnationNameChanging(value);
					this.SendPropertyChanging();
					this._nationName = value;
					this.SendPropertyChanged("nationName");
					this.OnnationNameChanged();
				}
			}
		}
		
		[Column(Storage="_nationNo", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string nationNo
		{
			get
			{
				return this._nationNo;
			}
			set
			{
				if ((this._nationNo != value))
				{
					this.OnnationNoChanging(value);
					this.SendPropertyChanging();
					this._nationNo = value;
					this.SendPropertyChanged("nationNo");
					this.OnnationNoChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable and unbounded in length, so this setter accepts any string, including null,
		/// without a database-side limit.
		/// </summary>
		[Column(Storage="_nationDescription", DbType="NVarChar(MAX)")]
		public string nationDescription
		{
			get
			{
				return this._nationDescription;
			}
			set
			{
				if ((this._nationDescription != value))
				{
					this.OnnationDescriptionChanging(value);
					// Raising the event before the field changes is what lets tracked changes be
					// detected; both events fire only when the value differs.
					this.SendPropertyChanging();
					this._nationDescription = value;
					this.SendPropertyChanged("nationDescription");
					this.OnnationDescriptionChanged();
				}
			}
		}

		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Creates new event arguments per call carrying the exact property name; nothing is raised
		/// when there are no subscribers.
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
		/// Changing hooks receive the new value while the old one is still stored, so an
		/// implementation can compare the two or throw to cancel the assignment.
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

		partial void OnnationNameChanging(string value);

		partial void OnnationNameChanged();

		partial void OnnationNoChanging(string value);

		partial void OnnationNoChanged();

		partial void OnnationDescriptionChanging(string value);

		partial void OnnationDescriptionChanged();

		#endregion
	}
}
