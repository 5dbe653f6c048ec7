/*
 * Maps rows of the dbo.checkExpressDetail table to objects for LINQ to SQL, one property per
 * column, with rowID as the primary key. Every property setter follows the same sequence. It skips
 * equal values, calls the partial Changing hook, raises PropertyChanging, stores the field, raises
 * PropertyChanged with the column's property name, and then calls the partial Changed hook. A
 * DataContext that tracks the object can use the PropertyChanging event to note that the entity is
 * about to change before the old value is overwritten.
 */
namespace EduClient2016 {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.checkExpressDetail")]
	public partial class checkExpressDetail : INotifyPropertyChanging, INotifyPropertyChanged {
		/// <summary>
		/// A single static instance is shared by every checkExpressDetail and every property, so
		/// PropertyChanging never names the property that is changing; only PropertyChanged carries
		/// the name.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		private System.Guid _rowID;
		private int _expressID;
		private string _findParam;
		private string _dealParam;
		private int _isAccess;
		private string _findSql;
		private string _dealSql;
		#region 可扩展属性定义
		partial void OnCreated();
		partial void OnrowIDChanging(System.Guid value);
		partial void OnrowIDChanged();
		partial void OnexpressIDChanging(int value);
		partial void OnexpressIDChanged();
		partial void OnfindParamChanging(string value);
		partial void OnfindParamChanged();
		partial void OndealParamChanging(string value);
		partial void OndealParamChanged();
		partial void OnisAccessChanging(int value);
		partial void OnisAccessChanged();
		partial void OnfindSqlChanging(string value);
		partial void OnfindSqlChanged();
		partial void OndealSqlChanging(string value);
		partial void OndealSqlChanged();
		#endregion
		
		public checkExpressDetail() {
			OnCreated();
		}
		
		/// <summary>
		/// The mapping does not mark this key as IsDbGenerated, so LINQ to SQL inserts whatever
		/// Guid the caller put here; it must be set before the object is inserted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_rowID", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid rowID {
			get {
				return this._rowID;
			}
			set {
				// The equality guard means assigning the current value raises no events and calls
				// no hooks, so tracking sees no change.
				if ((this._rowID != value)) {
					this.OnrowIDChanging(value);
					// This is raised before the field is written, so a listener can still read the
					// old value from the object.
					this.SendPropertyChanging();
					this._rowID = value;
					this.SendPropertyChanged("rowID");
					this.OnrowIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_expressID", DbType="Int NOT NULL")]
		public int expressID {
			get {
				return this._expressID;
			}
			set {
				if ((this._expressID != value)) {
					this.OnexpressIDChanging(value);
					this.SendPropertyChanging();
					this._expressID = value;
					this.SendPropertyChanged("expressID");
					this.OnexpressIDChanged();
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false records the NOT NULL column in the mapping only; the setter itself still
		/// accepts null, and nothing here enforces the 255-character limit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_findParam", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string findParam {
			get {
				return this._findParam;
			}
			set {
				if ((this._findParam != value)) {
					this.OnfindParamChanging(value);
					this.SendPropertyChanging();
					this._findParam = value;
					this.SendPropertyChanged("findParam");
					this.OnfindParamChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dealParam", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string dealParam {
			get {
				return this._dealParam;
			}
			set {
				if ((this._dealParam != value)) {
					this.OndealParamChanging(value);
					this.SendPropertyChanging();
					this._dealParam = value;
					this.SendPropertyChanged("dealParam");
					this.OndealParamChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isAccess", DbType="Int NOT NULL")]
		public int isAccess {
			get {
				return this._isAccess;
			}
			set {
				if ((this._isAccess != value)) {
					this.OnisAccessChanging(value);
					this.SendPropertyChanging();
					this._isAccess = value;
					this.SendPropertyChanged("isAccess");
					this.OnisAccessChanged();
				}
			}
		}
		
		/// <summary>
		/// Unlike findParam, this column may be null and has no declared length limit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_findSql", DbType="NVarChar(MAX)")]
		public string findSql {
			get {
				return this._findSql;
			}
			set {
				if ((this._findSql != value)) {
					this.OnfindSqlChanging(value);
					this.SendPropertyChanging();
					this._findSql = value;
					this.SendPropertyChanged("findSql");
					this.OnfindSqlChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dealSql", DbType="NVarChar(MAX)")]
		public string dealSql {
			get {
				return this._dealSql;
			}
			set {
				if ((this._dealSql != value)) {
					this.OndealSqlChanging(value);
					this.SendPropertyChanging();
					this._dealSql = value;
					this.SendPropertyChanged("dealSql");
					this.OndealSqlChanged();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Passes the shared empty-name arguments, so a listener learns only which object is
		/// changing.
		/// </summary>
		protected virtual void SendPropertyChanging() {
			if ((this.PropertyChanging != null)) {
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Each call allocates new arguments that carry the given name, which matches the
		/// property's own name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName) {
			if ((this.PropertyChanged != null)) {
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
