using System;
using System.Windows;
using System.Windows.Controls;

namespace DevelopHost
{
    /// <summary>
    /// Example host: one window with a tab for each dialog of Jaltavia.Develop.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            var tabs = new TabControl();
            tabs.Items.Add(new TabItem { Header = "服务", Content = new Jaltavia.Develop.Dialog.serverManage() });
            tabs.Items.Add(new TabItem { Header = "数据库", Content = new Jaltavia.Develop.Dialog.dbManage() });
            new Application().Run(new Window { Title = "Jaltavia.Develop", Width = 900, Height = 600, Content = tabs });
        }
    }
}
