/*
 * Shows the shared task collection in Tools.eduTaskInfo and adds or removes tasks in it for the
 * main window's buttons.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using EduClientDataTool.Classes;

namespace EduClientDataTool.Controls
{
    /// <summary>
    /// EduTaskListControl.xaml 的交互逻辑
    /// </summary>
    public partial class EduTaskListControl
    {
        /// <summary>
        /// The counter is static, so every instance shares it and numbers are never reused after a
        /// delete. If tasks 1 and 2 are created and 2 is deleted, the next task is still 3.
        /// </summary>
        private static int _number = 1;
        public EduTaskListControl()
        {
            InitializeComponent();
        }

        private void EduTaskListControl_Loaded(object sender, RoutedEventArgs e)
        {
            eduTaskListBox.DataContext = Tools.eduTaskInfo;
        }

        public void CreateEduTask(out int number)
        {
            //任务名后的编号
            number = _number++;
            EduTask eduTask = new EduTask();
            eduTask.EduTaskNo = number;
            Tools.eduTaskInfo.EduTaskList.Add(eduTask);
        }

        public void DeleteEduTask()
        { 
                if (Tools.eduTaskInfo.SelectedEduTask == null)
                {
                    MessageBox.Show("请选择一个任务", "提示");
                    return;
                }
                Tools.eduTaskInfo.EduTaskList.Remove(Tools.eduTaskInfo.SelectedEduTask);
        }
    }
}
