/*
 * On construction, loads the template table for the current user's organization into the embedded
 * control.
 */
namespace EduClient2016
{
    using System.Windows;
    using System.Windows.Controls;
    public partial class OrganizationOfficeWindow : UserControl
    {
        public OrganizationOfficeWindow()
        {
            this.InitializeComponent();

            this.organizationOfficeControl.LoadTemplateTable(EduClientTools.CurrentUser.organizationNo);
        }
    }
}
