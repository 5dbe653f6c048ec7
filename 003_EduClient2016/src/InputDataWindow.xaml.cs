/*
 * Hosts the receive and batch-save controls and connects them when loaded. The single and
 * multi-directory import callbacks of the receive control forward their data to the batch-save
 * control. The open-all and input-all buttons are hidden when loading from Access or when the
 * current user's organization type is "学校".
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.IO;
using ALF;
using EduClient2016.Control;

namespace EduClient2016
{
    /// <summary>
    /// InputDataWindow.xaml 的交互逻辑
    /// </summary>
    public partial class InputDataWindow : UserControl
    {
        public InputDataWindow()
        {
            InitializeComponent();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            recevieWindowControl.IndataAction = new Action<List<UpdateFile>>(list => batchSaveControl.InputData(list));
            recevieWindowControl.MultiIndataAction = new Action<DirectoryInfo,string>((dir,dataType) => batchSaveControl.InputDataMulti(dir,dataType));

            // Either condition alone hides both buttons.
            if (EduClientTools.IsLoadFromAccess ||   EduClientTools.CurrentUser.organizationType == "学校" )
            {
                recevieWindowControl.openAll.Visibility = Visibility.Collapsed;
                recevieWindowControl.inputAll.Visibility = Visibility.Collapsed;
            }

        }
    }
}
