// Stand-in for Excel's interop assembly (Microsoft.Office.Interop.Excel): Excel is a host program
// that can't run here. Plain classes with only the members that the parts call; opening and
// saving a workbook file hands on to NPOI, so callers read and write the real cells of a file.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// Carries Excel's interop calls over to an NPOI workbook read from the file. Sheets, ranges,
    /// fonts, fills and borders are new views over that book's cells and styles on each access, and
    /// nothing reaches the disk before Save.
    /// </summary>
    public enum XlFileFormat { xlCSV = 6, xlHtml = 44 }

    public enum XlCellType { xlCellTypeLastCell = 11 }

    public enum XlBordersIndex { xlEdgeLeft = 7, xlEdgeTop = 8, xlEdgeBottom = 9, xlEdgeRight = 10, xlInsideVertical = 11, xlInsideHorizontal = 12 }

    public enum XlSheetVisibility { xlSheetHidden = 0 }

    public class Application
    {
        public Application() { Workbooks = new Workbooks(); }
        public Workbooks Workbooks { get; private set; }
        public bool DisplayAlerts { get; set; }
        /// <summary>
        /// Only stored; no window is shown or hidden, whereas Excel's Visible shows its window.
        /// </summary>
        public bool Visible { get; set; }
        /// <summary>No window stands behind this application.</summary>
        public int Hwnd { get { return 0; } }
        public void Quit() { Workbooks.Close(); }
    }

    public class Workbooks
    {
        private readonly List<Workbook> _books = new List<Workbook>();

        /// <summary>Excel's Open: the file is read as a workbook, or as CSV text with xlCSV.</summary>
        public Workbook Open(string Filename, object UpdateLinks = null, object ReadOnly = null, object Format = null,
            object Password = null, object WriteResPassword = null, object IgnoreReadOnlyRecommended = null, object Origin = null,
            object Delimiter = null, object Editable = null, object Notify = null, object Converter = null,
            object AddToMru = null, object Local = null, object CorruptLoad = null)
        {
            // A file is read as CSV only when Format is xlCSV, not by its extension as in Excel,
            // and the other arguments, Password and ReadOnly among them, are ignored.
            var book = new Workbook(Path.GetFullPath(Filename), Format is XlFileFormat && (XlFileFormat)Format == XlFileFormat.xlCSV);
            _books.Add(book);
            return book;
        }

        /// <summary>1-based, as in Excel.</summary>
        public Workbook this[object index] { get { return _books[Convert.ToInt32(index) - 1]; } }
        public void Close() { _books.Clear(); }
    }

    public class Workbook
    {
        private readonly string _fileName;
        internal readonly IWorkbook Book;

        internal Workbook(string fileName, bool isCsv)
        {
            _fileName = fileName;
            if (isCsv)
            {
                Book = new XSSFWorkbook();
                var sheet = Book.CreateSheet(Path.GetFileNameWithoutExtension(fileName));
                var lines = File.ReadAllLines(fileName);
                for (var r = 0; r < lines.Length; r++)
                {
                    // Every comma starts a field, even inside quotes, unlike Excel, which keeps a
                    // quoted comma in its field.
                    var fields = lines[r].Split(',');
                    for (var c = 0; c < fields.Length; c++)
                    {
                        double number;
                        var cell = sheet.GetOrCreate(r, c);
                        if (double.TryParse(fields[c], out number)) cell.SetCellValue(number); else cell.SetCellValue(fields[c]);
                    }
                }
            }
            else
            {
                using (var stream = File.OpenRead(fileName))
                {
                    Book = WorkbookFactory.Create(stream);
                }
            }
            Worksheets = new Sheets(this);
        }

        public Sheets Worksheets { get; private set; }

        public void Save()
        {
            // A book read from CSV is written as an xlsx workbook under its .csv name, unlike
            // Excel, which saves it as CSV.
            using (var stream = File.Create(_fileName))
            {
                Book.Write(stream, false);
            }
        }

        /// <summary>Closes the book, saving it first when SaveChanges is true.</summary>
        public void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null)
        {
            // Filename is ignored and the book stays in Workbooks, unlike Excel, which saves under
            // Filename and drops a closed book from the collection.
            if (SaveChanges is bool && (bool)SaveChanges) Save();
        }

        /// <summary>No printer stands behind this stand-in: printing does nothing.</summary>
        public void PrintOutEx() { }
    }

    public class Sheets : IEnumerable
    {
        private readonly Workbook _book;
        internal Sheets(Workbook book) { _book = book; }

        /// <summary>A 1-based number or a sheet name.</summary>
        public Worksheet this[object index]
        {
            get
            {
                var i = index is string ? _book.Book.GetSheetIndex((string)index) : Convert.ToInt32(index) - 1;
                if (i < 0 || i >= _book.Book.NumberOfSheets) throw new ArgumentException("No such sheet: " + index);
                return new Worksheet(_book, _book.Book.GetSheetAt(i));
            }
        }

        public int Count { get { return _book.Book.NumberOfSheets; } }

        public IEnumerator GetEnumerator()
        {
            return Enumerable.Range(1, Count).Select(p => this[p]).ToList().GetEnumerator();
        }
    }

    public class Worksheet
    {
        private readonly Workbook _book;
        internal readonly ISheet Sheet;

        internal Worksheet(Workbook book, ISheet sheet) { _book = book; Sheet = sheet; }

        public string Name
        {
            get { return Sheet.SheetName; }
            set { _book.Book.SetSheetName(_book.Book.GetSheetIndex(Sheet), value); }
        }

        /// <summary>Hides the sheet (xlSheetHidden is the one value that the parts set).</summary>
        public XlSheetVisibility Visible
        {
            set
            {
                var book = _book.Book;
                var index = book.GetSheetIndex(Sheet);
                if (book.ActiveSheetIndex == index)
                {
                    // Excel keeps a visible sheet active: the next visible one takes over.
                    var visible = Enumerable.Range(0, book.NumberOfSheets).First(p => p != index && !book.IsSheetHidden(p) && !book.IsSheetVeryHidden(p));
                    book.SetActiveSheet(visible);
                    book.SetSelectedTab(visible);
                    Sheet.IsSelected = false;
                }
                book.SetSheetHidden(index, SheetState.Hidden);
            }
        }

        /// <summary>All cells; index with [row, column], both 1-based.</summary>
        public Range Cells { get { return new Range(Sheet, 1, 1, 1048576, 16384); } }

        /// <summary>The cells of the sheet from its first to its last used cell.</summary>
        public Range UsedRange { get { return Excel.Range.Used(Sheet); } }

        /// <summary>An A1 reference such as "B3" or "A1:C4".</summary>
        public Range get_Range(object cell1, object cell2 = null)
        {
            var area = CellRangeAddress.ValueOf(cell2 == null ? cell1.ToString() : cell1 + ":" + cell2);
            return new Range(Sheet, area.FirstRow + 1, area.FirstColumn + 1, area.LastRow + 1, area.LastColumn + 1);
        }

        public RangeIndexer Range { get { return new RangeIndexer(this); } }
    }

    public class RangeIndexer
    {
        private readonly Worksheet _sheet;
        internal RangeIndexer(Worksheet sheet) { _sheet = sheet; }
        public Range this[object cell1, object cell2 = null] { get { return _sheet.get_Range(cell1, cell2); } }
    }

    /// <summary>A block of cells, rows and columns 1-based as in Excel.</summary>
    public class Range
    {
        private readonly ISheet _sheet;

        internal Range(ISheet sheet, int row, int column, int lastRow, int lastColumn)
        {
            _sheet = sheet; Row = row; Column = column; LastRow = lastRow; LastColumn = lastColumn;
        }

        internal static Range Used(ISheet sheet)
        {
            int firstRow = 0, lastRow = 0, firstColumn = int.MaxValue, lastColumn = 0;
            for (var r = sheet.FirstRowNum; r <= sheet.LastRowNum; r++)
            {
                var row = sheet.GetRow(r);
                if (row == null || row.FirstCellNum < 0) continue;
                if (firstRow == 0) firstRow = r + 1;
                lastRow = r + 1;
                firstColumn = Math.Min(firstColumn, row.FirstCellNum + 1);
                lastColumn = Math.Max(lastColumn, row.LastCellNum);
            }
            // An empty sheet's used range is A1, as in Excel.
            return lastRow == 0 ? new Range(sheet, 1, 1, 1, 1) : new Range(sheet, firstRow, firstColumn, lastRow, lastColumn);
        }

        public int Row { get; private set; }
        public int Column { get; private set; }
        internal int LastRow { get; private set; }
        internal int LastColumn { get; private set; }

        /// <summary>The cell at [row, column] counted from this range's top left cell.</summary>
        public Range this[object row, object column]
        {
            get
            {
                var r = Row + Convert.ToInt32(row) - 1;
                var c = Column + Convert.ToInt32(column) - 1;
                return new Range(_sheet, r, c, r, c);
            }
        }

        public int Count { get { return (LastRow - Row + 1) * (LastColumn - Column + 1); } }
        /// <summary>
        /// Count matches Excel's Rows.Count, but the range holds only its first column, where
        /// Excel's Rows covers every cell; Columns likewise holds only the first row.
        /// </summary>
        public Range Rows { get { return new Range(_sheet, Row, Column, LastRow, Column); } }
        public Range Columns { get { return new Range(_sheet, Row, Column, Row, LastColumn); } }
        /// <summary>
        /// The whole sheet's used range, unlike Excel, which gives the block around this cell
        /// bounded by empty rows and columns.
        /// </summary>
        public Range CurrentRegion { get { return Used(_sheet); } }

        public Range SpecialCells(XlCellType type, object value = null)
        {
            // Every type gives the used range's bottom right cell, which Excel gives only for
            // xlCellTypeLastCell.
            var used = Used(_sheet);
            return new Range(_sheet, used.LastRow, used.LastColumn, used.LastRow, used.LastColumn);
        }

        private ICell Cell { get { var row = _sheet.GetRow(Row - 1); return row == null ? null : row.GetCell(Column - 1); } }
        private ICell NewCell { get { return _sheet.GetOrCreate(Row - 1, Column - 1); } }

        /// <summary>A number as double, text, a truth value, or null for an empty cell.</summary>
        public object Value
        {
            get
            {
                // Only the top left cell is read, where Excel gives a two-dimensional array for a
                // larger range; dates come back as numbers, not as DateTime.
                var cell = Cell;
                if (cell == null) return null;
                var type = cell.CellType == CellType.Formula ? cell.CachedFormulaResultType : cell.CellType;
                switch (type)
                {
                    case CellType.Numeric: return cell.NumericCellValue;
                    case CellType.String: return cell.StringCellValue == "" ? null : cell.StringCellValue;
                    case CellType.Boolean: return cell.BooleanCellValue;
                    default: return null;
                }
            }
            set
            {
                for (var r = Row; r <= LastRow; r++)
                    for (var c = Column; c <= LastColumn; c++)
                    {
                        var cell = _sheet.GetOrCreate(r - 1, c - 1);
                        if (value == null) cell.SetBlank();
                        else if (value is string) cell.SetCellValue((string)value);
                        else if (value is bool) cell.SetCellValue((bool)value);
                        else if (value is DateTime) cell.SetCellValue((DateTime)value);
                        else cell.SetCellValue(Convert.ToDouble(value));
                    }
            }
        }

        /// <summary>"=" and the formula, or the value's text, as Excel shows it.</summary>
        public object FormulaLocal
        {
            get
            {
                var cell = Cell;
                if (cell != null && cell.CellType == CellType.Formula) return "=" + cell.CellFormula;
                return Value == null ? "" : Convert.ToString(Value);
            }
        }

        public Comment Comment { get { var cell = Cell; return cell == null || cell.CellComment == null ? null : new Comment(cell.CellComment.String.String); } }

        public bool MergeCells { get { return MergedRegion() != null; } }

        public Range MergeArea
        {
            get
            {
                var area = MergedRegion();
                return area == null ? this : new Range(_sheet, area.FirstRow + 1, area.FirstColumn + 1, area.LastRow + 1, area.LastColumn + 1);
            }
        }

        private CellRangeAddress MergedRegion()
        {
            return _sheet.MergedRegions.FirstOrDefault(p => p.IsInRange(Row - 1, Column - 1));
        }

        /// <summary>In points.</summary>
        public double Height { get { var row = _sheet.GetRow(Row - 1); return row == null ? _sheet.DefaultRowHeightInPoints : row.HeightInPoints; } }
        public double Width { get { return _sheet.GetColumnWidthInPixels(Column - 1) * 0.75; } }

        private ICellStyle Style { get { var cell = Cell; return cell == null ? _sheet.Workbook.GetCellStyleAt(0) : cell.CellStyle; } }

        /// <summary>Excel's codes: -4131 left, -4108 centre, -4152 right, 1 general.</summary>
        public int HorizontalAlignment
        {
            get
            {
                // Justified, filled and distributed cells give 1 here too, where Excel has its own
                // codes for them.
                switch (Style.Alignment)
                {
                    case NPOI.SS.UserModel.HorizontalAlignment.Left: return -4131;
                    case NPOI.SS.UserModel.HorizontalAlignment.Center: return -4108;
                    case NPOI.SS.UserModel.HorizontalAlignment.Right: return -4152;
                    default: return 1;
                }
            }
        }

        public Interior Interior { get { return new Interior(Style); } }
        public Font Font { get { return new Font(Style.GetFont(_sheet.Workbook)); } }
        public Borders Borders { get { return new Borders(this); } }

        internal IEnumerable<ICell> EachCell()
        {
            for (var r = Row; r <= LastRow; r++)
                for (var c = Column; c <= LastColumn; c++)
                    yield return _sheet.GetOrCreate(r - 1, c - 1);
        }

        /// <summary>
        /// Draws border on the edge of each cell of the range at (row, column) for which select
        /// holds. A cell that has it keeps its style; the others take the style that differs from
        /// theirs only by that edge: one made by an earlier call is found again (copies come after
        /// their source), else a copy is made, shared by the cells of the same style, so repeated
        /// calls do not run past the workbook's style limit.
        /// </summary>
        internal void Restyle(Func<int, int, bool> select, XlBordersIndex edge, BorderStyle border)
        {
            var book = _sheet.Workbook;
            var copies = new Dictionary<short, ICellStyle>();
            foreach (var cell in EachCell().Where(p => select(p.RowIndex + 1, p.ColumnIndex + 1) && Border.Edge(p.CellStyle, edge) != border))
            {
                var source = cell.CellStyle;
                ICellStyle style;
                if (!copies.TryGetValue(source.Index, out style))
                {
                    var key = Key(source, edge, border);
                    style = Enumerable.Range(source.Index + 1, book.NumCellStyles - source.Index - 1).Select(i => book.GetCellStyleAt(i))
                        .FirstOrDefault(p => Key(p, edge, Border.Edge(p, edge)) == key);
                    if (style == null)
                    {
                        style = book.CreateCellStyle();
                        style.CloneStyleFrom(source);
                        Border.SetEdge(style, edge, border);
                    }
                    copies[source.Index] = style;
                }
                cell.CellStyle = style;
            }
        }

        /// <summary>What a cell shows of style, with border on edge.</summary>
        private static string Key(ICellStyle style, XlBordersIndex edge, BorderStyle border)
        {
            var borders = new[] { style.BorderLeft, style.BorderTop, style.BorderBottom, style.BorderRight };
            borders[edge - XlBordersIndex.xlEdgeLeft] = border;
            return string.Join("|", new object[] { string.Join(",", borders), style.LeftBorderColor, style.TopBorderColor, style.BottomBorderColor,
                style.RightBorderColor, style.Alignment, style.VerticalAlignment, style.DataFormat, style.FillPattern, new Interior(style).Color,
                style.FillBackgroundColor, style.FontIndex, style.WrapText, style.Indention, style.Rotation, style.IsHidden, style.IsLocked, style.ShrinkToFit });
        }
    }

    public class Comment
    {
        internal Comment(string text) { Text = text; }
        public string Text { get; private set; }
    }

    public class Interior
    {
        private readonly ICellStyle _style;
        internal Interior(ICellStyle style) { _style = style; }

        /// <summary>
        /// Excel's colour number (red + green * 256 + blue * 65536) of the fill as shown, a theme
        /// colour's tint applied; white without a fill.
        /// </summary>
        public double Color
        {
            get
            {
                var color = _style.FillPattern == FillPattern.NoFill ? null : _style.FillForegroundColorColor;
                var extended = color as ExtendedColor;
                var rgb = extended != null ? extended.RGBWithTint ?? extended.RGB : color is HSSFColor ? ((HSSFColor)color).GetTriplet() : null;
                return rgb == null ? 16777215 : rgb[0] + rgb[1] * 256 + rgb[2] * 65536;
            }
        }
    }

    public class Font
    {
        private readonly IFont _font;
        internal Font(IFont font) { _font = font; }
        public double Size { get { return _font.FontHeightInPoints; } }
        public string Name { get { return _font.FontName; } }
    }

    public class Borders
    {
        private readonly Range _range;
        internal Borders(Range range) { _range = range; }
        public BorderIndexer Item { get { return new BorderIndexer(_range); } }
    }

    public class BorderIndexer
    {
        private readonly Range _range;
        internal BorderIndexer(Range range) { _range = range; }
        public Border this[XlBordersIndex index] { get { return new Border(_range, index); } }
    }

    /// <summary>
    /// One border of a range: an edge of its outline or the lines inside it. LineStyle is Excel's
    /// code: 1 a continuous line, -4115 dashes, -4118 dots, -4119 double, -4142 none.
    /// </summary>
    public class Border
    {
        private readonly Range _range;
        private readonly XlBordersIndex _index;
        internal Border(Range range, XlBordersIndex index) { _range = range; _index = index; }

        public double LineStyle
        {
            get
            {
                // Only the first cell is read, and an inside index reads its bottom edge, whereas
                // Excel looks at the whole range; reading also creates that cell when it is
                // missing.
                switch (Edge(_range.EachCell().First().CellStyle, _index))
                {
                    case BorderStyle.None: return -4142;
                    case BorderStyle.Dashed: case BorderStyle.MediumDashed: return -4115;
                    case BorderStyle.Dotted: return -4118;
                    case BorderStyle.Double: return -4119;
                    case BorderStyle.DashDot: case BorderStyle.MediumDashDot: return 4;
                    case BorderStyle.DashDotDot: case BorderStyle.MediumDashDotDot: return 5;
                    case BorderStyle.SlantedDashDot: return 13;
                    default: return 1;
                }
            }
            set
            {
                // Any value but -4142 draws a thin continuous line, unlike Excel, which draws the
                // dashes, dots or double line asked for.
                var border = value == -4142 ? BorderStyle.None : BorderStyle.Thin;
                var range = _range;
                switch (_index)
                {
                    case XlBordersIndex.xlEdgeLeft: range.Restyle((r, c) => c == range.Column, _index, border); break;
                    case XlBordersIndex.xlEdgeTop: range.Restyle((r, c) => r == range.Row, _index, border); break;
                    case XlBordersIndex.xlEdgeRight: range.Restyle((r, c) => c == range.LastColumn, _index, border); break;
                    case XlBordersIndex.xlEdgeBottom: range.Restyle((r, c) => r == range.LastRow, _index, border); break;
                    // An inside line is drawn on both cells that it parts.
                    case XlBordersIndex.xlInsideVertical:
                        range.Restyle((r, c) => c < range.LastColumn, XlBordersIndex.xlEdgeRight, border);
                        range.Restyle((r, c) => c > range.Column, XlBordersIndex.xlEdgeLeft, border);
                        break;
                    case XlBordersIndex.xlInsideHorizontal:
                        range.Restyle((r, c) => r < range.LastRow, XlBordersIndex.xlEdgeBottom, border);
                        range.Restyle((r, c) => r > range.Row, XlBordersIndex.xlEdgeTop, border);
                        break;
                }
            }
        }

        internal static BorderStyle Edge(ICellStyle style, XlBordersIndex edge)
        {
            switch (edge)
            {
                case XlBordersIndex.xlEdgeLeft: return style.BorderLeft;
                case XlBordersIndex.xlEdgeTop: return style.BorderTop;
                case XlBordersIndex.xlEdgeRight: return style.BorderRight;
                default: return style.BorderBottom;
            }
        }

        internal static void SetEdge(ICellStyle style, XlBordersIndex edge, BorderStyle border)
        {
            switch (edge)
            {
                case XlBordersIndex.xlEdgeLeft: style.BorderLeft = border; break;
                case XlBordersIndex.xlEdgeTop: style.BorderTop = border; break;
                case XlBordersIndex.xlEdgeRight: style.BorderRight = border; break;
                default: style.BorderBottom = border; break;
            }
        }
    }

    internal static class SheetExtension
    {
        internal static ICell GetOrCreate(this ISheet sheet, int row, int column)
        {
            var sheetRow = sheet.GetRow(row) ?? sheet.CreateRow(row);
            return sheetRow.GetCell(column) ?? sheetRow.CreateCell(column);
        }
    }
}
