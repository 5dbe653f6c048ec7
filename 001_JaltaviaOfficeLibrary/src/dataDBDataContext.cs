namespace Jaltavia.OfficeLibrary
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;

	/// <summary>
	/// The template database (excelTemplateDB in the settings): the cells of each template and
	/// the decimal places that CheckDataType allows.
	/// </summary>
	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="excelTemplateDB")]
	public partial class dataDBDataContext : System.Data.Linq.DataContext
	{
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();

		public dataDBDataContext(string connection) :
				base(connection, mappingSource)
		{
		}

		public System.Data.Linq.Table<excelTemplateCell> excelTemplateCell
		{
			get
			{
				return this.GetTable<excelTemplateCell>();
			}
		}

		public System.Data.Linq.Table<excelDecimalCheck> excelDecimalCheck
		{
			get
			{
				return this.GetTable<excelDecimalCheck>();
			}
		}
	}
}
