using System.Collections.Generic;
using System.Linq;
using ALF.MSSQL.DataModel;
using ALF.OFFICE.DataModel;
using Microsoft.Win32;

namespace ALF.OFFICE
{
    /// <summary>
    /// Office on this machine and the SQL Server settings that let the server read Office files.
    /// </summary>
    public static class Tools
    {
        private static readonly Dictionary<OfficeVersion, string> RegistryVersions = new Dictionary<OfficeVersion, string>
        {
            { OfficeVersion.Office2003, "11.0" },
            { OfficeVersion.Office2007, "12.0" },
            { OfficeVersion.Office2010, "14.0" },
            { OfficeVersion.Office2013, "15.0" }
        };

        /// <summary>
        /// The versions whose Excel the registry lists as installed.
        /// </summary>
        public static List<OfficeVersion> GetOfficeVersions()
        {
            return RegistryVersions.Where(p =>
            {
                using (var key = Registry.LocalMachine.OpenSubKey(string.Format(@"SOFTWARE\Microsoft\Office\{0}\Excel\InstallRoot", p.Value)))
                {
                    return key != null && key.GetValue("Path") != null;
                }
            }).Select(p => p.Key).ToList();
        }

        /// <summary>
        /// Lets the server open Office files with OPENROWSET through the provider of version;
        /// returns "" or the error text.
        /// </summary>
        public static string InitialSqSetting(DataBaseEngineType dataBaseType, OfficeVersion version)
        {
            return SetSqlSetting(dataBaseType, version, 1);
        }

        /// <summary>
        /// Takes back what InitialSqSetting allowed; returns "" or the error text.
        /// </summary>
        public static string ResetSqlSetting(DataBaseEngineType dataBaseType, OfficeVersion version)
        {
            return SetSqlSetting(dataBaseType, version, 0);
        }

        internal static string Provider(OfficeVersion version)
        {
            return version == OfficeVersion.Office2003 ? "Microsoft.Jet.OLEDB.4.0"
                : version == OfficeVersion.Office2013 ? "Microsoft.ACE.OLEDB.15.0" : "Microsoft.ACE.OLEDB.12.0";
        }

        private static string SetSqlSetting(DataBaseEngineType dataBaseType, OfficeVersion version, int value)
        {
            var sql = string.Format(@"exec sp_configure 'show advanced options',1 reconfigure
exec sp_configure 'Ad Hoc Distributed Queries',{0} reconfigure
exec master.dbo.sp_MSset_oledb_prop N'{1}', N'AllowInProcess', {0}
exec master.dbo.sp_MSset_oledb_prop N'{1}', N'DynamicParameters', {0}", value, Provider(version));
            return MSSQL.Tools.ExecSql(sql, 36000, dataBaseType);
        }
    }
}
