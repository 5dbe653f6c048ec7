/*
 * Maps rows of dbo.excelTemplateTable for LINQ to SQL: classification and identifier strings, a
 * file name, row and column counts, a version, database, table and view names, an owner, a data
 * source type and an SQL string. Unlike the cell entity, it implements no change-notification
 * interface, declares no partial hooks and marks no primary key. Each setter only stores a value
 * that differs from the current one. LINQ to SQL can load and query these objects but rejects
 * inserts, updates and deletes for an entity with no primary key. Edits to loaded instances are
 * not reported to any listener.
 */
namespace Jaltavia.OfficeLibrary {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.excelTemplateTable")]
	public partial class excelTemplateTable
	{
		
		/// <summary>
		/// LINQ to SQL writes each field directly through its Storage setting when a row is loaded;
		/// the setters run only when code assigns properties.
		/// </summary>
		private System.Guid _rowID;
		
		private System.Nullable<int> _state;
		
		private string _description;
		
		private System.DateTime _updateTime;
		
		private int _recordYear;
		
		private string _templateBusinessGroup;
		
		private string _templateBusinessType;
		
		private string _templateCategory;
		
		private string _templateGroup;
		
		private string _templateType;
		
		private string _templateNo;
		
		private string _templateName;
		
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
		
		/// <summary>
		/// This constructor is empty and has no OnCreated hook. All strings start null even though
		/// their columns are CanBeNull=false, and updateTime starts at default(DateTime).
		/// </summary>
		public excelTemplateTable()
		{
		}
		
		/// <summary>
		/// rowID is a uniqueidentifier column but is not marked IsPrimaryKey, and no other column
		/// is either. For that reason LINQ to SQL treats this table as read-only and does not track
		/// its rows for changes.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_rowID", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid rowID
		{
			get
			{
				return this._rowID;
			}
			set
			{
				// There are no events or hooks here, so a setter simply stores any value that
				// differs, and nothing else observes the change.
				if ((this._rowID != value))
				{
					this._rowID = value;
				}
			}
		}
		
		/// <summary>
		/// state is the only nullable value-type column of this entity; the lifted != treats null
		/// against null as equal.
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
					this._state = value;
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
					this._description = value;
				}
			}
		}
		
		/// <summary>
		/// DateTime NOT NULL; the comparison ignores Kind, and the default value lies outside SQL
		/// Server's datetime range.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_updateTime", DbType="DateTime NOT NULL")]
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
					this._updateTime = value;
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
					this._recordYear = value;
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
				if ((this._templateBusinessGroup != value))
				{
					this._templateBusinessGroup = value;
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
					this._templateBusinessType = value;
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
					this._templateCategory = value;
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
					this._templateGroup = value;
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
					this._templateType = value;
				}
			}
		}
		
		/// <summary>
		/// This has the same name and NVarChar(50) NOT NULL type as excelTemplateCell.templateNo.
		/// No association between the two entities is mapped in these classes, so any link must be
		/// made in queries.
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
					this._templateNo = value;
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
					this._templateName = value;
				}
			}
		}
		
		/// <summary>
		/// templateNoDisplay and executeSqlString allow 255 characters. Every other string column
		/// here is NVarChar(50), except description, which is NVarChar(MAX) and nullable.
		/// </summary>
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
					this._templateNoDisplay = value;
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
					this._fileName = value;
				}
			}
		}
		
		/// <summary>
		/// templateRowCount and templateColumnCount are plain ints; nothing here checks them
		/// against the cell rows or keeps them non-negative.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_templateRowCount", DbType="Int NOT NULL")]
		public int templateRowCount
		{
			get
			{
				return this._templateRowCount;
			}
			set
			{
				if ((this._templateRowCount != value))
				{
					this._templateRowCount = value;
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
					this._templateColumnCount = value;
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
					this._ver = value;
				}
			}
		}
		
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
					this._dbName = value;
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
					this._tableName = value;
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
					this._viewName = value;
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
					this._templateOwner = value;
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
					this._dataSourceType = value;
				}
			}
		}
		
		/// <summary>
		/// Holds SQL text as a plain string; this class only stores it and neither checks nor runs
		/// it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_executeSqlString", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string executeSqlString
		{
			get
			{
				return this._executeSqlString;
			}
			set
			{
				if ((this._executeSqlString != value))
				{
					this._executeSqlString = value;
				}
			}
		}
	}
}
