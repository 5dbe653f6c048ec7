/*
 * Maps rows of the dbo.schoolBasicInfo table to objects for LINQ to SQL. The infoNo and infoValue
 * properties form a number-and-text pair. Each row is keyed by rowID and can optionally point to
 * an organization through a nullable Guid. All setters follow the same path. An equal value is
 * ignored. A different value runs the partial Changing hook and PropertyChanging, writes the
 * field, and then raises PropertyChanged and runs the partial Changed hook. The object holds no
 * state beyond its column fields and its two event handlers.
 */
namespace EduClient2016 {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.schoolBasicInfo")]
	public partial class schoolBasicInfo : INotifyPropertyChanging, INotifyPropertyChanged {
		/// <summary>
		/// Shared by all instances; because its property name is empty, PropertyChanging does not
		/// say which column changed.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		private System.Guid _rowID;
		private string _description;
		private System.Nullable<int> _state;
		/// <summary>
		/// This column is text (NVarChar(50) NOT NULL) here, while excelTemplatePower maps
		/// recordYear as an int.
		/// </summary>
		private string _recordYear;
		private string _businessTypeNo;
		private int _infoNo;
		private string _infoValue;
		private System.Nullable<System.Guid> _organizationID;
		#region 可扩展属性定义
		partial void OnCreated();
		partial void OnrowIDChanging(System.Guid value);
		partial void OnrowIDChanged();
		partial void OndescriptionChanging(string value);
		partial void OndescriptionChanged();
		partial void OnstateChanging(System.Nullable<int> value);
		partial void OnstateChanged();
		partial void OnrecordYearChanging(string value);
		partial void OnrecordYearChanged();
		partial void OnbusinessTypeNoChanging(string value);
		partial void OnbusinessTypeNoChanged();
		partial void OninfoNoChanging(int value);
		partial void OninfoNoChanged();
		partial void OninfoValueChanging(string value);
		partial void OninfoValueChanged();
		partial void OnorganizationIDChanging(System.Nullable<System.Guid> value);
		partial void OnorganizationIDChanged();
		#endregion
		
		/// <summary>
		/// The constructor only calls the optional OnCreated hook, so every field starts at its
		/// type's default.
		/// </summary>
		public schoolBasicInfo() {
			OnCreated();
		}
		
		/// <summary>
		/// The primary key, with no IsDbGenerated flag, so the Guid must be assigned by the caller
		/// before insert.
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
		
		/// <summary>
		/// This description is limited to NVarChar(50) and may be null, unlike the NVarChar(MAX)
		/// descriptions of the other tables.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_description", DbType="NVarChar(50)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_state", DbType="Int")]
		public System.Nullable<int> state {
			get {
				return this._state;
			}
			set {
				// Lifted comparison on int?, so null and 0 are treated as different values.
				if ((this._state != value)) {
					this.OnstateChanging(value);
					this.SendPropertyChanging();
					this._state = value;
					this.SendPropertyChanged("state");
					this.OnstateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_recordYear", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string recordYear {
			get {
				return this._recordYear;
			}
			set {
				if ((this._recordYear != value)) {
					this.OnrecordYearChanging(value);
					this.SendPropertyChanging();
					this._recordYear = value;
					this.SendPropertyChanged("recordYear");
					this.OnrecordYearChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_businessTypeNo", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string businessTypeNo {
			get {
				return this._businessTypeNo;
			}
			set {
				if ((this._businessTypeNo != value)) {
					this.OnbusinessTypeNoChanging(value);
					this.SendPropertyChanging();
					this._businessTypeNo = value;
					this.SendPropertyChanged("businessTypeNo");
					this.OnbusinessTypeNoChanged();
				}
			}
		}
		
		/// <summary>
		/// A NOT NULL int column; it holds 0 on a new object until it is assigned.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_infoNo", DbType="Int NOT NULL")]
		public int infoNo {
			get {
				return this._infoNo;
			}
			set {
				if ((this._infoNo != value)) {
					this.OninfoNoChanging(value);
					this.SendPropertyChanging();
					this._infoNo = value;
					this.SendPropertyChanged("infoNo");
					this.OninfoNoChanged();
				}
			}
		}
		
		/// <summary>
		/// This is stored as text even where it holds a number; the mapping marks it NOT NULL, but
		/// the setter does not reject null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_infoValue", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string infoValue {
			get {
				return this._infoValue;
			}
			set {
				if ((this._infoValue != value)) {
					this.OninfoValueChanging(value);
					this.SendPropertyChanging();
					this._infoValue = value;
					this.SendPropertyChanged("infoValue");
					this.OninfoValueChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable because the column allows NULL; a row need not belong to an organization.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_organizationID", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> organizationID {
			get {
				return this._organizationID;
			}
			set {
				// Comparing Guid? values: null to any Guid counts as a change, and two equal Guids
				// do not.
				if ((this._organizationID != value)) {
					this.OnorganizationIDChanging(value);
					this.SendPropertyChanging();
					this._organizationID = value;
					this.SendPropertyChanged("organizationID");
					this.OnorganizationIDChanged();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Fires before the field write so that tracking code can act while the old value is still
		/// in place.
		/// </summary>
		protected virtual void SendPropertyChanging() {
			if ((this.PropertyChanging != null)) {
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// A new PropertyChangedEventArgs is created on every real change and carries the literal
		/// property name passed by the setter.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName) {
			if ((this.PropertyChanged != null)) {
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
