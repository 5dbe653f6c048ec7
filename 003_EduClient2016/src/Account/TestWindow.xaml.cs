/*
 * Builds and opens small configuration files of three kinds (.code, .up, .input) and loads and
 * runs SQL script files. createButton_Click reads the chosen kind and file name, asks for a folder
 * and puts one empty UpdateFile row in the grid. saveButton_Click then writes the grid rows as
 * XML. Create must run first, because save uses the extension in _fileExname and the folder shown
 * in pathTextBlock. Opening a file passes its path to configfileControl, and the SQL buttons read
 * a .txt script and pass it to ALF.MSSQL.Tools.ExecSql.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Serialization;
using Microsoft.Win32;

namespace EduClient2016.Account
{
    /// <summary>
    ///     TestWindow.xaml 的交互逻辑
    /// </summary>
    public partial class TestWindow
    {
        /// <summary>
        /// Extension chosen by the last createButton_Click; saveButton_Click appends it to the
        /// saved file name.
        /// </summary>
        private string _fileExname = "";

        public TestWindow()
        {
            InitializeComponent();
        }

        private void createButton_Click(object sender, RoutedEventArgs e)
        {
            _fileExname = "";
            pathTextBlock.Text = "";
            // The checks run in order, so if more than one button were checked the last one would
            // win (.input over .up over .code).
            if (codeRadioButton.IsChecked.HasValue && codeRadioButton.IsChecked.Value)
            {
                _fileExname = ".code";
            }
            if (upRadioButton.IsChecked.HasValue && upRadioButton.IsChecked.Value)
            {
                _fileExname = ".up";
            }
            if (inputRadioButton.IsChecked.HasValue && inputRadioButton.IsChecked.Value)
            {
                _fileExname = ".input";
            }
            // No kind selected: the method returns without a message, and pathTextBlock stays
            // empty, so save will ask the user to create a file first.
            if (_fileExname == "")
            {
                return;
            }
            if (fileNameTextBox.Text == "")
            {
                MessageBox.Show("请输入文件名");
                return;
            }
            var dlg = new System.Windows.Forms.FolderBrowserDialog();
            dlg.ShowDialog();
            pathTextBlock.Text = dlg.SelectedPath;
            // A cancelled folder dialog leaves SelectedPath empty, which ends the method here.
            if (pathTextBlock.Text == "")
            {
                return;
            }

            dataGrid.ItemsSource = null;
            dataGrid.ItemsSource = new List<UpdateFile>
            {
                new UpdateFile()
            };
        }

        private void saveButton_Click(object sender, RoutedEventArgs e)
        {
            if (pathTextBlock.Text == "")
            {
                MessageBox.Show("请先创建文件");
                return;
            }
            // The file goes into a subfolder named after the file: folder C:\cfg, name "a" and
            // kind .up give C:\cfg\a\a.up.
            string path = pathTextBlock.Text + "\\" + fileNameTextBox.Text;
            Directory.CreateDirectory(path);
            // The serializer is built from the runtime type of ItemsSource, which
            // createButton_Click sets to List<UpdateFile>.
            var serializer = new XmlSerializer(dataGrid.ItemsSource.GetType());
            var stream = new FileStream(path + "\\" + fileNameTextBox.Text + _fileExname, FileMode.Create);
            serializer.Serialize(stream, dataGrid.ItemsSource);
            stream.Flush();
            stream.Close();
            MessageBox.Show("保存完成");
        }

        private void openButton_Click(object sender, RoutedEventArgs e)
        {
            openTextBlock.Text = "";
            string filter = "";
            if (opencodeRadioButton.IsChecked.HasValue && opencodeRadioButton.IsChecked.Value)
            {
                filter = "统计代码|*.code";
            }
            if (openupRadioButton.IsChecked.HasValue && openupRadioButton.IsChecked.Value)
            {
                filter = "数据上报|*.up";
            }
            if (openinputRadioButton.IsChecked.HasValue && openinputRadioButton.IsChecked.Value)
            {
                filter = "导入导出|*.input";
            }
            var dlg = new OpenFileDialog { Filter = filter };
            if (!dlg.ShowDialog().Value) return;
            openTextBlock.Text = dlg.FileName;
            // configfileControl reads the file itself; this window only supplies the path.
            configfileControl.LoadFile(dlg.FileName);
        }

        private void opensqlButton_Click(object sender, RoutedEventArgs e)
        {
            sqlFileTextBlock.Text = "";
            sqlTextBox.Text = "";
            var dlg = new OpenFileDialog { Filter = "SQL脚本|*.txt" };
            if (!dlg.ShowDialog().Value) return;
            sqlFileTextBlock.Text = dlg.FileName;
            sqlTextBox.Text = File.ReadAllText(dlg.FileName);
        }

        /// <summary>
        /// The script is read again from the path in sqlFileTextBlock, not from sqlTextBox, and
        /// ExecSql's returned text is shown as the status.
        /// </summary>
        private void exsqlButton_Click(object sender, RoutedEventArgs e)
        {
            exstateTextBox.Text = "";
            if (!File.Exists(sqlFileTextBlock.Text))
            {
                exstateTextBox.Text = "文件不存在";
                return;
            }
            string sqls = File.ReadAllText(sqlFileTextBlock.Text);
            if (string.IsNullOrEmpty(sqls))
            {
                exstateTextBox.Text = "脚本内容为空";
                return;
            }
            exstateTextBox.Text = ALF.MSSQL.Tools.ExecSql(sqls, 36000);
        }
    }
}
