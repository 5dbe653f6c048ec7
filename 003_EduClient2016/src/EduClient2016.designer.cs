#pragma warning disable 1591

namespace EduClient2016
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.codeLanguage")]
	public partial class codeLanguage : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _rowID;
		
		private System.Nullable<int> _state;
		
		private string _description;
		
		private System.DateTime _updateTime;
		
		private string _language;
		
		partial void OnCreated();
		partial void OnrowIDChanging(System.Guid value);
		partial void OnrowIDChanged();
		partial void OnstateChanging(System.Nullable<int> value);
		partial void OnstateChanged();
		partial void OndescriptionChanging(string value);
		partial void OndescriptionChanged();
		partial void OnupdateTimeChanging(System.DateTime value);
		partial void OnupdateTimeChanged();
		partial void OnlanguageChanging(string value);
		partial void OnlanguageChanged();
		
		public codeLanguage()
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_language", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string language
		{
			get
			{
				return this._language;
			}
			set
			{
				if ((this._language != value))
				{
					this.OnlanguageChanging(value);
					this.SendPropertyChanging();
					this._language = value;
					this.SendPropertyChanged("language");
					this.OnlanguageChanged();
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
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.sysCheckInfoEx")]
	public partial class sysCheckInfoEx
	{
		
		private System.Guid _rowID;
		
		private System.Guid _instanceID;
		
		private int _DID;
		
		private int _expressID;
		
		private string _expressType;
		
		private System.DateTime _updateTime;
		
		private string _submitOrganizationName;
		
		private string _checkContent;
		
		partial void OnCreated();
		partial void OnrowIDChanging(System.Guid value);
		partial void OnrowIDChanged();
		partial void OninstanceIDChanging(System.Guid value);
		partial void OninstanceIDChanged();
		partial void OnDIDChanging(int value);
		partial void OnDIDChanged();
		partial void OnexpressIDChanging(int value);
		partial void OnexpressIDChanged();
		partial void OnexpressTypeChanging(string value);
		partial void OnexpressTypeChanged();
		partial void OnupdateTimeChanging(System.DateTime value);
		partial void OnupdateTimeChanged();
		partial void OnsubmitOrganizationNameChanging(string value);
		partial void OnsubmitOrganizationNameChanged();
		partial void OncheckContentChanging(string value);
		partial void OncheckContentChanged();
		
		public sysCheckInfoEx()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_rowID", DbType="UniqueIdentifier NOT NULL")]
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
					this.OnrowIDChanging(value);
					this._rowID = value;
					this.OnrowIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_instanceID", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid instanceID
		{
			get
			{
				return this._instanceID;
			}
			set
			{
				if ((this._instanceID != value))
				{
					this.OninstanceIDChanging(value);
					this._instanceID = value;
					this.OninstanceIDChanged();
				}
			}
		}
		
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
					this._DID = value;
					this.OnDIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_expressID", DbType="Int NOT NULL")]
		public int expressID
		{
			get
			{
				return this._expressID;
			}
			set
			{
				if ((this._expressID != value))
				{
					this.OnexpressIDChanging(value);
					this._expressID = value;
					this.OnexpressIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_expressType", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string expressType
		{
			get
			{
				return this._expressType;
			}
			set
			{
				if ((this._expressType != value))
				{
					this.OnexpressTypeChanging(value);
					this._expressType = value;
					this.OnexpressTypeChanged();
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
				if ((this._updateTime != value))
				{
					this.OnupdateTimeChanging(value);
					this._updateTime = value;
					this.OnupdateTimeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_submitOrganizationName", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string submitOrganizationName
		{
			get
			{
				return this._submitOrganizationName;
			}
			set
			{
				if ((this._submitOrganizationName != value))
				{
					this.OnsubmitOrganizationNameChanging(value);
					this._submitOrganizationName = value;
					this.OnsubmitOrganizationNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_checkContent", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string checkContent
		{
			get
			{
				return this._checkContent;
			}
			set
			{
				if ((this._checkContent != value))
				{
					this.OncheckContentChanging(value);
					this._checkContent = value;
					this.OncheckContentChanged();
				}
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.sysCheckInfoView")]
	public partial class sysCheckInfoView
	{
		
		private System.Guid _organizationID;
		
		private string _organizationNo;
		
		private string _organizationName;
		
		private System.Guid _businessID;
		
		private string _businessName;
		
		private int _businessLevel;
		
		private string _businessType;
		
		private string _businessTypeNo;
		
		private string _statisticsOrganizationNo;
		
		private string _statisticsOrganizationName;
		
		private string _statisticsRegionA;
		
		private string _statisticsRegionB;
		
		private string _statisticsRegionC;
		
		private string _gatherOrganizationNo;
		
		private string _gatherOrganizationName;
		
		private string _gatherRegionA;
		
		private string _gatherRegionB;
		
		private string _gatherRegionC;
		
		private string _gatherRegionD;
		
		private System.Guid _instanceID;
		
		private string _templateNo;
		
		private string _templateName;
		
		private string _templateNoDisplay;
		
		private string _expressType;
		
		private int _expressID;
		
		private string _leftRegion;
		
		private string _expressOperator;
		
		private string _rightRegion;
		
		private string _expressContent;
		
		private string _expressCondition;
		
		private string _expressMessage;
		
		private string _developDescription;
		
		private int _isEnable;
		
		private int _DID;
		
		private System.DateTime _updateTime;
		
		private string _submitOrganizationName;
		
		private string _checkContent;
		
		private System.Guid _rowID;
		
		partial void OnCreated();
		partial void OnorganizationIDChanging(System.Guid value);
		partial void OnorganizationIDChanged();
		partial void OnorganizationNoChanging(string value);
		partial void OnorganizationNoChanged();
		partial void OnorganizationNameChanging(string value);
		partial void OnorganizationNameChanged();
		partial void OnbusinessIDChanging(System.Guid value);
		partial void OnbusinessIDChanged();
		partial void OnbusinessNameChanging(string value);
		partial void OnbusinessNameChanged();
		partial void OnbusinessLevelChanging(int value);
		partial void OnbusinessLevelChanged();
		partial void OnbusinessTypeChanging(string value);
		partial void OnbusinessTypeChanged();
		partial void OnbusinessTypeNoChanging(string value);
		partial void OnbusinessTypeNoChanged();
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
		partial void OninstanceIDChanging(System.Guid value);
		partial void OninstanceIDChanged();
		partial void OntemplateNoChanging(string value);
		partial void OntemplateNoChanged();
		partial void OntemplateNameChanging(string value);
		partial void OntemplateNameChanged();
		partial void OntemplateNoDisplayChanging(string value);
		partial void OntemplateNoDisplayChanged();
		partial void OnexpressTypeChanging(string value);
		partial void OnexpressTypeChanged();
		partial void OnexpressIDChanging(int value);
		partial void OnexpressIDChanged();
		partial void OnleftRegionChanging(string value);
		partial void OnleftRegionChanged();
		partial void OnexpressOperatorChanging(string value);
		partial void OnexpressOperatorChanged();
		partial void OnrightRegionChanging(string value);
		partial void OnrightRegionChanged();
		partial void OnexpressContentChanging(string value);
		partial void OnexpressContentChanged();
		partial void OnexpressConditionChanging(string value);
		partial void OnexpressConditionChanged();
		partial void OnexpressMessageChanging(string value);
		partial void OnexpressMessageChanged();
		partial void OndevelopDescriptionChanging(string value);
		partial void OndevelopDescriptionChanged();
		partial void OnisEnableChanging(int value);
		partial void OnisEnableChanged();
		partial void OnDIDChanging(int value);
		partial void OnDIDChanged();
		partial void OnupdateTimeChanging(System.DateTime value);
		partial void OnupdateTimeChanged();
		partial void OnsubmitOrganizationNameChanging(string value);
		partial void OnsubmitOrganizationNameChanged();
		partial void OncheckContentChanging(string value);
		partial void OncheckContentChanged();
		partial void OnrowIDChanging(System.Guid value);
		partial void OnrowIDChanged();
		
		public sysCheckInfoView()
		{
			OnCreated();
		}
		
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
					this._organizationID = value;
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
					this._organizationNo = value;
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
					this._organizationName = value;
					this.OnorganizationNameChanged();
				}
			}
		}
		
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
					this._businessID = value;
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
					this._businessName = value;
					this.OnbusinessNameChanged();
				}
			}
		}
		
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
					this._businessLevel = value;
					this.OnbusinessLevelChanged();
				}
			}
		}
		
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
					this._businessType = value;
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
					this._businessTypeNo = value;
					this.OnbusinessTypeNoChanged();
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
					this._statisticsOrganizationNo = value;
					this.OnstatisticsOrganizationNoChanged();
				}
			}
		}
		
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
					this._statisticsOrganizationName = value;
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
					this._statisticsRegionA = value;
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
					this._statisticsRegionB = value;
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
					this._statisticsRegionC = value;
					this.OnstatisticsRegionCChanged();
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
					this._gatherOrganizationNo = value;
					this.OngatherOrganizationNoChanged();
				}
			}
		}
		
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
					this._gatherOrganizationName = value;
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
					this._gatherRegionA = value;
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
					this._gatherRegionB = value;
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
					this._gatherRegionC = value;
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
					this._gatherRegionD = value;
					this.OngatherRegionDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_instanceID", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid instanceID
		{
			get
			{
				return this._instanceID;
			}
			set
			{
				if ((this._instanceID != value))
				{
					this.OninstanceIDChanging(value);
					this._instanceID = value;
					this.OninstanceIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_templateNo", DbType="NVarChar(255)")]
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
					this._templateNo = value;
					this.OntemplateNoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_templateName", DbType="NVarChar(255)")]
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
					this._templateName = value;
					this.OntemplateNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_templateNoDisplay", DbType="NVarChar(255)")]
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
					this._templateNoDisplay = value;
					this.OntemplateNoDisplayChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_expressType", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string expressType
		{
			get
			{
				return this._expressType;
			}
			set
			{
				if ((this._expressType != value))
				{
					this.OnexpressTypeChanging(value);
					this._expressType = value;
					this.OnexpressTypeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_expressID", DbType="Int NOT NULL")]
		public int expressID
		{
			get
			{
				return this._expressID;
			}
			set
			{
				if ((this._expressID != value))
				{
					this.OnexpressIDChanging(value);
					this._expressID = value;
					this.OnexpressIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_leftRegion", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string leftRegion
		{
			get
			{
				return this._leftRegion;
			}
			set
			{
				if ((this._leftRegion != value))
				{
					this.OnleftRegionChanging(value);
					this._leftRegion = value;
					this.OnleftRegionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_expressOperator", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string expressOperator
		{
			get
			{
				return this._expressOperator;
			}
			set
			{
				if ((this._expressOperator != value))
				{
					this.OnexpressOperatorChanging(value);
					this._expressOperator = value;
					this.OnexpressOperatorChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_rightRegion", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string rightRegion
		{
			get
			{
				return this._rightRegion;
			}
			set
			{
				if ((this._rightRegion != value))
				{
					this.OnrightRegionChanging(value);
					this._rightRegion = value;
					this.OnrightRegionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_expressContent", DbType="NVarChar(MAX)")]
		public string expressContent
		{
			get
			{
				return this._expressContent;
			}
			set
			{
				if ((this._expressContent != value))
				{
					this.OnexpressContentChanging(value);
					this._expressContent = value;
					this.OnexpressContentChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_expressCondition", DbType="NVarChar(MAX)")]
		public string expressCondition
		{
			get
			{
				return this._expressCondition;
			}
			set
			{
				if ((this._expressCondition != value))
				{
					this.OnexpressConditionChanging(value);
					this._expressCondition = value;
					this.OnexpressConditionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_expressMessage", DbType="NVarChar(MAX)")]
		public string expressMessage
		{
			get
			{
				return this._expressMessage;
			}
			set
			{
				if ((this._expressMessage != value))
				{
					this.OnexpressMessageChanging(value);
					this._expressMessage = value;
					this.OnexpressMessageChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_developDescription", DbType="NVarChar(MAX)")]
		public string developDescription
		{
			get
			{
				return this._developDescription;
			}
			set
			{
				if ((this._developDescription != value))
				{
					this.OndevelopDescriptionChanging(value);
					this._developDescription = value;
					this.OndevelopDescriptionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isEnable", DbType="Int NOT NULL")]
		public int isEnable
		{
			get
			{
				return this._isEnable;
			}
			set
			{
				if ((this._isEnable != value))
				{
					this.OnisEnableChanging(value);
					this._isEnable = value;
					this.OnisEnableChanged();
				}
			}
		}
		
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
					this._DID = value;
					this.OnDIDChanged();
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
				if ((this._updateTime != value))
				{
					this.OnupdateTimeChanging(value);
					this._updateTime = value;
					this.OnupdateTimeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_submitOrganizationName", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string submitOrganizationName
		{
			get
			{
				return this._submitOrganizationName;
			}
			set
			{
				if ((this._submitOrganizationName != value))
				{
					this.OnsubmitOrganizationNameChanging(value);
					this._submitOrganizationName = value;
					this.OnsubmitOrganizationNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_checkContent", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string checkContent
		{
			get
			{
				return this._checkContent;
			}
			set
			{
				if ((this._checkContent != value))
				{
					this.OncheckContentChanging(value);
					this._checkContent = value;
					this.OncheckContentChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_rowID", DbType="UniqueIdentifier NOT NULL")]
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
					this.OnrowIDChanging(value);
					this._rowID = value;
					this.OnrowIDChanged();
				}
			}
		}
	}
}
#pragma warning restore 1591
