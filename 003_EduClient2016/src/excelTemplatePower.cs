/*
 * Maps rows of the dbo.excelTemplatePower table to objects for LINQ to SQL, with rowID as the
 * primary key and the other members as plain columns. Each setter compares the incoming value with
 * the stored field and does nothing when they are equal. Otherwise it runs a fixed sequence: the
 * partial Changing hook, PropertyChanging, the field write, PropertyChanged, and the partial
 * Changed hook. Partial hooks that no other part of the class implements are dropped by the
 * language, so by default only the two events fire. The class takes no part in setting updateTime
 * or state; the caller must supply them.
 */
namespace EduClient2016 {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.excelTemplatePower")]
	public partial class excelTemplatePower : INotifyPropertyChanging, INotifyPropertyChanged {
		/// <summary>
		/// One shared instance with an empty property name is used for every PropertyChanging
		/// notification, so it does not identify the changing column.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		private System.Guid _rowID;
		/// <summary>
		/// Nullable because the state column allows NULL, so a fresh object starts with no value
		/// rather than 0.
		/// </summary>
		private System.Nullable<int> _state;
		private string _description;
		private System.Nullable<System.DateTime> _updateTime;
		private int _recordYear;
		private string _templateNo;
		private string _businessTypeNo;
		/// <summary>
		/// An int column that is NOT NULL; a new object holds 0 here until it is assigned.
		/// </summary>
		private int _isLastYearCancel;
		private int _row;
		private string _columnTag;
		private int _DID;
		#region 可扩展属性定义
		partial void OnCreated();
		partial void OnrowIDChanging(System.Guid value);
		partial void OnrowIDChanged();
		partial void OnstateChanging(System.Nullable<int> value);
		partial void OnstateChanged();
		partial void OndescriptionChanging(string value);
		partial void OndescriptionChanged();
		partial void OnupdateTimeChanging(System.Nullable<System.DateTime> value);
		partial void OnupdateTimeChanged();
		partial void OnrecordYearChanging(int value);
		partial void OnrecordYearChanged();
		partial void OntemplateNoChanging(string value);
		partial void OntemplateNoChanged();
		partial void OnbusinessTypeNoChanging(string value);
		partial void OnbusinessTypeNoChanged();
		partial void OnisLastYearCancelChanging(int value);
		partial void OnisLastYearCancelChanged();
		partial void OnrowChanging(int value);
		partial void OnrowChanged();
		partial void OncolumnTagChanging(string value);
		partial void OncolumnTagChanged();
		partial void OnDIDChanging(int value);
		partial void OnDIDChanged();
		#endregion
		
		/// <summary>
		/// OnCreated runs before any property is set, so an implementation of it sees every field
		/// at its default.
		/// </summary>
		public excelTemplatePower() {
			OnCreated();
		}
		
		/// <summary>
		/// The primary key, used by LINQ to SQL to identify the row. It is not database-generated,
		/// so the caller supplies the Guid.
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
				// This uses lifted comparison on int?. For example, null to 0 counts as a change
				// and raises both events, while null to null counts as equal and raises nothing.
				if ((this._state != value)) {
					this.OnstateChanging(value);
					this.SendPropertyChanging();
					this._state = value;
					this.SendPropertyChanged("state");
					this.OnstateChanged();
				}
			}
		}
		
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
		/// Nullable DateTime matching a nullable datetime column; nothing in this class stamps it
		/// on change.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_updateTime", DbType="DateTime")]
		public System.Nullable<System.DateTime> updateTime {
			get {
				return this._updateTime;
			}
			set {
				// Lifted comparison: going from null to a date, or from a date to null, counts as
				// a change.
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
		/// This is held as an int here, while schoolBasicInfo stores its recordYear as an
		/// NVarChar(50) string, so values must be converted when the two tables are compared.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_recordYear", DbType="Int NOT NULL")]
		public int recordYear {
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
		
		/// <summary>
		/// Declared NVarChar(50) NOT NULL in the mapping, but the setter accepts null and strings
		/// of any length.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_templateNo", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string templateNo {
			get {
				return this._templateNo;
			}
			set {
				if ((this._templateNo != value)) {
					this.OntemplateNoChanging(value);
					this.SendPropertyChanging();
					this._templateNo = value;
					this.SendPropertyChanged("templateNo");
					this.OntemplateNoChanged();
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isLastYearCancel", DbType="Int NOT NULL")]
		public int isLastYearCancel {
			get {
				return this._isLastYearCancel;
			}
			set {
				if ((this._isLastYearCancel != value)) {
					this.OnisLastYearCancelChanging(value);
					this.SendPropertyChanging();
					this._isLastYearCancel = value;
					this.SendPropertyChanged("isLastYearCancel");
					this.OnisLastYearCancelChanged();
				}
			}
		}
		
		/// <summary>
		/// A member named row that maps a NOT NULL int column; it defaults to 0 until set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_row", DbType="Int NOT NULL")]
		public int row {
			get {
				return this._row;
			}
			set {
				if ((this._row != value)) {
					this.OnrowChanging(value);
					this.SendPropertyChanging();
					this._row = value;
					this.SendPropertyChanged("row");
					this.OnrowChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_columnTag", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string columnTag {
			get {
				return this._columnTag;
			}
			set {
				if ((this._columnTag != value)) {
					this.OncolumnTagChanging(value);
					this.SendPropertyChanging();
					this._columnTag = value;
					this.SendPropertyChanged("columnTag");
					this.OncolumnTagChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DID", DbType="Int NOT NULL")]
		public int DID {
			get {
				return this._DID;
			}
			set {
				if ((this._DID != value)) {
					this.OnDIDChanging(value);
					this.SendPropertyChanging();
					this._DID = value;
					this.SendPropertyChanged("DID");
					this.OnDIDChanged();
				}
			}
		}
		
		/// <summary>
		/// PropertyChanging always arrives with an empty property name. PropertyChanged names the
		/// property, for example "columnTag".
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// It is a no-op when nothing has subscribed, so setters work on objects that no
		/// DataContext is tracking.
		/// </summary>
		protected virtual void SendPropertyChanging() {
			if ((this.PropertyChanging != null)) {
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Called after the field is written, so a handler reading the property sees the new value.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName) {
			if ((this.PropertyChanged != null)) {
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
