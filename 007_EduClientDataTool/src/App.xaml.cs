/*
 * Reads two startup arguments, a year and a database engine name. It stores the chosen database
 * name and year in static fields and in ALF.MSSQL.Tools. With fewer than two non-empty arguments
 * it shows a message and returns, so the fields keep their defaults.
 */
using System.Windows;
using EduClientDataTool.Classes;

namespace EduClientDataTool
{
    /// <summary>
    /// App.xaml 的交互逻辑
    /// </summary>
    public partial class App : Application
    {
        public static string dataDBName = "eduData2015DB";
        public static string year = "2015";
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            if (e.Args.Length < 2 || string.IsNullOrEmpty(e.Args[0]) || string.IsNullOrEmpty(e.Args[1]))
            {
                MessageBox.Show("启动参数错误");
                return;
            }
            else
            {
                // Year 2012 maps to eduDataDB, and any other year is embedded in the name, so
                // argument 2016 gives eduData2016DB.
                if(e.Args[0] == "2012")
                {
                    dataDBName = "eduDataDB";
                }
                else
                {
                    dataDBName = "eduData"+e.Args[0]+"DB";
                }
                year = e.Args[0];
                ALF.MSSQL.Tools.DBName = dataDBName;
                string dataBaseType = e.Args[1];
                // An unknown engine name returns here with DBName and year already set, and
                // DataBaseType left unchanged.
                switch (dataBaseType)
                {
                    case "LOCAL": ALF.MSSQL.Tools.DataBaseType = ALF.MSSQL.DataModel.DataBaseEngineType.MSSQLLocal; break;
                    case "SQLEXPRESS": ALF.MSSQL.Tools.DataBaseType = ALF.MSSQL.DataModel.DataBaseEngineType.MSSQLExpress; break;
                    default: return;
                }
            }

        }
    }
}
