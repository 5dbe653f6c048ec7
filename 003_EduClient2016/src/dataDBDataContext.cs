/*
 * Gives the program one LINQ to SQL entry point to the eduData2016DB database: each public
 * property returns the Table<T> for one mapped entity or view type, and one method runs the
 * dbo.code_getRegionTreeNodeList stored procedure. Queries written against these tables are
 * translated and sent only when enumerated, and changes to fetched entities are saved when
 * SubmitChanges is called on the same context instance. Every constructor hands a connection and a
 * mapping source to DataContext and then runs the OnCreated hook, so the hook always sees an
 * initialised base.
 */
#pragma warning disable 1591

namespace EduClient2016
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Reflection;
	using System.Linq.Expressions;
	using System;
	using ALF.EDU.DataModel;

	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="eduData2016DB")]
	public partial class dataDBDataContext : System.Data.Linq.DataContext
	{
		
		/// <summary>
		/// Static, so every context built through a constructor without a mapping-source parameter
		/// shares this one AttributeMappingSource, which builds the model from the Table, Column
		/// and Function attributes on the mapped types and methods.
		/// </summary>
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
		
		#region 可扩展性方法定义
		/// <summary>
		/// Partial hook run as the last step of each constructor; with no body supplied elsewhere,
		/// the calls disappear.
		/// </summary>
		partial void OnCreated();
		#endregion

		/// <summary>
		/// Each table property calls GetTable&lt;T&gt; on every access instead of keeping a field;
		/// the Table&lt;T&gt; it returns belongs to this context, so entities read through it are
		/// tracked by this instance.
		/// </summary>
		public System.Data.Linq.Table<codeAbsentState> codeAbsentState
		{
			get
			{
				return this.GetTable<codeAbsentState>();
			}
		}
		
		/// <summary>
		/// Rows of dbo.excelTemplateTable keyed by rowID; a Where written on this table is
		/// translated and runs in SQL, not in memory.
		/// </summary>
		public System.Data.Linq.Table<excelTemplateTable> excelTemplateTable
		{
			get
			{
				return this.GetTable<excelTemplateTable>();
			}
		}
		
		public System.Data.Linq.Table<codeBaseCurriculum> codeBaseCurriculum
		{
			get
			{
				return this.GetTable<codeBaseCurriculum>();
			}
		}
		
		public System.Data.Linq.Table<codeCityCountryType> codeCityCountryType
		{
			get
			{
				return this.GetTable<codeCityCountryType>();
			}
		}
		
		public System.Data.Linq.Table<codeContinent> codeContinent
		{
			get
			{
				return this.GetTable<codeContinent>();
			}
		}
		
		public System.Data.Linq.Table<codeCountry> codeCountry
		{
			get
			{
				return this.GetTable<codeCountry>();
			}
		}
		
		public System.Data.Linq.Table<codeDegree> codeDegree
		{
			get
			{
				return this.GetTable<codeDegree>();
			}
		}
		
		public System.Data.Linq.Table<codeDegreeLevel> codeDegreeLevel
		{
			get
			{
				return this.GetTable<codeDegreeLevel>();
			}
		}
		
		public System.Data.Linq.Table<codeEducationBusinessType> codeEducationBusinessType
		{
			get
			{
				return this.GetTable<codeEducationBusinessType>();
			}
		}
		
		public System.Data.Linq.Table<codeEnrollType> codeEnrollType
		{
			get
			{
				return this.GetTable<codeEnrollType>();
			}
		}
		
		public System.Data.Linq.Table<codeManagerType> codeManagerType
		{
			get
			{
				return this.GetTable<codeManagerType>();
			}
		}
		
		public System.Data.Linq.Table<codeNation> codeNation
		{
			get
			{
				return this.GetTable<codeNation>();
			}
		}
		
		public System.Data.Linq.Table<codeOwnerType> codeOwnerType
		{
			get
			{
				return this.GetTable<codeOwnerType>();
			}
		}
		
		public System.Data.Linq.Table<codeParty> codeParty
		{
			get
			{
				return this.GetTable<codeParty>();
			}
		}
		
		/// <summary>
		/// codeRegionA through codeRegionE are five separate mapped types, each with its own table
		/// property.
		/// </summary>
		public System.Data.Linq.Table<codeRegionA> codeRegionA
		{
			get
			{
				return this.GetTable<codeRegionA>();
			}
		}
		
		public System.Data.Linq.Table<codeRegionB> codeRegionB
		{
			get
			{
				return this.GetTable<codeRegionB>();
			}
		}
		
		public System.Data.Linq.Table<codeRegionC> codeRegionC
		{
			get
			{
				return this.GetTable<codeRegionC>();
			}
		}
		
		public System.Data.Linq.Table<codeRegionD> codeRegionD
		{
			get
			{
				return this.GetTable<codeRegionD>();
			}
		}
		
		public System.Data.Linq.Table<codeRegionE> codeRegionE
		{
			get
			{
				return this.GetTable<codeRegionE>();
			}
		}
		
		public System.Data.Linq.Table<codeRegionType> codeRegionType
		{
			get
			{
				return this.GetTable<codeRegionType>();
			}
		}
		
		public System.Data.Linq.Table<codeReligious> codeReligious
		{
			get
			{
				return this.GetTable<codeReligious>();
			}
		}
		
		public System.Data.Linq.Table<codeSchoolType> codeSchoolType
		{
			get
			{
				return this.GetTable<codeSchoolType>();
			}
		}
		
		public System.Data.Linq.Table<codeStudentSourceType> codeStudentSourceType
		{
			get
			{
				return this.GetTable<codeStudentSourceType>();
			}
		}
		
		public System.Data.Linq.Table<codeTeachType> codeTeachType
		{
			get
			{
				return this.GetTable<codeTeachType>();
			}
		}
		
		public System.Data.Linq.Table<codeUniversityType> codeUniversityType
		{
			get
			{
				return this.GetTable<codeUniversityType>();
			}
		}
		
		public System.Data.Linq.Table<excelRowHead> excelRowHead
		{
			get
			{
				return this.GetTable<excelRowHead>();
			}
		}
		
		public System.Data.Linq.Table<excelTemplateBusinessRelation> excelTemplateBusinessRelation
		{
			get
			{
				return this.GetTable<excelTemplateBusinessRelation>();
			}
		}
		
		public System.Data.Linq.Table<excelTemplateCell> excelTemplateCell
		{
			get
			{
				return this.GetTable<excelTemplateCell>();
			}
		}
		
		public System.Data.Linq.Table<excelTemplateCheckExpress> excelTemplateCheckExpress
		{
			get
			{
				return this.GetTable<excelTemplateCheckExpress>();
			}
		}
		
		public System.Data.Linq.Table<excelTemplateStatisticsRelation> excelTemplateStatisticsRelation
		{
			get
			{
				return this.GetTable<excelTemplateStatisticsRelation>();
			}
		}
		
		public System.Data.Linq.Table<gatherEntity> gatherEntity
		{
			get
			{
				return this.GetTable<gatherEntity>();
			}
		}
		
		public System.Data.Linq.Table<managerEntity> managerEntity
		{
			get
			{
				return this.GetTable<managerEntity>();
			}
		}
		
		public System.Data.Linq.Table<universityMajorRelation> universityMajorRelation
		{
			get
			{
				return this.GetTable<universityMajorRelation>();
			}
		}
		
		public System.Data.Linq.Table<ownerEntity> ownerEntity
		{
			get
			{
				return this.GetTable<ownerEntity>();
			}
		}
		
		public System.Data.Linq.Table<professionMajorRelation> professionMajorRelation
		{
			get
			{
				return this.GetTable<professionMajorRelation>();
			}
		}
		
		/// <summary>
		/// The same type is the row shape returned by code_getRegionTreeNodeList below, so rows
		/// from this table and from the procedure arrive as the same class.
		/// </summary>
		public System.Data.Linq.Table<return_getRegionTreeNodeList> return_getRegionTreeNodeList
		{
			get
			{
				return this.GetTable<return_getRegionTreeNodeList>();
			}
		}
		
		public System.Data.Linq.Table<schoolInfo> schoolInfo
		{
			get
			{
				return this.GetTable<schoolInfo>();
			}
		}
		
		public System.Data.Linq.Table<schoolInfoTemplate> schoolInfoTemplate
		{
			get
			{
				return this.GetTable<schoolInfoTemplate>();
			}
		}
		
		public System.Data.Linq.Table<statisticsEntity> statisticsEntity
		{
			get
			{
				return this.GetTable<statisticsEntity>();
			}
		}
		
		public System.Data.Linq.Table<schoolReportHead> schoolReportHead
		{
			get
			{
				return this.GetTable<schoolReportHead>();
			}
		}
		
		public System.Data.Linq.Table<statisticsReportHead> statisticsReportHead
		{
			get
			{
				return this.GetTable<statisticsReportHead>();
			}
		}
		
		public System.Data.Linq.Table<powerUser> powerUser
		{
			get
			{
				return this.GetTable<powerUser>();
			}
		}
		
		public System.Data.Linq.Table<sysCheckReportView> sysCheckReportView
		{
			get
			{
				return this.GetTable<sysCheckReportView>();
			}
		}
		
		public System.Data.Linq.Table<instanceTable> instanceTable
		{
			get
			{
				return this.GetTable<instanceTable>();
			}
		}
		
		public System.Data.Linq.Table<sysConfig> sysConfig
		{
			get
			{
				return this.GetTable<sysConfig>();
			}
		}
		
		public System.Data.Linq.Table<J21002> J21002
		{
			get
			{
				return this.GetTable<J21002>();
			}
		}
		
		public System.Data.Linq.Table<Z31005> Z31005
		{
			get
			{
				return this.GetTable<Z31005>();
			}
		}
		
		public System.Data.Linq.Table<J31013> J31013
		{
			get
			{
				return this.GetTable<J31013>();
			}
		}
		
		public System.Data.Linq.Table<schoolPresentation> schoolPresentation
		{
			get
			{
				return this.GetTable<schoolPresentation>();
			}
		}
		
		public System.Data.Linq.Table<sysSchoolEntity> sysSchoolEntity
		{
			get
			{
				return this.GetTable<sysSchoolEntity>();
			}
		}
		
		public System.Data.Linq.Table<schoolDetailBusiness> schoolDetailBusiness
		{
			get
			{
				return this.GetTable<schoolDetailBusiness>();
			}
		}
		
		public System.Data.Linq.Table<GZ2_V> GZ2_V
		{
			get
			{
				return this.GetTable<GZ2_V>();
			}
		}
		
		public System.Data.Linq.Table<GZ3_V> GZ3_V
		{
			get
			{
				return this.GetTable<GZ3_V>();
			}
		}
		
		public System.Data.Linq.Table<codeUniversityMajor> codeUniversityMajor
		{
			get
			{
				return this.GetTable<codeUniversityMajor>();
			}
		}
		
		public System.Data.Linq.Table<codeUniversityMajorType> codeUniversityMajorType
		{
			get
			{
				return this.GetTable<codeUniversityMajorType>();
			}
		}
		
		public System.Data.Linq.Table<codeUniversityMajorCategory> codeUniversityMajorCategory
		{
			get
			{
				return this.GetTable<codeUniversityMajorCategory>();
			}
		}
		
		public System.Data.Linq.Table<codeProfessionMajor> codeProfessionMajor
		{
			get
			{
				return this.GetTable<codeProfessionMajor>();
			}
		}
		
		public System.Data.Linq.Table<codeProfessionMajorType> codeProfessionMajorType
		{
			get
			{
				return this.GetTable<codeProfessionMajorType>();
			}
		}
		
		public System.Data.Linq.Table<codeProfessionMajorCategory> codeProfessionMajorCategory
		{
			get
			{
				return this.GetTable<codeProfessionMajorCategory>();
			}
		}
		
		public System.Data.Linq.Table<codeLanguage> codeLanguage
		{
			get
			{
				return this.GetTable<codeLanguage>();
			}
		}
		
		public System.Data.Linq.Table<sysCheckInfoEx> sysCheckInfoEx
		{
			get
			{
				return this.GetTable<sysCheckInfoEx>();
			}
		}
		
		public System.Data.Linq.Table<sysCheckInfoView> sysCheckInfoView
		{
			get
			{
				return this.GetTable<sysCheckInfoView>();
			}
		}
		
		public System.Data.Linq.Table<schoolDetail> schoolDetail
		{
			get
			{
				return this.GetTable<schoolDetail>();
			}
		}
		
		public System.Data.Linq.Table<sysOrganizationTmp> sysOrganizationTmp
		{
			get
			{
				return this.GetTable<sysOrganizationTmp>();
			}
		}
		
		public System.Data.Linq.Table<sysInstanceTmp> sysInstanceTmp
		{
			get
			{
				return this.GetTable<sysInstanceTmp>();
			}
		}
		
		public System.Data.Linq.Table<sysSchoolBusinessRelation> sysSchoolBusinessRelation
		{
			get
			{
				return this.GetTable<sysSchoolBusinessRelation>();
			}
		}
		
		public System.Data.Linq.Table<schoolBusinessRelation> schoolBusinessRelation
		{
			get
			{
				return this.GetTable<schoolBusinessRelation>();
			}
		}
		
		public System.Data.Linq.Table<schoolEntity> schoolEntity
		{
			get
			{
				return this.GetTable<schoolEntity>();
			}
		}
		
		public System.Data.Linq.Table<userInfo> userInfo
		{
			get
			{
				return this.GetTable<userInfo>();
			}
		}
		
		public System.Data.Linq.Table<schoolBasicInfo> schoolBasicInfo
		{
			get
			{
				return this.GetTable<schoolBasicInfo>();
			}
		}
		
		public System.Data.Linq.Table<excelTemplatePower> excelTemplatePower
		{
			get
			{
				return this.GetTable<excelTemplatePower>();
			}
		}
		
		public System.Data.Linq.Table<checkExpressDetail> checkExpressDetail
		{
			get
			{
				return this.GetTable<checkExpressDetail>();
			}
		}
		
		/// <summary>
		/// Last table property; a new entity type needs its own class with a TableAttribute, and a
		/// property like these is only a convenience, since GetTable&lt;T&gt; can be called
		/// directly.
		/// </summary>
		public System.Data.Linq.Table<sysCheckInfo> sysCheckInfo
		{
			get
			{
				return this.GetTable<sysCheckInfo>();
			}
		}

		/// <summary>
		/// FunctionAttribute binds this method to the stored procedure, and each ParameterAttribute
		/// gives the SQL type for the matching argument; parameter names and order must match the
		/// procedure. The nullable ints and the strings let callers pass null, which is sent as a
		/// database NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.code_getRegionTreeNodeList")]
		public ISingleResult<return_getRegionTreeNodeList> code_getRegionTreeNodeList([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> appType, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string node1, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string node2, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string node3, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string node4, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> isShowOptionAll, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> recordYear)
		{
			// ExecuteMethodCall reads the mapping attributes off the MethodInfo of this method,
			// which is why GetCurrentMethod is used and cast from MethodBase; the arguments follow
			// the method's parameter order, and the procedure runs at this call.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), appType, node1, node2, node3, node4, isShowOptionAll, recordYear);
			// ReturnValue holds the result rows typed as ISingleResult of
			// return_getRegionTreeNodeList; such a result can be enumerated only once, so callers
			// that need it twice copy it first, e.g. with ToList.
			return ((ISingleResult<return_getRegionTreeNodeList>)(result.ReturnValue));
		}

	/// <summary>
	/// The connection comes from the eduData2016DBConnectionString entry of the application
	/// settings, so pointing this constructor at another database means changing that setting, not
	/// code.
	/// </summary>
	public dataDBDataContext() : 
				base(global::EduClient2016.Properties.Settings.Default.eduData2016DBConnectionString, mappingSource)
	{
		OnCreated();
	}

	/// <summary>
	/// Takes a connection string, or any other form DataContext accepts for its string argument,
	/// and uses the shared static mapping source.
	/// </summary>
	public dataDBDataContext(string connection) : 
				base(connection, mappingSource)
	{
		OnCreated();
	}

	/// <summary>
	/// Works over an existing IDbConnection instead of one opened from a string, so the context can
	/// share a connection with other data access code.
	/// </summary>
	public dataDBDataContext(System.Data.IDbConnection connection) : 
				base(connection, mappingSource)
	{
		OnCreated();
	}

	/// <summary>
	/// Here the mappingSource parameter hides the static field of the same name, so the caller's
	/// mapping source is passed to the base instead of the shared attribute mapping.
	/// </summary>
	public dataDBDataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
	{
		OnCreated();
	}

	/// <summary>
	/// Same as the connection form above but with the caller's mapping source; OnCreated runs only
	/// after the base constructor has finished.
	/// </summary>
	public dataDBDataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
	{
		OnCreated();
	}
}
}
#pragma warning restore 1591
