/*
 * Loads the template list with argument 0 and keeps the detail control in step with it. Each
 * selection change passes the selected template's number, or an empty string when nothing is
 * selected. Load errors are only written to the console.
 */
using System;
using System.Windows.Controls;

namespace EduClient2016.Dialog
{
    /// <summary>
    /// TemplateBrowseControl.xaml 的交互逻辑
    /// </summary>
    public partial class TemplateBrowseControl : UserControl
    {
        public TemplateBrowseControl()
        {
            InitializeComponent();
            try
            {
                templateControl.LoadTemplate(0);
                templateControl.SelectChange += (ss, ee) => templateInfoControl.LoadTemplate("", templateControl.SelectItem != null ? templateControl.SelectItem.templateNo : "");
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

    }
}
