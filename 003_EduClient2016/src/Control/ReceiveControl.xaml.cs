/*
 * Lets the user pick a data file or a folder and hands the selection to callbacks that the caller
 * supplies. Show sets the dialog filter and status text for one of three modes. LoadFile then
 * opens a file dialog with that filter and loads the chosen file into configfileControl; on
 * success, InputStart passes the loaded list to IndataAction. The folder buttons skip that path
 * and give MultiIndataAction the chosen directory plus a fixed search pattern. _fileType is shared
 * between Show and LoadFile, so Show must run before LoadFile for the filter to match the mode.
 */
using ALF.SYSTEM;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.IO;

namespace EduClient2016.Control
{
    /// <summary>
    /// ReceiveControl.xaml 的交互逻辑
    /// </summary>
    public partial class ReceiveControl : UserControl
    {
        public ReceiveControl()
        {
            InitializeComponent();

        }

        /// <summary>
        /// Dialog filter built by Show and read by LoadFile; it stays empty until Show is called
        /// with a known mode.
        /// </summary>
        string _fileType = "";
        /// <summary>
        /// Unknown showType values change nothing. Only "code" changes button visibility; "up" and
        /// "input" leave the buttons as they were. For "up" outside Access mode the filter becomes
        /// two pairs, the mini pattern followed by *.up, so the dialog offers both.
        /// </summary>
        public void Show(string showType)
        {
            if (showType == "code")
            {
                _fileType = "统计代码|*.code";

                this.stateTextBlock.Text = "导入编码与系统升级包";
                this.codeButton.Visibility = System.Windows.Visibility.Visible;
                this.inputButton.Visibility = System.Windows.Visibility.Hidden;
                this.upButton.Visibility = System.Windows.Visibility.Hidden;
                openAll.Visibility = System.Windows.Visibility.Hidden;

            }
            if (showType == "up")
            {
                _fileType = "简化版上报数据|*.upMini";
                // The full-format option is added only when data is not loaded from Access.
                if (EduClientTools.IsLoadFromAccess == false)
                {
                    _fileType += "|上报数据|*.up";
                }

                this.stateTextBlock.Text = "接收上报数据";
            }
            if (showType == "input")
            {
                _fileType = "简化版导出数据|*.inputMini";
                if (EduClientTools.IsLoadFromAccess == false)
                {
                    _fileType += "|导出数据|*.input";
                }
                this.stateTextBlock.Text = "导入数据";
            }

        }

        /// <summary>
        /// Reads through to the child control, so it reflects whatever LoadFile last loaded there.
        /// </summary>
        public List<UpdateFile> ConfigfileList { get { return this.configfileControl.ConfigfileList; } }

        public string State { get { return this.stateTextBlock.Text; } set { this.stateTextBlock.Text = value; } }
        public Action<List<UpdateFile>> IndataAction { get; set; }

        public Action<DirectoryInfo, string> MultiIndataAction { get; set; }


        /// <summary>
        /// The guards run in order: a missing callback is reported before an empty list, and either
        /// case only sets the status text.
        /// </summary>
        void InputStart()
        {
            if (this.IndataAction == null)
            {
                this.stateTextBlock.Text = "无方法";
                return;
            }
            if (ConfigfileList.Count == 0)
            {
                this.stateTextBlock.Text = "请先选择数据文件";
                return;
            }

            this.IndataAction(ConfigfileList);

        }

        public void LoadFile(bool isGzData = false)
        {

            this.stateTextBlock.Text = "";

            OpenFileDialog open = new OpenFileDialog();
            open.Filter = this._fileType;
            // Cancelling leaves the status text cleared and loads nothing.
            if (open.ShowDialog() != true)
                return;

            // A false return shows a message box instead of starting the import; the callback runs
            // only after a successful load.
            if (this.configfileControl.LoadFile(open.FileName))
            {
                this.InputStart();
            }
            else
            {
                MessageBox.Show("加载文件有误，无法导入");
            }


        }

        private void openAllButton_click(object sender, EventArgs e)
        {
            System.Windows.Forms.FolderBrowserDialog openfiledialog = new System.Windows.Forms.FolderBrowserDialog();

            if (openfiledialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                return;


            DirectoryInfo di = new DirectoryInfo(openfiledialog.SelectedPath);

            // Passes the folder together with a pattern so the callback can pick out the *.up
            // files in it.
            MultiIndataAction(di, "*.up");

        }

        private void inputButton_click(object sender, EventArgs e)
        {

            // Show runs first so that LoadFile uses this mode's filter.
            this.Show("input");
            this.LoadFile(false);
        }

        private void upButton_click(object sender, EventArgs e)
        {

            this.Show("up");
            this.LoadFile(false);
        }

        private void codeButton_click(object sender, EventArgs e)
        {
            // There is no Show call here, so the filter is whatever an earlier Show set, normally
            // Show("code").
            this.LoadFile(false);
        }

        private void inputAll_click(object sender, EventArgs e)
        {
            System.Windows.Forms.FolderBrowserDialog openfiledialog = new System.Windows.Forms.FolderBrowserDialog();

            if (openfiledialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                return;


            DirectoryInfo di = new DirectoryInfo(openfiledialog.SelectedPath);

            MultiIndataAction(di, "*.input");
        }
    }
}
