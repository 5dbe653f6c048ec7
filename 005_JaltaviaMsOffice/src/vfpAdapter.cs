/*
 * Copies a SQL Server query result into Visual FoxPro tables through the vfpoledb OLE DB provider,
 * and also offers separate helpers to execute, select and insert against a folder of tables. In
 * outPutData, the query is read once to turn column types into vfpField definitions, write a CSV
 * copy and let each formatted value widen the shared field definitions. The table is then created
 * from those widths, and the query is read a second time to insert row by row. Statement text is
 * built by string concatenation from vfpField.ToString and vfpFieldValue.formatValue, so widths
 * and types must be settled before the create statement runs. Errors come back as message strings,
 * with "ok" meaning success.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Runtime;
using System.Text;
namespace Jaltavia.MsOffice
{
    public static class vfpAdapter
    {
        /// <summary>
        /// Byte length of the target .dbf file at or above which outPutData moves on to a new
        /// numbered table; it is checked only once every 1000 inserted rows.
        /// </summary>
        public static int fileSize = 1800000000;

        /// <summary>
        /// Opens a new connection on each call, runs one non-query statement and returns "ok" or
        /// the exception message instead of throwing, so callers compare the result with "ok".
        /// </summary>
        public static string executeSQL(string path, string sqlString)
        {
            string mainWindow = "ok";
            string connectString = string.Format("Provider=vfpoledb.1;Data Source={0};Collating Sequence=machine;", path);
            using (OleDbConnection db = new OleDbConnection(connectString))
            {
                try
                {
                    db.Open();
                    OleDbCommand cmd = new OleDbCommand
                    {
                        Connection = db,
                        CommandText = sqlString
                    };
                    int int_Result = cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    mainWindow = ex.Message;
                }
                return mainWindow;
            }
        }

        /// <summary>
        /// Joins each field's ToString text, such as " price N(5,2) ", into a create table
        /// statement, runs it through executeSQL and passes back its "ok" or error text. The list
        /// must hold at least one field; with none, the Substring call gets length -1 and throws.
        /// </summary>
        public static string cerateTable(string path, string tableName, List<vfpField> filedList, bool isTabFile = true)
        {
            string pageView = "";
            string sqlFormat = "create table {0} ({1})";
            string sqlFileds = "";
            foreach (vfpField filed in filedList)
            {
                var f = filed;
                sqlFileds += "" + f + " ,";
            }
            // Removes only the trailing comma left by the loop.
            sqlFileds = sqlFileds.Substring(0, sqlFileds.Length - 1);
            string sql = string.Format(sqlFormat, tableName, sqlFileds);
            pageView = executeSQL(path, sql);
            string s = "";
            foreach (vfpField filed in filedList)
            {
                var f = filed;
                s += string.Format("{0},{1},{2}", f.fieldSqlName, f.fieldName, f.formatFiled) + "\r\n";
            }
            if (isTabFile)
            {
            }
            return pageView;
        }

        /// <summary>
        /// Takes the literals from each entry's formatValue, which is filled only once that entry's
        /// value has been assigned, and takes the column names from fieldName, the possibly
        /// shortened target name.
        /// </summary>
        public static string insertTable(string path, string tableName, List<vfpFieldValue> valueList)
        {
            string pageView = "";
            string sqlFormat = "insert into  {0} ({1}) values ({2})";
            string sqlValues = createInsertSqlFormatValues(valueList);
            string sql = string.Format(sqlFormat, tableName,
                                       createInsertSqlField(valueList),
                                       sqlValues
                                       );
            pageView = executeSQL(path, sql);
            return pageView;
        }

        /// <summary>
        /// Joins the literals that are already quoted or bare, e.g. 5,'abc',0, with commas for an
        /// insert values list.
        /// </summary>
        private static string createInsertSqlFormatValues(List<vfpFieldValue> valueList)
        {
            string format = "{0}";
            string s = "";
            foreach (vfpFieldValue value in valueList)
            {
                s += value.formatValue + ",";
            }
            s = s.Substring(0, s.Length - 1);
            string result = string.Format(format, s);
            return result;
        }

        /// <summary>
        /// Builds a CSV line from the raw values rather than formatValue: newlines, carriage
        /// returns, single quotes and commas become '?', so each record stays on one line and the
        /// comma stays a clean separator. Each value must be non-null, since Replace is called on
        /// it.
        /// </summary>
        private static string createInsertSqlValues(List<vfpFieldValue> valueList)
        {
            string format = "{0}";
            string s = "";
            foreach (vfpFieldValue value in valueList)
            {
                string value1 = value.value;
                value1 = value1.Replace("\n", "?");
                value1 = value1.Replace("\r", "?");
                value1 = value1.Replace("'", "?");
                value1 = value1.Replace(",", "?");
                s += value1 + ",";
            }
            s = s.Substring(0, s.Length - 1);
            string result = string.Format(format, s);
            return result;
        }

        /// <summary>
        /// Joins the target names with " ,"; the result serves both as the insert column list and
        /// as the CSV header.
        /// </summary>
        private static string createInsertSqlField(List<vfpFieldValue> valueList)
        {
            string format = "{0}";
            string s = "";
            foreach (vfpFieldValue value in valueList)
            {
                s += value.vfpField.fieldName + " ,";
            }
            s = s.Substring(0, s.Length - 1);
            string result = string.Format(format, s);
            return result;
        }

        /// <summary>
        /// Each vfpFieldValue holds a reference to the same vfpField object from filedList, so
        /// width and type changes made while formatting a value land on the shared definition, and
        /// later create statements see them.
        /// </summary>
        public static vfpRow createRow(List<vfpField> filedList)
        {
            vfpRow row = new vfpRow();
            row.valueList = new List<vfpFieldValue>();
            foreach (vfpField filed in filedList)
            {
                row.valueList.Add(new vfpFieldValue(filed));
            }
            return row;
        }

        /// <summary>
        /// Fills a DataSet with the query and returns a view of its first table. On any failure it
        /// returns null and puts the exception message in errMessage, which stays empty on success.
        /// </summary>
        public static DataView select(string path, string sqlString, out string errMessage)
        {
            errMessage = "";
            try
            {
                string connectString = string.Format("Provider=vfpoledb.1;Data Source={0};Collating Sequence=machine;", path);
                using (OleDbConnection db = new OleDbConnection(connectString))
                {
                    db.Open();
                    OleDbDataAdapter adapter = new OleDbDataAdapter(sqlString, db);
                    DataSet set = new DataSet();
                    adapter.Fill(set);
                    db.Close();
                    return set.Tables[0].AsDataView();
                }
            }
            catch (Exception ex)
            {
                errMessage = ex.Message;
            }
            return null;
        }

        /// <summary>
        /// Gives each source name longer than 10 characters a target name made of its first 7
        /// characters, an underscore and a running counter, e.g. "customer_address" as the second
        /// long name becomes "custome_2". Shorter names keep the fieldName set by the constructor.
        /// Calling it again gives the same result, because it reads only fieldSqlName, which it
        /// never changes.
        /// </summary>
        private static void formatFieldName(List<vfpField> filedList)
        {
            int num = 0;
            foreach (vfpField f in filedList)
            {
                if (f.fieldSqlName.Length > 10)
                {
                    num++;
                    f.fieldName = f.fieldSqlName.Substring(0, 7) + "_" + num.ToString();
                }
            }
        }

        /// <summary>
        /// Estimates the stored width of a string. ASCIIEncoding writes '?' (0x3f) for each
        /// character it cannot encode, and each '?' in the bytes adds one more, so such characters
        /// count twice. For "ab" plus one non-ASCII character the result is 3 + 1 = 4; a literal
        /// '?' also counts twice.
        /// </summary>
        public static int getStringLong(string s)
        {
            int mainWindow = 0;
            ASCIIEncoding encoding = new ASCIIEncoding();
            byte[] buffer = encoding.GetBytes(s);
            List<byte> list = (from p in buffer
                               where p == 0x3f
                               select p).ToList<byte>();
            mainWindow = buffer.Length + list.Count;
            return mainWindow;
        }

        public static string outPutData(string path, string tableName,
            string sqlServerConnection, string sqlServerSqlString)
        {
            string oldTableName = tableName;

            // path is concatenated directly, so it needs a trailing directory separator;
            // AppendAllText adds to an existing file of that name rather than replacing it.
            string csvPath = (path + tableName) + ".csv";

            string strBTime = DateTime.Now.ToString();
            try
            {
                List<vfpField> filedList = new List<vfpField>();
                List<string> names = new List<string>();
                using (SqlConnection cn = new SqlConnection(sqlServerConnection))
                {
                    cn.Open();
                    SqlCommand cmd = cn.CreateCommand();
                    cmd.CommandText = sqlServerSqlString;
                    cmd.CommandTimeout = 3600;
                    SqlDataReader dr = cmd.ExecuteReader();

                    // Maps each column's .NET type to a vfpField: doubles start at N(2,0) and
                    // strings at C(1), and both are widened later as values are formatted. Columns
                    // of any other type get no field, so they are left out of both the CSV and the
                    // table.
                    for (int i = 0; i < dr.FieldCount; i++)
                    {
                        string type = dr.GetFieldType(i).ToString();
                        string name = dr.GetName(i);
                        vfpField field;
                        switch (type)
                        {
                            case "System.Int32":
                                field = new vfpField(name, vfpTypeEnum.vftInt);
                                filedList.Add(field);
                                break;
                            case "System.Double":
                                field = new vfpField(name, vfpTypeEnum.vfpDouble, 2, 0);
                                filedList.Add(field);
                                break;
                            case "System.DateTime":
                                field = new vfpField(name, vfpTypeEnum.vfpTime);
                                filedList.Add(field);
                                break;
                            case "System.Guid":
                                field = new vfpField(name, vfpTypeEnum.vfpGuid);
                                filedList.Add(field);
                                break;
                            case "System.String":
                                field = new vfpField(name, vfpTypeEnum.vfpSring, 1, 0);
                                filedList.Add(field);
                                break;
                            default:
                                break;
                        }
                        formatFieldName(filedList);
                    }
                    vfpRow firstRow = vfpAdapter.createRow(filedList);
                    string sqlfields = vfpAdapter.createInsertSqlField(firstRow.valueList);
                    // The header uses target names, which can differ from the source names after
                    // shortening.
                    File.AppendAllText(csvPath, sqlfields + "\r\n", Encoding.Default);
                    int count = 0;
                    // First pass: setting each value runs createFormatValue, which grows tagA and
                    // tagB to the widest value seen and may turn a number field into a memo, so
                    // the table created afterwards fits all rows. The CSV line itself is written
                    // from the raw values.
                    while (dr.Read())
                    {
                        vfpRow row = vfpAdapter.createRow(filedList);
                        foreach (vfpField field in filedList)
                        {
                            var f = field;
                            // Columns are read by source name, because fieldName may have been
                            // shortened.
                            object obj = dr[f.fieldSqlName];
                            string value = "";
                            // Both null and DBNull become an empty string, which the formatter
                            // turns into 0, an empty quoted string or a fixed fallback date,
                            // depending on the type.
                            if (obj != null)
                            {
                                if (!(obj is DBNull))
                                {
                                    value = obj.ToString();
                                }
                            }
                            else
                            {
                                Console.WriteLine("!!");
                            }
                            row.setValue(f.fieldSqlName, value);
                        }
                        count++;
                        System.Console.WriteLine(count);

                        string val = vfpAdapter.createInsertSqlValues(row.valueList);
                        File.AppendAllText(csvPath, val + "\r\n", Encoding.Default);
                    }
                    cn.Close();
                }
                // The table is created only after the first pass, once the widths are known. A
                // failure here is printed, and the insert pass still runs.
                string rsString = cerateTable(path, tableName, filedList);
                if (rsString != "ok")
                {
                    System.Console.WriteLine(rsString);
                }
                // Second pass: the same query runs again on a fresh connection, and each row is
                // inserted with its own executeSQL call; a failed statement is printed and the
                // loop goes on.
                using (SqlConnection cn = new SqlConnection(sqlServerConnection))
                {
                    cn.Open();
                    SqlCommand cmd = cn.CreateCommand();
                    cmd.CommandTimeout = 3600;
                    cmd.CommandText = sqlServerSqlString;
                    SqlDataReader dr = cmd.ExecuteReader();
                    vfpRow firstRow = vfpAdapter.createRow(filedList);
                    string sqlfields = vfpAdapter.createInsertSqlField(firstRow.valueList);
                    string sqlFormat = "insert into  {0} ({1}) values ({2})";
                    int W = 0;
                    int i = 0;
                    int total = 0;
                    while (dr.Read())
                    {
                        total++;
                        // Every 1000 rows the length of the current .dbf is checked. At or above
                        // fileSize, the next table is created and takes the remaining rows, e.g.
                        // with oldTableName T the tables are T, then T_1, then T_2. Each new table
                        // uses the field widths as they have grown so far.
                        if (total == 1000)
                        {
                            total = 0;
                            //判断目标表规模
                            FileInfo file = new FileInfo(path + tableName + ".dbf");
                            if (file.Length >= vfpAdapter.fileSize)
                            {
                                W++;
                                tableName = string.Format("{0}_{1}", oldTableName, W);
                                sqlFormat = "insert into  {0} ({1}) values ({2})";
                                rsString = cerateTable(path, tableName, filedList, false);
                                if (rsString != "ok")
                                {
                                    System.Console.WriteLine(rsString);
                                }
                            }
                        }
                        vfpRow row = vfpAdapter.createRow(filedList);
                        foreach (vfpField field in filedList)
                        {
                            var f = field;
                            object obj = dr[f.fieldSqlName];
                            string value = "";
                            if (obj != null)
                            {
                                if (!(obj is DBNull))
                                {
                                    value = obj.ToString();
                                }
                            }
                            row.setValue(f.fieldSqlName, value);
                        }

                        // Unlike the CSV pass, the literals come from formatValue here, so numbers
                        // stay unquoted and dates use the {^...} form.
                        string val = vfpAdapter.createInsertSqlFormatValues(row.valueList);

                        string sql = string.Format(sqlFormat, tableName, sqlfields, val);
                        string rs = executeSQL(path, sql);
                        if (rs != "ok")
                        {
                            System.Console.WriteLine(rs);
                        }
                        i++;
                        System.Console.WriteLine(i);
                    }
                    string strETime = DateTime.Now.ToString();
                    System.Console.WriteLine("[{0}] [{1}]", strBTime, strETime);
                    cn.Close();
                    return "ok";
                }
            }
            catch (Exception ex)
            {
                // Any exception from the connections, the queries or the file calls ends the
                // export and returns its message.
                return ex.Message;
            }
        }
    }
}
