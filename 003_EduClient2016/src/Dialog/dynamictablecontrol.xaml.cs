/*
 * Hosts one report table control, chosen by template number, inside applicationBody, and drives it
 * from a bottom toolbar. LoadTemplateTable creates the control for a known number and loads it
 * with the instance id and a title. The zoom combo box and the read-only, watermark and colour
 * check boxes then act on whatever control is currently hosted. They go through
 * IDynamicTableControlInterface and do nothing when the content does not implement it.
 * SetPrintMode hides the toolbar and switches the hosted control to a plain print look, so it only
 * has an effect after a table has been loaded.
 */
using EduClient2016.DynamicTable;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;

namespace EduClient2016.Dialog
{
    /// <summary>
    /// DynamicTableControl.xaml 的交互逻辑
    /// </summary>
    public partial class DynamicTableControl : UserControl
    {
        public DynamicTableControl()
        {
            InitializeComponent();
            // Zoom setup waits for Loaded because the combo box items and the handler are attached
            // there.
            Loaded += dynamicTableWindow_Loaded;
        }

        private void dynamicTableWindow_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            // The labels double as switch keys below, so any new entry needs a matching case, or
            // choosing it changes nothing.
            zoolComboBox.ItemsSource = new List<string> { "正常", "75%", "90%", "110%", "120%", "150%" };
            zoolComboBox.SelectedItem = "正常";
            // The handler is attached after the initial selection is set, so selecting "正常" here
            // does not trigger a zoom call.
            zoolComboBox.SelectionChanged += (ss, ee) =>
                {
                    // The zoom is applied to the current content at the moment of the change. A
                    // control loaded later does not receive the chosen zoom until the selection
                    // changes again.
                    IDynamicTableControlInterface d = applicationBody.Content as IDynamicTableControlInterface;
                    if (d == null) return;
                    // Each label maps to a scale factor passed to SetZool; for example "75%" gives
                    // 0.75 and "正常" gives 1.0.
                    switch (zoolComboBox.SelectedItem.ToString())
                    {
                        case "正常":
                            d.SetZool(1.0);
                            break;
                        case "75%":
                            d.SetZool(0.75);
                            break;
                        case "90%":
                            d.SetZool(0.9);
                            break;
                        case "110%":
                            d.SetZool(1.1);
                            break;
                        case "120%":
                            d.SetZool(1.2);
                            break;
                        case "150%":
                            d.SetZool(1.5);
                            break;
                    }
                };
        }

        public void LoadTemplateTable(string templateCategory, string templateGroup, string organizationNo, string organizationName, string businessType, string templateNo, Guid instanceID, Guid businessID, string sqlString, string businessTypeNo, bool isLoadFromAccess)
        {
            // The title joins organization name, number, business type and today's date in the
            // current culture's short format, for example "Name - 1234 - Type - <date>".
            string title = string.Format("{0} - {1} - {2} - {3}", organizationName, organizationNo, businessType, DateTime.Now.ToShortDateString());
            // Each case creates a new control, loads it before placing it into applicationBody,
            // and replaces any previously hosted table.
            switch (templateNo)
            {
                case "Z311":
                    Z311Control z311Control = new Z311Control();
                    z311Control.load(instanceID, title);
                    applicationBody.Content = z311Control;
                    break;
                case "G311":
                    G311Control g311Control = new G311Control();
                    g311Control.load(instanceID, title);
                    applicationBody.Content = g311Control;
                    break;
                case "G312":
                    G312Control g312Control = new G312Control();
                    g312Control.load(instanceID, title);
                    applicationBody.Content = g312Control;
                    break;
                case "G313":
                    G313Control g313Control = new G313Control();
                    g313Control.load(instanceID, title);
                    applicationBody.Content = g313Control;
                    break;
                case "G314":
                    G314Control g314Control = new G314Control();
                    g314Control.load(instanceID, title);
                    applicationBody.Content = g314Control;
                    break;
                case "G315":
                    G315Control g315Control = new G315Control();
                    g315Control.load(instanceID, title);
                    applicationBody.Content = g315Control;
                    break;
                case "G316":
                    G316Control g316Control = new G316Control();
                    g316Control.load(instanceID, title);
                    applicationBody.Content = g316Control;
                    break;
                case "G317":
                    G317Control g317Control = new G317Control();
                    g317Control.load(instanceID, title);
                    applicationBody.Content = g317Control;
                    break;
                case "G318":
                    G318Control g318Control = new G318Control();
                    g318Control.load(instanceID, title);
                    applicationBody.Content = g318Control;
                    break;
                case "G351":
                    G351Control g351Control = new G351Control();
                    g351Control.load(instanceID, title);
                    applicationBody.Content = g351Control;
                    break;
                case "G921":
                    G921Control g921Control = new G921Control();
                    g921Control.load(instanceID, title);
                    applicationBody.Content = g921Control;
                    break;
                case "G922":
                    G922Control g922Control = new G922Control();
                    g922Control.load(instanceID, title);
                    applicationBody.Content = g922Control;
                    break;
                case "GZ2":
                    Gz2Control gz2Control = new Gz2Control();
                    gz2Control.load(instanceID, title);
                    applicationBody.Content = gz2Control;
                    break;
                case "GZ3":
                    Gz3Control gz3Control = new Gz3Control();
                    gz3Control.load(instanceID, title);
                    applicationBody.Content = gz3Control;
                    break;
                // An unrecognised template number leaves the existing content in applicationBody
                // unchanged.
                default:
                    break;
            }
        }

        private void readonlyCheckBox_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            IDynamicTableControlInterface d = applicationBody.Content as IDynamicTableControlInterface;
            if (d != null)
                d.SetReadOnly(readonlyCheckBox.IsChecked.HasValue && readonlyCheckBox.IsChecked.Value);
        }

        private void tagCheckBox_Click(object sender, System.Windows.RoutedEventArgs e)
        {
        }

        private void logoCheckBox_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            IDynamicTableControlInterface d = applicationBody.Content as IDynamicTableControlInterface;
            // When IsChecked is null, the watermark is left as it is.
            if ((d != null) && logoCheckBox.IsChecked.HasValue)
            {
                if (logoCheckBox.IsChecked.Value)
                {
                    try
                    {
                        // The watermark text comes from the first sysConfig entry whose itemName
                        // is "报表水印文字". If no such entry exists, indexing [0] throws, the error is
                        // logged, and the current watermark is kept.
                        d.SetLogo((from p in EduClientTools.DataDB.sysConfig.Where(p => p.itemName == "报表水印文字") select p).ToList()[0].itemValue);
                        return;
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.Message);
                        return;
                    }
                }
                // Reached only when the box is unchecked, so the watermark is cleared with an
                // empty string.
                d.SetLogo("");
            }
        }

        private void colorCheckBox_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            IDynamicTableControlInterface d = applicationBody.Content as IDynamicTableControlInterface;
            if (d != null)
                d.SetColor(colorCheckBox.IsChecked.HasValue && colorCheckBox.IsChecked.Value);
        }

        /// <summary>
        /// Hidden, rather than Collapsed, keeps the toolbar's layout space while it is not shown.
        /// The watermark and colour are then reset directly on the control, so the check boxes may
        /// no longer match what is displayed.
        /// </summary>
        public void SetPrintMode()
        {
            bottomToolBar.Visibility = System.Windows.Visibility.Hidden;
            IDynamicTableControlInterface d = applicationBody.Content as IDynamicTableControlInterface;
            if (d != null)
            {
                d.SetPrintMode();
                d.SetLogo("");
                d.SetColor(false);
            }
        }
    }
}
