using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Reflection;
using ALF.EDU.DataModel;
using ALF.MSSQL.DataModel;

namespace ALF.EDU
{
    /// <summary>
    /// The education database's stored procedures. DataDB connects to ALF.MSSQL.Tools' server and
    /// database (DataBaseType, DBName).
    /// </summary>
    public static class EduTools
    {
        public static EduDataContext DataDB
        {
            get { return GetDataDB(MSSQL.Tools.DataBaseType, MSSQL.Tools.DBName); }
        }

        public static EduDataContext GetDataDB(DataBaseEngineType dataBaseType, string dbName)
        {
            return new EduDataContext(MSSQL.Tools.ConnectionString(dataBaseType, dbName));
        }
    }

    public class EduDataContext : DataContext
    {
        private static readonly MappingSource mappingSource = new AttributeMappingSource();

        public EduDataContext(string connection) : base(connection, mappingSource)
        {
        }

        /// <summary>
        /// The children of the node node1/node2/node3/node4 (all "" for the top level) for
        /// appType (0 统计, 1 采集, 2 区划) in recordYear.
        /// </summary>
        [Function(Name = "dbo.code_getRegionTreeNodeList")]
        public ISingleResult<return_getRegionTreeNodeList> code_getRegionTreeNodeList([Parameter(DbType = "Int")] int? appType, [Parameter(DbType = "NVarChar(50)")] string node1, [Parameter(DbType = "NVarChar(50)")] string node2, [Parameter(DbType = "NVarChar(50)")] string node3, [Parameter(DbType = "NVarChar(50)")] string node4, [Parameter(DbType = "Int")] int? isShowOptionAll, [Parameter(DbType = "Int")] int? recordYear)
        {
            var result = ExecuteMethodCall(this, (MethodInfo)MethodBase.GetCurrentMethod(), appType, node1, node2, node3, node4, isShowOptionAll, recordYear);
            return (ISingleResult<return_getRegionTreeNodeList>)result.ReturnValue;
        }
    }
}
