/*
 * Maps one row of the dbo.excelTemplateCell table to an object for LINQ to SQL, holding a template
 * cell's position, style, merge and value columns. Each public property wraps a private field
 * named as Storage in its Column attribute. Every setter follows one sequence: compare with the
 * current value, call the OnXChanging hook, raise PropertyChanging, store, raise PropertyChanged
 * with the property name, then call the OnXChanged hook. Through INotifyPropertyChanging and
 * INotifyPropertyChanged a DataContext or a data-bound view can observe edits. The partial hooks
 * let another part of this partial class add checks or side effects without changing the setters.
 */
namespace Jaltavia.OfficeLibrary {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.excelTemplateCell")]
	public partial class excelTemplateCell : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// A single static instance is reused for every PropertyChanging event this class raises,
		/// so no allocation happens per change. It carries no property name, so a PropertyChanging
		/// listener cannot tell which property is about to change; only the PropertyChanged event
		/// that follows names it.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Each Column attribute names its field as Storage, so LINQ to SQL can fill these fields
		/// directly when it loads a row. Loading therefore does not run the setters, the hooks or
		/// the notifications.
		/// </summary>
		private System.Guid _rowID;
		
		/// <summary>
		/// _state is the only nullable value-type field, matching the column's plain Int mapping
		/// without NOT NULL; every other numeric, date and Guid column here is NOT NULL.
		/// </summary>
		private System.Nullable<int> _state;
		
		private string _description;
		
		/// <summary>
		/// Starts at default(DateTime), which lies outside the range of SQL Server's datetime type,
		/// so a new entity needs this set before it is inserted.
		/// </summary>
		private System.DateTime _updateTime;
		
		private int _recordYear;
		
		private string _templateNo;
		
		private string _cellType;
		
		private string _comment;
		
		private string _expression;
		
		private int _isRedaOnly;
		
		private int _isFill;
		
		private int _isTitle;
		
		private int _row;
		
		private string _columnTag;
		
		private double _excelBackgroundColor;
		
		private string _showBackgroundColor;
		
		private int _width;
		
		private int _height;
		
		private int _fontSize;
		
		private int _fontHorizontalAlignment;
		
		private int _fontColor;
		
		private string _fontName;
		
		private double _borderLeft;
		
		private double _borderTop;
		
		private double _borderRight;
		
		private double _borderBottom;
		
		private int _isMerge;
		
		/// <summary>
		/// The two merge counts are int while _mergeAreamRow and _mergeAreamColumn are double.
		/// Nothing in this class ties them to _isMerge or checks that the counts are positive.
		/// </summary>
		private int _mergeAreamRowsmCount;
		
		private int _mergeAreamColumnsmCount;
		
		private double _mergeAreamRow;
		
		private double _mergeAreamColumn;
		
		private string _cellValue;
		
		private int _DID;
		
    #region Extensibility Method Definitions
    /// <summary>
    /// When implemented, LINQ to SQL calls OnLoaded after it loads an entity and OnValidate with
    /// the pending ChangeAction during SubmitChanges. None of the setters below call either hook.
    /// </summary>
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    /// <summary>
    /// OnCreated runs only from the constructor, so code placed in it sees every field at its
    /// default value. It runs before any object initializer and before LINQ to SQL writes loaded
    /// values into the fields.
    /// </summary>
    partial void OnCreated();
    /// <summary>
    /// Each column has a Changing hook and a Changed hook. The Changing hook receives the proposed
    /// value while the field still holds the old one. The Changed hook runs after the field and
    /// PropertyChanged have been updated. An exception thrown from a Changing hook stops the
    /// assignment before any event fires.
    /// </summary>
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
    partial void OntemplateNoChanging(string value);
    partial void OntemplateNoChanged();
    partial void OncellTypeChanging(string value);
    partial void OncellTypeChanged();
    partial void OncommentChanging(string value);
    partial void OncommentChanged();
    partial void OnexpressionChanging(string value);
    partial void OnexpressionChanged();
    partial void OnisRedaOnlyChanging(int value);
    partial void OnisRedaOnlyChanged();
    partial void OnisFillChanging(int value);
    partial void OnisFillChanged();
    partial void OnisTitleChanging(int value);
    partial void OnisTitleChanged();
    partial void OnrowChanging(int value);
    partial void OnrowChanged();
    partial void OncolumnTagChanging(string value);
    partial void OncolumnTagChanged();
    partial void OnexcelBackgroundColorChanging(double value);
    partial void OnexcelBackgroundColorChanged();
    partial void OnshowBackgroundColorChanging(string value);
    partial void OnshowBackgroundColorChanged();
    partial void OnwidthChanging(int value);
    partial void OnwidthChanged();
    partial void OnheightChanging(int value);
    partial void OnheightChanged();
    partial void OnfontSizeChanging(int value);
    partial void OnfontSizeChanged();
    partial void OnfontHorizontalAlignmentChanging(int value);
    partial void OnfontHorizontalAlignmentChanged();
    partial void OnfontColorChanging(int value);
    partial void OnfontColorChanged();
    partial void OnfontNameChanging(string value);
    partial void OnfontNameChanged();
    partial void OnborderLeftChanging(double value);
    partial void OnborderLeftChanged();
    partial void OnborderTopChanging(double value);
    partial void OnborderTopChanged();
    partial void OnborderRightChanging(double value);
    partial void OnborderRightChanged();
    partial void OnborderBottomChanging(double value);
    partial void OnborderBottomChanged();
    partial void OnisMergeChanging(int value);
    partial void OnisMergeChanged();
    partial void OnmergeAreamRowsmCountChanging(int value);
    partial void OnmergeAreamRowsmCountChanged();
    partial void OnmergeAreamColumnsmCountChanging(int value);
    partial void OnmergeAreamColumnsmCountChanged();
    partial void OnmergeAreamRowChanging(double value);
    partial void OnmergeAreamRowChanged();
    partial void OnmergeAreamColumnChanging(double value);
    partial void OnmergeAreamColumnChanged();
    partial void OncellValueChanging(string value);
    partial void OncellValueChanged();
    partial void OnDIDChanging(int value);
    partial void OnDIDChanged();
    #endregion
		
		/// <summary>
		/// Leaves every field at its default: strings null, numbers zero, state null. As a result,
		/// the CanBeNull=false string columns must be assigned before the entity is inserted.
		/// </summary>
		public excelTemplateCell()
		{
			OnCreated();
		}
		
		/// <summary>
		/// rowID is the only column marked IsPrimaryKey. LINQ to SQL identifies, updates and
		/// deletes rows of this table by it, and keeps one tracked object per key in a DataContext.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_rowID", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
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
					// The hook and PropertyChanging run before the field changes, so observers can
					// still read the old value; PropertyChanged and the Changed hook run after it,
					// so they read the new one. Moving the assignment earlier or later would give
					// listeners the wrong value.
					this.OnrowIDChanging(value);
					this.SendPropertyChanging();
					this._rowID = value;
					this.SendPropertyChanged("rowID");
					this.OnrowIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_state", DbType="Int")]
		public System.Nullable<int> state
		{
			get
			{
				return this._state;
			}
			set
			{
				// This is a lifted comparison on int?: null against null counts as equal and
				// raises nothing, while null against 0 in either direction counts as a change.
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
		
		/// <summary>
		/// This column is NVarChar(MAX) without NOT NULL, so unlike every other string column of
		/// this entity, description may be stored as null.
		/// </summary>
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
				// DateTime equality compares ticks only, so a value that differs only in its Kind
				// is treated as unchanged and is not stored.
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
		
		/// <summary>
		/// CanBeNull=false tells LINQ to SQL the column is NOT NULL, but the setter itself accepts
		/// null. Nothing here checks the NVarChar(50) length, so longer text is not caught by this
		/// class.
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
				// String != compares contents, so assigning an equal string held in a separate
				// instance counts as no change and raises nothing.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cellType", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string cellType
		{
			get
			{
				return this._cellType;
			}
			set
			{
				if ((this._cellType != value))
				{
					this.OncellTypeChanging(value);
					this.SendPropertyChanging();
					this._cellType = value;
					this.SendPropertyChanged("cellType");
					this.OncellTypeChanged();
				}
			}
		}
		
		/// <summary>
		/// comment, expression and cellValue are NVarChar(500); the other NOT NULL string columns
		/// of this entity are NVarChar(50).
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_comment", DbType="NVarChar(500) NOT NULL", CanBeNull=false)]
		public string comment
		{
			get
			{
				return this._comment;
			}
			set
			{
				if ((this._comment != value))
				{
					this.OncommentChanging(value);
					this.SendPropertyChanging();
					this._comment = value;
					this.SendPropertyChanged("comment");
					this.OncommentChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_expression", DbType="NVarChar(500) NOT NULL", CanBeNull=false)]
		public string expression
		{
			get
			{
				return this._expression;
			}
			set
			{
				if ((this._expression != value))
				{
					this.OnexpressionChanging(value);
					this.SendPropertyChanging();
					this._expression = value;
					this.SendPropertyChanged("expression");
					this.OnexpressionChanged();
				}
			}
		}
		
		/// <summary>
		/// isRedaOnly, isFill, isTitle and isMerge are Int columns, not bit, so the class accepts
		/// any integer; nothing here limits them to zero or one.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isRedaOnly", DbType="Int NOT NULL")]
		public int isRedaOnly
		{
			get
			{
				return this._isRedaOnly;
			}
			set
			{
				if ((this._isRedaOnly != value))
				{
					this.OnisRedaOnlyChanging(value);
					this.SendPropertyChanging();
					this._isRedaOnly = value;
					this.SendPropertyChanged("isRedaOnly");
					this.OnisRedaOnlyChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isFill", DbType="Int NOT NULL")]
		public int isFill
		{
			get
			{
				return this._isFill;
			}
			set
			{
				if ((this._isFill != value))
				{
					this.OnisFillChanging(value);
					this.SendPropertyChanging();
					this._isFill = value;
					this.SendPropertyChanged("isFill");
					this.OnisFillChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isTitle", DbType="Int NOT NULL")]
		public int isTitle
		{
			get
			{
				return this._isTitle;
			}
			set
			{
				if ((this._isTitle != value))
				{
					this.OnisTitleChanging(value);
					this.SendPropertyChanging();
					this._isTitle = value;
					this.SendPropertyChanged("isTitle");
					this.OnisTitleChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_row", DbType="Int NOT NULL")]
		public int row
		{
			get
			{
				return this._row;
			}
			set
			{
				if ((this._row != value))
				{
					this.OnrowChanging(value);
					this.SendPropertyChanging();
					this._row = value;
					this.SendPropertyChanged("row");
					this.OnrowChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_columnTag", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string columnTag
		{
			get
			{
				return this._columnTag;
			}
			set
			{
				if ((this._columnTag != value))
				{
					this.OncolumnTagChanging(value);
					this.SendPropertyChanging();
					this._columnTag = value;
					this.SendPropertyChanged("columnTag");
					this.OncolumnTagChanged();
				}
			}
		}
		
		/// <summary>
		/// excelBackgroundColor is a double while showBackgroundColor is a string, so the two
		/// colour columns are stored separately and nothing here converts one into the other.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_excelBackgroundColor", DbType="Float NOT NULL")]
		public double excelBackgroundColor
		{
			get
			{
				return this._excelBackgroundColor;
			}
			set
			{
				// Doubles are compared with exact !=. For example, 0.1 + 0.2 is not equal to 0.3
				// and counts as a change. Because NaN never equals itself, assigning NaN raises
				// the events every time, even when the field already holds NaN.
				if ((this._excelBackgroundColor != value))
				{
					this.OnexcelBackgroundColorChanging(value);
					this.SendPropertyChanging();
					this._excelBackgroundColor = value;
					this.SendPropertyChanged("excelBackgroundColor");
					this.OnexcelBackgroundColorChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_showBackgroundColor", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string showBackgroundColor
		{
			get
			{
				return this._showBackgroundColor;
			}
			set
			{
				if ((this._showBackgroundColor != value))
				{
					this.OnshowBackgroundColorChanging(value);
					this.SendPropertyChanging();
					this._showBackgroundColor = value;
					this.SendPropertyChanged("showBackgroundColor");
					this.OnshowBackgroundColorChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_width", DbType="Int NOT NULL")]
		public int width
		{
			get
			{
				return this._width;
			}
			set
			{
				if ((this._width != value))
				{
					this.OnwidthChanging(value);
					this.SendPropertyChanging();
					this._width = value;
					this.SendPropertyChanged("width");
					this.OnwidthChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_height", DbType="Int NOT NULL")]
		public int height
		{
			get
			{
				return this._height;
			}
			set
			{
				if ((this._height != value))
				{
					this.OnheightChanging(value);
					this.SendPropertyChanging();
					this._height = value;
					this.SendPropertyChanged("height");
					this.OnheightChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fontSize", DbType="Int NOT NULL")]
		public int fontSize
		{
			get
			{
				return this._fontSize;
			}
			set
			{
				if ((this._fontSize != value))
				{
					this.OnfontSizeChanging(value);
					this.SendPropertyChanging();
					this._fontSize = value;
					this.SendPropertyChanged("fontSize");
					this.OnfontSizeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fontHorizontalAlignment", DbType="Int NOT NULL")]
		public int fontHorizontalAlignment
		{
			get
			{
				return this._fontHorizontalAlignment;
			}
			set
			{
				if ((this._fontHorizontalAlignment != value))
				{
					this.OnfontHorizontalAlignmentChanging(value);
					this.SendPropertyChanging();
					this._fontHorizontalAlignment = value;
					this.SendPropertyChanged("fontHorizontalAlignment");
					this.OnfontHorizontalAlignmentChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fontColor", DbType="Int NOT NULL")]
		public int fontColor
		{
			get
			{
				return this._fontColor;
			}
			set
			{
				if ((this._fontColor != value))
				{
					this.OnfontColorChanging(value);
					this.SendPropertyChanging();
					this._fontColor = value;
					this.SendPropertyChanged("fontColor");
					this.OnfontColorChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fontName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string fontName
		{
			get
			{
				return this._fontName;
			}
			set
			{
				if ((this._fontName != value))
				{
					this.OnfontNameChanging(value);
					this.SendPropertyChanging();
					this._fontName = value;
					this.SendPropertyChanged("fontName");
					this.OnfontNameChanged();
				}
			}
		}
		
		/// <summary>
		/// The four border columns are independent doubles; setting one raises events and hooks
		/// only for that property.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_borderLeft", DbType="Float NOT NULL")]
		public double borderLeft
		{
			get
			{
				return this._borderLeft;
			}
			set
			{
				if ((this._borderLeft != value))
				{
					this.OnborderLeftChanging(value);
					this.SendPropertyChanging();
					this._borderLeft = value;
					this.SendPropertyChanged("borderLeft");
					this.OnborderLeftChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_borderTop", DbType="Float NOT NULL")]
		public double borderTop
		{
			get
			{
				return this._borderTop;
			}
			set
			{
				if ((this._borderTop != value))
				{
					this.OnborderTopChanging(value);
					this.SendPropertyChanging();
					this._borderTop = value;
					this.SendPropertyChanged("borderTop");
					this.OnborderTopChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_borderRight", DbType="Float NOT NULL")]
		public double borderRight
		{
			get
			{
				return this._borderRight;
			}
			set
			{
				if ((this._borderRight != value))
				{
					this.OnborderRightChanging(value);
					this.SendPropertyChanging();
					this._borderRight = value;
					this.SendPropertyChanged("borderRight");
					this.OnborderRightChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_borderBottom", DbType="Float NOT NULL")]
		public double borderBottom
		{
			get
			{
				return this._borderBottom;
			}
			set
			{
				if ((this._borderBottom != value))
				{
					this.OnborderBottomChanging(value);
					this.SendPropertyChanging();
					this._borderBottom = value;
					this.SendPropertyChanged("borderBottom");
					this.OnborderBottomChanged();
				}
			}
		}
		
		/// <summary>
		/// Setting isMerge does not touch the merge count or position properties; callers must keep
		/// those in line themselves.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isMerge", DbType="Int NOT NULL")]
		public int isMerge
		{
			get
			{
				return this._isMerge;
			}
			set
			{
				if ((this._isMerge != value))
				{
					this.OnisMergeChanging(value);
					this.SendPropertyChanging();
					this._isMerge = value;
					this.SendPropertyChanged("isMerge");
					this.OnisMergeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_mergeAreamRowsmCount", DbType="Int NOT NULL")]
		public int mergeAreamRowsmCount
		{
			get
			{
				return this._mergeAreamRowsmCount;
			}
			set
			{
				if ((this._mergeAreamRowsmCount != value))
				{
					this.OnmergeAreamRowsmCountChanging(value);
					this.SendPropertyChanging();
					this._mergeAreamRowsmCount = value;
					this.SendPropertyChanged("mergeAreamRowsmCount");
					this.OnmergeAreamRowsmCountChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_mergeAreamColumnsmCount", DbType="Int NOT NULL")]
		public int mergeAreamColumnsmCount
		{
			get
			{
				return this._mergeAreamColumnsmCount;
			}
			set
			{
				if ((this._mergeAreamColumnsmCount != value))
				{
					this.OnmergeAreamColumnsmCountChanging(value);
					this.SendPropertyChanging();
					this._mergeAreamColumnsmCount = value;
					this.SendPropertyChanged("mergeAreamColumnsmCount");
					this.OnmergeAreamColumnsmCountChanged();
				}
			}
		}
		
		/// <summary>
		/// The merge position is a double mapped to Float NOT NULL, even though the merge counts
		/// above are int.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_mergeAreamRow", DbType="Float NOT NULL")]
		public double mergeAreamRow
		{
			get
			{
				return this._mergeAreamRow;
			}
			set
			{
				if ((this._mergeAreamRow != value))
				{
					this.OnmergeAreamRowChanging(value);
					this.SendPropertyChanging();
					this._mergeAreamRow = value;
					this.SendPropertyChanged("mergeAreamRow");
					this.OnmergeAreamRowChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_mergeAreamColumn", DbType="Float NOT NULL")]
		public double mergeAreamColumn
		{
			get
			{
				return this._mergeAreamColumn;
			}
			set
			{
				if ((this._mergeAreamColumn != value))
				{
					this.OnmergeAreamColumnChanging(value);
					this.SendPropertyChanging();
					this._mergeAreamColumn = value;
					this.SendPropertyChanged("mergeAreamColumn");
					this.OnmergeAreamColumnChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cellValue", DbType="NVarChar(500) NOT NULL", CanBeNull=false)]
		public string cellValue
		{
			get
			{
				return this._cellValue;
			}
			set
			{
				if ((this._cellValue != value))
				{
					this.OncellValueChanging(value);
					this.SendPropertyChanging();
					this._cellValue = value;
					this.SendPropertyChanged("cellValue");
					this.OncellValueChanged();
				}
			}
		}
		
		/// <summary>
		/// This is a plain Int NOT NULL column. It is not marked as a key, so LINQ to SQL does not
		/// use it to identify rows.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DID", DbType="Int NOT NULL")]
		public int DID
		{
			get
			{
				return this._DID;
			}
			set
			{
				if ((this._DID != value))
				{
					this.OnDIDChanging(value);
					this.SendPropertyChanging();
					this._DID = value;
					this.SendPropertyChanged("DID");
					this.OnDIDChanged();
				}
			}
		}
		
		/// <summary>
		/// These two events implement the notification interfaces. In this class they are raised
		/// only by the property setters, so values written during loading raise neither.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Protected virtual, so a derived class can intercept or replace the notification. With no
		/// subscribers it does nothing; otherwise it always passes the shared argument that carries
		/// no property name.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Allocates a new PropertyChangedEventArgs for each change, carrying the exact name string
		/// the setter passes, such as "fontSize", so bindings can match it to the property.
		/// Renaming a property without updating its string would leave listeners watching the old
		/// name.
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
