/*
 * Main menu window for the signed-in user. The constructor writes the user's organization name,
 * number, duty scope, type and operating year into the header and, for schools, switches to a
 * reduced panel layout. Each image button passes its imageToolTip text to Load, which either opens
 * a standalone window and returns, or builds a view. That view is placed in the body area on left
 * click or in a new window on right click. Closing this window shows MainWindow.UsingMainWindow
 * again.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace EduClient2016
{
    /// <summary>
    /// IndexWindow.xaml 的交互逻辑
    /// </summary>
    public partial class IndexWindow : Window
    {
        public IndexWindow()
        {
            InitializeComponent();

            // Every way of closing this window, including both exit buttons, runs this handler, so
            // the main window is shown again whenever this one closes.
            this.Closed += new EventHandler(indexWindow_Closed);

            infoTextBlock.Text = String.Format("{0} - {1} - {2} - {3} - {4}年",
                EduClientTools.CurrentUser.organizationName,
                EduClientTools.CurrentUser.organizationNo,
                EduClientTools.CurrentUser.dutyScope,
                EduClientTools.CurrentUser.organizationType,
                EduClientTools.OperateYear.ToString());
            //如果是学校就是特殊的界面布局
            if (EduClientTools.CurrentUser.organizationType == "学校")
            {
                organizationPanel.Visibility = System.Windows.Visibility.Collapsed;
                searchPanel.Visibility = System.Windows.Visibility.Collapsed;
                assistsDataButton.Visibility = System.Windows.Visibility.Collapsed;
                organizationPanelTwo.Visibility = System.Windows.Visibility.Visible;
            }
        }

        /// <summary>
        /// 仅仅关闭次窗体，主窗体体进行显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void indexWindow_Closed(object sender, EventArgs e)
        {
            MainWindow.UsingMainWindow.Show();
        }

        /// <summary>
        /// tag is the button's tooltip text and picks the view. showType 0 places the view in body
        /// and sets stateTextBlock, 1 opens it in a new plain window, and any other value builds
        /// the view without showing it. Cases that open their own window return before this choice,
        /// so for them a right click behaves like a left click.
        /// </summary>
        private void Load(string tag, int showType)
        {
            object frame = null;
            switch (tag)
            {
                case "综合查询":
                    // An empty search box stops here with a message, and no window is opened.
                    if (searchTextBox.Text == "")
                    {
                        MessageBox.Show("请输入查询内容");
                        return;
                    }
                    SearchWindow searchWindow = new SearchWindow();
                    searchWindow.Find(searchTextBox.Text);
                    searchWindow.Show();
                    return;
                case "任务提醒":
                    // Schools get the task list for their own organization number, while other
                    // organizations also pass their duty scope.
                    if (EduClientTools.CurrentUser.organizationType == "学校")
                    {
                        TaskWindow taskSchoolWindow = new TaskWindow();
                        taskSchoolWindow.LoadSchool(EduClientTools.CurrentUser.organizationNo);
                        frame = taskSchoolWindow;
                    }
                    else
                    {
                        TaskWindow taskOrganizationWindow = new TaskWindow();
                        taskOrganizationWindow.LoadOrganization(EduClientTools.CurrentUser.organizationNo,
                            EduClientTools.CurrentUser.dutyScope);
                        frame = taskOrganizationWindow;
                    }
                    break;
                case "指标查看":
                    CodeWindow codeWindow = new CodeWindow();
                    codeWindow.Show();
                    return;
                case "机构浏览":
                    frame = new OrganizationBrowseWindow();
                    break;
                case "机构列表":
                    new BrowseWindow().Show();
                    return;
                case "数据分析":
                    frame = new ReportWindow();
                    break;
                case "校验分析":
                    frame = new CheckWindow();
                    break;
                case "业务办理":
                    if (EduClientTools.CurrentUser.organizationType == "学校")
                    {
                        frame = new SchoolOfficeWindow();
                    }
                    else
                    {
                        frame = new OrganizationOfficeWindow();
                    }
                    break;
                case "审批上报":
                    frame = new ApproveWindow();
                    break;
                case "接收导入":
                    frame = new InputDataWindow();
                    break;
                case "数据导出":
                    if (EduClientTools.CurrentUser.organizationType == "学校")
                    {
                        SchoolInoutWindow inOutSchoolWindow = new SchoolInoutWindow();

                        // Schools get a small fixed-size modal dialog holding only their own
                        // schoolBusinessRelation rows; the early return leaves body and
                        // stateTextBlock unchanged.
                        inOutSchoolWindow.SchoolBusinessRelationList = EduClientTools.DataDB.schoolBusinessRelation
                            .Where(p => p.organizationNo == EduClientTools.CurrentUser.organizationNo).ToList();
                        frame = inOutSchoolWindow;

                        Window window = new Window()
                        {
                            Width = 400,
                            Height = 200,
                            WindowStartupLocation = WindowStartupLocation.CenterScreen,
                            ResizeMode = ResizeMode.NoResize,
                            Content = frame,
                            Title = tag
                        };
                        window.ShowDialog();
                        return;
                    }
                    else
                    {
                        frame = new InoutWindow();
                    }
                    break;
                case "辅助工具":
                    frame = new AssisstWindow();
                    break;
                case "数据清除":
                    // Cancel is passed as the default result, so the deletion goes ahead only when
                    // OK is chosen.
                    if (MessageBox.Show("确认进行删除操作？", "提示", MessageBoxButton.OKCancel,
                        MessageBoxImage.Exclamation, MessageBoxResult.Cancel) == MessageBoxResult.Cancel)
                    {
                        return;
                    }
                    // Single quotes in the organization number and duty scope are doubled so each
                    // value stays inside its quoted SQL literal.
                    string command = String.Format("exec {0}.dbo.sys_clearSchool_data @organizationNo = '{1}',@businessTypeNo ='{2}',@schoolAttrib = '{3}'",
                        EduClientTools.EduDataDBName,
                        (EduClientTools.CurrentUser.organizationNo ?? "").Replace("'", "''"), 999,
                        (EduClientTools.CurrentUser.dutyScope ?? "").Replace("'", "''"));
                    //如果没有错误提示相应的提示窗口，有错误则返回错误
                    string result = ALF.MSSQL.Tools.ExecSql(command, 36000);
                    if (result != "")
                    {
                        MessageBox.Show(result, "错误", MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                    else
                    {
                        MessageBox.Show("数据清除完成", "提示", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    }
                    // This case and the default case leave frame null. With showType 0 the body is
                    // cleared and stateTextBlock shows the tag; with showType 1 an empty window
                    // opens.
                    break;
                default:
                    break;
            }
            if (showType == 0)
            {
                stateTextBlock.Text = tag;
                body.Content = frame;
            }
            else if (showType == 1)
            {
                Window window = new Window()
                {
                    Content = frame,
                    Title = tag
                };

                window.Show();
            }
        }

        #region 处理事件

        /// <summary>
        /// 退出主窗体，从选择机构开始
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void exitButton_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Close runs indexWindow_Closed, which shows the main window, before the main window
            // itself is closed.
            this.Close();
            MainWindow.UsingMainWindow.Close();
        }

        /// <summary>
        /// 退出主窗体，从账号验证开始
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void accountButton_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // CurrentUser is cleared before Close, so it is already null when indexWindow_Closed
            // shows the main window.
            EduClientTools.CurrentUser = null;
            this.Close();
        }

        /// <summary>
        /// 点击按钮的处理函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void imageButton_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The as-cast with a null check makes a click from anything other than an ImageButton
            // do nothing.
            ImageButton imageButton = sender as ImageButton;
            if (imageButton != null)
            {
                string tag = imageButton.imageToolTip;
                Load(tag, 0);
            }
        }

        /// <summary>
        /// 鼠标右键打开新窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void imageButton_MouseRightButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Same path as a left click, but with showType 1, so the view opens in its own window
            // instead of the body area.
            ImageButton imageButton = sender as ImageButton;
            if (imageButton != null)
            {
                string tag = imageButton.imageToolTip;
                
                Load(tag, 1);
                
            }
        }
        #endregion

      
    }
}
