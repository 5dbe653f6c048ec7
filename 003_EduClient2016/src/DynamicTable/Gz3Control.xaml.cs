/*
 * A WPF control that shows the GZ3_V rows of one instance in a data grid and lets the user
 * refresh, export to Excel, print, or regenerate the data through a stored procedure. The public
 * load(Guid, string) must run first, because it stores the instance ID that the query, the Excel
 * export and the sum action all read. The display setters change shared flags such as _isShowColor
 * and then call refreshShow, which rebinds the grid. StarConvert maps -1 to "*" for display and
 * back again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using EduClient2016.Control;
using EduClient2016.Dialog;
using static EduClient2016.EduClientTools;
using ALF.MSSQL;
using ALF.OFFICE.DataModel;
using Jaltavia.MsOffice;


namespace EduClient2016.DynamicTable
{
    /// <summary>
    /// Gz3Control.xaml 的交互逻辑
    /// </summary>
    public partial class Gz3Control : UserControl, IDynamicTableControlInterface
    {
        /// <summary>
        /// Rows loaded for the current instance. It stays null until load runs, and refreshShow
        /// skips binding while it is null.
        /// </summary>
        private List<GZ3_V> _dataList;
        private bool _isShowColor = true;
        private Guid _instanceID;
        /// <summary>
        /// Unscaled body size, captured on the first SetZool call. A value of zero means it has not
        /// been captured yet.
        /// </summary>
        private double _height;
        private double _width;
        /// <summary>
        /// Baseline the scaled size is compared against before MinHeight or MinWidth is raised.
        /// </summary>
        private double _heightOld;
        private double _widthOld;

        public Gz3Control()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="instanceID"></param>
        /// <param name="title"></param>
        public void load(Guid instanceID, string title)
        {
            // Set before the inner load() because its query filters on this ID.
            _instanceID = instanceID;
            this.infoTextBlock.Text = title;

            load();
        }

        void load()
        {

            // Rows are ordered by DID so the grid order stays the same across refreshes.
            _dataList = EduClientTools.DataDB.ExecuteQuery<GZ3_V>("select * from GZ3_V where instanceID={0} order by DID ",_instanceID).ToList();

            createBaseData();

            refreshShow();
        }

        //刷新数据相关显示
        private void refreshShow()
        {
            //GZ3Head颜色设置
            GZ3Head.Background=_isShowColor ? new SolidColorBrush(new Color() {A = 255, R = 215, G = 215, B = 215}): new SolidColorBrush(Colors.White);
            if (_dataList == null)
            {
                return;
            }

            // The same list instance is assigned again, so clearing ItemsSource first is what
            // forces the grid to rebuild its rows and re-run the cell Loaded handlers with the
            // current colour flag.
            dataGrid.ItemsSource = null;
            dataGrid.ItemsSource = _dataList;
        }

        private void infoButton_click(object sender, EventArgs e)
        {
        }

        private void refreshButton_click(object sender, EventArgs e)
        {
            load();
        }

        private void saveExcelButton_click(object sender, EventArgs e)
        {
            // The same string is used in the suggested file name and passed to both adapter calls
            // at the end.
            string fileName = "高元52";
            string fileFormat = ".xlsx";
            // The Office 2003 setting switches both the save extension and the template file to
            // .xls.
            if (EduClientTools.ExcelFormat == OfficeVersion.Office2003)
            {
                fileFormat = ".xls";
            }
            var saveFileDialog = new Microsoft.Win32.SaveFileDialog
            {
                Filter = "EXCEL |*" + fileFormat,
                FileName = fileName + " - " + infoTextBlock.Text.Replace("/","-")
            };
            // ShowDialog returns a nullable bool, and cancelling yields false.
            if (!saveFileDialog.ShowDialog().Value)
            {
                return;
            }

            var sourceExcelFile =EduClientTools.ExcelPath + "高等教育基表" +fileFormat;
            if (!System.IO.File.Exists(sourceExcelFile))
            {
                MessageBox.Show("指定模板不存在:" + sourceExcelFile);
                return;
            }
            // The template is copied over the chosen file, replacing any existing one, so the
            // adapter writes into the copy and the template is left as it was.
            System.IO.File.Copy(sourceExcelFile, saveFileDialog.FileName, true);

            MsExcelAdapter.SaveDataToExcelByDynamicTable(saveFileDialog.FileName, "GZ3", _instanceID, EduClientTools.OfficeFormat, fileName);
            MsExcelAdapter.DeleteExcelWorksheet(saveFileDialog.FileName, new List<string>() { fileName }, false);
        }

        private void printButton_click(object sender, EventArgs e)
        {
            // The selection is cleared so a highlighted row does not appear in the printed image
            // of body.
            dataGrid.SelectedItem = null;
            var printControl = new PrintControl();

            printControl.print(body, EduClientTools.PageWidth, EduClientTools.PageHeight);
            var window = new Window()
            {
                Content = printControl,                
            };
            window.Show();
            return;
        }
        private void dataGridColumn_loaded(object sender, EventArgs e)
        {
            // Runs for each grid cell text box and ignores any sender that is not a TextBox bound
            // to a GZ3_V row.
            var textBox = sender as TextBox;
            if (textBox == null)
            {
                return;
            }
            var item = textBox.DataContext as GZ3_V;
            if (item == null)
            {
                return;
            }

            // Cells are display-only and right-aligned. White is the default and is replaced by
            // blue when colouring is on.
            textBox.IsReadOnly = true;
            textBox.Background = new SolidColorBrush(Colors.White);
            textBox.HorizontalContentAlignment = HorizontalAlignment.Right;
            if (_isShowColor)
            {
                textBox.Background = new SolidColorBrush(new Color() {A = 255, R = 141, G = 179, B = 226});
            }
        }

        private void createBaseData()
        {
        }
        private void FrameworkElement_OnLoaded(object sender, RoutedEventArgs e)
        {
            var grid = sender as Grid;
            if (grid == null)
            {
                return;
            }
            // Assumes the cell Grid's first child is its TextBlock.
            var text = grid.Children[0] as TextBlock;
            if (text == null)
            {
                return;
            }
            grid.Background = new SolidColorBrush(Colors.White);
            text.HorizontalAlignment = HorizontalAlignment.Right;

            if (_isShowColor)
            {
                // "*" is what StarConvert shows for -1, so those cells get dark grey and centred
                // text instead of the blue numeric style.
                if (text.Text == "*")
                {
                    grid.Background = new SolidColorBrush(Color.FromArgb(255,90,90,90));
                    text.HorizontalAlignment = HorizontalAlignment.Center;
                }
                else
                    grid.Background = new SolidColorBrush(new Color() { A = 255, R = 141, G = 179, B = 226 });
            }
        }
        private void sumButton_click(object sender, EventArgs e)
        {

            // Takes the first matching instance row. If the ID is unknown the list is empty and
            // the [0] indexer throws.
            var instance = (from p in EduClientTools.DataDB.instanceTable where p.instanceID == _instanceID select p).ToList()[0];

           // The procedure lives in the database named by EduDataDBName, and year, organization
           // and business type are formatted straight into the command text.
           var sql = string.Format("exec {0}..GZ23DP {1},{2},{3}", EduClientTools.EduDataDBName, EduClientTools.OperateYear, instance.organizationNo,instance.businessTypeNo);


            var errorMsg = ALF.MSSQL.Tools.ExecSql(sql, 36000);
            // An empty string from ExecSql means success. Anything else is shown as the error.
            if (errorMsg != "")
            {
                MessageBox.Show(errorMsg);
                return;
            }
            MessageBox.Show("数据已生成");

            // The enclosing office control is refreshed so the newly generated data appears.
            SchoolOfficeControl.Current.Refresh();
        }

        /// <summary>
        /// 设置屏幕缩放
        /// </summary>
        /// <param name="size"></param>
        public void SetZool(double size)
        {
            //如果系统变小了需要整体变小
            bodyZool.ScaleX = size ;
            bodyZool.ScaleY = size ;

            //body控件的原始大小
            if ((int)_height == 0  && (int)_width == 0)
            {
                // Captured only while both fields are zero. If body has not been laid out yet,
                // ActualHeight and ActualWidth are zero, so the capture is retried on the next
                // call.
                _height = body.ActualHeight;
                _width = body.ActualWidth;

                _heightOld = body.ActualHeight;
                _widthOld = body.ActualWidth;
            }

            //进行父控件的缩放
            if (_heightOld < _height * size)
            {
                // Minimums only grow. With a body height of 300, size 1.5 sets MinHeight to 450,
                // while size 0.8 gives 240, which is below 300, so MinHeight stays unchanged.
                body.MinHeight = _height * size;
            }
            if (_widthOld < _width * size)
            {
                body.MinWidth = _width * size;
            }
        }
        /// <summary>
        /// 设置是否只读，显示汉字
        /// </summary>
        /// <param name="isReadOnly"></param>
        public void SetReadOnly(bool isReadOnly)
        {
            // Read-only mode shows the logo text block, then refreshShow rebinds the grid.
            this.logoTextBlock.Visibility = isReadOnly ? Visibility.Visible : Visibility.Collapsed;

            refreshShow();
        }
        /// <summary>
        /// 设置显示logo
        /// </summary>
        /// <param name="logo"></param>
        public void SetLogo(string logo)
        {
            // A null or empty logo hides the block and leaves its previous text in place.
            if (!string.IsNullOrEmpty(logo))
            {
                logoTextBlock.Text = logo;
                logoTextBlock.Visibility = Visibility.Visible;
            }
            else
            {
                logoTextBlock.Visibility = Visibility.Collapsed; 
            }
            
        }
        /// <summary>
        /// 设置是否显示批注
        /// </summary>
        /// <param name="isShow"></param>
        public void SetTag(bool isShow)
        {
        }
        /// <summary>
        /// 设置是否有颜色
        /// </summary>
        /// <param name="isShowColor"></param>
        public void SetColor(bool isShowColor)
        {
            // Stored before refreshShow so the header and the rebuilt cells read the new value.
            _isShowColor = isShowColor;

            refreshShow();
        }
        /// <summary>
        /// 设置是否打印模式
        /// </summary>
        public void SetPrintMode()
        {
            // Only the toolbar is hidden. Nothing here shows it again.
            this.topToolBar.Visibility=Visibility.Collapsed;
        }
    }
    /// <summary>
    /// Maps the sentinel -1 to "*" for display and back again when converting edits.
    /// </summary>
    public class StarConvert : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value != null)
            {
                // Compares the string form, so an int -1 and the text "-1" both become "*". A null
                // value is shown as empty text.
                if (value.ToString() == "-1")
                {
                    return "*";
                }
                else
                {
                    return value;
                }
            }
            else
            {
                return "";
            }
        }
        public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // In reverse, "*" becomes -1, integer text becomes an int, other text is returned
            // unchanged, and null or non-string values become -1.
            var text = value as string;

            if (text != null)
            {

                if (text == "*")
                {
                    return -1;
                }
                else
                {
                    int resutl;
                    if (int.TryParse(text, out resutl))
                    {
                        return resutl;
                    }
                    return text;
                }
            }
            else
            {
                return -1;
            }

        }
    }
}
