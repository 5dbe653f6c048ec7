/*
 * Shows a worksheet template as a WPF grid inside a scroll viewer and lets the host fill, compare,
 * flag, zoom and lock its cells. The constructor sorts the template cells and takes column
 * letters, widths and row heights from the cells of row 1 and column 1. It then builds the body
 * grid with a header row and column at index 0 and one track per sheet row or column, so 1-based
 * sheet coordinates index the grid directly. Later methods walk bodyCellList, matching cells by
 * row and column tag, or toggle the stored header and splitter lists.
 */
namespace Jaltavia.OfficeControl
{
    using Jaltavia.OfficeLibrary;

    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;

    /// <summary>
    /// Owns every visual it builds: the ScrollViewer's content is the panel grid, where showPanel
    /// and the read-only overlay share one cell, and the overlay is drawn on top because it is
    /// added second.
    /// </summary>
    public class worksheetControl : ScrollViewer
    {
        /// <summary>
        /// The sheet given to the constructor; after its template cells are re-sorted and its title
        /// lists rebuilt, it drives every later lookup and the designer info text.
        /// </summary>
        public worksheet worksheet;
        /// <summary>
        /// Row and column counts copied from the sheet; createSplitter adds one splitter per row
        /// and one per column from them.
        /// </summary>
        private int row = 0;
        private int column = 0;
        /// <summary>
        /// Root grid set as the scroll content; setZool raises its minimum size so the scroll range
        /// follows the zoom.
        /// </summary>
        private Grid panel;
        /// <summary>
        /// Stacks body above infoTextBlock and carries the ScaleTransform that setZool changes.
        /// </summary>
        public StackPanel showPanel;
        public TextBlock infoTextBlock;
        /// <summary>
        /// Row 0 and column 0 of this grid hold the headers; sheet row r and column c sit at grid
        /// row r and column c, and a 1-pixel track follows the last row and the last column.
        /// </summary>
        public Grid body;
        /// <summary>
        /// Overlay laid over showPanel in the same root cell; it is visible from construction until
        /// isReadOnly(false) hides it.
        /// </summary>
        public Grid readleOnlyPanel;
        public logoTextBlock logoTextBlock;
        /// <summary>
        /// Every cellControl made by createControl, in row-then-column order; all bulk operations
        /// on cells iterate this list.
        /// </summary>
        public List<cellControl> bodyCellList = new List<cellControl>();
        /// <summary>
        /// Splitters built by createSplitter, switched by isShowRowSplitter and
        /// isShowColumnSplitter.
        /// </summary>
        private List<GridSplitter> rowSplitterList = new List<GridSplitter>();
        private List<GridSplitter> columnSplitterList = new List<GridSplitter>();
        /// <summary>
        /// Header borders: createColumnHard stores the column-letter borders in rowHardList and
        /// createRowHard stores the row-number borders in columnHardList, so isShowRowHard switches
        /// the letter headers and isShowColumnHard the number headers.
        /// </summary>
        private List<Border> rowHardList = new List<Border>();
        private List<Border> columnHardList = new List<Border>();
        /// <summary>
        /// Tab order counter; createControl increments it before assigning, so the first input cell
        /// gets tab index 2.
        /// </summary>
        private int tabIndexCount = 1;
        /// <summary>
        /// Background of the column-letter headers: a vertical gradient with the same colour at top
        /// and bottom and white in the middle.
        /// </summary>
        private LinearGradientBrush columnHardBrush = new LinearGradientBrush()
        {
            EndPoint = new System.Windows.Point(0.5, 1.0),
            StartPoint = new System.Windows.Point(0.5, 0.0),
            GradientStops = {
                new GradientStop() {
                    Color = new System.Windows.Media.Color() {
                        R = (byte)(System.Convert.ToByte("78", 0x10)),
                        G = (byte)(System.Convert.ToByte("78", 0x10)),
                        B = (byte)(System.Convert.ToByte("FF", 0x10)),
                        A = (byte)(System.Convert.ToByte("FF", 0x10))
                    },
                    Offset = 0.0
                },
                new GradientStop() {
                    Color = new System.Windows.Media.Color() {
                        R = (byte)(System.Convert.ToByte("FF", 0x10)),
                        G = (byte)(System.Convert.ToByte("FF", 0x10)),
                        B = (byte)(System.Convert.ToByte("FF", 0x10)),
                        A = (byte)(System.Convert.ToByte("FF", 0x10))
                    },
                    Offset = 0.5
                },
                new GradientStop() {
                    Color = new System.Windows.Media.Color() {
                        R = (byte)(System.Convert.ToByte("78", 0x10)),
                        G = (byte)(System.Convert.ToByte("78", 0x10)),
                        B = (byte)(System.Convert.ToByte("FF", 0x10)),
                        A = (byte)(System.Convert.ToByte("FF", 0x10))
                    },
                    Offset = 1.0
                }
            }
        };
        /// <summary>
        /// Background of the row-number headers: the same three stops laid out left to right
        /// instead of top to bottom.
        /// </summary>
        private LinearGradientBrush rowHardBrush = new LinearGradientBrush()
        {
            EndPoint = new System.Windows.Point(1.0, 0.5),
            StartPoint = new System.Windows.Point(0.0, 0.5),
            GradientStops = {
                new GradientStop() {
                    Color = new System.Windows.Media.Color() {
                        R = (byte)(System.Convert.ToByte("78", 0x10)),
                        G = (byte)(System.Convert.ToByte("78", 0x10)),
                        B = (byte)(System.Convert.ToByte("FF", 0x10)),
                        A = (byte)(System.Convert.ToByte("FF", 0x10))
                    },
                    Offset = 0.0
                },
                new GradientStop() {
                    Color = new System.Windows.Media.Color() {
                        R = (byte)(System.Convert.ToByte("FF", 0x10)),
                        G = (byte)(System.Convert.ToByte("FF", 0x10)),
                        B = (byte)(System.Convert.ToByte("FF", 0x10)),
                        A = (byte)(System.Convert.ToByte("FF", 0x10))
                    },
                    Offset = 0.5
                },
                new GradientStop() {
                    Color = new System.Windows.Media.Color() {
                        R = (byte)(System.Convert.ToByte("78", 0x10)),
                        G = (byte)(System.Convert.ToByte("78", 0x10)),
                        B = (byte)(System.Convert.ToByte("FF", 0x10)),
                        A = (byte)(System.Convert.ToByte("FF", 0x10))
                    },
                    Offset = 1.0
                }
            }
        };
        /// <summary>
        /// Unscaled body size recorded by the first setZool call that sees a laid-out body;
        /// heightOld and widthOld get the same values and serve as the thresholds for enlarging the
        /// panel.
        /// </summary>
        private double height;
        private double width;
        private double heightOld;
        private double widthOld;

        public worksheetControl(worksheet excelWorksheet)
        {
            base.VerticalScrollBarVisibility = ScrollBarVisibility.Auto;
            base.HorizontalScrollBarVisibility = ScrollBarVisibility.Auto;
            // LINQ ordering is stable, so sorting by column and then by row leaves the cells
            // ordered by row, and by column within a row; this order fixes bodyCellList and the
            // tab indexes.
            excelWorksheet.templateCellCollection = (from p in (from p in excelWorksheet.templateCellCollection
                                                                orderby p.column
                                                                select p)
                                                     orderby (p as excelTemplateCell).row
                                                     select p).ToList<cell>();
            // Both title lists are replaced, so whatever titles the sheet held before are
            // discarded.
            excelWorksheet.columnTitleCollection = new List<columnTitle>();
            excelWorksheet.rowTitleCollection = new List<rowTitle>();
            for (int i = 1; i <= excelWorksheet.columnCount; i++)
            {
                columnTitle item = new columnTitle();
                // Columns 1 to 26 become A to Z by adding 64 to the number; later columns get an A
                // prefix, so column 27 becomes AA and column 28 AB.
                if (i <= 0x1a)
                {
                    item.title = ((char)(i + 0x40)).ToString();
                }
                else
                {
                    item.title = "A" + ((char)((i - 0x1a) + 0x40)).ToString();
                }
                // The column width comes from the template cell in row 1 of that column; list[0]
                // throws when no such cell exists, so every column needs a cell in row 1.
                List<cell> list = (from p in excelWorksheet.templateCellCollection
                                   where ((p as excelTemplateCell).row == 1) && (p.column == i)
                                   select p).ToList<cell>();
                item.width = (list[0] as excelTemplateCell).width;
                excelWorksheet.columnTitleCollection.Add(item);
            }
            for (int j = 1; j <= excelWorksheet.rowCount; j++)
            {
                rowTitle title2 = new rowTitle();
                title2.title = j.ToString();
                // Likewise each row's height comes from its cell in column 1, which must exist for
                // every row.
                List<cell> list2 = (from p in excelWorksheet.templateCellCollection
                                    where ((p as excelTemplateCell).row == j) && (p.column == 1)
                                    select p).ToList<cell>();
                title2.height = (list2[0] as excelTemplateCell).height;
                excelWorksheet.rowTitleCollection.Add(title2);
            }
            this.worksheet = excelWorksheet;
            this.row = excelWorksheet.rowCount;
            this.column = excelWorksheet.columnCount;
            this.panel = new Grid();
            this.showPanel = new StackPanel
            {
                VerticalAlignment = System.Windows.VerticalAlignment.Top,
                Background = new SolidColorBrush(System.Windows.Media.Colors.White)
            };
            this.body = new Grid
            {
                Background = new SolidColorBrush(System.Windows.Media.Colors.White)
            };
            this.infoTextBlock = new TextBlock
            {
                Background = new SolidColorBrush(System.Windows.Media.Colors.White),
                HorizontalAlignment = System.Windows.HorizontalAlignment.Left,
                Margin = new Thickness(40.0, 0.0, 0.0, 0.0)
            };
            this.showPanel.Children.Add(this.body);
            this.showPanel.Children.Add(this.infoTextBlock);
            this.panel.Children.Add(this.showPanel);
            base.Content = this.panel;
            // An alpha of 1 makes the overlay practically invisible, but a non-null background
            // keeps it hit-testable, so it takes mouse input that would otherwise reach the cells
            // below; the logo text sits on it.
            this.readleOnlyPanel = new Grid
            {
                Background = new SolidColorBrush(new System.Windows.Media.Color
                {
                    R = (byte)(System.Convert.ToByte("FF", 0x10)),
                    A = (byte)(System.Convert.ToByte("01", 0x10))
                })
            };
            this.logoTextBlock = new logoTextBlock();
            this.readleOnlyPanel.Children.Add(this.logoTextBlock);
            this.panel.Children.Add(this.readleOnlyPanel);
            // Track definitions must exist before anything is placed: these calls add header track
            // 0, one track per sheet row or column, and the closing 1-pixel tracks that cells and
            // splitters then refer to.
            this.createRowHard(true);
            this.createColumnHard(true);
            this.createSplitter(true, true);
            this.bodyCellList.Clear();
            foreach (cell cell in this.worksheet.templateCellCollection){
                this.body.Children.Add(this.createControl(cell));
            }
            // Scaling about the top-left corner keeps the sheet anchored while zooming; setZool
            // casts RenderTransform back to ScaleTransform, so this must stay a ScaleTransform.
            this.showPanel.RenderTransform = new ScaleTransform(1.0, 1.0, 0.0, 0.0);
            
        }

        /// <summary>
        /// Adds body row 0 at 23 pixels for the column headers, one row per row title at that
        /// title's pixel height, and a closing 1-pixel row. When isShowRowHard is set, each row
        /// also gets a 20-pixel number border in column 0; num counts from 1, so title k lands in
        /// grid row k.
        /// </summary>
        private void createRowHard(bool isShowRowHard)
        {
            this.body.RowDefinitions.Add(new RowDefinition
            {
                Height = new GridLength(23.0, GridUnitType.Pixel)
            });
            int num = 0;
            foreach (rowTitle title in this.worksheet.rowTitleCollection)
            {
                num++;
                RowDefinition definition = new RowDefinition
                {
                    Height = new GridLength((double)title.height, GridUnitType.Pixel)
                };
                this.body.RowDefinitions.Add(definition);
                if (isShowRowHard)
                {
                    // The title is parsed and printed again, so it must be an integer string; the
                    // constructor fills it from the row number.
                    TextBlock child = new TextBlock {
                        Text = int.Parse(title.title).ToString(),
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Center,
                        VerticalAlignment = System.Windows.VerticalAlignment.Center,
                        TextAlignment = System.Windows.TextAlignment.Center
                    };
                    Border element = new Border
                    {
                        Width = 20.0,
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Left,
                        VerticalAlignment = System.Windows.VerticalAlignment.Stretch,
                        Background = this.rowHardBrush
                    };
                    element.Child = child;
                    Grid.SetRow(element, num);
                    this.columnHardList.Add(element);
                    this.body.Children.Add(element);
                }
            }
            this.body.RowDefinitions.Add(new RowDefinition
            {
                Height = new GridLength(1.0, GridUnitType.Pixel)
            });
        }

        /// <summary>
        /// Mirror of createRowHard for columns: column 0 is the 23-pixel header column, each column
        /// title adds a track of its width plus a 20-pixel letter border in row 0, and a 1-pixel
        /// column closes the grid.
        /// </summary>
        private void createColumnHard(bool isShowColumnHard)
        {
            this.body.ColumnDefinitions.Add(new ColumnDefinition
            {
                Width = new GridLength(23.0, GridUnitType.Pixel)
            });
            int num = 0;
            foreach (columnTitle title in this.worksheet.columnTitleCollection)
            {
                num++;
                ColumnDefinition definition = new ColumnDefinition
                {
                    Width = new GridLength((double)title.width, GridUnitType.Pixel)
                };
                this.body.ColumnDefinitions.Add(definition);
                if (isShowColumnHard)
                {
                    TextBlock child = new TextBlock
                    {
                        Text = title.title,
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Center,
                        VerticalAlignment = System.Windows.VerticalAlignment.Center,
                        TextAlignment = System.Windows.TextAlignment.Center
                    };
                    Border element = new Border {
                        Height = 20.0,
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch,
                        VerticalAlignment = System.Windows.VerticalAlignment.Top,
                        Background = this.columnHardBrush
                    };
                    element.Child = child;
                    Grid.SetColumn(element, num);
                    this.rowHardList.Add(element);
                    this.body.Children.Add(element);
                }
            }
            this.body.ColumnDefinitions.Add(new ColumnDefinition
            {
                Width = new GridLength(1.0, GridUnitType.Pixel)
            });
        }

        /// <summary>
        /// Puts a 1-pixel black splitter on the right edge of each sheet column inside header row
        /// 0, where no row is set, and on the bottom edge of each sheet row inside header column 0,
        /// so track sizes are changed by dragging at the headers.
        /// </summary>
        private void createSplitter(bool isChangeRowHeight, bool isChangeColumnWidth)
        {
            if (isChangeColumnWidth)
            {
                for (int i = 1; i <= this.column; i++)
                {
                    GridSplitter element = new GridSplitter
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Right,
                        VerticalAlignment = System.Windows.VerticalAlignment.Stretch,
                        Width = 1.0,
                        Background = new SolidColorBrush(System.Windows.Media.Colors.Black)
                    };
                    Grid.SetColumn(element, i);
                    Grid.SetRowSpan(element, 1);
                    this.body.Children.Add(element);
                    this.columnSplitterList.Add(element);
                }
            }
            if (isChangeRowHeight)
            {
                for (int j = 1; j <= this.row; j++)
                {
                    GridSplitter splitter2 = new GridSplitter
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch,
                        VerticalAlignment = System.Windows.VerticalAlignment.Bottom,
                        Height = 1.0,
                        Background = new SolidColorBrush(System.Windows.Media.Colors.Black)
                    };
                    Grid.SetRow(splitter2, j);
                    Grid.SetColumnSpan(splitter2, 1);
                    this.body.Children.Add(splitter2);
                    this.rowSplitterList.Add(splitter2);
                }
            }
        }

        /// <summary>
        /// Wraps one template cell in a bordered cellControl placed at the grid row and column
        /// equal to the cell's row and column. When isMerge is 1, it spans every merge count above
        /// 1. It registers the control in bodyCellList and gives it a back reference to this
        /// control.
        /// </summary>
        private Border createControl(cell excelCell)
        {
            Border element = new Border
            {
                HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch,
                VerticalAlignment = System.Windows.VerticalAlignment.Stretch,
                Margin = new Thickness(-1.0),
                BorderThickness = new Thickness((excelCell as excelTemplateCell).borderLeft, (excelCell as excelTemplateCell).borderTop, (excelCell as excelTemplateCell).borderRight, (excelCell as excelTemplateCell).borderBottom),
                BorderBrush = new SolidColorBrush(System.Windows.Media.Colors.Black)
            };
            if ((excelCell as excelTemplateCell).isMerge == 1)
            {
                if ((excelCell as excelTemplateCell).mergeAreamColumnsmCount > 1)
                {
                    Grid.SetColumnSpan(element, (excelCell as excelTemplateCell).mergeAreamColumnsmCount);
                }
                if ((excelCell as excelTemplateCell).mergeAreamRowsmCount > 1)
                {
                    Grid.SetRowSpan(element, (excelCell as excelTemplateCell).mergeAreamRowsmCount);
                }
            }
            Grid.SetColumn(element, excelCell.column);
            Grid.SetRow(element, (excelCell as excelTemplateCell).row);
            cellControl child = new cellControl(excelCell);
            // Only excelObject cells get a tab index, numbered 2, 3, 4 and so on in the
            // row-then-column order of the sorted template.
            if ((excelCell as excelTemplateCell).cellType == cellType.excelObject)
            {
                this.tabIndexCount++;
                child.tabIndex = this.tabIndexCount;
            }
            this.bodyCellList.Add(child);
            element.Child = child;
            child.worksheetControl = this;
            return element;
        }

        /// <summary>
        /// Uses Hidden, which keeps each splitter's layout slot; the other show methods follow the
        /// same pattern for their own lists.
        /// </summary>
        public void isShowRowSplitter(bool isShow)
        {
            foreach (GridSplitter splitter in this.rowSplitterList)
            {
                if (!isShow)
                {
                    splitter.Visibility = Visibility.Hidden;
                }
                else
                {
                    splitter.Visibility = Visibility.Visible;
                }
            }
        }

        public void isShowColumnSplitter(bool isShow)
        {
            foreach (GridSplitter splitter in this.columnSplitterList)
            {
                if (!isShow)
                {
                    splitter.Visibility = Visibility.Hidden;
                }
                else
                {
                    splitter.Visibility = Visibility.Visible;
                }
            }
        }

        public void isShowRowHard(bool isShow)
        {
            foreach (Border border in this.rowHardList)
            {
                if (!isShow)
                {
                    border.Visibility = Visibility.Hidden;
                }
                else
                {
                    border.Visibility = Visibility.Visible;
                }
            }
        }

        public void isShowColumnHard(bool isShow)
        {
            foreach (Border border in this.columnHardList)
            {
                if (!isShow)
                {
                    border.Visibility = Visibility.Hidden;
                }
                else
                {
                    border.Visibility = Visibility.Visible;
                }
            }
        }

        /// <summary>
        /// When shown, each cell's template showBackgroundColor is turned into a new brush through
        /// cellControl.replaceColor; otherwise every cell gets a white brush, whatever its type.
        /// </summary>
        public void isShowCellColor(bool isShow)
        {
            foreach (cellControl cell in this.bodyCellList)
            {
                if (isShow)
                {
                    cell.Background = new SolidColorBrush(cellControl.replaceColor((cell.templateCell as excelTemplateCell).showBackgroundColor));
                }
                else
                {
                    cell.Background = new SolidColorBrush(System.Windows.Media.Colors.White);
                }
            }
        }

        /// <summary>
        /// While the overlay is visible, mouse interaction with the cells is blocked; Hidden also
        /// takes it out of hit testing.
        /// </summary>
        public void isReadOnly(bool isRead)
        {
            if (isRead)
            {
                this.readleOnlyPanel.Visibility = Visibility.Visible;
            }
            else
            {
                this.readleOnlyPanel.Visibility = Visibility.Hidden;
            }
        }

        /// <summary>
        /// Resets the change marking cell by cell through each cellControl's own clearChangeColor.
        /// </summary>
        public void clearChangeColor()
        {
            foreach (cellControl cell in this.bodyCellList)
            {
                cell.clearChangeColor();
            }
        }

        /// <summary>
        /// Shows or hides every cell in sheet row 1 and every cell whose column tag is A; only the
        /// cellControl changes, so the surrounding Border, its lines and its grid space stay in
        /// place.
        /// </summary>
        public void isShowDbTag(bool isShow)
        {
            foreach (cellControl cell in this.bodyCellList)
            {
                if (isShow)
                {
                    if ((cell.templateCell as excelTemplateCell).row == 1)
                    {
                        cell.Visibility = Visibility.Visible;
                    }
                    if ((cell.templateCell as excelTemplateCell).columnTag == "A")
                    {
                        cell.Visibility = Visibility.Visible;
                    }
                }
                else
                {
                    if ((cell.templateCell as excelTemplateCell).row == 1)
                    {
                        cell.Visibility = Visibility.Hidden;
                    }
                    if ((cell.templateCell as excelTemplateCell).columnTag == "A")
                    {
                        cell.Visibility = Visibility.Hidden;
                    }
                }
            }
        }

        /// <summary>
        /// Scales showPanel by size on both axes. A render transform leaves the layout size
        /// unchanged, so it also grows the panel's minimum size to let the scroll viewer reach the
        /// enlarged area.
        /// </summary>
        public void setZool(double size)
        {
            (this.showPanel.RenderTransform as ScaleTransform).ScaleX = size;
            (this.showPanel.RenderTransform as ScaleTransform).ScaleY = size;
            // The unscaled body size is captured once; if the body has not been laid out yet, its
            // actual size is 0, nothing is captured and the next call tries again.
            if ((this.height == 0.0) && (this.width == 0.0))
            {
                this.height = this.body.ActualHeight;
                this.width = this.body.ActualWidth;
                this.heightOld = this.body.ActualHeight;
                this.widthOld = this.body.ActualWidth;
            }
            // Example: with a recorded body of 800 by 600 and size 1.5, 900 exceeds 600 and 1200
            // exceeds 800, so MinHeight becomes 930 and MinWidth 1230; at size 0.5 neither test
            // passes and the minimums keep their previous values.
            if (this.heightOld < (this.height * size))
            {
                this.panel.MinHeight = (this.height * size) + 30.0;
            }
            if (this.widthOld < (this.width * size))
            {
                this.panel.MinWidth = (this.width * size) + 30.0;
            }
        }

        /// <summary>
        /// Compares every cell with every list entry, matching by row and column tag; only
        /// excelObject or excelExpression cells take values. When several entries match one cell,
        /// the last one wins, and cells without a match keep their current value.
        /// </summary>
        public void setValues(List<cell> list, bool isShowChangeColor)
        {
            foreach (cellControl cell in this.bodyCellList)
            {
                foreach (var cell2 in list)
                {
                    if ((((cell.templateCell as excelTemplateCell).row == (cell2 as excelTemplateCell).row) && ((cell.templateCell as excelTemplateCell).columnTag == (cell2 as excelTemplateCell).columnTag)) && ((cell.templateCell as excelTemplateCell).cellType == cellType.excelObject || (cell.templateCell as excelTemplateCell).cellType == cellType.excelExpression))
                    {
                        // The passed flag is in effect while cellValue and dbTableRowID are
                        // assigned; afterwards the flag is set to true whichever value was passed.
                        cell.isShowChangeColor = isShowChangeColor;
                        cell.cellValue = (cell2 as excelTemplateCell).cellValue;
                        cell.dbTableRowID = cell2.dbTableRowID;
                        cell.isShowChangeColor = true;
                    }
                }
            }
        }

        /// <summary>
        /// Same matching rule as setValues, but the list value goes into the cell's compareValue
        /// and cellValue is left untouched.
        /// </summary>
        public void setCompareValues(List<cell> list)
        {
            foreach (cellControl cell in this.bodyCellList)
            {
                foreach (var cell2 in list)
                {
                    if ((((cell.templateCell as excelTemplateCell).row == (cell2 as excelTemplateCell).row) && ((cell.templateCell as excelTemplateCell).columnTag == (cell2 as excelTemplateCell).columnTag)) && ((cell.templateCell as excelTemplateCell).cellType == cellType.excelObject || (cell.templateCell as excelTemplateCell).cellType == cellType.excelExpression))
                    {
                        cell.compareValue = (cell2 as excelTemplateCell).cellValue;
                    }
                }
            }
        }

        /// <summary>
        /// Example: template number 7, file name sheet.xlsx and message saved give "[7]  -
        /// [sheet.xlsx]  -  [saved]".
        /// </summary>
        public void setDesignerInfo(string message)
        {
            this.infoTextBlock.Text = string.Format("[{0}]  -  [{1}]  -  [{2}]", this.worksheet.templateNo, this.worksheet.fileName, message);
        }

        public void setInfo(string message)
        {
            this.infoTextBlock.Text = message;
        }

        /// <summary>
        /// Matches errors to cells by row and column tag with no cell-type check and writes only
        /// the matching cells, so errors set earlier on other cells stay until clearError empties
        /// every cell's errorInfo.
        /// </summary>
        public void setError(List<errorMassage> list)
        {
            foreach (cellControl cell in this.bodyCellList)
            {
                foreach (errorMassage massage in list)
                {
                    if (((cell.templateCell as excelTemplateCell).row == massage.row) && ((cell.templateCell as excelTemplateCell).columnTag == massage.columnTag))
                    {
                        cell.errorInfo = massage.errorValue;
                    }
                }
            }
        }

        public void clearError()
        {
            foreach (cellControl cell in this.bodyCellList)
            {
                cell.errorInfo = "";
            }
        }

        /// <summary>
        /// The logo text block lives on the read-only overlay, so this text shows only while the
        /// overlay is visible.
        /// </summary>
        public void setLogo(string value)
        {
            this.logoTextBlock.Text = value;
        }
    }
}
