/*
 * Gives LINQ to SQL access to the excelTemplateCell, excelTemplateTable and codeRegionD tables
 * through attribute-based mapping. Each constructor passes a connection and a mapping source to
 * DataContext and then calls the OnCreated hook. The parameterless constructor reads its
 * connection string from the application settings.
 */
namespace EduClientDataTool {
	using System.Data.Linq;
	using Jaltavia.OfficeLibrary;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	
	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="eduData2016DB")]
	public partial class EduClientDataToolDataContext : System.Data.Linq.DataContext
	{
		
		/// <summary>
		/// This static field is shared by every instance that does not pass its own mapping source,
		/// so each entity type's attribute mapping is built once rather than once per context.
		/// </summary>
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    #endregion
		
		public EduClientDataToolDataContext() : 
				base(global::EduClientDataTool.Properties.Settings.Default.eduData2016DBConnectionString, mappingSource)
		{
			OnCreated();
		}
		
		public EduClientDataToolDataContext(string connection) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		public EduClientDataToolDataContext(System.Data.IDbConnection connection) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		public EduClientDataToolDataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		public EduClientDataToolDataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		/// <summary>
		/// GetTable returns this context's Table&lt;T&gt;, so objects loaded through these
		/// properties are tracked by this context instance.
		/// </summary>
		public System.Data.Linq.Table<excelTemplateCell> excelTemplateCell
		{
			get
			{
				return this.GetTable<excelTemplateCell>();
			}
		}
		
		public System.Data.Linq.Table<excelTemplateTable> excelTemplateTable
		{
			get
			{
				return this.GetTable<excelTemplateTable>();
			}
		}
		
		public System.Data.Linq.Table<codeRegionD> codeRegionD
		{
			get
			{
				return this.GetTable<codeRegionD>();
			}
		}
	}
}
