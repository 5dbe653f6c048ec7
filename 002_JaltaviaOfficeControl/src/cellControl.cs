namespace Jaltavia.OfficeControl
{
    using Jaltavia.OfficeLibrary;
    using System.Globalization;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;

    /// <summary>
    /// One template cell inside worksheetControl. Title cells show their text read-only; excelObject
    /// cells are text boxes in tab order whose edits go into templateCell.cellValue, so the sheet's
    /// worksheet holds what the user typed. A changed value shows in the change colour while
    /// isShowChangeColor holds, until clearChangeColor; compareValue and errorInfo show below the
    /// value and in the tool tip.
    /// </summary>
    public class cellControl : UserControl
    {
        public cell templateCell;
        public worksheetControl worksheetControl;
        public bool isShowChangeColor;

        private static readonly Brush changeBrush = new SolidColorBrush(Colors.Red);
        private static readonly Brush errorBrush = new SolidColorBrush(Color.FromArgb(0x60, 0xFF, 0x00, 0x00));
        private readonly TextBox valueBox;
        private readonly TextBlock noteBlock = new TextBlock { FontSize = 9, Foreground = Brushes.Blue, Visibility = Visibility.Collapsed };
        private readonly Border errorBorder = new Border();
        private string _compareValue = "";
        private string _errorInfo = "";

        public cellControl(cell excelCell)
        {
            templateCell = excelCell;
            var isEditable = excelCell.cellType == cellType.excelObject;
            valueBox = new TextBox
            {
                Text = excelCell.cellValue,
                IsReadOnly = !isEditable,
                IsTabStop = isEditable,
                Focusable = isEditable,
                Background = Brushes.Transparent,
                BorderThickness = new Thickness(0),
                TextWrapping = TextWrapping.Wrap,
                VerticalContentAlignment = VerticalAlignment.Center,
                TextAlignment = excelCell.fontHorizontalAlignment == 1 ? TextAlignment.Center : excelCell.fontHorizontalAlignment == 2 ? TextAlignment.Right : TextAlignment.Left
            };
            if (excelCell.fontSize > 0) valueBox.FontSize = excelCell.fontSize;
            if (!string.IsNullOrEmpty(excelCell.fontName)) valueBox.FontFamily = new FontFamily(excelCell.fontName);
            valueBox.TextChanged += (ss, ee) =>
            {
                templateCell.cellValue = valueBox.Text;
                if (isShowChangeColor) valueBox.Foreground = changeBrush;
            };
            var panel = new DockPanel();
            DockPanel.SetDock(noteBlock, Dock.Bottom);
            panel.Children.Add(noteBlock);
            panel.Children.Add(valueBox);
            errorBorder.Child = panel;
            Content = errorBorder;
        }

        public int tabIndex
        {
            get { return valueBox.TabIndex; }
            set { valueBox.TabIndex = value; }
        }

        public string cellValue
        {
            get { return valueBox.Text; }
            set { valueBox.Text = value; }
        }

        public string dbTableRowID
        {
            get { return templateCell.dbTableRowID; }
            set { templateCell.dbTableRowID = value; }
        }

        /// <summary>The value to compare with, such as last year's.</summary>
        public string compareValue
        {
            get { return _compareValue; }
            set { _compareValue = value ?? ""; showNote(); }
        }

        /// <summary>An error text; "" clears it.</summary>
        public string errorInfo
        {
            get { return _errorInfo; }
            set
            {
                _errorInfo = value ?? "";
                errorBorder.Background = _errorInfo == "" ? null : errorBrush;
                showNote();
            }
        }

        public void clearChangeColor()
        {
            valueBox.Foreground = Brushes.Black;
        }

        private void showNote()
        {
            noteBlock.Text = _errorInfo != "" ? _errorInfo : _compareValue;
            noteBlock.Visibility = noteBlock.Text == "" ? Visibility.Collapsed : Visibility.Visible;
            ToolTip = noteBlock.Text == "" ? null : (_compareValue == "" ? _errorInfo : _compareValue + (_errorInfo == "" ? "" : "\n" + _errorInfo));
        }

        /// <summary>
        /// The template's colour text "RRGGBB" as a colour; white when the text is not one.
        /// </summary>
        public static Color replaceColor(string colorText)
        {
            int rgb;
            if (colorText == null || colorText.Length != 6 || !int.TryParse(colorText, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out rgb))
            {
                return Colors.White;
            }
            return Color.FromRgb((byte)(rgb >> 16), (byte)(rgb >> 8), (byte)rgb);
        }
    }
}
