/*
 * Maps one row of the dbo.codeBaseCurriculum table to an object for LINQ to SQL, with each public
 * property bound to its backing field through a Column attribute. Every setter follows one
 * sequence: skip if the value is equal, run the partial Changing hook, raise PropertyChanging,
 * store the field, raise PropertyChanged with the property name, then run the partial Changed
 * hook. The two events let a DataContext or a data binding follow edits. Rows the framework loads
 * are written straight into the Storage fields, so loading raises no events.
 */
namespace EduClient2016
{
	using System;
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;

	/// <summary>
	/// 课程课程表
	/// </summary>
	[Table(Name="dbo.codeBaseCurriculum")]
	public partial class codeBaseCurriculum : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One args instance is built once for the type and passed with every PropertyChanging
		/// notification, whichever property changes, so a set allocates nothing for it. Handlers
		/// that need the property name get it only from PropertyChanged.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _rowID;
		
		/// <summary>
		/// Nullable to match the nullable Int column. In the setter, null and a number compare as
		/// different, so assigning null over 3 raises both events.
		/// </summary>
		private System.Nullable<int> _state;
		
		private string _description;
		
		/// <summary>
		/// Until assigned this holds DateTime.MinValue, which lies below the SQL Server datetime
		/// range, so it needs a real value before an insert.
		/// </summary>
		private System.DateTime _updateTime;
		
		private int _sequenceID;
		
		private int _recordYear;
		
		private string _curriculumType;
		
		private string _curriculumName;
		
		private string _curriculumNo;
		
		private int _primarySchool;
		
		private int _middleSchool;
		
		private int _highSchool;

		#region 可扩展性方法定义
		/// <summary>
		/// Partial hooks. Any that has no implementing body in another part of the class is removed
		/// together with its calls, so an unimplemented hook costs nothing in the setters.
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
		partial void OnrecordYearChanging(int value);
		partial void OnrecordYearChanged();
		partial void OncurriculumTypeChanging(string value);
		partial void OncurriculumTypeChanged();
		partial void OncurriculumNameChanging(string value);
		partial void OncurriculumNameChanged();
		partial void OncurriculumNoChanging(string value);
		partial void OncurriculumNoChanged();
		partial void OnprimarySchoolChanging(int value);
		partial void OnprimarySchoolChanged();
		partial void OnmiddleSchoolChanging(int value);
		partial void OnmiddleSchoolChanged();
		partial void OnhighSchoolChanging(int value);
		partial void OnhighSchoolChanged();
		#endregion

		public codeBaseCurriculum()
		{
			// Runs after the field initialisers. The constructor sets no column, so every field
			// starts at its type default.
			OnCreated();
		}


		/// <summary>
		/// IsPrimaryKey makes this the identity LINQ to SQL uses to match the object to its table
		/// row.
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
				// Equality guard: reassigning the current value raises no events and calls no
				// hooks, so a redundant set never marks the entity as changed.
				if ((this._rowID != value))
				{
					// The hook and PropertyChanging run before the field is written, so listeners
					// can still read the old value at this point.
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

		[Column(Storage="_recordYear", DbType="Int NOT NULL")]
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
		/// CanBeNull=false only declares the rule to the mapping. The setter itself checks neither
		/// null nor length, so a null or a string longer than 50 characters is passed on to the
		/// database.
		/// </summary>
		[Column(Storage="_curriculumType", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string curriculumType
		{
			get
			{
				return this._curriculumType;
			}
			set
			{
				// String != compares content ordinally, so a different instance with the same text
				// counts as unchanged.
				if ((this._curriculumType != value))
				{
					this.OncurriculumTypeChanging(value);
					this.SendPropertyChanging();
					this._curriculumType = value;
					this.SendPropertyChanged("curriculumType");
					this.OncurriculumTypeChanged();
				}
			}
		}

		[Column(Storage="_curriculumName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string curriculumName
		{
			get
			{
				return this._curriculumName;
			}
			set
			{
				if ((this._curriculumName != value))
				{
					this.OncurriculumNameChanging(value);
					this.SendPropertyChanging();
					this._curriculumName = value;
					this.SendPropertyChanged("curriculumName");
					this.OncurriculumNameChanged();
				}
			}
		}

		[Column(Storage="_curriculumNo", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string curriculumNo
		{
			get
			{
				return this._curriculumNo;
			}
			set
			{
				if ((this._curriculumNo != value))
				{
					this.OncurriculumNoChanging(value);
					this.SendPropertyChanging();
					this._curriculumNo = value;
					this.SendPropertyChanged("curriculumNo");
					this.OncurriculumNoChanged();
				}
			}
		}

		[Column(Storage="_primarySchool", DbType="Int NOT NULL")]
		public int primarySchool
		{
			get
			{
				return this._primarySchool;
			}
			set
			{
				if ((this._primarySchool != value))
				{
					this.OnprimarySchoolChanging(value);
					this.SendPropertyChanging();
					this._primarySchool = value;
					this.SendPropertyChanged("primarySchool");
					this.OnprimarySchoolChanged();
				}
			}
		}

		[Column(Storage="_middleSchool", DbType="Int NOT NULL")]
		public int middleSchool
		{
			get
			{
				return this._middleSchool;
			}
			set
			{
				if ((this._middleSchool != value))
				{
					this.OnmiddleSchoolChanging(value);
					this.SendPropertyChanging();
					this._middleSchool = value;
					this.SendPropertyChanged("middleSchool");
					this.OnmiddleSchoolChanged();
				}
			}
		}

		[Column(Storage="_highSchool", DbType="Int NOT NULL")]
		public int highSchool
		{
			get
			{
				return this._highSchool;
			}
			set
			{
				if ((this._highSchool != value))
				{
					this.OnhighSchoolChanging(value);
					this.SendPropertyChanging();
					this._highSchool = value;
					this.SendPropertyChanged("highSchool");
					this.OnhighSchoolChanged();
				}
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;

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
				// A new args object carries the name the setter passed. That name is a string
				// literal, so renaming a property also requires changing its literal.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
