/*
 * Maps one row of the dbo.sysSchoolBusinessRelation table to a LINQ to SQL entity. Each public
 * property wraps a private backing field, and the column's Storage setting names that field. Every
 * setter runs the same sequence: it skips a value equal to the stored one, calls the column's
 * partial Changing hook, raises PropertyChanging, writes the field, raises PropertyChanged with
 * the property's name, then calls the partial Changed hook. Because the class implements
 * INotifyPropertyChanging, a tracking DataContext can learn of edits from these events instead of
 * comparing against stored originals. Warning 1591, about missing XML documentation on public
 * members, is off for the whole file and restored after the namespace.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.sysSchoolBusinessRelation")]
	public partial class sysSchoolBusinessRelation : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance is passed to every PropertyChanging raise, so raising that event
		/// allocates nothing per change. Its property name is String.Empty, so a listener learns
		/// only that some column of this object is about to change. It learns which column from the
		/// PropertyChanged that follows the write.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Backing field for the primary key. Because rowID's Storage names this field, LINQ to SQL
		/// writes it directly when it materializes a row. That load does not run the setter, its
		/// hooks or its events, so a freshly loaded object has no pending changes.
		/// </summary>
		private System.Guid _rowID;
		
		/// <summary>
		/// Nullable because the state column is plain Int with no NOT NULL. A newly constructed
		/// object holds null here until something assigns the property.
		/// </summary>
		private System.Nullable<int> _state;
		
		/// <summary>
		/// Starts as null on a new object. The description column allows NULL, so null can be
		/// persisted without any substitution.
		/// </summary>
		private string _description;
		
		/// <summary>
		/// Value-type field, so a new object holds DateTime.MinValue until updateTime is assigned.
		/// The column is DateTime NOT NULL and the field cannot represent null at all.
		/// </summary>
		private System.DateTime _updateTime;
		
		/// <summary>
		/// Int fields such as this start at 0 on a new object. Since both the field and its Int NOT
		/// NULL column are non-nullable, an unassigned 0 cannot be told apart from an explicitly
		/// stored 0.
		/// </summary>
		private int _recordYear;
		
		/// <summary>
		/// String fields for NVarChar NOT NULL columns start as null because the constructor does
		/// not fill them. The mapping declares these columns non-null, so a caller building a new
		/// row has to assign each one for the row to satisfy its column.
		/// </summary>
		private string _schoolAttrib;
		
		private string _schoolTypeGroup;
		
		private string _schoolType;
		
		private string _schoolTypeNo;
		
		/// <summary>
		/// One of the Guid columns that hold related identifiers as plain values: organization,
		/// business, region, and the statistics, gather, owner and manager organizations. The class
		/// declares no association attribute, so nothing loads a related object through these
		/// values.
		/// </summary>
		private System.Guid _organizationID;
		
		private string _organizationNo;
		
		private string _organizationName;
		
		private string _createBusinessTime;
		
		/// <summary>
		/// Flag-style values such as this are kept as int to match their Int NOT NULL columns. The
		/// setter accepts any int, so nothing in this class limits them to particular values.
		/// </summary>
		private int _isNation;
		
		private int _isCount;
		
		private int _isLastYearCancel;
		
		private int _isExistsDoubleLanguage;
		
		private int _isExistsHypotaxis;
		
		private int _isNetSchool;
		
		private string _universityType;
		
		private string _universityTypeNo;
		
		/// <summary>
		/// The four int fields from here down back Int NOT NULL columns. The setters check no range
		/// and keep no relation between the fields, so each can change without the others.
		/// </summary>
		private int _primaryAttendAge;
		
		private int _primaryProvisionsYear;
		
		private int _middleAttendAge;
		
		private int _middleProvisionsYear;
		
		private System.Guid _businessID;
		
		private string _businessName;
		
		private int _businessLevel;
		
		private string _structureType;
		
		private string _populationGroup;
		
		private string _populationType;
		
		private string _teachType;
		
		private string _businessType;
		
		private string _businessTypeNo;
		
		/// <summary>
		/// XA through XK and XX back twelve NVarChar(50) NOT NULL columns. Their setters have
		/// identical logic and differ only in field, hook and notification names.
		/// </summary>
		private string _XA;
		
		private string _XB;
		
		private string _XC;
		
		private string _XD;
		
		private string _XE;
		
		private string _XF;
		
		private string _XG;
		
		private string _XH;
		
		private string _XI;
		
		private string _XJ;
		
		private string _XK;
		
		private string _XX;
		
		/// <summary>
		/// regionID is a Guid, while regionNo and regionA through regionE are strings. Each setter
		/// works on its own field, so changing one leaves the others as they were, and nothing here
		/// keeps them consistent.
		/// </summary>
		private System.Guid _regionID;
		
		private string _regionNo;
		
		private string _regionA;
		
		private string _regionB;
		
		private string _regionC;
		
		private string _regionD;
		
		private string _regionE;
		
		private string _cityCountryGroup;
		
		private string _cityCountryType;
		
		private string _cityCountryTypeNo;
		
		/// <summary>
		/// This block repeats the organization-plus-region layout (type, level, ID, number, name,
		/// regions A to E) and adds statisticsPath. Its name and path columns allow 255 characters,
		/// where most text columns here allow 50.
		/// </summary>
		private string _statisticsOrganizationType;
		
		private int _statisticsOrganizationLevel;
		
		private System.Guid _statisticsOrganizationID;
		
		private string _statisticsOrganizationNo;
		
		private string _statisticsOrganizationName;
		
		private string _statisticsRegionA;
		
		private string _statisticsRegionB;
		
		private string _statisticsRegionC;
		
		private string _statisticsRegionD;
		
		private string _statisticsRegionE;
		
		private string _statisticsPath;
		
		/// <summary>
		/// Mirrors the statistics block field for field but has no path column.
		/// gatherOrganizationName is also NVarChar(255).
		/// </summary>
		private string _gatherOrganizationType;
		
		private int _gatherOrganizationLevel;
		
		private System.Guid _gatherOrganizationID;
		
		private string _gatherOrganizationNo;
		
		private string _gatherOrganizationName;
		
		private string _gatherRegionA;
		
		private string _gatherRegionB;
		
		private string _gatherRegionC;
		
		private string _gatherRegionD;
		
		private string _gatherRegionE;
		
		/// <summary>
		/// The owner block has an attribute, a type group, a type and a type number as text, then
		/// an organization Guid, number and name. Its name column is NVarChar(50), shorter than the
		/// statistics and gather names.
		/// </summary>
		private string _ownerAttrib;
		
		private string _ownerTypeGroup;
		
		private string _ownerType;
		
		private string _ownerTypeNo;
		
		private System.Guid _ownerOrganizationID;
		
		private string _ownerOrganizationNo;
		
		private string _ownerOrganizationName;
		
		/// <summary>
		/// The manager block has the same seven-field shape and column sizes as the owner block.
		/// The two blocks share no code path, so editing one never touches the other.
		/// </summary>
		private string _managerAttrib;
		
		private string _managerTypeGroup;
		
		private string _managerType;
		
		private string _managerTypeNo;
		
		private System.Guid _managerOrganizationID;
		
		private string _managerOrganizationNo;
		
		private string _managerOrganizationName;
		
		/// <summary>
		/// combineSchoolNo and combineSchoolID back nullable NVarChar(MAX) columns. combineSchoolID
		/// is a string, unlike the Guid-typed ID fields, so it holds arbitrary text or null.
		/// </summary>
		private string _combineSchoolNo;
		
		private string _combineSchoolID;
		
		/// <summary>
		/// Nullable like state; the isThisYearAdd column is plain Int without NOT NULL.
		/// </summary>
		private System.Nullable<int> _isThisYearAdd;
		
		/// <summary>
		/// result, operatorName and operatorEmail all map to nullable columns. result is
		/// NVarChar(MAX); the two operator columns are NVarChar(50).
		/// </summary>
		private string _result;
		
		private string _operatorName;
		
		private string _operatorEmail;
		
		#region 可扩展性方法定义
    		/// <summary>
    		/// LINQ to SQL calls OnLoaded after it has filled a new object from a query result,
    		/// when every backing field already holds the row's values. A partial method that no
    		/// part of the class implements is dropped together with its calls, so these hooks cost
    		/// nothing unless someone supplies a body.
    		/// </summary>
    		partial void OnLoaded();
    		/// <summary>
    		/// LINQ to SQL calls OnValidate during SubmitChanges and passes the pending
    		/// ChangeAction for this object, such as Insert, Update or Delete. An implementation
    		/// that throws here makes SubmitChanges fail with that exception.
    		/// </summary>
    		partial void OnValidate(System.Data.Linq.ChangeAction action);
    		/// <summary>
    		/// Runs from the constructor, so it also runs for objects that LINQ to SQL
    		/// materializes, before their fields are filled. Code that needs loaded column values
    		/// belongs in OnLoaded instead.
    		/// </summary>
    		partial void OnCreated();
    		/// <summary>
    		/// Each Changing hook receives the incoming value while the field still holds the old
    		/// one. An implementation can compare the two, or throw to reject the assignment before
    		/// any event fires or the field is touched.
    		/// </summary>
    		partial void OnrowIDChanging(System.Guid value);
        	/// <summary>
        	/// Changed hooks take no argument and run last, after PropertyChanged. An
        	/// implementation reads the new value back through the property.
        	/// </summary>
        	partial void OnrowIDChanged();
        	/// <summary>
        	/// Receives int?, so an implementation has to accept null as a legitimate incoming
        	/// value.
        	/// </summary>
        	partial void OnstateChanging(System.Nullable<int> value);
        	partial void OnstateChanged();
        	partial void OndescriptionChanging(string value);
        	partial void OndescriptionChanged();
        	/// <summary>
        	/// The setter compares with !=, which looks only at ticks. An assignment that differs
        	/// from the stored value only in DateTimeKind never reaches this hook.
        	/// </summary>
        	partial void OnupdateTimeChanging(System.DateTime value);
        	partial void OnupdateTimeChanged();
        	/// <summary>
        	/// Hooks for int columns get the raw int. No range filtering happens before they run,
        	/// so any bounds check belongs in an implementation here.
        	/// </summary>
        	partial void OnrecordYearChanging(int value);
        	partial void OnrecordYearChanged();
        	partial void OnschoolAttribChanging(string value);
        	partial void OnschoolAttribChanged();
        	partial void OnschoolTypeGroupChanging(string value);
        	partial void OnschoolTypeGroupChanged();
        	partial void OnschoolTypeChanging(string value);
        	partial void OnschoolTypeChanged();
        	partial void OnschoolTypeNoChanging(string value);
        	partial void OnschoolTypeNoChanged();
        	partial void OnorganizationIDChanging(System.Guid value);
        	partial void OnorganizationIDChanged();
        	partial void OnorganizationNoChanging(string value);
        	partial void OnorganizationNoChanged();
        	partial void OnorganizationNameChanging(string value);
        	partial void OnorganizationNameChanged();
        	partial void OncreateBusinessTimeChanging(string value);
        	partial void OncreateBusinessTimeChanged();
        	partial void OnisNationChanging(int value);
        	partial void OnisNationChanged();
        	partial void OnisCountChanging(int value);
        	partial void OnisCountChanged();
        	partial void OnisLastYearCancelChanging(int value);
        	partial void OnisLastYearCancelChanged();
        	partial void OnisExistsDoubleLanguageChanging(int value);
        	partial void OnisExistsDoubleLanguageChanged();
        	partial void OnisExistsHypotaxisChanging(int value);
        	partial void OnisExistsHypotaxisChanged();
        	partial void OnisNetSchoolChanging(int value);
        	partial void OnisNetSchoolChanged();
        	partial void OnuniversityTypeChanging(string value);
        	partial void OnuniversityTypeChanged();
        	partial void OnuniversityTypeNoChanging(string value);
        	partial void OnuniversityTypeNoChanged();
        	partial void OnprimaryAttendAgeChanging(int value);
        	partial void OnprimaryAttendAgeChanged();
        	partial void OnprimaryProvisionsYearChanging(int value);
        	partial void OnprimaryProvisionsYearChanged();
        	partial void OnmiddleAttendAgeChanging(int value);
        	partial void OnmiddleAttendAgeChanged();
        	partial void OnmiddleProvisionsYearChanging(int value);
        	partial void OnmiddleProvisionsYearChanged();
        	partial void OnbusinessIDChanging(System.Guid value);
        	partial void OnbusinessIDChanged();
        	partial void OnbusinessNameChanging(string value);
        	partial void OnbusinessNameChanged();
        	partial void OnbusinessLevelChanging(int value);
        	partial void OnbusinessLevelChanged();
        	partial void OnstructureTypeChanging(string value);
        	partial void OnstructureTypeChanged();
        	partial void OnpopulationGroupChanging(string value);
        	partial void OnpopulationGroupChanged();
        	partial void OnpopulationTypeChanging(string value);
        	partial void OnpopulationTypeChanged();
        	partial void OnteachTypeChanging(string value);
        	partial void OnteachTypeChanged();
        	partial void OnbusinessTypeChanging(string value);
        	partial void OnbusinessTypeChanged();
        	partial void OnbusinessTypeNoChanging(string value);
        	partial void OnbusinessTypeNoChanged();
        	/// <summary>
        	/// The XA to XX hook pairs follow the same pattern and are named after their columns.
        	/// Renaming a property means renaming its two hooks, because an implementation whose
        	/// name matches no declaration fails to build.
        	/// </summary>
        	partial void OnXAChanging(string value);
        	partial void OnXAChanged();
        	partial void OnXBChanging(string value);
        	partial void OnXBChanged();
        	partial void OnXCChanging(string value);
        	partial void OnXCChanged();
        	partial void OnXDChanging(string value);
        	partial void OnXDChanged();
        	partial void OnXEChanging(string value);
        	partial void OnXEChanged();
        	partial void OnXFChanging(string value);
        	partial void OnXFChanged();
        	partial void OnXGChanging(string value);
        	partial void OnXGChanged();
        	partial void OnXHChanging(string value);
        	partial void OnXHChanged();
        	partial void OnXIChanging(string value);
        	partial void OnXIChanged();
        	partial void OnXJChanging(string value);
        	partial void OnXJChanged();
        	partial void OnXKChanging(string value);
        	partial void OnXKChanged();
        	partial void OnXXChanging(string value);
        	partial void OnXXChanged();
        	partial void OnregionIDChanging(System.Guid value);
        	partial void OnregionIDChanged();
        	partial void OnregionNoChanging(string value);
        	partial void OnregionNoChanged();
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
        	partial void OncityCountryGroupChanging(string value);
        	partial void OncityCountryGroupChanged();
        	partial void OncityCountryTypeChanging(string value);
        	partial void OncityCountryTypeChanged();
        	partial void OncityCountryTypeNoChanging(string value);
        	partial void OncityCountryTypeNoChanged();
        	partial void OnstatisticsOrganizationTypeChanging(string value);
        	partial void OnstatisticsOrganizationTypeChanged();
        	partial void OnstatisticsOrganizationLevelChanging(int value);
        	partial void OnstatisticsOrganizationLevelChanged();
        	partial void OnstatisticsOrganizationIDChanging(System.Guid value);
        	partial void OnstatisticsOrganizationIDChanged();
        	partial void OnstatisticsOrganizationNoChanging(string value);
        	partial void OnstatisticsOrganizationNoChanged();
        	partial void OnstatisticsOrganizationNameChanging(string value);
        	partial void OnstatisticsOrganizationNameChanged();
        	partial void OnstatisticsRegionAChanging(string value);
        	partial void OnstatisticsRegionAChanged();
        	partial void OnstatisticsRegionBChanging(string value);
        	partial void OnstatisticsRegionBChanged();
        	partial void OnstatisticsRegionCChanging(string value);
        	partial void OnstatisticsRegionCChanged();
        	partial void OnstatisticsRegionDChanging(string value);
        	partial void OnstatisticsRegionDChanged();
        	partial void OnstatisticsRegionEChanging(string value);
        	partial void OnstatisticsRegionEChanged();
        	partial void OnstatisticsPathChanging(string value);
        	partial void OnstatisticsPathChanged();
        	partial void OngatherOrganizationTypeChanging(string value);
        	partial void OngatherOrganizationTypeChanged();
        	partial void OngatherOrganizationLevelChanging(int value);
        	partial void OngatherOrganizationLevelChanged();
        	partial void OngatherOrganizationIDChanging(System.Guid value);
        	partial void OngatherOrganizationIDChanged();
        	partial void OngatherOrganizationNoChanging(string value);
        	partial void OngatherOrganizationNoChanged();
        	partial void OngatherOrganizationNameChanging(string value);
        	partial void OngatherOrganizationNameChanged();
        	partial void OngatherRegionAChanging(string value);
        	partial void OngatherRegionAChanged();
        	partial void OngatherRegionBChanging(string value);
        	partial void OngatherRegionBChanged();
        	partial void OngatherRegionCChanging(string value);
        	partial void OngatherRegionCChanged();
        	partial void OngatherRegionDChanging(string value);
        	partial void OngatherRegionDChanged();
        	partial void OngatherRegionEChanging(string value);
        	partial void OngatherRegionEChanged();
        	partial void OnownerAttribChanging(string value);
        	partial void OnownerAttribChanged();
        	partial void OnownerTypeGroupChanging(string value);
        	partial void OnownerTypeGroupChanged();
        	partial void OnownerTypeChanging(string value);
        	partial void OnownerTypeChanged();
        	partial void OnownerTypeNoChanging(string value);
        	partial void OnownerTypeNoChanged();
        	partial void OnownerOrganizationIDChanging(System.Guid value);
        	partial void OnownerOrganizationIDChanged();
        	partial void OnownerOrganizationNoChanging(string value);
        	partial void OnownerOrganizationNoChanged();
        	partial void OnownerOrganizationNameChanging(string value);
        	partial void OnownerOrganizationNameChanged();
        	partial void OnmanagerAttribChanging(string value);
        	partial void OnmanagerAttribChanged();
        	partial void OnmanagerTypeGroupChanging(string value);
        	partial void OnmanagerTypeGroupChanged();
        	partial void OnmanagerTypeChanging(string value);
        	partial void OnmanagerTypeChanged();
        	partial void OnmanagerTypeNoChanging(string value);
        	partial void OnmanagerTypeNoChanged();
        	partial void OnmanagerOrganizationIDChanging(System.Guid value);
        	partial void OnmanagerOrganizationIDChanged();
        	partial void OnmanagerOrganizationNoChanging(string value);
        	partial void OnmanagerOrganizationNoChanged();
        	partial void OnmanagerOrganizationNameChanging(string value);
        	partial void OnmanagerOrganizationNameChanged();
        	partial void OncombineSchoolNoChanging(string value);
        	partial void OncombineSchoolNoChanged();
        	/// <summary>
        	/// Takes a string rather than a Guid, matching the NVarChar(MAX) column behind
        	/// combineSchoolID.
        	/// </summary>
        	partial void OncombineSchoolIDChanging(string value);
        	partial void OncombineSchoolIDChanged();
        	/// <summary>
        	/// Receives int?, so null arrives here whenever isThisYearAdd is cleared.
        	/// </summary>
        	partial void OnisThisYearAddChanging(System.Nullable<int> value);
        	partial void OnisThisYearAddChanged();
        	partial void OnresultChanging(string value);
        	partial void OnresultChanged();
        	partial void OnoperatorNameChanging(string value);
        	partial void OnoperatorNameChanged();
        	partial void OnoperatorEmailChanging(string value);
        	partial void OnoperatorEmailChanged();
    		#endregion
		
		/// <summary>
		/// Leaves every backing field at its default (null strings, 0 ints, null nullables,
		/// DateTime.MinValue) and raises no events during construction. A new object is not
		/// attached to any DataContext until some caller attaches it.
		/// </summary>
		public sysSchoolBusinessRelation()
		{
			// OnCreated is the constructor's only statement, so it is the single place to give new
			// objects starting values. Assigning through properties here raises events, but no
			// handler can be subscribed yet.
			OnCreated();
		}
		
		/// <summary>
		/// IsPrimaryKey makes rowID the identity LINQ to SQL uses to match a row to an
		/// already-tracked object and to address this row in UPDATE and DELETE statements.
		/// UniqueIdentifier NOT NULL maps to the non-nullable Guid.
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
				// Guid equality compares the full value, so reassigning the current key is a
				// no-op: no hooks run and no events are raised.
				if ((this._rowID != value))
				{
					// Runs before SendPropertyChanging, so an exception thrown from the hook
					// leaves the field unchanged and raises no event.
					this.OnrowIDChanging(value);
					// Raised while _rowID still holds the old key. A tracking DataContext depends
					// on this order to capture original values before the write happens.
					this.SendPropertyChanging();
					// Plain field store; the setter itself does no validation beyond the equality
					// check above.
					this._rowID = value;
					// The literal must match the property name exactly because bindings and other
					// listeners key on it. A rename that skips this string leaves them waiting for
					// a name that is never raised.
					this.SendPropertyChanged("rowID");
					// Runs after listeners have already seen the new value. Further changes made
					// here through other properties raise their own notifications.
					this.OnrowIDChanged();
				}
			}
		}
		
		/// <summary>
		/// The column has no NOT NULL and no CanBeNull=false, so LINQ to SQL treats it as nullable.
		/// That is why the property is int? rather than int.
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
				// Lifted comparison on int? works case by case. null to null counts as equal and
				// is skipped. null to 3 differs and proceeds. 3 to 3 is skipped. 3 to null
				// proceeds and stores null.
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
		/// NVarChar(MAX) without NOT NULL, so text of any length, or null, is accepted by both the
		/// setter and the column.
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
				// String != compares contents, not references. Replacing "abc" with another string
				// object holding "abc" raises nothing, while null versus "" counts as a change.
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
		
		/// <summary>
		/// SQL Server's DateTime has a narrower range and coarser precision than System.DateTime. A
		/// value assigned here may therefore come back from the database slightly different.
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
				// DateTime != compares ticks only. A Local value and a Utc value with the same
				// tick count are equal here, so that assignment is skipped.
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
		
		/// <summary>
		/// Plain int on an Int NOT NULL column. The setter does no range check, so 0, negatives or
		/// any other int are stored as given.
		/// </summary>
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
		/// CanBeNull=false tells LINQ to SQL that the column cannot hold NULL. The setter still
		/// stores a null it is handed, because the only check it makes is the equality test.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_schoolAttrib", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string schoolAttrib
		{
			get
			{
				return this._schoolAttrib;
			}
			set
			{
				if ((this._schoolAttrib != value))
				{
					this.OnschoolAttribChanging(value);
					this.SendPropertyChanging();
					this._schoolAttrib = value;
					this.SendPropertyChanged("schoolAttrib");
					this.OnschoolAttribChanged();
				}
			}
		}
		
		/// <summary>
		/// schoolTypeGroup, schoolType and schoolTypeNo are separate columns. Setting one leaves
		/// the other two as they were, so keeping them consistent falls to the caller.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_schoolTypeGroup", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string schoolTypeGroup
		{
			get
			{
				return this._schoolTypeGroup;
			}
			set
			{
				if ((this._schoolTypeGroup != value))
				{
					this.OnschoolTypeGroupChanging(value);
					this.SendPropertyChanging();
					this._schoolTypeGroup = value;
					this.SendPropertyChanged("schoolTypeGroup");
					this.OnschoolTypeGroupChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_schoolType", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string schoolType
		{
			get
			{
				return this._schoolType;
			}
			set
			{
				if ((this._schoolType != value))
				{
					this.OnschoolTypeChanging(value);
					this.SendPropertyChanging();
					this._schoolType = value;
					this.SendPropertyChanged("schoolType");
					this.OnschoolTypeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_schoolTypeNo", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string schoolTypeNo
		{
			get
			{
				return this._schoolTypeNo;
			}
			set
			{
				if ((this._schoolTypeNo != value))
				{
					this.OnschoolTypeNoChanging(value);
					this.SendPropertyChanging();
					this._schoolTypeNo = value;
					this.SendPropertyChanged("schoolTypeNo");
					this.OnschoolTypeNoChanged();
				}
			}
		}
		
		/// <summary>
		/// Only rowID carries IsPrimaryKey, so as far as this mapping is concerned any number of
		/// rows may share one organizationID.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_organizationID", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid organizationID
		{
			get
			{
				return this._organizationID;
			}
			set
			{
				if ((this._organizationID != value))
				{
					this.OnorganizationIDChanging(value);
					this.SendPropertyChanging();
					this._organizationID = value;
					this.SendPropertyChanged("organizationID");
					this.OnorganizationIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_organizationNo", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string organizationNo
		{
			get
			{
				return this._organizationNo;
			}
			set
			{
				if ((this._organizationNo != value))
				{
					this.OnorganizationNoChanging(value);
					this.SendPropertyChanging();
					this._organizationNo = value;
					this.SendPropertyChanged("organizationNo");
					this.OnorganizationNoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_organizationName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string organizationName
		{
			get
			{
				return this._organizationName;
			}
			set
			{
				if ((this._organizationName != value))
				{
					this.OnorganizationNameChanging(value);
					this.SendPropertyChanging();
					this._organizationName = value;
					this.SendPropertyChanged("organizationName");
					this.OnorganizationNameChanged();
				}
			}
		}
		
		/// <summary>
		/// Stored as NVarChar(50), not as a date type. The setter does no date parsing and keeps
		/// the text exactly as given, up to the column's length.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_createBusinessTime", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string createBusinessTime
		{
			get
			{
				return this._createBusinessTime;
			}
			set
			{
				if ((this._createBusinessTime != value))
				{
					this.OncreateBusinessTimeChanging(value);
					this.SendPropertyChanging();
					this._createBusinessTime = value;
					this.SendPropertyChanged("createBusinessTime");
					this.OncreateBusinessTimeChanged();
				}
			}
		}
		
		/// <summary>
		/// The setter compares and stores any int. Values other than 0 and 1 pass through
		/// unchanged, and so do the other flag-style columns that follow.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isNation", DbType="Int NOT NULL")]
		public int isNation
		{
			get
			{
				return this._isNation;
			}
			set
			{
				if ((this._isNation != value))
				{
					this.OnisNationChanging(value);
					this.SendPropertyChanging();
					this._isNation = value;
					this.SendPropertyChanged("isNation");
					this.OnisNationChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isCount", DbType="Int NOT NULL")]
		public int isCount
		{
			get
			{
				return this._isCount;
			}
			set
			{
				if ((this._isCount != value))
				{
					this.OnisCountChanging(value);
					this.SendPropertyChanging();
					this._isCount = value;
					this.SendPropertyChanged("isCount");
					this.OnisCountChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isLastYearCancel", DbType="Int NOT NULL")]
		public int isLastYearCancel
		{
			get
			{
				return this._isLastYearCancel;
			}
			set
			{
				if ((this._isLastYearCancel != value))
				{
					this.OnisLastYearCancelChanging(value);
					this.SendPropertyChanging();
					this._isLastYearCancel = value;
					this.SendPropertyChanged("isLastYearCancel");
					this.OnisLastYearCancelChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isExistsDoubleLanguage", DbType="Int NOT NULL")]
		public int isExistsDoubleLanguage
		{
			get
			{
				return this._isExistsDoubleLanguage;
			}
			set
			{
				if ((this._isExistsDoubleLanguage != value))
				{
					this.OnisExistsDoubleLanguageChanging(value);
					this.SendPropertyChanging();
					this._isExistsDoubleLanguage = value;
					this.SendPropertyChanged("isExistsDoubleLanguage");
					this.OnisExistsDoubleLanguageChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isExistsHypotaxis", DbType="Int NOT NULL")]
		public int isExistsHypotaxis
		{
			get
			{
				return this._isExistsHypotaxis;
			}
			set
			{
				if ((this._isExistsHypotaxis != value))
				{
					this.OnisExistsHypotaxisChanging(value);
					this.SendPropertyChanging();
					this._isExistsHypotaxis = value;
					this.SendPropertyChanged("isExistsHypotaxis");
					this.OnisExistsHypotaxisChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isNetSchool", DbType="Int NOT NULL")]
		public int isNetSchool
		{
			get
			{
				return this._isNetSchool;
			}
			set
			{
				if ((this._isNetSchool != value))
				{
					this.OnisNetSchoolChanging(value);
					this.SendPropertyChanging();
					this._isNetSchool = value;
					this.SendPropertyChanged("isNetSchool");
					this.OnisNetSchoolChanged();
				}
			}
		}
		
		/// <summary>
		/// universityType and universityTypeNo are independent NVarChar(50) NOT NULL strings.
		/// Updating one does not update the other.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_universityType", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string universityType
		{
			get
			{
				return this._universityType;
			}
			set
			{
				if ((this._universityType != value))
				{
					this.OnuniversityTypeChanging(value);
					this.SendPropertyChanging();
					this._universityType = value;
					this.SendPropertyChanged("universityType");
					this.OnuniversityTypeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_universityTypeNo", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string universityTypeNo
		{
			get
			{
				return this._universityTypeNo;
			}
			set
			{
				if ((this._universityTypeNo != value))
				{
					this.OnuniversityTypeNoChanging(value);
					this.SendPropertyChanging();
					this._universityTypeNo = value;
					this.SendPropertyChanged("universityTypeNo");
					this.OnuniversityTypeNoChanged();
				}
			}
		}
		
		/// <summary>
		/// Plain int column with no link enforced to primaryProvisionsYear or to the
		/// middleAttendAge and middleProvisionsYear pair. Each setter stands alone.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_primaryAttendAge", DbType="Int NOT NULL")]
		public int primaryAttendAge
		{
			get
			{
				return this._primaryAttendAge;
			}
			set
			{
				if ((this._primaryAttendAge != value))
				{
					this.OnprimaryAttendAgeChanging(value);
					this.SendPropertyChanging();
					this._primaryAttendAge = value;
					this.SendPropertyChanged("primaryAttendAge");
					this.OnprimaryAttendAgeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_primaryProvisionsYear", DbType="Int NOT NULL")]
		public int primaryProvisionsYear
		{
			get
			{
				return this._primaryProvisionsYear;
			}
			set
			{
				if ((this._primaryProvisionsYear != value))
				{
					this.OnprimaryProvisionsYearChanging(value);
					this.SendPropertyChanging();
					this._primaryProvisionsYear = value;
					this.SendPropertyChanged("primaryProvisionsYear");
					this.OnprimaryProvisionsYearChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_middleAttendAge", DbType="Int NOT NULL")]
		public int middleAttendAge
		{
			get
			{
				return this._middleAttendAge;
			}
			set
			{
				if ((this._middleAttendAge != value))
				{
					this.OnmiddleAttendAgeChanging(value);
					this.SendPropertyChanging();
					this._middleAttendAge = value;
					this.SendPropertyChanged("middleAttendAge");
					this.OnmiddleAttendAgeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_middleProvisionsYear", DbType="Int NOT NULL")]
		public int middleProvisionsYear
		{
			get
			{
				return this._middleProvisionsYear;
			}
			set
			{
				if ((this._middleProvisionsYear != value))
				{
					this.OnmiddleProvisionsYearChanging(value);
					this.SendPropertyChanging();
					this._middleProvisionsYear = value;
					this.SendPropertyChanged("middleProvisionsYear");
					this.OnmiddleProvisionsYearChanged();
				}
			}
		}
		
		/// <summary>
		/// Guid column with no key or association attribute, so LINQ to SQL stores it as a value
		/// and never resolves it to another object.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_businessID", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid businessID
		{
			get
			{
				return this._businessID;
			}
			set
			{
				if ((this._businessID != value))
				{
					this.OnbusinessIDChanging(value);
					this.SendPropertyChanging();
					this._businessID = value;
					this.SendPropertyChanged("businessID");
					this.OnbusinessIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_businessName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string businessName
		{
			get
			{
				return this._businessName;
			}
			set
			{
				if ((this._businessName != value))
				{
					this.OnbusinessNameChanging(value);
					this.SendPropertyChanging();
					this._businessName = value;
					this.SendPropertyChanged("businessName");
					this.OnbusinessNameChanged();
				}
			}
		}
		
		/// <summary>
		/// businessLevel is an Int NOT NULL column. A new object reports 0 here until the property
		/// is set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_businessLevel", DbType="Int NOT NULL")]
		public int businessLevel
		{
			get
			{
				return this._businessLevel;
			}
			set
			{
				if ((this._businessLevel != value))
				{
					this.OnbusinessLevelChanging(value);
					this.SendPropertyChanging();
					this._businessLevel = value;
					this.SendPropertyChanged("businessLevel");
					this.OnbusinessLevelChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_structureType", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string structureType
		{
			get
			{
				return this._structureType;
			}
			set
			{
				if ((this._structureType != value))
				{
					this.OnstructureTypeChanging(value);
					this.SendPropertyChanging();
					this._structureType = value;
					this.SendPropertyChanged("structureType");
					this.OnstructureTypeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_populationGroup", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string populationGroup
		{
			get
			{
				return this._populationGroup;
			}
			set
			{
				if ((this._populationGroup != value))
				{
					this.OnpopulationGroupChanging(value);
					this.SendPropertyChanging();
					this._populationGroup = value;
					this.SendPropertyChanged("populationGroup");
					this.OnpopulationGroupChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_populationType", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string populationType
		{
			get
			{
				return this._populationType;
			}
			set
			{
				if ((this._populationType != value))
				{
					this.OnpopulationTypeChanging(value);
					this.SendPropertyChanging();
					this._populationType = value;
					this.SendPropertyChanged("populationType");
					this.OnpopulationTypeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_teachType", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string teachType
		{
			get
			{
				return this._teachType;
			}
			set
			{
				if ((this._teachType != value))
				{
					this.OnteachTypeChanging(value);
					this.SendPropertyChanging();
					this._teachType = value;
					this.SendPropertyChanged("teachType");
					this.OnteachTypeChanged();
				}
			}
		}
		
		/// <summary>
		/// businessType and businessTypeNo are separate NVarChar(50) NOT NULL strings, like the
		/// school and university type pairs above.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_businessType", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string businessType
		{
			get
			{
				return this._businessType;
			}
			set
			{
				if ((this._businessType != value))
				{
					this.OnbusinessTypeChanging(value);
					this.SendPropertyChanging();
					this._businessType = value;
					this.SendPropertyChanged("businessType");
					this.OnbusinessTypeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_businessTypeNo", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string businessTypeNo
		{
			get
			{
				return this._businessTypeNo;
			}
			set
			{
				if ((this._businessTypeNo != value))
				{
					this.OnbusinessTypeNoChanging(value);
					this.SendPropertyChanging();
					this._businessTypeNo = value;
					this.SendPropertyChanged("businessTypeNo");
					this.OnbusinessTypeNoChanged();
				}
			}
		}
		
		/// <summary>
		/// NVarChar(50) NOT NULL with CanBeNull=false, like XB through XX. The setter does not
		/// check the 50-character limit, so only the database applies it when the row is written.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_XA", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string XA
		{
			get
			{
				return this._XA;
			}
			set
			{
				if ((this._XA != value))
				{
					this.OnXAChanging(value);
					// As in every setter, this fires after the hook and before the write, so
					// change tracking sees XA's old value.
					this.SendPropertyChanging();
					this._XA = value;
					// The event carries exactly "XA", so a listener that filters by property name
					// must use this spelling.
					this.SendPropertyChanged("XA");
					this.OnXAChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_XB", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string XB
		{
			get
			{
				return this._XB;
			}
			set
			{
				if ((this._XB != value))
				{
					this.OnXBChanging(value);
					this.SendPropertyChanging();
					this._XB = value;
					this.SendPropertyChanged("XB");
					this.OnXBChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_XC", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string XC
		{
			get
			{
				return this._XC;
			}
			set
			{
				if ((this._XC != value))
				{
					this.OnXCChanging(value);
					this.SendPropertyChanging();
					this._XC = value;
					this.SendPropertyChanged("XC");
					this.OnXCChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_XD", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string XD
		{
			get
			{
				return this._XD;
			}
			set
			{
				if ((this._XD != value))
				{
					this.OnXDChanging(value);
					this.SendPropertyChanging();
					this._XD = value;
					this.SendPropertyChanged("XD");
					this.OnXDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_XE", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string XE
		{
			get
			{
				return this._XE;
			}
			set
			{
				if ((this._XE != value))
				{
					this.OnXEChanging(value);
					this.SendPropertyChanging();
					this._XE = value;
					this.SendPropertyChanged("XE");
					this.OnXEChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_XF", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string XF
		{
			get
			{
				return this._XF;
			}
			set
			{
				if ((this._XF != value))
				{
					this.OnXFChanging(value);
					this.SendPropertyChanging();
					this._XF = value;
					this.SendPropertyChanged("XF");
					this.OnXFChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_XG", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string XG
		{
			get
			{
				return this._XG;
			}
			set
			{
				if ((this._XG != value))
				{
					this.OnXGChanging(value);
					this.SendPropertyChanging();
					this._XG = value;
					this.SendPropertyChanged("XG");
					this.OnXGChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_XH", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string XH
		{
			get
			{
				return this._XH;
			}
			set
			{
				if ((this._XH != value))
				{
					this.OnXHChanging(value);
					this.SendPropertyChanging();
					this._XH = value;
					this.SendPropertyChanged("XH");
					this.OnXHChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_XI", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string XI
		{
			get
			{
				return this._XI;
			}
			set
			{
				if ((this._XI != value))
				{
					this.OnXIChanging(value);
					this.SendPropertyChanging();
					this._XI = value;
					this.SendPropertyChanged("XI");
					this.OnXIChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_XJ", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string XJ
		{
			get
			{
				return this._XJ;
			}
			set
			{
				if ((this._XJ != value))
				{
					this.OnXJChanging(value);
					this.SendPropertyChanging();
					this._XJ = value;
					this.SendPropertyChanged("XJ");
					this.OnXJChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_XK", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string XK
		{
			get
			{
				return this._XK;
			}
			set
			{
				if ((this._XK != value))
				{
					this.OnXKChanging(value);
					this.SendPropertyChanging();
					this._XK = value;
					this.SendPropertyChanged("XK");
					this.OnXKChanged();
				}
			}
		}
		
		/// <summary>
		/// XX is mapped, compared and notified exactly like XA to XK. Nothing in this class orders
		/// or links these columns to one another.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_XX", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string XX
		{
			get
			{
				return this._XX;
			}
			set
			{
				if ((this._XX != value))
				{
					this.OnXXChanging(value);
					this.SendPropertyChanging();
					this._XX = value;
					this.SendPropertyChanged("XX");
					this.OnXXChanged();
				}
			}
		}
		
		/// <summary>
		/// regionID is a Guid value column with no association. Changing it does not refresh
		/// regionNo or regionA to regionE.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_regionID", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid regionID
		{
			get
			{
				return this._regionID;
			}
			set
			{
				if ((this._regionID != value))
				{
					this.OnregionIDChanging(value);
					this.SendPropertyChanging();
					this._regionID = value;
					this.SendPropertyChanged("regionID");
					this.OnregionIDChanged();
				}
			}
		}
		
		/// <summary>
		/// regionNo is NVarChar(50) NOT NULL. A new object holds null here until it is set, even
		/// though the column rejects NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_regionNo", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string regionNo
		{
			get
			{
				return this._regionNo;
			}
			set
			{
				if ((this._regionNo != value))
				{
					this.OnregionNoChanging(value);
					this.SendPropertyChanging();
					this._regionNo = value;
					this.SendPropertyChanged("regionNo");
					this.OnregionNoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_regionA", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string regionA
		{
			get
			{
				return this._regionA;
			}
			set
			{
				if ((this._regionA != value))
				{
					this.OnregionAChanging(value);
					this.SendPropertyChanging();
					this._regionA = value;
					this.SendPropertyChanged("regionA");
					this.OnregionAChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_regionB", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string regionB
		{
			get
			{
				return this._regionB;
			}
			set
			{
				if ((this._regionB != value))
				{
					this.OnregionBChanging(value);
					this.SendPropertyChanging();
					this._regionB = value;
					this.SendPropertyChanged("regionB");
					this.OnregionBChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_regionC", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string regionC
		{
			get
			{
				return this._regionC;
			}
			set
			{
				if ((this._regionC != value))
				{
					this.OnregionCChanging(value);
					this.SendPropertyChanging();
					this._regionC = value;
					this.SendPropertyChanged("regionC");
					this.OnregionCChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_regionD", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string regionD
		{
			get
			{
				return this._regionD;
			}
			set
			{
				if ((this._regionD != value))
				{
					this.OnregionDChanging(value);
					this.SendPropertyChanging();
					this._regionD = value;
					this.SendPropertyChanged("regionD");
					this.OnregionDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_regionE", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string regionE
		{
			get
			{
				return this._regionE;
			}
			set
			{
				if ((this._regionE != value))
				{
					this.OnregionEChanging(value);
					this.SendPropertyChanging();
					this._regionE = value;
					this.SendPropertyChanged("regionE");
					this.OnregionEChanged();
				}
			}
		}
		
		/// <summary>
		/// cityCountryGroup, cityCountryType and cityCountryTypeNo are independent NVarChar(50) NOT
		/// NULL strings with their own hooks and notifications.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cityCountryGroup", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string cityCountryGroup
		{
			get
			{
				return this._cityCountryGroup;
			}
			set
			{
				if ((this._cityCountryGroup != value))
				{
					this.OncityCountryGroupChanging(value);
					this.SendPropertyChanging();
					this._cityCountryGroup = value;
					this.SendPropertyChanged("cityCountryGroup");
					this.OncityCountryGroupChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cityCountryType", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string cityCountryType
		{
			get
			{
				return this._cityCountryType;
			}
			set
			{
				if ((this._cityCountryType != value))
				{
					this.OncityCountryTypeChanging(value);
					this.SendPropertyChanging();
					this._cityCountryType = value;
					this.SendPropertyChanged("cityCountryType");
					this.OncityCountryTypeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cityCountryTypeNo", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string cityCountryTypeNo
		{
			get
			{
				return this._cityCountryTypeNo;
			}
			set
			{
				if ((this._cityCountryTypeNo != value))
				{
					this.OncityCountryTypeNoChanging(value);
					this.SendPropertyChanging();
					this._cityCountryTypeNo = value;
					this.SendPropertyChanged("cityCountryTypeNo");
					this.OncityCountryTypeNoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_statisticsOrganizationType", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string statisticsOrganizationType
		{
			get
			{
				return this._statisticsOrganizationType;
			}
			set
			{
				if ((this._statisticsOrganizationType != value))
				{
					this.OnstatisticsOrganizationTypeChanging(value);
					this.SendPropertyChanging();
					this._statisticsOrganizationType = value;
					this.SendPropertyChanged("statisticsOrganizationType");
					this.OnstatisticsOrganizationTypeChanged();
				}
			}
		}
		
		/// <summary>
		/// Int NOT NULL, stored as a plain int. The setter does no range check, so the field starts
		/// at 0 and takes any int afterwards.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_statisticsOrganizationLevel", DbType="Int NOT NULL")]
		public int statisticsOrganizationLevel
		{
			get
			{
				return this._statisticsOrganizationLevel;
			}
			set
			{
				if ((this._statisticsOrganizationLevel != value))
				{
					this.OnstatisticsOrganizationLevelChanging(value);
					this.SendPropertyChanging();
					this._statisticsOrganizationLevel = value;
					this.SendPropertyChanged("statisticsOrganizationLevel");
					this.OnstatisticsOrganizationLevelChanged();
				}
			}
		}
		
		/// <summary>
		/// Guid column outside the key. Two rows may carry the same statisticsOrganizationID
		/// without conflict in this mapping.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_statisticsOrganizationID", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid statisticsOrganizationID
		{
			get
			{
				return this._statisticsOrganizationID;
			}
			set
			{
				if ((this._statisticsOrganizationID != value))
				{
					this.OnstatisticsOrganizationIDChanging(value);
					this.SendPropertyChanging();
					this._statisticsOrganizationID = value;
					this.SendPropertyChanged("statisticsOrganizationID");
					this.OnstatisticsOrganizationIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_statisticsOrganizationNo", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string statisticsOrganizationNo
		{
			get
			{
				return this._statisticsOrganizationNo;
			}
			set
			{
				if ((this._statisticsOrganizationNo != value))
				{
					this.OnstatisticsOrganizationNoChanging(value);
					this.SendPropertyChanging();
					this._statisticsOrganizationNo = value;
					this.SendPropertyChanged("statisticsOrganizationNo");
					this.OnstatisticsOrganizationNoChanged();
				}
			}
		}
		
		/// <summary>
		/// This column allows 255 characters, so a name that fits here can be too long for the
		/// NVarChar(50) organization, owner or manager name columns.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_statisticsOrganizationName", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string statisticsOrganizationName
		{
			get
			{
				return this._statisticsOrganizationName;
			}
			set
			{
				if ((this._statisticsOrganizationName != value))
				{
					this.OnstatisticsOrganizationNameChanging(value);
					this.SendPropertyChanging();
					this._statisticsOrganizationName = value;
					this.SendPropertyChanged("statisticsOrganizationName");
					this.OnstatisticsOrganizationNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_statisticsRegionA", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string statisticsRegionA
		{
			get
			{
				return this._statisticsRegionA;
			}
			set
			{
				if ((this._statisticsRegionA != value))
				{
					this.OnstatisticsRegionAChanging(value);
					this.SendPropertyChanging();
					this._statisticsRegionA = value;
					this.SendPropertyChanged("statisticsRegionA");
					this.OnstatisticsRegionAChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_statisticsRegionB", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string statisticsRegionB
		{
			get
			{
				return this._statisticsRegionB;
			}
			set
			{
				if ((this._statisticsRegionB != value))
				{
					this.OnstatisticsRegionBChanging(value);
					this.SendPropertyChanging();
					this._statisticsRegionB = value;
					this.SendPropertyChanged("statisticsRegionB");
					this.OnstatisticsRegionBChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_statisticsRegionC", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string statisticsRegionC
		{
			get
			{
				return this._statisticsRegionC;
			}
			set
			{
				if ((this._statisticsRegionC != value))
				{
					this.OnstatisticsRegionCChanging(value);
					this.SendPropertyChanging();
					this._statisticsRegionC = value;
					this.SendPropertyChanged("statisticsRegionC");
					this.OnstatisticsRegionCChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_statisticsRegionD", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string statisticsRegionD
		{
			get
			{
				return this._statisticsRegionD;
			}
			set
			{
				if ((this._statisticsRegionD != value))
				{
					this.OnstatisticsRegionDChanging(value);
					this.SendPropertyChanging();
					this._statisticsRegionD = value;
					this.SendPropertyChanged("statisticsRegionD");
					this.OnstatisticsRegionDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_statisticsRegionE", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string statisticsRegionE
		{
			get
			{
				return this._statisticsRegionE;
			}
			set
			{
				if ((this._statisticsRegionE != value))
				{
					this.OnstatisticsRegionEChanging(value);
					this.SendPropertyChanging();
					this._statisticsRegionE = value;
					this.SendPropertyChanged("statisticsRegionE");
					this.OnstatisticsRegionEChanged();
				}
			}
		}
		
		/// <summary>
		/// statisticsPath is NVarChar(255) NOT NULL. The setter stores the text as given, without
		/// splitting or checking it against the region fields.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_statisticsPath", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string statisticsPath
		{
			get
			{
				return this._statisticsPath;
			}
			set
			{
				if ((this._statisticsPath != value))
				{
					this.OnstatisticsPathChanging(value);
					this.SendPropertyChanging();
					this._statisticsPath = value;
					this.SendPropertyChanged("statisticsPath");
					this.OnstatisticsPathChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_gatherOrganizationType", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string gatherOrganizationType
		{
			get
			{
				return this._gatherOrganizationType;
			}
			set
			{
				if ((this._gatherOrganizationType != value))
				{
					this.OngatherOrganizationTypeChanging(value);
					this.SendPropertyChanging();
					this._gatherOrganizationType = value;
					this.SendPropertyChanged("gatherOrganizationType");
					this.OngatherOrganizationTypeChanged();
				}
			}
		}
		
		/// <summary>
		/// gatherOrganizationLevel is Int NOT NULL and behaves like statisticsOrganizationLevel,
		/// starting at 0 on a new object.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_gatherOrganizationLevel", DbType="Int NOT NULL")]
		public int gatherOrganizationLevel
		{
			get
			{
				return this._gatherOrganizationLevel;
			}
			set
			{
				if ((this._gatherOrganizationLevel != value))
				{
					this.OngatherOrganizationLevelChanging(value);
					this.SendPropertyChanging();
					this._gatherOrganizationLevel = value;
					this.SendPropertyChanged("gatherOrganizationLevel");
					this.OngatherOrganizationLevelChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_gatherOrganizationID", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid gatherOrganizationID
		{
			get
			{
				return this._gatherOrganizationID;
			}
			set
			{
				if ((this._gatherOrganizationID != value))
				{
					this.OngatherOrganizationIDChanging(value);
					this.SendPropertyChanging();
					this._gatherOrganizationID = value;
					this.SendPropertyChanged("gatherOrganizationID");
					this.OngatherOrganizationIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_gatherOrganizationNo", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string gatherOrganizationNo
		{
			get
			{
				return this._gatherOrganizationNo;
			}
			set
			{
				if ((this._gatherOrganizationNo != value))
				{
					this.OngatherOrganizationNoChanging(value);
					this.SendPropertyChanging();
					this._gatherOrganizationNo = value;
					this.SendPropertyChanged("gatherOrganizationNo");
					this.OngatherOrganizationNoChanged();
				}
			}
		}
		
		/// <summary>
		/// Also NVarChar(255), matching statisticsOrganizationName rather than the 50-character
		/// name columns.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_gatherOrganizationName", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string gatherOrganizationName
		{
			get
			{
				return this._gatherOrganizationName;
			}
			set
			{
				if ((this._gatherOrganizationName != value))
				{
					this.OngatherOrganizationNameChanging(value);
					this.SendPropertyChanging();
					this._gatherOrganizationName = value;
					this.SendPropertyChanged("gatherOrganizationName");
					this.OngatherOrganizationNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_gatherRegionA", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string gatherRegionA
		{
			get
			{
				return this._gatherRegionA;
			}
			set
			{
				if ((this._gatherRegionA != value))
				{
					this.OngatherRegionAChanging(value);
					this.SendPropertyChanging();
					this._gatherRegionA = value;
					this.SendPropertyChanged("gatherRegionA");
					this.OngatherRegionAChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_gatherRegionB", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string gatherRegionB
		{
			get
			{
				return this._gatherRegionB;
			}
			set
			{
				if ((this._gatherRegionB != value))
				{
					this.OngatherRegionBChanging(value);
					this.SendPropertyChanging();
					this._gatherRegionB = value;
					this.SendPropertyChanged("gatherRegionB");
					this.OngatherRegionBChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_gatherRegionC", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string gatherRegionC
		{
			get
			{
				return this._gatherRegionC;
			}
			set
			{
				if ((this._gatherRegionC != value))
				{
					this.OngatherRegionCChanging(value);
					this.SendPropertyChanging();
					this._gatherRegionC = value;
					this.SendPropertyChanged("gatherRegionC");
					this.OngatherRegionCChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_gatherRegionD", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string gatherRegionD
		{
			get
			{
				return this._gatherRegionD;
			}
			set
			{
				if ((this._gatherRegionD != value))
				{
					this.OngatherRegionDChanging(value);
					this.SendPropertyChanging();
					this._gatherRegionD = value;
					this.SendPropertyChanged("gatherRegionD");
					this.OngatherRegionDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_gatherRegionE", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string gatherRegionE
		{
			get
			{
				return this._gatherRegionE;
			}
			set
			{
				if ((this._gatherRegionE != value))
				{
					this.OngatherRegionEChanging(value);
					this.SendPropertyChanging();
					this._gatherRegionE = value;
					this.SendPropertyChanged("gatherRegionE");
					this.OngatherRegionEChanged();
				}
			}
		}
		
		/// <summary>
		/// ownerAttrib starts the owner block; like every NVarChar NOT NULL string here, it is null
		/// on a new object until assigned.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ownerAttrib", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string ownerAttrib
		{
			get
			{
				return this._ownerAttrib;
			}
			set
			{
				if ((this._ownerAttrib != value))
				{
					this.OnownerAttribChanging(value);
					this.SendPropertyChanging();
					this._ownerAttrib = value;
					this.SendPropertyChanged("ownerAttrib");
					this.OnownerAttribChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ownerTypeGroup", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string ownerTypeGroup
		{
			get
			{
				return this._ownerTypeGroup;
			}
			set
			{
				if ((this._ownerTypeGroup != value))
				{
					this.OnownerTypeGroupChanging(value);
					this.SendPropertyChanging();
					this._ownerTypeGroup = value;
					this.SendPropertyChanged("ownerTypeGroup");
					this.OnownerTypeGroupChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ownerType", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string ownerType
		{
			get
			{
				return this._ownerType;
			}
			set
			{
				if ((this._ownerType != value))
				{
					this.OnownerTypeChanging(value);
					this.SendPropertyChanging();
					this._ownerType = value;
					this.SendPropertyChanged("ownerType");
					this.OnownerTypeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ownerTypeNo", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string ownerTypeNo
		{
			get
			{
				return this._ownerTypeNo;
			}
			set
			{
				if ((this._ownerTypeNo != value))
				{
					this.OnownerTypeNoChanging(value);
					this.SendPropertyChanging();
					this._ownerTypeNo = value;
					this.SendPropertyChanged("ownerTypeNo");
					this.OnownerTypeNoChanged();
				}
			}
		}
		
		/// <summary>
		/// ownerOrganizationID is a Guid value with no association. Setting it does not update
		/// ownerOrganizationNo or ownerOrganizationName.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ownerOrganizationID", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid ownerOrganizationID
		{
			get
			{
				return this._ownerOrganizationID;
			}
			set
			{
				if ((this._ownerOrganizationID != value))
				{
					this.OnownerOrganizationIDChanging(value);
					this.SendPropertyChanging();
					this._ownerOrganizationID = value;
					this.SendPropertyChanged("ownerOrganizationID");
					this.OnownerOrganizationIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ownerOrganizationNo", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string ownerOrganizationNo
		{
			get
			{
				return this._ownerOrganizationNo;
			}
			set
			{
				if ((this._ownerOrganizationNo != value))
				{
					this.OnownerOrganizationNoChanging(value);
					this.SendPropertyChanging();
					this._ownerOrganizationNo = value;
					this.SendPropertyChanged("ownerOrganizationNo");
					this.OnownerOrganizationNoChanged();
				}
			}
		}
		
		/// <summary>
		/// NVarChar(50), so names longer than 50 characters are not stored here the way the
		/// 255-character statistics and gather name columns store them.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ownerOrganizationName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string ownerOrganizationName
		{
			get
			{
				return this._ownerOrganizationName;
			}
			set
			{
				if ((this._ownerOrganizationName != value))
				{
					this.OnownerOrganizationNameChanging(value);
					this.SendPropertyChanging();
					this._ownerOrganizationName = value;
					this.SendPropertyChanged("ownerOrganizationName");
					this.OnownerOrganizationNameChanged();
				}
			}
		}
		
		/// <summary>
		/// managerAttrib starts the manager block, whose setters run separately from the owner
		/// block's even where the values coincide.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_managerAttrib", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string managerAttrib
		{
			get
			{
				return this._managerAttrib;
			}
			set
			{
				if ((this._managerAttrib != value))
				{
					this.OnmanagerAttribChanging(value);
					this.SendPropertyChanging();
					this._managerAttrib = value;
					this.SendPropertyChanged("managerAttrib");
					this.OnmanagerAttribChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_managerTypeGroup", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string managerTypeGroup
		{
			get
			{
				return this._managerTypeGroup;
			}
			set
			{
				if ((this._managerTypeGroup != value))
				{
					this.OnmanagerTypeGroupChanging(value);
					this.SendPropertyChanging();
					this._managerTypeGroup = value;
					this.SendPropertyChanged("managerTypeGroup");
					this.OnmanagerTypeGroupChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_managerType", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string managerType
		{
			get
			{
				return this._managerType;
			}
			set
			{
				if ((this._managerType != value))
				{
					this.OnmanagerTypeChanging(value);
					this.SendPropertyChanging();
					this._managerType = value;
					this.SendPropertyChanged("managerType");
					this.OnmanagerTypeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_managerTypeNo", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string managerTypeNo
		{
			get
			{
				return this._managerTypeNo;
			}
			set
			{
				if ((this._managerTypeNo != value))
				{
					this.OnmanagerTypeNoChanging(value);
					this.SendPropertyChanging();
					this._managerTypeNo = value;
					this.SendPropertyChanged("managerTypeNo");
					this.OnmanagerTypeNoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_managerOrganizationID", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid managerOrganizationID
		{
			get
			{
				return this._managerOrganizationID;
			}
			set
			{
				if ((this._managerOrganizationID != value))
				{
					this.OnmanagerOrganizationIDChanging(value);
					this.SendPropertyChanging();
					this._managerOrganizationID = value;
					this.SendPropertyChanged("managerOrganizationID");
					this.OnmanagerOrganizationIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_managerOrganizationNo", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string managerOrganizationNo
		{
			get
			{
				return this._managerOrganizationNo;
			}
			set
			{
				if ((this._managerOrganizationNo != value))
				{
					this.OnmanagerOrganizationNoChanging(value);
					this.SendPropertyChanging();
					this._managerOrganizationNo = value;
					this.SendPropertyChanged("managerOrganizationNo");
					this.OnmanagerOrganizationNoChanged();
				}
			}
		}
		
		/// <summary>
		/// managerOrganizationName is NVarChar(50) NOT NULL, the same size as
		/// ownerOrganizationName.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_managerOrganizationName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string managerOrganizationName
		{
			get
			{
				return this._managerOrganizationName;
			}
			set
			{
				if ((this._managerOrganizationName != value))
				{
					this.OnmanagerOrganizationNameChanging(value);
					this.SendPropertyChanging();
					this._managerOrganizationName = value;
					this.SendPropertyChanged("managerOrganizationName");
					this.OnmanagerOrganizationNameChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable NVarChar(MAX), so null and text of any length are both accepted by the setter
		/// and the column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_combineSchoolNo", DbType="NVarChar(MAX)")]
		public string combineSchoolNo
		{
			get
			{
				return this._combineSchoolNo;
			}
			set
			{
				if ((this._combineSchoolNo != value))
				{
					this.OncombineSchoolNoChanging(value);
					this.SendPropertyChanging();
					this._combineSchoolNo = value;
					this.SendPropertyChanged("combineSchoolNo");
					this.OncombineSchoolNoChanged();
				}
			}
		}
		
		/// <summary>
		/// A string, not a Guid, so the != below compares text and is case-sensitive. For example,
		/// two spellings of the same identifier differing only in letter case count as a change.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_combineSchoolID", DbType="NVarChar(MAX)")]
		public string combineSchoolID
		{
			get
			{
				return this._combineSchoolID;
			}
			set
			{
				if ((this._combineSchoolID != value))
				{
					this.OncombineSchoolIDChanging(value);
					this.SendPropertyChanging();
					this._combineSchoolID = value;
					this.SendPropertyChanged("combineSchoolID");
					this.OncombineSchoolIDChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable Int column, hence int?; it behaves like state for null handling.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isThisYearAdd", DbType="Int")]
		public System.Nullable<int> isThisYearAdd
		{
			get
			{
				return this._isThisYearAdd;
			}
			set
			{
				// Lifted int? comparison, traced case by case. Clearing 1 to null proceeds and
				// stores null. Setting null to null again is skipped.
				if ((this._isThisYearAdd != value))
				{
					this.OnisThisYearAddChanging(value);
					this.SendPropertyChanging();
					this._isThisYearAdd = value;
					this.SendPropertyChanged("isThisYearAdd");
					this.OnisThisYearAddChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable NVarChar(MAX); the setter stores any text or null without inspecting it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_result", DbType="NVarChar(MAX)")]
		public string result
		{
			get
			{
				return this._result;
			}
			set
			{
				if ((this._result != value))
				{
					this.OnresultChanging(value);
					this.SendPropertyChanging();
					this._result = value;
					this.SendPropertyChanged("result");
					this.OnresultChanged();
				}
			}
		}
		
		/// <summary>
		/// NVarChar(50) without NOT NULL or CanBeNull=false, so LINQ to SQL treats the column as
		/// nullable.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_operatorName", DbType="NVarChar(50)")]
		public string operatorName
		{
			get
			{
				return this._operatorName;
			}
			set
			{
				if ((this._operatorName != value))
				{
					this.OnoperatorNameChanging(value);
					this.SendPropertyChanging();
					this._operatorName = value;
					this.SendPropertyChanged("operatorName");
					this.OnoperatorNameChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable NVarChar(50). The setter checks no format and no length, so both are left to
		/// the caller and the column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_operatorEmail", DbType="NVarChar(50)")]
		public string operatorEmail
		{
			get
			{
				return this._operatorEmail;
			}
			set
			{
				if ((this._operatorEmail != value))
				{
					this.OnoperatorEmailChanging(value);
					this.SendPropertyChanging();
					this._operatorEmail = value;
					this.SendPropertyChanged("operatorEmail");
					this.OnoperatorEmailChanged();
				}
			}
		}
		
		/// <summary>
		/// A tracking DataContext subscribes here. Handlers run synchronously inside each setter
		/// before the field is written, so an exception from a handler aborts the assignment and
		/// leaves the old value in place.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Handlers run after the field has been written. If one throws, the new value stays
		/// stored, but that property's Changed hook is skipped.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Virtual, so a derived class can change or extend how every setter announces an upcoming
		/// change.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			// With no subscribers, as on an object neither tracked nor bound, the event is null
			// and nothing is raised.
			if ((this.PropertyChanging != null))
			{
				// Always passes the shared empty-name arguments, never a per-property instance.
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// propertyName is the literal each setter passes. No check ties it to a real property, so
		/// a mistyped literal would reach listeners unchanged.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			// Like SendPropertyChanging, this raises nothing when no handler is attached.
			if ((this.PropertyChanged != null))
			{
				// Allocates new arguments on each call so that every notification carries its own
				// property name.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
