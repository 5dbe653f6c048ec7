/*
 * Moves data between Excel workbooks and the program's worksheet and cell model by two routes:
 * Excel automation and OLE DB. loadExcelFile drives an Excel instance to read the first sheet of a
 * template into a worksheet of cells with merge, border, colour, font, size and formula details,
 * and formatColor sets each cell's role from its background colour. SaveDataToExcel writes such a
 * worksheet's values into a sheet by row-keyed updates, or, for fourteen listed template numbers,
 * hands off to SaveDataToExcelByDynamicTable, which copies rows from a SQL Server view.
 * LoadDataFromExcel reads a sheet back into the template's cells. DeleteExcelWorksheet hides
 * unwanted sheets and shellCommand prints a workbook, and each automation method starts its own
 * Excel application and ends it in a finally block.
 */
using Microsoft.Office.Interop.Excel;
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Diagnostics;
using Jaltavia.OfficeLibrary;

namespace Jaltavia.MsOffice
{
    public class MsExcelAdapter
    {
        /// <summary>
        /// Scale factor for cell height in loadExcelFile. The point height is multiplied by it and
        /// truncated to int, so 15 × 1.35 = 20.25 becomes 20. Because the field is public and
        /// static, a change affects every later load.
        /// </summary>
        public static double Hs = 1.35;
        /// <summary>
        /// Scale factor for cell width, applied the same way: 48 × 1.23 = 59.04 gives 59.
        /// </summary>
        public static double Ws = 1.23;
        /// <summary>
        /// Scale factor for font size: 11 × 1.3 = 14.3 gives 14.
        /// </summary>
        public static double Fs = 1.3;
        /// <summary>
        /// SQL Server connection string that SaveDataToExcelByDynamicTable opens; it must be
        /// assigned before that method runs.
        /// </summary>
        public static string EduClientToolsConnectionString = "";
        /// <summary>
        /// Returns a worksheet even when reading fails, because an exception is only written to the
        /// console. The caller may then get a worksheet with no cells or only part of them. Only
        /// the first sheet of the first open workbook is read.
        /// </summary>
        public static worksheet loadExcelFile(string filePathName, msOfficeFileFormat officeFormat)
        {

            // fileName and officeFileFormat are set before any Excel work, so they are present
            // even if reading fails.
            worksheet workbook = new worksheet() { fileName = filePathName, officeFileFormat = officeFormat };
            Microsoft.Office.Interop.Excel.Application xlApp = new Microsoft.Office.Interop.Excel.Application();

            Workbook xlBook = null;
            Worksheet xlSheet = null;
            try
            {            
                // The format values are distinct, so at most one Open call runs. csv and txt both
                // open with the CSV file format argument, and html opens with the HTML one.
                if(officeFormat == msOfficeFileFormat.office2007)
                   xlApp.Workbooks.Open(filePathName);
                if(officeFormat == msOfficeFileFormat.office2003)
                    xlApp.Workbooks.Open(filePathName, Missing.Value, Missing.Value,
                 Missing.Value, Missing.Value, Missing.Value,
                  Missing.Value, Missing.Value, Missing.Value, Missing.Value,
                  Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
                if (officeFormat == msOfficeFileFormat.csv)
                    xlApp.Workbooks.Open(filePathName,Type.Missing,Type.Missing, XlFileFormat.xlCSV);
                if(officeFormat == msOfficeFileFormat.txt)
                    xlApp.Workbooks.Open(filePathName, Type.Missing, Type.Missing, XlFileFormat.xlCSV);
                if (officeFormat == msOfficeFileFormat.html)
                    xlApp.Workbooks.Open(filePathName, Type.Missing, Type.Missing, XlFileFormat.xlHtml);

                // Index 1 takes the workbook just opened, since this Excel instance was started by
                // this method.
                xlBook = xlApp.Workbooks[1];

                xlSheet = (Worksheet)xlBook.Worksheets[1];
                workbook.templateNo = xlSheet.Name;
                workbook.templateCellCollection = new List<cell>();
                // The row and column counts come from the last cell of the region around A1. Data
                // cut off from A1 by an entirely empty row or column lies outside the scan.
                workbook.rowCount = xlSheet.Range["A1"].CurrentRegion.SpecialCells(XlCellType.xlCellTypeLastCell).Row;
                workbook.columnCount = xlSheet.Range["A1"].CurrentRegion.SpecialCells(XlCellType.xlCellTypeLastCell).Column;
                
                // Columns are the outer loop, so each column is walked top to bottom before the
                // next one starts. This order decides which cell of a merged area is kept further
                // down.
                for (int c = 1; c <= workbook.columnCount; c++)
                {
                    for (int r = 1; r <= workbook.rowCount; r++)
                    {
                        if (xlSheet.Cells[c, r] != null)
                        {
                            Func<cell, bool> isMerge = null;
                           
                            
                            // isMerge holds the cell's MergeCells flag as 0 or 1, since
                            // Convert.ToInt32 turns true into 1.
                            cell excelCell = new cell
                                {
                                    cellType = cellType.excelObject,
                                    row = r,
                                    column = c,
                                    isMerge =  Convert.ToInt32( xlSheet.Cells[r,c].MergeCells),
                                };
                                
                                // For a merged cell, the row and column count and the top-left
                                // position of its whole merged area are recorded. The position is
                                // what the duplicate check below compares.
                                if (((excelTemplateCell)excelCell).isMerge == 1)
                                {
                                    
                                    Range rg = (Range)xlSheet.Cells[r, c];
                                    ((excelTemplateCell)excelCell).mergeAreamRowsmCount = rg.MergeArea.Rows.Count;
                                    ((excelTemplateCell)excelCell).mergeAreamColumnsmCount = rg.MergeArea.Columns.Count;
                                    ((excelTemplateCell)excelCell).mergeAreamRow = rg.MergeArea.Row;
                                    ((excelTemplateCell)excelCell).mergeAreamColumn = rg.MergeArea.Column;

                                }
                                
                                ((excelTemplateCell)excelCell).borderLeft = (double)(xlSheet.Cells[r, c].Borders.Item[XlBordersIndex.xlEdgeLeft].LineStyle);
                                ((excelTemplateCell)excelCell).borderTop =  (double)(xlSheet.Cells[r, c].Borders.Item[XlBordersIndex.xlEdgeTop].LineStyle);
                                ((excelTemplateCell)excelCell).borderRight = (double)(xlSheet.Cells[r, c].Borders.Item[XlBordersIndex.xlEdgeRight].LineStyle);
                                ((excelTemplateCell)excelCell).borderBottom = (double)(xlSheet.Cells[r, c].Borders.Item[XlBordersIndex.xlEdgeBottom].LineStyle);

                                
                                // Each border style is reduced to a flag: a LineStyle of exactly 1
                                // stays 1, and any other style becomes 0.
                                if (((excelTemplateCell)excelCell).borderLeft != 1)
                                    ((excelTemplateCell)excelCell).borderLeft = 0;
                                if (((excelTemplateCell)excelCell).borderBottom != 1)
                                    ((excelTemplateCell)excelCell).borderBottom = 0;
                                if (((excelTemplateCell)excelCell).borderRight != 1)
                                    ((excelTemplateCell)excelCell).borderRight = 0;
                                if (((excelTemplateCell)excelCell).borderTop != 1)
                                    ((excelTemplateCell)excelCell).borderTop = 0;
                           ((excelTemplateCell)excelCell).cellValue = xlSheet.Cells[r, c].Value == null
                                                            ? ""
                                                            : xlSheet.Cells[r, c].Value.ToString();
                           ((excelTemplateCell)excelCell).expression = xlSheet.Cells[r, c].FormulaLocal == null
                                                            ? ""
                                                            : xlSheet.Cells[r, c].FormulaLocal.ToString();

                            // For a formula cell, FormulaLocal holds the formula text, such as
                            // "=A1+B1", while Value holds its result. The two texts differ, so the
                            // cell is marked excelExpression.
                            if (((excelTemplateCell)excelCell).cellValue != null && ((excelTemplateCell)excelCell).expression != null)
                            {
                                if (((excelTemplateCell)excelCell).cellValue != ((excelTemplateCell)excelCell).expression)
                                {
                                    ((excelTemplateCell)excelCell).cellType = cellType.excelExpression;
                                }
                            }

                            // Comment is read through dynamic. A cell without a comment yields
                            // null and keeps its comment field unchanged.
                            dynamic comment = xlSheet.Cells[r, c].Comment;
                            if (comment != null)
                            {
                                ((excelTemplateCell)excelCell).comment = comment.Text;
                            }
                            ((excelTemplateCell)excelCell).height = (int)(xlSheet.Cells[r, c].Height * Hs);
                            ((excelTemplateCell)excelCell).width = (int)(xlSheet.Cells[r, c].Width * Ws);

                           
                            
                            ((excelTemplateCell)excelCell).excelBackgroundColor = xlSheet.Cells[r, c].Interior.Color;
                            
                            // Only the three alignment codes compared here are mapped, to 0, 1 and
                            // 2. Any other alignment leaves fontHorizontalAlignment at its
                            // default.
                            if (xlSheet.Cells[r, c].HorizontalAlignment == -4131)
                                ((excelTemplateCell)excelCell).fontHorizontalAlignment = 0;
                            if (xlSheet.Cells[r, c].HorizontalAlignment == -4108)
                                ((excelTemplateCell)excelCell).fontHorizontalAlignment = 1;
                            if (xlSheet.Cells[r, c].HorizontalAlignment == -4152)
                                ((excelTemplateCell)excelCell).fontHorizontalAlignment = 2;
                            ((excelTemplateCell)excelCell).fontSize = (int)(xlSheet.Cells[r, c].Font.Size*Fs);
                            ((excelTemplateCell)excelCell).fontName = xlSheet.Cells[r, c].Font.Name;

                            // formatColor runs after the formula check, so a recognised background
                            // colour replaces excelObject or excelExpression with that colour's
                            // role.
                            formatColor(excelCell);

                           
                           // A cell that meets every one of these conditions is left out of the
                           // collection.
                           if(((excelTemplateCell)excelCell).borderBottom == 0 
                                &&((excelTemplateCell)excelCell).borderLeft == 0 
                                && ((excelTemplateCell)excelCell).borderRight == 0 
                                && ((excelTemplateCell)excelCell).borderTop == 0 
                                && ((excelTemplateCell)excelCell).cellType == cellType.excelTitle
                                && ((excelTemplateCell)excelCell).cellValue == null
                                && ((excelTemplateCell)excelCell).expression == "")
                            {
                                continue;
                            }
                            // Matches any cell already collected that is merged and has the same
                            // merged-area top-left position as this cell.
                            isMerge = item => ((excelTemplateCell)item).isMerge == 1
                                && (int)((excelTemplateCell)item).mergeAreamRow == (int)((excelTemplateCell)excelCell).mergeAreamRow
                                && (int)((excelTemplateCell)item).mergeAreamColumn == (int)((excelTemplateCell)excelCell).mergeAreamColumn;
                            // Only the first cell visited in a merged area is added. With columns
                            // outer, for an area B2:C3 that cell is B2, and B3, C2 and C3 are
                            // dropped because B2 already matches them.
                            if (!workbook.templateCellCollection.Any(isMerge))
                            {                               
                                   workbook.templateCellCollection.Add(excelCell);
                                
                            }  

                        }
                    }
                }
                // The workbook is closed and released only on success. After an exception, ending
                // the Excel process in the finally block disposes of it.
                xlBook.Close(Missing.Value, Missing.Value, Missing.Value);
                if (Marshal.IsComObject(xlBook))
                    Marshal.ReleaseComObject(xlBook);
                xlBook = null;
            }
            catch (Exception ex)
            {
                Console.WriteLine("读取Excel出错：" + ex.Message);
            }
            finally
            {
                // Quit runs first. For a COM instance, the process that owns Excel's main window
                // is then killed and the COM reference released, so no Excel process is left
                // running even if Quit did not end it.
                xlApp.Quit();

                // Only a COM object stands for an Excel process of its own; the stand-in has none.
                if (Marshal.IsComObject(xlApp))
                {
                    // The main window handle is passed to GetWindowThreadProcessId, and the out
                    // value k is used as the process id given to GetProcessById.
                    IntPtr t = new IntPtr(xlApp.Hwnd);
                    int k = 0;
                    systemTools.GetWindowThreadProcessId(t, out k);
                    System.Diagnostics.Process p = System.Diagnostics.Process.GetProcessById(k);
                    p.Kill();
                    Marshal.ReleaseComObject(xlApp);
                }
                xlApp = null;
                // Asks the runtime to collect the dropped references to Excel objects.
                GC.Collect();
            }
            return workbook;
        }

        /// <summary>
        /// Sets showBackgroundColor to a hex colour string for display, and for the four Excel
        /// colour values listed also sets cellType. Any other colour keeps "FFFFFF" and leaves
        /// cellType as it was.
        /// </summary>
        private static void formatColor(cell excelCell)
        {
            ((excelTemplateCell)excelCell).showBackgroundColor = "FFFFFF";

            // The colour is compared as decimal text, so the value must format exactly as one of
            // the case labels.
            switch (((excelTemplateCell)excelCell).excelBackgroundColor.ToString())
            {
                case "14211288": 

                    ((excelTemplateCell)excelCell).cellType = cellType.excelTitle;                    
                    ((excelTemplateCell)excelCell).showBackgroundColor = "D8D8D8";                    
                    break;
                case "9944773":

                    ((excelTemplateCell)excelCell).cellType = cellType.excelVerification;
                    ((excelTemplateCell)excelCell).showBackgroundColor = "C5BE97";                    
                    break;
                case "14922893":

                    ((excelTemplateCell)excelCell).cellType = cellType.excelExpression;                   
                    ((excelTemplateCell)excelCell).showBackgroundColor = "8DB4E3";                   
                    break;
                case "5921370":


                    ((excelTemplateCell)excelCell).cellType = cellType.excelNone;
                    ((excelTemplateCell)excelCell).showBackgroundColor = "5A5A5A";
                    break;

            }
       }

       
        /// <summary>
        /// Fills a workbook sheet with rows from a SQL Server view. The view is named templateNo
        /// plus "_V", its rows are filtered by instanceID and ordered by DID, and each row is
        /// inserted into the sheet named templateName. Returns "" on success or the exception
        /// message.
        /// </summary>
        public static string SaveDataToExcelByDynamicTable(string filePath, string templateNo,Guid instanceID,msOfficeFileFormat officeFormat,string templateName)
        {

            // headerString names the columns for both statements: it is the SELECT list on the
            // view and the insert column list on the sheet. The view and the sheet's header row
            // must therefore both use these names.
            string headerString="";
            // Each number in SaveDataToExcel's MultiTableList has a column list here. The checks
            // are not chained with else, but the numbers are distinct, so at most one matches.
            if (templateNo == "G311")
            {
                headerString = "A,majorCategory,majorType,B,C,D,isTeacher,E,F,G,H,I,J,K,L,M,N,O,P";
                
            }
            if (templateNo == "G312")
            {
                headerString = "A,majorCategory,majorType,B,C,D,isTeacher,E,F,G,H,I,J,K,L,M,N,O,P,Q,R";
                
            }
            if (templateNo == "G313")
            {
                headerString = "A,majorCategory,majorType,B,C,D,isTeacher,E,F,G,H,I,J,K,L,M";
                
            }
            if (templateNo == "G314")
            {
                headerString = "A,majorCategory,majorType,B,C,D,isTeacher,E,F,G,H,I,J,K,L,M,N,O,P";
                
            }
            if (templateNo == "G315")
            {
                headerString = "A,majorCategory,majorType,B,C,D,isTeacher,E,F,G,H";
            }
            if (templateNo == "G316")
            {
                headerString = "A,majorCategory,majorType,B,C,D,isTeacher,E,F,G,H,I";
            }

            if (templateNo == "G317")
            {
                headerString = "A,majorCategory,majorType,B,C,D,E,F,G,H,I,J,K,L,M,N,O,P";
            }
            if (templateNo == "G318")
            {
                headerString = "A,majorCategory,majorType,B,C,D,E,F,G,H,I,J,K,L,M,N,O,P";
            }

            if (templateNo == "G351")
            {
                headerString = "A,majorCategory,majorType,B,C,D,E,F,G,H,I,J,K";
            }

            if (templateNo == "G921")
            {
                headerString = "A,B,C,D,E,F,G,H,I,J";
            }
            if (templateNo == "G922")
            {
                headerString = "A,B,C,D,E";
            }
            if (templateNo == "Z311")
            {
                headerString = "A,majorCategory,majorType,B,C,D,E,F,G,H,I,J,K,L,M,N,O,P,Q,R";
            }
            if (templateNo == "GZ2")
            {
                headerString = "A,B,C,isAll,D,E,F,G,H,I,J,K,L,M,N,O,P,Q";
            }
            if (templateNo == "GZ3")
            {
                headerString = "A,B,C,District,D,E,F,G,H,I,J,K,L,M,N,O,P,Q,R,S,T,U,V,W,X,Y,Z,AA,AB,AC,AD,AF,AE,AG,AH,AI";
            }
            try
            {
                // HDR=Yes makes the sheet's first row supply the column names used by the insert.
                // Every format except office2003 uses the ACE provider; office2003 switches to Jet
                // with Excel 8.0.
                string xlConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data "
                                            + "Source=" + filePath + ";Extended Properties='Excel 12.0;HDR=Yes'";
                if (officeFormat == msOfficeFileFormat.office2003)
                {
                    xlConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data "
                                            + "Source=" + filePath + ";Extended Properties='Excel 8.0;HDR=Yes;IMEX=2'";
                }
                string cmdText = string.Format("SELECT {0} FROM {1}_V   where instanceID=@instanceID order by DID", headerString, templateNo);
               
                // The Excel connection is opened once and reused for every inserted row.
                OleDbConnection xlConnection = new OleDbConnection(xlConnectionString);
                xlConnection.Open();
                OleDbCommand xlCommand = xlConnection.CreateCommand();
                using (SqlConnection cn = new SqlConnection(EduClientToolsConnectionString))
                {
                    cn.Open();
                    SqlCommand cmd = cn.CreateCommand();
                    cmd.CommandText = cmdText;
                    // instanceID is bound in its string form.
                    cmd.Parameters.AddWithValue("@instanceID", instanceID.ToString());
                    SqlDataReader dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        string filedValues = "";
                        // Parameters are cleared for each record so that each insert carries only
                        // that record's values.
                        xlCommand.Parameters.Clear();
                        for (int i = 0; i < dr.FieldCount; i++)
                        {
                            string val = "";
                            // A database NULL arrives as DBNull, which is not null and whose text
                            // is "". NULL columns are therefore written as empty strings.
                            if (dr[i] != null)
                            {
                                val = dr[i].ToString();
                            }
                            // OLE DB binds "?" placeholders by position, not by name. The
                            // parameters must therefore follow headerString's column order.
                            xlCommand.Parameters.AddWithValue("@p" + i, val);
                            filedValues += "?,";
                        }
                        // Drops the trailing comma: with three fields, "?,?,?," becomes "?,?,?".
                        filedValues = filedValues.Substring(0, filedValues.Length - 1);
                        string cmdTextInsert = string.Format("insert into  [{0}$] ({1}) VALUES ({2})", templateName, headerString, filedValues);
                        xlCommand.CommandText = cmdTextInsert;
                        xlCommand.ExecuteNonQuery();
                    }
                }
                   
                xlConnection.Close();
                // An empty string signals success, which callers tell apart from a returned error
                // message.
                return "";
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                // The exception message is returned instead of being thrown.
                return ex.Message;
            }
            finally
            {
            }
        }
        /// <summary>
        /// Writes a worksheet's cell values into the sheet headerName of an existing workbook. The
        /// fourteen template numbers in MultiTableList take their data from SQL Server through
        /// SaveDataToExcelByDynamicTable, using worksheet.instanceID. All other templates are
        /// updated cell by cell. Returns "" on success or the exception message.
        /// </summary>
        public static string SaveDataToExcel(string filePath, string templateNo, worksheet worksheet, msOfficeFileFormat officeFormat,string headerName)
        {

            List<string> MultiTableList = new List<string> { "G311", "G312", "G313", "G314", "G315", "G316", "G317", "G318", "G351", "G921", "G922", "Z311", "GZ2","GZ3" };
            if (MultiTableList.Contains(templateNo))
            {
                return SaveDataToExcelByDynamicTable(filePath, templateNo, worksheet.instanceID, officeFormat,headerName);
            }
            // Declared outside the try so that the catch block can print the last statement built.
            string cmdText = "";
            try
            {
                string xlConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data "
                                            + "Source=" + filePath + ";Extended Properties='Excel 12.0;HDR=Yes'";
                if(officeFormat == msOfficeFileFormat.office2003)
                {
                    xlConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data "
                                            + "Source=" + filePath + ";Extended Properties='Excel 8.0;HDR=Yes;IMEX=2'";
                }


                // The using block closes the connection even when an update throws.
                using (OleDbConnection xlConnection = new OleDbConnection(xlConnectionString))
                {
                    xlConnection.Open();
                    OleDbCommand xlCommand = xlConnection.CreateCommand();

                    foreach (cell newItem in worksheet.templateCellCollection)
                    {
                        // Null, empty and "0" values are skipped. Those cells are never written
                        // and keep whatever the sheet already holds.
                        if (((excelTemplateCell)newItem).cellValue == null || ((excelTemplateCell)newItem).cellValue == "" || ((excelTemplateCell)newItem).cellValue == "0")
                        { continue; }
                        // Only cells below the third template row are written.
                        if (((excelTemplateCell)newItem).row > 3)
                        {
                            // Each cell is located by key rather than by position: the target is
                            // the sheet row whose column A equals the template row minus one. A
                            // cell at template row 5 with columnTag D runs update [headerName$]
                            // set D =? where A=4.
                            string row = (((excelTemplateCell)newItem).row - 1).ToString(CultureInfo.InvariantCulture);
                            string columnTag = ((excelTemplateCell)newItem).columnTag;
                            string value = ((excelTemplateCell)newItem).cellValue;
                            double dd;
                            xlCommand.Parameters.Clear();
                            // Text that parses as a double under the current culture is bound as a
                            // double, so the sheet receives a number. Other text is bound as a
                            // string. Both branches build the same statement.
                            if (double.TryParse(((excelTemplateCell)newItem).cellValue, out dd) == false)
                            {
                                cmdText = string.Format("update [{0}$] set {1} =? where A={2}", headerName, columnTag,
                                                        row);
                                xlCommand.Parameters.AddWithValue("@value", value);
                            }
                            else
                            {
                                cmdText = string.Format("update [{0}$] set {1} =? where A={2}", headerName, columnTag,
                                                        row);
                                xlCommand.Parameters.AddWithValue("@value", dd);
                            }

                            xlCommand.CommandText = cmdText;
                                xlCommand.ExecuteNonQuery();

                        }
                    }


                    xlConnection.Close();
                    return "";

                }
            }
            catch (Exception ex)
            {
                // Prints the template number and the failing statement before the message is
                // returned.
                Console.WriteLine("Err-{0}",templateNo);
                Console.WriteLine(cmdText);
                Console.WriteLine(ex.Message );
                Console.WriteLine("----------------------------------");
                return ex.Message;
            }
            finally
            {
            }
        }
        /// <summary>
        /// Reads the sheet named templateNo into the worksheet's excelObject cells and returns
        /// those same cell objects. The worksheet's own collection is therefore changed in place
        /// too. On any failure a message box is shown and the cells gathered so far are returned.
        /// </summary>
        public static ObservableCollection<cell> LoadDataFromExcel(string filePath, string templateNo, worksheet worksheet, msOfficeFileFormat officeFormat )
        {
            var dataCollection = new ObservableCollection<cell>();
            try
            {
                // For office2003 this uses IMEX=1, whereas both save methods use IMEX=2.
                string xlConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data "
                                            + "Source=" + filePath + ";Extended Properties='Excel 12.0;HDR=Yes'";
                if (officeFormat == msOfficeFileFormat.office2003)
                {
                    xlConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data "
                                            + "Source=" + filePath + ";Extended Properties='Excel 8.0;HDR=Yes;IMEX=1'";
                }
                OleDbConnection xlConnection = new OleDbConnection(xlConnectionString);
                xlConnection.Open();
                
                OleDbCommand xlCommand = xlConnection.CreateCommand();

                

                    string cmdText = string.Format("select  * from [{0}$]", templateNo);
                    xlCommand.CommandText = cmdText;
                    OleDbDataReader rdr = xlCommand.ExecuteReader();

                    // rowIndex starts at 1 and is raised before each record is handled. The first
                    // data record therefore matches template row 2, the row under the header row
                    // that HDR=Yes consumes.
                    int rowIndex = 1; 
                    if (rdr == null)
                    {
                        return dataCollection;
                    }
                    while (rdr.Read())
                    {
                        rowIndex++;
                        // Every template cell is scanned for every record, so the work grows with
                        // records times cells.
                        foreach (cell newItem in worksheet.templateCellCollection)
                        {
                            if (((excelTemplateCell)newItem).cellType != cellType.excelObject) continue;
                            if (((excelTemplateCell)newItem).row != rowIndex) continue;

                            cell c = (cell)newItem;
                            // Echoes each value read to the console as column tag, row and value.
                            Console.WriteLine( "{0}{1}:{2}",((excelTemplateCell)c).columnTag, rowIndex, rdr[((excelTemplateCell)c).columnTag]);
                            // A DBNull field is not null, so it passes this test and gives "",
                            // which is then stored as "0". Any empty text is stored as "0" as
                            // well.
                            if (rdr[((excelTemplateCell)c).columnTag] != null)
                            {
                                ((excelTemplateCell)c).cellValue = rdr[((excelTemplateCell)c).columnTag].ToString();
                                if (rdr[((excelTemplateCell)c).columnTag].ToString() == "")
                                {
                                    ((excelTemplateCell)c).cellValue = "0";
                                }
                            }
                            else
                            {
                                ((excelTemplateCell)c).cellValue = "0";
                            }
                            // Cells are added record by record, and within a record in collection
                            // order.
                            dataCollection.Add(c);
                        }
                    }
                
                
                xlConnection.Close();
                return dataCollection;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                System.Windows.Forms.MessageBox.Show("当前Excel版本不支持");
                return dataCollection;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Hides, rather than deletes, every sheet not named in worksheetNameList, then saves the
        /// workbook. Returns true when the save and close finish, or false when an exception is
        /// caught.
        /// </summary>
        public static bool DeleteExcelWorksheet(string filePath, List<string> worksheetNameList,bool isSingle=false)
        {
            var xlApp = new Microsoft.Office.Interop.Excel.Application();
            Boolean result;
            object filePathName = filePath;
            // xlBook is dynamic, so its Save and Close calls are bound at run time.
            dynamic xlBook = null;

            try
            {
                // The workbook is opened with the all-Missing overload, whatever its format.
                xlApp.Workbooks.Open(filePathName.ToString(), Missing.Value, Missing.Value,
                 Missing.Value, Missing.Value, Missing.Value,
                  Missing.Value, Missing.Value, Missing.Value, Missing.Value,
                  Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);


                xlBook = xlApp.Workbooks[1];

                foreach (Worksheet item in xlBook.Worksheets)
                {

                    // Unless isSingle is true, the sheets "目录" and "封面" stay visible even when not
                    // listed. Example: with list {"G311"} and sheets "封面", "目录", "G311", "G312",
                    // isSingle false hides only G312, renamed "G312(无)"; with isSingle true, "封面"
                    // and "目录" are hidden too.
                    if (!worksheetNameList.Contains(item.Name) && (isSingle || (item.Name != "目录" && item.Name != "封面")))
                    {

                        // The rename happens before hiding, so a later lookup by the old name no
                        // longer finds this sheet.
                        item.Name = item.Name + "(无)";
                        item.Visible = XlSheetVisibility.xlSheetHidden;
                    }

                }

                // Save writes the renames and hidden states back to the same file before it is
                // closed.
                xlBook.Save();
                xlBook.Close(Missing.Value, Missing.Value, Missing.Value);
                if (Marshal.IsComObject(xlBook))
                    Marshal.ReleaseComObject(xlBook);
                xlBook = null;
                result = true;
            }
            catch (Exception ex)
            {
                Console.WriteLine("导出Excel出错：" + ex.Message);
                result = false;
            }
            finally
            {
                // Same shutdown as in loadExcelFile: quit, then kill the owning process and
                // release the COM reference.
                xlApp.Quit();

                // Only a COM object stands for an Excel process of its own; the stand-in has none.
                if (Marshal.IsComObject(xlApp))
                {
                    IntPtr t = new IntPtr(xlApp.Hwnd);
                    int k = 0;
                    systemTools.GetWindowThreadProcessId(t, out k);
                    System.Diagnostics.Process p = System.Diagnostics.Process.GetProcessById(k);
                    p.Kill();

                    Marshal.ReleaseComObject(xlApp);
                }
                xlApp = null;
                GC.Collect();
            }
            return result;
        }

        /// <summary>
        /// Opens the workbook at filePath in a new Excel instance and prints it with PrintOutEx's
        /// default arguments. Errors are only written to the console.
        /// </summary>
        public static void shellCommand(string filePath, string command)
        {
            var xlApp = new Microsoft.Office.Interop.Excel.Application();

            object filePathName = filePath;

            try
            {
                xlApp.Workbooks.Open(filePathName.ToString(), Missing.Value, Missing.Value,
                 Missing.Value, Missing.Value, Missing.Value,
                  Missing.Value, Missing.Value, Missing.Value, Missing.Value,
                  Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
                Workbook  xlBook = xlApp.Workbooks[1];

                //打印
                xlBook.PrintOutEx();


            }
            catch (Exception ex)
            {
                Console.WriteLine("Excel出错：" + ex.Message);
            }
            finally
            {
                // Quitting and ending the Excel process also disposes of the printed workbook,
                // which is never closed explicitly.
                xlApp.Quit();

                // Only a COM object stands for an Excel process of its own; the stand-in has none.
                if (Marshal.IsComObject(xlApp))
                {
                    IntPtr t = new IntPtr(xlApp.Hwnd);
                    int k = 0;
                    systemTools.GetWindowThreadProcessId(t, out k);
                    System.Diagnostics.Process p = System.Diagnostics.Process.GetProcessById(k);
                    p.Kill();

                    Marshal.ReleaseComObject(xlApp);
                }
                xlApp = null;
                GC.Collect();
            }
        }
    }
}
