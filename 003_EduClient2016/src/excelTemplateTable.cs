/*
 * Represents one row of dbo.excelTemplateTable for LINQ to SQL. Its first four columns (rowID key,
 * nullable state, description, updateTime) match codeAbsentState in name and type, followed by
 * nineteen more columns, three int and sixteen string, all mapped NOT NULL. Each setter ignores an
 * unchanged value and otherwise runs its Changing hook, the nameless PropertyChanging event, the
 * store, the named PropertyChanged event and its Changed hook, in that order. Instances are read
 * and written through the excelTemplateTable property of dataDBDataContext.
 */
#pragma warning disable 1591

namespace EduClient2016
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.excelTemplateTable")]
	public partial class excelTemplateTable : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared by all instances and never replaced; because its property name is empty, a
		/// PropertyChanging listener cannot tell templateName from fileName, only that this row is
		/// about to be modified.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Backing field for the primary key; since the column attribute names this field as
		/// Storage, values loaded from the database are written here directly, bypassing the setter
		/// and its events.
		/// </summary>
		private System.Guid _rowID;
		
		private System.Nullable<int> _state;
		
		private string _description;
		
		private System.DateTime _updateTime;

		/// <summary>
		/// recordYear and the two count fields are plain int mapped NOT NULL, so an unassigned
		/// value is 0; nothing here enforces a positive year or count.
		/// </summary>
		private int _recordYear;

		private string _templateBusinessGroup;

		private string _templateBusinessType;

		private string _templateCategory;

		private string _templateGroup;

		private string _templateType;

		private string _templateNo;

		private string _templateName;

		/// <summary>
		/// templateNoDisplay and executeSqlString are declared NVarChar(255), and every other
		/// string column except description is NVarChar(50); these lengths only inform the mapping
		/// and are not checked when a property is set.
		/// </summary>
		private string _templateNoDisplay;

		private string _fileName;

		private int _templateRowCount;

		private int _templateColumnCount;

		private string _ver;

		private string _dbName;

		private string _tableName;

		private string _viewName;

		private string _templateOwner;

		private string _dataSourceType;

		private string _executeSqlString;
		
		#region 可扩展性方法定义
		/// <summary>
		/// Hooks come in Changing/Changed pairs per column plus OnLoaded, OnValidate and OnCreated;
		/// a Changing hook receives the incoming value while the field still holds the old one, so
		/// a body supplied elsewhere can compare the two or throw to stop the assignment before any
		/// event is raised.
		/// </summary>
		partial void OnLoaded();
		partial void OnValidate(ChangeAction action);
		partial void OnCreated();
		partial void OnrowIDChanging(System.Guid value);
		partial void OnrowIDChanged();
		partial void OnstateChanging(System.Nullable<int> value);
		partial void OnstateChanged();
		partial void OndescriptionChanging(string value);
		partial void OndescriptionChanged();
		partial void OnupdateTimeChanging(System.DateTime value);
		partial void OnupdateTimeChanged();
		partial void OnrecordYearChanging(int value);
		partial void OnrecordYearChanged();
		partial void OntemplateBusinessGroupChanging(string value);
		partial void OntemplateBusinessGroupChanged();
		partial void OntemplateBusinessTypeChanging(string value);
		partial void OntemplateBusinessTypeChanged();
		partial void OntemplateCategoryChanging(string value);
		partial void OntemplateCategoryChanged();
		partial void OntemplateGroupChanging(string value);
		partial void OntemplateGroupChanged();
		partial void OntemplateTypeChanging(string value);
		partial void OntemplateTypeChanged();
		partial void OntemplateNoChanging(string value);
		partial void OntemplateNoChanged();
		partial void OntemplateNameChanging(string value);
		partial void OntemplateNameChanged();
		partial void OntemplateNoDisplayChanging(string value);
		partial void OntemplateNoDisplayChanged();
		partial void OnfileNameChanging(string value);
		partial void OnfileNameChanged();
		partial void OntemplateRowCountChanging(int value);
		partial void OntemplateRowCountChanged();
		partial void OntemplateColumnCountChanging(int value);
		partial void OntemplateColumnCountChanged();
		partial void OnverChanging(string value);
		partial void OnverChanged();
		partial void OndbNameChanging(string value);
		partial void OndbNameChanged();
		partial void OntableNameChanging(string value);
		partial void OntableNameChanged();
		partial void OnviewNameChanging(string value);
		partial void OnviewNameChanged();
		partial void OntemplateOwnerChanging(string value);
		partial void OntemplateOwnerChanged();
		partial void OndataSourceTypeChanging(string value);
		partial void OndataSourceTypeChanged();
		partial void OnexecuteSqlStringChanging(string value);
		partial void OnexecuteSqlStringChanged();
		#endregion
		
		/// <summary>
		/// Creates a detached entity that no context tracks until it is passed to InsertOnSubmit or
		/// Attach on a Table&lt;excelTemplateTable&gt;; all sixteen NOT NULL string columns start
		/// as null.
		/// </summary>
		public excelTemplateTable()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_rowID", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid rowID
		{
			get
			{
				return this._rowID;
			}
			set
			{
				// Guid comparison is by value, so assigning a new Guid equal to the current key
				// raises nothing.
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
		
		/// <summary>
		/// Nullable because state is mapped as Int without NOT NULL; a database NULL arrives here
		/// as null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_state", DbType="Int")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_description", DbType="NVarChar(MAX)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_updateTime", DbType="DateTime NOT NULL")]
		public System.DateTime updateTime
		{
			get
			{
				return this._updateTime;
			}
			set
			{
				// DateTime inequality compares ticks only, so a Utc and a Local value with the
				// same ticks count as equal and no event fires.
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
					this.OnrecordYearChanging(value);
					this.SendPropertyChanging();
					this._recordYear = value;
					this.SendPropertyChanged("recordYear");
					this.OnrecordYearChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_templateBusinessGroup", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string templateBusinessGroup
		{
			get
			{
				return this._templateBusinessGroup;
			}
			set
			{
				// String != compares contents ordinally, so a different string object with the
				// same text counts as unchanged, while a change in letter case alone, such as "A"
				// to "a", counts as a change.
				if ((this._templateBusinessGroup != value))
				{
					this.OntemplateBusinessGroupChanging(value);
					this.SendPropertyChanging();
					this._templateBusinessGroup = value;
					this.SendPropertyChanged("templateBusinessGroup");
					this.OntemplateBusinessGroupChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_templateBusinessType", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string templateBusinessType
		{
			get
			{
				return this._templateBusinessType;
			}
			set
			{
				if ((this._templateBusinessType != value))
				{
					this.OntemplateBusinessTypeChanging(value);
					this.SendPropertyChanging();
					this._templateBusinessType = value;
					this.SendPropertyChanged("templateBusinessType");
					this.OntemplateBusinessTypeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_templateCategory", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string templateCategory
		{
			get
			{
				return this._templateCategory;
			}
			set
			{
				if ((this._templateCategory != value))
				{
					this.OntemplateCategoryChanging(value);
					this.SendPropertyChanging();
					this._templateCategory = value;
					this.SendPropertyChanged("templateCategory");
					this.OntemplateCategoryChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_templateGroup", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string templateGroup
		{
			get
			{
				return this._templateGroup;
			}
			set
			{
				if ((this._templateGroup != value))
				{
					this.OntemplateGroupChanging(value);
					this.SendPropertyChanging();
					this._templateGroup = value;
					this.SendPropertyChanged("templateGroup");
					this.OntemplateGroupChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_templateType", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string templateType
		{
			get
			{
				return this._templateType;
			}
			set
			{
				if ((this._templateType != value))
				{
					this.OntemplateTypeChanging(value);
					this.SendPropertyChanging();
					this._templateType = value;
					this.SendPropertyChanged("templateType");
					this.OntemplateTypeChanged();
				}
			}
		}
		
		/// <summary>
		/// Not a key: only rowID carries IsPrimaryKey, so as far as this mapping knows two rows may
		/// share the same templateNo.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_templateNo", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string templateNo
		{
			get
			{
				return this._templateNo;
			}
			set
			{
				if ((this._templateNo != value))
				{
					this.OntemplateNoChanging(value);
					this.SendPropertyChanging();
					this._templateNo = value;
					this.SendPropertyChanged("templateNo");
					this.OntemplateNoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_templateName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string templateName
		{
			get
			{
				return this._templateName;
			}
			set
			{
				if ((this._templateName != value))
				{
					this.OntemplateNameChanging(value);
					this.SendPropertyChanging();
					this._templateName = value;
					this.SendPropertyChanged("templateName");
					this.OntemplateNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_templateNoDisplay", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string templateNoDisplay
		{
			get
			{
				return this._templateNoDisplay;
			}
			set
			{
				if ((this._templateNoDisplay != value))
				{
					this.OntemplateNoDisplayChanging(value);
					this.SendPropertyChanging();
					this._templateNoDisplay = value;
					this.SendPropertyChanged("templateNoDisplay");
					this.OntemplateNoDisplayChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fileName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string fileName
		{
			get
			{
				return this._fileName;
			}
			set
			{
				if ((this._fileName != value))
				{
					this.OnfileNameChanging(value);
					this.SendPropertyChanging();
					this._fileName = value;
					this.SendPropertyChanged("fileName");
					this.OnfileNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_templateRowCount", DbType="Int NOT NULL")]
		public int templateRowCount
		{
			get
			{
				return this._templateRowCount;
			}
			set
			{
				// Worked case: with templateRowCount at 10, setting 10 does nothing; setting 12
				// calls OntemplateRowCountChanging(12), raises PropertyChanging, stores 12, raises
				// PropertyChanged("templateRowCount") and calls OntemplateRowCountChanged.
				if ((this._templateRowCount != value))
				{
					this.OntemplateRowCountChanging(value);
					this.SendPropertyChanging();
					this._templateRowCount = value;
					this.SendPropertyChanged("templateRowCount");
					this.OntemplateRowCountChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_templateColumnCount", DbType="Int NOT NULL")]
		public int templateColumnCount
		{
			get
			{
				return this._templateColumnCount;
			}
			set
			{
				if ((this._templateColumnCount != value))
				{
					this.OntemplateColumnCountChanging(value);
					this.SendPropertyChanging();
					this._templateColumnCount = value;
					this.SendPropertyChanged("templateColumnCount");
					this.OntemplateColumnCountChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ver", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string ver
		{
			get
			{
				return this._ver;
			}
			set
			{
				if ((this._ver != value))
				{
					this.OnverChanging(value);
					this.SendPropertyChanging();
					this._ver = value;
					this.SendPropertyChanged("ver");
					this.OnverChanged();
				}
			}
		}
		
		/// <summary>
		/// dbName, tableName and viewName are only stored text in this class; nothing here opens or
		/// checks the objects they name.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dbName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string dbName
		{
			get
			{
				return this._dbName;
			}
			set
			{
				if ((this._dbName != value))
				{
					this.OndbNameChanging(value);
					this.SendPropertyChanging();
					this._dbName = value;
					this.SendPropertyChanged("dbName");
					this.OndbNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tableName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string tableName
		{
			get
			{
				return this._tableName;
			}
			set
			{
				if ((this._tableName != value))
				{
					this.OntableNameChanging(value);
					this.SendPropertyChanging();
					this._tableName = value;
					this.SendPropertyChanged("tableName");
					this.OntableNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_viewName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string viewName
		{
			get
			{
				return this._viewName;
			}
			set
			{
				if ((this._viewName != value))
				{
					this.OnviewNameChanging(value);
					this.SendPropertyChanging();
					this._viewName = value;
					this.SendPropertyChanged("viewName");
					this.OnviewNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_templateOwner", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string templateOwner
		{
			get
			{
				return this._templateOwner;
			}
			set
			{
				if ((this._templateOwner != value))
				{
					this.OntemplateOwnerChanging(value);
					this.SendPropertyChanging();
					this._templateOwner = value;
					this.SendPropertyChanged("templateOwner");
					this.OntemplateOwnerChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dataSourceType", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string dataSourceType
		{
			get
			{
				return this._dataSourceType;
			}
			set
			{
				if ((this._dataSourceType != value))
				{
					this.OndataSourceTypeChanging(value);
					this.SendPropertyChanging();
					this._dataSourceType = value;
					this.SendPropertyChanged("dataSourceType");
					this.OndataSourceTypeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_executeSqlString", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string executeSqlString
		{
			get
			{
				return this._executeSqlString;
			}
			set
			{
				// Last column setter; like the others it stores whatever string it is given, so
				// any check on its content has to sit in the OnexecuteSqlStringChanging hook or in
				// the caller.
				if ((this._executeSqlString != value))
				{
					this.OnexecuteSqlStringChanging(value);
					this.SendPropertyChanging();
					this._executeSqlString = value;
					this.SendPropertyChanged("executeSqlString");
					this.OnexecuteSqlStringChanged();
				}
			}
		}

		/// <summary>
		/// LINQ to SQL's change tracker subscribes to PropertyChanging on entities that implement
		/// it and copies a row's original values only when the first change notice arrives, instead
		/// of copying every loaded row.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// The null check covers the case with no subscribers, such as an instance created with new
		/// and never attached; the shared static args are always passed, never a fresh object.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Sends the exact name literal written in each setter; a property renamed without updating
		/// that literal would send the old name to bindings.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
