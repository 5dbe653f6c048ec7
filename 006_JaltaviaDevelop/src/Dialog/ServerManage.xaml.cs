/*
 * A WPF panel that shows the fixed set of services in developTools.serverInfoList and lets the
 * user start or stop them and change how they start. Every action goes through developTools, which
 * updates the shared serverInfo objects. Their change notifications keep the grid current, and
 * refreshUI sets which controls are visible after each action or selection change.
 */
using System.ServiceProcess;
using System.Windows;
using System.Windows.Controls;

namespace Jaltavia.Develop.Dialog
{
    /// <summary>
    /// ServerManage.xaml 的交互逻辑
    /// </summary>
    public partial class serverManage : System.Windows.Controls.UserControl
    {
        public serverManage()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(serverManage_Loaded);
            // The items are startType values, not strings, which is why the selection handler
            // below casts SelectedItem straight to startType.
            setTypeComboBox.Items.Add(startType.auto);
            setTypeComboBox.Items.Add(startType.demand);
            setTypeComboBox.Items.Add(startType.disabled);
            setTypeComboBox.Items.Add(startType.system);
            setTypeComboBox.Items.Add(startType.boot);
        }

        void serverManage_Loaded(object sender, RoutedEventArgs e)
        {
            this.dataGrid.ItemsSource = developTools.serverInfoList;
            // The grid is bound before refreshing, so the refreshed status, display name and start
            // type reach it through property change notifications.
            developTools.refreshServerInfo();
        }

        private void refreshButton_Click(object sender, RoutedEventArgs e)
        {
            developTools.refreshServerInfo();
        }

        private void startButton_Click(object sender, RoutedEventArgs e)
        {
            var serverInfo = this.dataGrid.SelectedItem as serverInfo;

            if (serverInfo == null) { MessageBox.Show("请选择服务"); return; }

            developTools.startService(serverInfo);

            refreshUI();
        }

        private void stopButton_Click(object sender, RoutedEventArgs e)
        {
            var serverInfo = this.dataGrid.SelectedItem as serverInfo;
            if (serverInfo == null) { MessageBox.Show("请选择服务"); return; }
            developTools.stopService(serverInfo);
            refreshUI();
        }


        private void dataGrid_SelectedCellsChanged(object sender, SelectedCellsChangedEventArgs e)
        {
            refreshUI();
        }

        private void refreshUI()
        {
            // Everything is hidden first. A service that is not installed shows no controls, and
            // any state other than Running or Stopped, such as a pending one, shows neither
            // button.
            stopButton.Visibility = System.Windows.Visibility.Collapsed;
            startButton.Visibility = System.Windows.Visibility.Collapsed;
            setTypePanel.Visibility = System.Windows.Visibility.Collapsed;
            var serverInfo = this.dataGrid.SelectedItem as serverInfo;
            if (serverInfo == null) { return; }
            if (!serverInfo.isSetup) { return; }

            setTypePanel.Visibility = System.Windows.Visibility.Visible;

            if (serverInfo.serverStatus == System.ServiceProcess.ServiceControllerStatus.Running)
            {
                stopButton.Visibility = System.Windows.Visibility.Visible;
                startButton.Visibility = System.Windows.Visibility.Collapsed;
            }

            if (serverInfo.serverStatus == System.ServiceProcess.ServiceControllerStatus.Stopped)
            {
                stopButton.Visibility = System.Windows.Visibility.Collapsed;
                startButton.Visibility = System.Windows.Visibility.Visible;
            }
            // When this value differs from the current selection, setTypeComboBox_SelectionChanged
            // fires. It runs sc config with the service's current start type and then refreshes
            // all services.
            setTypeComboBox.SelectedItem = serverInfo.startType;

        }

        private void setTypeComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var serverInfo = (this.dataGrid.SelectedItem as serverInfo);
            var selected = (startType)setTypeComboBox.SelectedItem;
            if (serverInfo == null) { MessageBox.Show("请选择服务"); return; }
            developTools.setServerStartType(serverInfo, selected);
        }
    }


}
