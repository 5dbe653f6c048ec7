/*
 * Maps rows of the dbo.userInfo table to objects for LINQ to SQL, keyed by rowID. The record holds
 * an organization number and a duty scope, five region levels A to E, a responsible person's name,
 * duty and contact, and an operator's name and contact. Every property uses one setter sequence.
 * An equal value is ignored. Otherwise the partial Changing hook runs, PropertyChanging is raised,
 * the field is written, PropertyChanged is raised with the property name, and the partial Changed
 * hook runs. Apart from description, every string column is NVarChar(50) NOT NULL in the mapping,
 * but the setters themselves accept null and any length. Those limits are checked only when the
 * row reaches the database.
 */
namespace EduClient2016 {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.userInfo")]
	public partial class userInfo : INotifyPropertyChanging, INotifyPropertyChanged {
		/// <summary>
		/// A single static event-args object with an empty name, reused for every PropertyChanging
		/// raised by any userInfo.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		private System.Guid _rowID;
		private System.Nullable<int> _state;
		private string _description;
		/// <summary>
		/// This is not nullable, unlike updateTime in excelTemplatePower, so the field always holds
		/// a DateTime; on a new object it is the default value.
		/// </summary>
		private System.DateTime _updateTime;
		private string _organizationNo;
		private string _dutyScope;
		/// <summary>
		/// Five separate region columns, each with its own field, hooks and notifications; none of
		/// them depends on another in this class.
		/// </summary>
		private string _regionA;
		private string _regionB;
		private string _regionC;
		private string _regionD;
		private string _regionE;
		private string _personName;
		private string _personDuty;
		private string _personContact;
		private string _operatorName;
		private string _operatorContact;
		#region 可扩展属性定义
		partial void OnCreated();
		partial void OnrowIDChanging(System.Guid value);
		partial void OnrowIDChanged();
		partial void OnstateChanging(System.Nullable<int> value);
		partial void OnstateChanged();
		partial void OndescriptionChanging(string value);
		partial void OndescriptionChanged();
		partial void OnupdateTimeChanging(System.DateTime value);
		partial void OnupdateTimeChanged();
		partial void OnorganizationNoChanging(string value);
		partial void OnorganizationNoChanged();
		partial void OndutyScopeChanging(string value);
		partial void OndutyScopeChanged();
		partial void OnregionAChanging(string value);
		partial void OnregionAChanged();
		partial void OnregionBChanging(string value);
		partial void OnregionBChanged();
		partial void OnregionCChanging(string value);
		partial void OnregionCChanged();
		partial void OnregionDChanging(string value);
		partial void OnregionDChanged();
		partial void OnregionEChanging(string value);
		partial void OnregionEChanged();
		partial void OnpersonNameChanging(string value);
		partial void OnpersonNameChanged();
		partial void OnpersonDutyChanging(string value);
		partial void OnpersonDutyChanged();
		partial void OnpersonContactChanging(string value);
		partial void OnpersonContactChanged();
		partial void OnoperatorNameChanging(string value);
		partial void OnoperatorNameChanged();
		partial void OnoperatorContactChanging(string value);
		partial void OnoperatorContactChanged();
		#endregion
		
		/// <summary>
		/// OnCreated runs once per construction, before any property has been assigned.
		/// </summary>
		public userInfo() {
			OnCreated();
		}
		
		/// <summary>
		/// The primary key, which LINQ to SQL uses to identify the row. It is not
		/// database-generated, so the caller assigns it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_rowID", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid rowID {
			get {
				return this._rowID;
			}
			set {
				if ((this._rowID != value)) {
					this.OnrowIDChanging(value);
					this.SendPropertyChanging();
					this._rowID = value;
					this.SendPropertyChanged("rowID");
					this.OnrowIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_state", DbType="Int")]
		public System.Nullable<int> state {
			get {
				return this._state;
			}
			set {
				// Lifted int? comparison: null and 0 are distinct, so switching between them
				// raises both events.
				if ((this._state != value)) {
					this.OnstateChanging(value);
					this.SendPropertyChanging();
					this._state = value;
					this.SendPropertyChanged("state");
					this.OnstateChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable text with no declared length limit; it is the only string column in this class
		/// that may be NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_description", DbType="NVarChar(MAX)")]
		public string description {
			get {
				return this._description;
			}
			set {
				if ((this._description != value)) {
					this.OndescriptionChanging(value);
					this.SendPropertyChanging();
					this._description = value;
					this.SendPropertyChanged("description");
					this.OndescriptionChanged();
				}
			}
		}
		
		/// <summary>
		/// SQL Server's datetime type starts at 1753, so the DateTime default (year 1) left in a
		/// new object is out of range; this must be set before insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_updateTime", DbType="DateTime NOT NULL")]
		public System.DateTime updateTime {
			get {
				return this._updateTime;
			}
			set {
				// DateTime equality compares ticks, so two values that differ only in Kind count
				// as equal and raise no events.
				if ((this._updateTime != value)) {
					this.OnupdateTimeChanging(value);
					this.SendPropertyChanging();
					this._updateTime = value;
					this.SendPropertyChanged("updateTime");
					this.OnupdateTimeChanged();
				}
			}
		}
		
		/// <summary>
		/// Declared NVarChar(50) NOT NULL with CanBeNull=false; the 50-character limit is not
		/// checked in the setter.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_organizationNo", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string organizationNo {
			get {
				return this._organizationNo;
			}
			set {
				if ((this._organizationNo != value)) {
					this.OnorganizationNoChanging(value);
					this.SendPropertyChanging();
					this._organizationNo = value;
					this.SendPropertyChanged("organizationNo");
					this.OnorganizationNoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dutyScope", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string dutyScope {
			get {
				return this._dutyScope;
			}
			set {
				if ((this._dutyScope != value)) {
					this.OndutyScopeChanging(value);
					this.SendPropertyChanging();
					this._dutyScope = value;
					this.SendPropertyChanged("dutyScope");
					this.OndutyScopeChanged();
				}
			}
		}
		
		/// <summary>
		/// Same pattern for regionA through regionE: a NOT NULL string column of up to 50
		/// characters, enforced only by the database.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_regionA", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string regionA {
			get {
				return this._regionA;
			}
			set {
				if ((this._regionA != value)) {
					this.OnregionAChanging(value);
					this.SendPropertyChanging();
					this._regionA = value;
					this.SendPropertyChanged("regionA");
					this.OnregionAChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_regionB", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string regionB {
			get {
				return this._regionB;
			}
			set {
				if ((this._regionB != value)) {
					this.OnregionBChanging(value);
					this.SendPropertyChanging();
					this._regionB = value;
					this.SendPropertyChanged("regionB");
					this.OnregionBChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_regionC", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string regionC {
			get {
				return this._regionC;
			}
			set {
				if ((this._regionC != value)) {
					this.OnregionCChanging(value);
					this.SendPropertyChanging();
					this._regionC = value;
					this.SendPropertyChanged("regionC");
					this.OnregionCChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_regionD", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string regionD {
			get {
				return this._regionD;
			}
			set {
				if ((this._regionD != value)) {
					this.OnregionDChanging(value);
					this.SendPropertyChanging();
					this._regionD = value;
					this.SendPropertyChanged("regionD");
					this.OnregionDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_regionE", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string regionE {
			get {
				return this._regionE;
			}
			set {
				if ((this._regionE != value)) {
					this.OnregionEChanging(value);
					this.SendPropertyChanging();
					this._regionE = value;
					this.SendPropertyChanged("regionE");
					this.OnregionEChanged();
				}
			}
		}
		
		/// <summary>
		/// The person and operator fields that follow are independent NOT NULL text columns;
		/// setting one does not touch the others.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_personName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string personName {
			get {
				return this._personName;
			}
			set {
				if ((this._personName != value)) {
					this.OnpersonNameChanging(value);
					this.SendPropertyChanging();
					this._personName = value;
					this.SendPropertyChanged("personName");
					this.OnpersonNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_personDuty", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string personDuty {
			get {
				return this._personDuty;
			}
			set {
				if ((this._personDuty != value)) {
					this.OnpersonDutyChanging(value);
					this.SendPropertyChanging();
					this._personDuty = value;
					this.SendPropertyChanged("personDuty");
					this.OnpersonDutyChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_personContact", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string personContact {
			get {
				return this._personContact;
			}
			set {
				if ((this._personContact != value)) {
					this.OnpersonContactChanging(value);
					this.SendPropertyChanging();
					this._personContact = value;
					this.SendPropertyChanged("personContact");
					this.OnpersonContactChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_operatorName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string operatorName {
			get {
				return this._operatorName;
			}
			set {
				if ((this._operatorName != value)) {
					this.OnoperatorNameChanging(value);
					this.SendPropertyChanging();
					this._operatorName = value;
					this.SendPropertyChanged("operatorName");
					this.OnoperatorNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_operatorContact", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string operatorContact {
			get {
				return this._operatorContact;
			}
			set {
				if ((this._operatorContact != value)) {
					this.OnoperatorContactChanging(value);
					this.SendPropertyChanging();
					this._operatorContact = value;
					this.SendPropertyChanged("operatorContact");
					this.OnoperatorContactChanged();
				}
			}
		}
		
		/// <summary>
		/// PropertyChanging is raised with an empty name, and PropertyChanged is raised with the
		/// exact property name, such as "regionC".
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Does nothing when no handler is attached, so untracked objects can be filled without
		/// events.
		/// </summary>
		protected virtual void SendPropertyChanging() {
			if ((this.PropertyChanging != null)) {
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Runs after the field has been written, so a handler that reads the property sees the new
		/// value.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName) {
			if ((this.PropertyChanged != null)) {
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
