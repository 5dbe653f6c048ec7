/*
 * Moves worksheet data between a SQL Server or Access table and an in-memory cell grid.
 * LoadWorksheet builds a worksheet from the template cell definitions for a template number.
 * LoadData reads instance rows into flat cell lists keyed by row and column tag. SetValues copies
 * those values and row IDs onto the matching template cells. CheckDataType validates the numeric
 * input cells and returns an error list. SaveData writes each input cell back to the row it came
 * from, using the dbTableRowID that SetValues copied in. The template cells hold this shared
 * state, and the boolean flag on each public method picks the Access branch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.Linq;
using System.Globalization;
using ALF.MSSQL;

namespace Jaltavia.OfficeLibrary
{
    public class ExcelTools
    {
        /// <summary>
        /// Returns one cell per result column per row, or null if the query or any value conversion
        /// throws. The Access path has its own null and exception handling.
        /// </summary>
        public static ObservableCollection<cell> LoadData(string connectionString, string sqlString, bool isLoadFromAccess = false)
        {
            if (isLoadFromAccess)
            {
                return LoadDataFromAccess(connectionString, sqlString);
            }
            ObservableCollection<cell> observableCollection = new ObservableCollection<cell>();
            try
            {
                using (SqlConnection connection = new SqlConnection(connectionString))
                {
                    connection.Open();
                    var cmd = connection.CreateCommand();
                    // The command timeout is in seconds, so a slow query may run for up to ten
                    // minutes before it fails.
                    cmd.CommandTimeout = 600;
                    cmd.CommandText = sqlString;
                    var dr = cmd.ExecuteReader();
                    List<string> listTitle = new List<string>();
                    for (int i = 0; i < dr.FieldCount; i++)
                    {
                        listTitle.Add(dr.GetName(i));
                    }
                    // Bookkeeping columns are not turned into cells. List.Remove returns false
                    // when the name is missing, so removing DID without a check does no harm.
                    if (listTitle.Exists(p => p == "instanceID"))
                    {
                        listTitle.Remove("instanceID");
                    }
                    if (listTitle.Exists(p => p == "recordYear"))
                    {
                        listTitle.Remove("recordYear");
                    }
                    listTitle.Remove("DID");
                    while (dr.Read())
                    {
                        foreach (string item in listTitle)
                        {
                            // Column A must be present and hold an integer in every row, or
                            // int.Parse throws and the whole load returns null. Its value is
                            // shifted by one, so A = 4 gives row 5. Column A itself, and rowID if
                            // it is selected, also become cells because they stay in listTitle.
                            cell c = new cell()
                            {
                                row = int.Parse(dr["A"].ToString()) + 1,
                                columnTag = item,
                            };
                            // When the query selects rowID, each cell records the source row's key
                            // so that SaveData can later update that exact row.
                            if (listTitle.Exists(p => p == "rowID"))
                            {
                                c.dbTableRowID = dr["rowID"].ToString();
                            }
                            // A database NULL comes back as DBNull rather than null, so this
                            // branch still runs, and ToString stores an empty string.
                            if (dr[item] != null)
                            {
                                c.cellValue = dr[item].ToString();
                            }
                            observableCollection.Add(c);
                        }
                    }
                    connection.Close();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return null;
            }

            return observableCollection;
        }

        /// <summary>
        /// Mirrors LoadData over OleDb. A failure inside the connection block returns null. An
        /// exception escaping that block is only logged, and whatever cells were collected by then
        /// are returned.
        /// </summary>
        private static ObservableCollection<cell> LoadDataFromAccess(string connectionString, string sqlString)
        {
            ObservableCollection<cell> observableCollection = new ObservableCollection<cell>();
            try
            {
                var cmd = new OleDbCommand();
                using (OleDbConnection oleDbConnection = new OleDbConnection(connectionString))
                {
                    try
                    {
                        if (oleDbConnection.State != ConnectionState.Open)
                            oleDbConnection.Open();

                        cmd.Connection = oleDbConnection;
                        cmd.CommandText = sqlString;
                        cmd.CommandType = CommandType.Text;
                        // CloseConnection ties the connection's lifetime to the reader, so closing
                        // the reader also closes the connection.
                        OleDbDataReader oleDbDataReader = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                        cmd.Parameters.Clear();

                        List<string> listTitle = new List<string>();

                        if (oleDbDataReader == null)
                        {
                            oleDbConnection.Close();
                            return null;
                        }
                        for (int i = 0; i < oleDbDataReader.FieldCount; i++)
                        {
                            listTitle.Add(oleDbDataReader.GetName(i));
                        }
                        if (listTitle.Exists(p => p == "instanceID"))
                        {
                            listTitle.Remove("instanceID");
                        }
                        if (listTitle.Exists(p => p == "recordYear"))
                        {
                            listTitle.Remove("recordYear");
                        }
                        listTitle.Remove("DID");
                        while (oleDbDataReader.Read())
                        {
                            foreach (string item in listTitle)
                            {
                                cell c = new cell()
                                {
                                    row = int.Parse(oleDbDataReader["A"].ToString()) + 1,
                                    columnTag = item,
                                };
                                if (listTitle.Exists(p => p == "rowID"))
                                {
                                    c.dbTableRowID = oleDbDataReader["rowID"].ToString();
                                }
                                if (oleDbDataReader[item] != null)
                                {
                                    c.cellValue = oleDbDataReader[item].ToString();
                                }
                                observableCollection.Add(c);
                            }
                        }
                        oleDbConnection.Close();
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.Message);
                        oleDbConnection.Close();
                        return null;
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return observableCollection;
        }

        /// <summary>
        /// Returns true only when no cell produced an error. Only excelObject cells are checked,
        /// and the out list gets one entry for each problem found, so a single cell can add more
        /// than one entry.
        /// </summary>
        public static bool CheckDataType(worksheet worksheet, string connString, out List<errorMassage> list, bool isLoadFromAccess = false)
        {
            List<excelDecimalCheck> getExcelDecimalCheckList;
            string sql = null;
            if (isLoadFromAccess)
            {
                // The check table's decimal-place limits are loaded for this template from Access
                // or through the LINQ to SQL context. An empty list skips the decimal-length rule
                // entirely.
                getExcelDecimalCheckList =
               AccessTools.ExecuteDataList(new excelDecimalCheck(), string.Format("select * from excelDecimalCheck where templateNo='{0}'", worksheet.templateNo), out sql);
            }
            else
            {
                using (var ctx = new dataDBDataContext(connString))
                {
                    getExcelDecimalCheckList = ctx.excelDecimalCheck.Where(p => p.templateNo == worksheet.templateNo).ToList();
                }
            }
            list = new List<errorMassage>();
            foreach (var item in worksheet.templateCellCollection)
            {
                if (item.cellType != cellType.excelObject)
                {
                    continue;
                }
                double itemValue;
                if (double.TryParse(item.cellValue, out itemValue))
                {
                    // Any value whose integer part truncates to -1000 gets its own dedicated error
                    // instead of the negative-value error. So -1000.4 reports only that error,
                    // while -5 reports the negative error.
                    if (itemValue < 0 && ((int)(itemValue) != -1000))
                    {
                        list.Add(new errorMassage()
                        {
                            columnTag = item.columnTag,
                            row = item.row,
                            errorValue = "不能为负数"
                        });
                    }
                    if ((int)itemValue == -1000)
                    {
                        list.Add(new errorMassage()
                        {
                            columnTag = item.columnTag,
                            row = item.row,
                            errorValue = "两区域合计不一至"
                        });
                    }

                    if (getExcelDecimalCheckList.Count == 0)
                    {
                        continue;
                    }

                    // The fractional digits are the invariant text with the integer part and the
                    // dot removed. For 12.345 the integer part is "12" and the digits are "345",
                    // length 3. For -3.5 it becomes "-3" and "5". For 7 the two strings are equal,
                    // so there are no digits.
                    string intValue = Math.Truncate(itemValue).ToString(CultureInfo.InvariantCulture);
                    string decimalValue = ((itemValue.ToString(CultureInfo.InvariantCulture)) == intValue) ? "" : itemValue.ToString(CultureInfo.InvariantCulture).Replace(intValue + ".", "");
                    Console.WriteLine("{0},{1},{2}", itemValue, intValue, decimalValue);

                    // A limit is looked up from the most to the least specific match. First DID
                    // and column together, then DID with the column wildcard "-1", then any DID
                    // (-1) with this column. With no match, the new instance's default
                    // decimalLength is used.
                    excelDecimalCheck check = new excelDecimalCheck();
                    //优先1:取有DID,和columnTag都匹配的小数点长度
                    if (getExcelDecimalCheckList.Any(p => p.DID == item.DID && p.columnTag == item.columnTag))
                    {
                        check = getExcelDecimalCheckList.First(p => p.DID == item.DID && p.columnTag == item.columnTag);
                    }
                    else if (getExcelDecimalCheckList.Any(p => p.DID == item.DID && p.columnTag == "-1"))
                    {
                        check = getExcelDecimalCheckList.First(p => p.DID == item.DID && p.columnTag == "-1");
                    }
                    else if (getExcelDecimalCheckList.Any(p => p.DID == -1 && p.columnTag == item.columnTag))
                    {
                        check = getExcelDecimalCheckList.First(p => p.DID == -1 && p.columnTag == item.columnTag);
                    }
                    // For example, 12.345 against a limit of 2 gives 3 > 2, so an error naming the
                    // limit is added.
                    if (decimalValue.Length > check.decimalLength)
                    {
                        list.Add(new errorMassage()
                        {
                            columnTag = item.columnTag,
                            row = item.row,
                            errorValue = "小数点应小于" + check.decimalLength.ToString(CultureInfo.InvariantCulture) + "位"
                        });
                    }
                }
                else
                {
                    // Text that double.TryParse rejects, including empty text, is reported as a
                    // non-numeric entry.
                    list.Add(new errorMassage()
                    {
                        columnTag = item.columnTag,
                        row = item.row,
                        errorValue = "请填数值型"
                    });
                }
            }

            return (list.Count == 0);
        }

        /// <summary>
        /// Returns false with a message if the instance row is missing or any exception occurs.
        /// Otherwise it returns true, and sqlString receives the full update batch that was sent.
        /// </summary>
        public static bool SaveData(string connectionString, worksheet worksheet, out string message, out string sqlString, bool isSaveToAccess = false)
        {
            if (isSaveToAccess)
            {
                return SaveDataToAccess(connectionString, worksheet, out message, out sqlString);
            }
            sqlString = "";
            message = "保存成功";
            try
            {
                using (SqlConnection connection = new SqlConnection(connectionString))
                {
                    connection.Open();
                    var cmd = connection.CreateCommand();
                    // Confirms the instance exists before building any updates. The reader is
                    // closed next because the same connection runs the batch afterwards.
                    cmd.CommandText = string.Format("select instanceID from {0} where instanceID='{1}'", worksheet.tableName, worksheet.instanceID.ToString());
                    var dr = cmd.ExecuteReader();
                    if (!dr.Read())
                    {
                        message = "无法找到instanceID";
                        return false;
                    }
                    Console.WriteLine("保存:{0}", dr["instanceID"]);
                    dr.Close();
                    // All updates go into one batch inside a distributed transaction with
                    // XACT_ABORT on. A runtime error then aborts the whole batch, and the closing
                    // @@error check picks between commit and rollback.
                    sqlString = " SET XACT_ABORT ON  BEGIN  DISTRIBUTED  TRANSACTION myTransaction    Begin  ";
                    foreach (var item in worksheet.templateCellCollection)
                    {
                        if (item.cellType != cellType.excelObject)
                            continue;
                        // There is one UPDATE per excelObject cell, matched by the rowID that
                        // SetValues copied in. Table and column names are inserted as given, and
                        // only the two values pass through EscapeSqlLiteral.
                        sqlString = sqlString + string.Format("update {0} set {1}='{2}' where rowID='{3}' ; ",
                              worksheet.tableName, item.columnTag, EscapeSqlLiteral(item.cellValue), EscapeSqlLiteral(item.dbTableRowID));
                    }
                    sqlString = sqlString + "  If @@error=0    Commit Transaction myTransaction  Else    Rollback Transaction myTransaction End";
                    cmd.CommandText = sqlString;
                    Console.WriteLine(cmd.CommandText);
                    cmd.ExecuteNonQuery();
                    connection.Close();

                    return true;
                }
            }
            catch (Exception ex)
            {
                message = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted T-SQL literal. A null
        /// passes through as null, which string.Format renders as empty text.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// The Access counterpart runs each update as its own command with no surrounding
        /// transaction. If a later cell throws, the method returns false, but updates already
        /// executed are left in place.
        /// </summary>
        private static bool SaveDataToAccess(string connectionString, worksheet worksheet, out string message, out string sqlString)
        {
            sqlString = "";
            message = "保存成功";
            try
            {
                using (OleDbConnection connection = new OleDbConnection(connectionString))
                {
                    connection.Open();
                    var cmd = connection.CreateCommand();
                    // The tripled braces produce a literal {guid} around the instance ID, which is
                    // how the Access query compares GUID values.
                    cmd.CommandText = string.Format("select instanceID from {0} where instanceID={{{1}}}", worksheet.tableName, worksheet.instanceID.ToString());
                    var dr = cmd.ExecuteReader();
                    // A null reader skips the existence check and goes straight to the updates.
                    if (dr != null && !dr.Read())
                    {
                        message = "无法找到instanceID";
                        dr.Close();
                        return false;
                    }
                    if (dr != null)
                    {
                        Console.WriteLine("保存:{0}", dr["instanceID"]);
                        dr.Close();
                    }
                    foreach (var item in worksheet.templateCellCollection)
                    {
                        if (item.cellType != cellType.excelObject)
                            continue;
                        cmd.CommandText = string.Format("update {0} set {1}=? where rowID=? ; ",
                             worksheet.tableName, item.columnTag);
                        // OleDb binds "?" markers by position, not by name. The value parameter
                        // must therefore be added before the row-ID parameter.
                        cmd.Parameters.Clear();
                        cmd.Parameters.AddWithValue("@cellValue", (object)item.cellValue ?? DBNull.Value);
                        // dbTableRowID must be a valid GUID string. A null or malformed value
                        // throws, which ends the loop and returns false.
                        cmd.Parameters.Add("@rowID", OleDbType.Guid).Value = new Guid(item.dbTableRowID);
                        Console.WriteLine(cmd.CommandText);
                        cmd.ExecuteNonQuery();
                    }
                    connection.Close();
                    return true;
                }
            }
            catch (Exception ex)
            {
                message = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Returns null when the template has no cell definitions. Otherwise it returns a worksheet
        /// with one cell per definition, carrying over the layout, style and type fields. The
        /// values and dbTableRowID are filled in later by SetValues.
        /// </summary>
        public static worksheet LoadWorksheet(string excelConnectionString, excelTemplateTable templateTable, bool isLoadFromAccess, Guid instanceId)
        {
            List<excelTemplateCell> listExcelTemplateCell;
            string sql = null;
            if (isLoadFromAccess)
            {
                listExcelTemplateCell =
                AccessTools.ExecuteDataList(new excelTemplateCell(), string.Format("select * from excelTemplateCell where templateNo ='{0}'", templateTable.templateNo), out sql);
            }
            else
            {
                using (var ctx = new dataDBDataContext(excelConnectionString))
                {
                    listExcelTemplateCell =
                    ctx.excelTemplateCell.Where(p => p.templateNo == templateTable.templateNo).ToList();

                    //如果是组合
                    if (templateTable.templateBusinessType == "组合")
                    {
                        var list = listExcelTemplateCell.Where(p => p.row == 3 && p.columnTag == "B").ToList();
                        if (list.Count == 1)
                        {
                            list[0].cellValue = templateTable.templateName;
                        }
                    }
                }
            }

            if (listExcelTemplateCell.Count == 0)
            {
                return null;
            }
            // Size, file and database names are copied from the template table. tableName is what
            // SaveData later updates.
            worksheet worksheet = new worksheet()
            {
                instanceID = instanceId,
                templateNo = templateTable.templateNo,
                fileName = templateTable.fileName,
                templateCellCollection = new List<cell>(),
                rowCount = templateTable.templateRowCount,
                columnCount = templateTable.templateColumnCount,
                dbName = templateTable.dbName,
                viewName = templateTable.viewName,
                tableName = templateTable.tableName
            };
            foreach (var item in listExcelTemplateCell)
            {
                cell c = new cell()
                {
                    borderBottom = item.borderBottom,
                    borderLeft = item.borderLeft,
                    borderRight = item.borderRight,
                    borderTop = item.borderTop,
                    cellType = item.cellType,
                    cellValue = item.cellValue,
                    columnTag = item.columnTag,
                    comment = item.comment,
                    description = "",
                    excelBackgroundColor = item.excelBackgroundColor,
                    expression = item.expression,
                    fontColor = item.fontColor,
                    fontHorizontalAlignment = item.fontHorizontalAlignment,
                    fontName = item.fontName,
                    fontSize = item.fontSize,
                    height = item.height,
                    isFill = item.isFill,
                    isMerge = item.isMerge,
                    isRedaOnly = item.isRedaOnly,
                    isTitle = item.isTitle,
                    mergeAreamColumn = item.mergeAreamColumn,
                    mergeAreamColumnsmCount = item.mergeAreamColumnsmCount,
                    mergeAreamRow = item.mergeAreamRow,
                    mergeAreamRowsmCount = item.mergeAreamRowsmCount,
                    row = item.row,
                    rowID = item.rowID,
                    showBackgroundColor = item.showBackgroundColor,
                    templateNo = item.templateNo,
                    width = item.width,
                    DID = item.DID
                };
                worksheet.templateCellCollection.Add(c);
            }
            return worksheet;
        }

        /// <summary>
        /// Every value cell is compared with every template cell, so the cost is the product of the
        /// two list sizes. A template cell takes a value only if its row and column tag match and
        /// it is an input or expression cell. If valueList has duplicate positions, the last one
        /// wins. Template cells with no match keep their template value.
        /// </summary>
        public static void SetValues(List<cell> valueList, worksheet worksheet)
        {
            foreach (var item in worksheet.templateCellCollection)
            {
                foreach (var valueItem in valueList)
                {
                    if (item.row == valueItem.row && item.columnTag == valueItem.columnTag && (item.cellType == cellType.excelObject || item.cellType == cellType.excelExpression))
                    {
                        // The row ID is copied with the value, because SaveData uses it to address
                        // the database row.
                        item.cellValue = valueItem.cellValue;
                        item.dbTableRowID = valueItem.dbTableRowID;
                    }
                }
            }
        }
    }
}
