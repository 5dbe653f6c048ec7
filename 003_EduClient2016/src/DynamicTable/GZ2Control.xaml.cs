/*
 * Shows the GZ2_V rows of one instance in a data grid and implements the dynamic-table interface
 * for zoom, read-only mark, logo, colour and print mode. load(Guid, title) stores the instance id
 * and title, then rereads the rows and rebinds; the refresh button repeats the read. The sum
 * button runs a stored procedure for the instance's organization and business type. Export copies
 * an Excel template and fills it for the instance, and print renders the body into a print control
 * shown in a new window. _isShowColor drives both header and cell colours.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using Microsoft.Win32;

namespace EduClient2016.DynamicTable
{
    /// <summary>
    /// Gz2Control.xaml 的交互逻辑
    /// </summary>
    public partial class Gz2Control : UserControl,IDynamicTableControlInterface
    {
        /// <summary>
        /// Stays null until the first load; refreshShow then skips binding but still sets the
        /// header colour.
        /// </summary>
        List<GZ2_V> _dataList;

        bool _isShowColor = true;

        Guid _instanceID;

        /// <summary>
        /// _height and _width stay zero until the first SetZool call, which records the body's size
        /// as the base for later zoom factors.
        /// </summary>
        double _height ;

        double _heightOld;

        double _width ;

        double _widthOld ;
        public Gz2Control()
        {
            InitializeComponent();

        }

        public void load(Guid instanceID,string title)
        {

            _instanceID = instanceID;

            this.infoTextBlock.Text = title;

            load();
        }

        private void load()
        {
            // Reads the rows for the current instance, sorted by DID, into a list before binding.
            _dataList = EduClientTools.DataDB.ExecuteQuery<GZ2_V>("select * from GZ2_V where instanceID={0} order by DID ", _instanceID).ToList();
            createBaseData();
            refreshShow();
        }

        private void refreshShow()
        {
            this.GZ2Head.Background = _isShowColor ? new SolidColorBrush(Color.FromArgb(255, 215, 215, 215)) : new SolidColorBrush(Colors.White);
            if (_dataList == null)
                return;

            // Clearing the source first makes the grid rebind even when _dataList is the same list
            // object; assigning the same list again on its own would not refresh the grid.
            this.dataGrid.ItemsSource = null;
            this.dataGrid.ItemsSource = _dataList;

        }


        private void createBaseData()
        {




        }

     
        private void sumButton_click(object sender, EventArgs e)
        {
            // Takes the first matching instance row; ToList()[0] throws if no row has this
            // instance id.
            instanceTable instance = EduClientTools.DataDB.instanceTable.Where(p => p.instanceID == _instanceID).ToList()[0];

            string commSql = string.Format("exec {0}..GZ23DP {1},{2},{3}", EduClientTools.EduDataDBName, EduClientTools.OperateYear, instance.organizationNo, instance.businessTypeNo);

            string exceptionString = ALF.MSSQL.Tools.ExecSql(commSql);
            // ExecSql's return is treated as error text: only an empty string counts as success
            // and refreshes the school office view.
            if (exceptionString != "")
            {
                MessageBox.Show(exceptionString);
            }
            else
            {
                MessageBox.Show("数据已生成");

                Control.SchoolOfficeControl.Current.Refresh();
            }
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
            // The same text serves as the file name prefix, as the name handed to the fill call
            // and as the worksheet listed for deletion afterwards.
            string flag = "高元51";          

            string des = ".xlsx";

            if (EduClientTools.ExcelFormat == ALF.OFFICE.DataModel.OfficeVersion.Office2003)
            {
                des = ".xls";
            }

            SaveFileDialog saveFileDialog = new SaveFileDialog

            {
                Filter = "EXCEL |*" + des,
                FileName = flag + " - " + this.infoTextBlock.Text.Replace("/", "-")
            };

            // ShowDialog returns a nullable bool; cancelling gives false and nothing is written.
            if (saveFileDialog.ShowDialog().Value)
            {
                string template = EduClientTools.ExcelPath + "高等教育基表" + des;

                if (System.IO.File.Exists(template) == false)
                {
                    MessageBox.Show("指定模板不存在:" + template);
                    return;
                }

                 
                // The template is copied over the chosen path, replacing any existing file, and
                // only the copy is filled, so the template itself stays unchanged.
                System.IO.File.Copy(template, saveFileDialog.FileName,true);
                Jaltavia.MsOffice.MsExcelAdapter.SaveDataToExcelByDynamicTable(saveFileDialog.FileName, "GZ2", this._instanceID, EduClientTools.OfficeFormat, flag);
                Jaltavia.MsOffice.MsExcelAdapter.DeleteExcelWorksheet(saveFileDialog.FileName,new List<string>(){"高元51"},false);
            }
        }

        private void printButton_click(object sender, EventArgs e)
        {
          
            dataGrid.SelectedItem = null;

            Dialog.PrintControl printControl = new Dialog.PrintControl();

            printControl.print(this.body, EduClientTools.PageWidth, EduClientTools.PageHeight);

            Window window = new Window();
            window.Content = printControl;
            window.Show();

        }

        /// <summary>
        /// Runs for each loaded cell TextBox. Cells whose data is not a GZ2_V row are left alone;
        /// the rest become read-only and right-aligned, light blue when colour is on and white
        /// otherwise.
        /// </summary>
        private void dataGridColumn_loaded(object sender, EventArgs e)
        {
            TextBox textBox = sender as TextBox;
            if (textBox == null)
                return;

            GZ2_V item = textBox.DataContext as GZ2_V;
            if (item == null)
                return;

            textBox.IsReadOnly =true;
            textBox.Background =new SolidColorBrush(Colors.White);
            textBox.HorizontalContentAlignment = HorizontalAlignment.Right;

            if (this._isShowColor)
                textBox.Background = new SolidColorBrush(Color.FromArgb(255, 141, 179, 226));
           
        }

        #region IDynamicTableControlInterface 成员

        public void SetZool(double size)
        {
            this.bodyZool.ScaleX = size;
            this.bodyZool.ScaleY = size;

            // Casting to int means sizes under 1 count as not yet measured, so the capture repeats
            // on each call until the body has a real height or width.
            if ((int)_height==0&&(int)_width==0)
            {
                _height = this.body.ActualHeight;
                _width = this.body.ActualWidth;

                _heightOld = this.body.ActualHeight;
                _widthOld = this.body.ActualWidth;
            }

            // MinHeight grows only when the scaled size exceeds the captured one. With height 500,
            // size 1.5 sets 750, while size 0.8 gives 400 and leaves the previous MinHeight in
            // place.
            if (_heightOld < _height * size)
            {
                this.body.MinHeight = _height * size;

            }

            if (_widthOld < _width * size)
            {
                this.body.MinWidth = _width * size;
            }
        }

        public void SetReadOnly(bool isReadOnly)
        {

            // Read-only mode only shows or hides the logo text; its content comes from SetLogo.
            if (isReadOnly)
            {
                this.logoTextBlock.Visibility = Visibility.Visible;
            }
            else
            {
                this.logoTextBlock.Visibility = Visibility.Collapsed;
            }

            refreshShow();
        }

        public void SetLogo(string logo)
        {
            // A null or empty logo hides the text block instead of showing blank text.
            if (!string.IsNullOrEmpty(logo))
            {
                this.logoTextBlock.Text = logo;
                this.logoTextBlock.Visibility = Visibility.Visible;
            }
            else
            {
                this.logoTextBlock.Visibility = Visibility.Collapsed;
            }
        }

        public void SetTag(bool isShow)
        {

        }

        public void SetColor(bool isShowColor)
        {
            // The header colour changes at once through refreshShow; cell colour is applied when
            // the grid's cell TextBoxes load.
            _isShowColor = isShowColor;
            refreshShow();
        }

        public void SetPrintMode()
        {
            // Hides the top toolbar; nothing in this control shows it again.
            this.topToolBar.Visibility = Visibility.Collapsed;
        }

        #endregion
    }
}
