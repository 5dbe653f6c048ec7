/*
 * Fills itself with an approval control chosen by the signed-in user's organization type, loaded
 * with that user's organization number.
 */
using System.Windows.Controls;
using EduClient2016.Dialog;

namespace EduClient2016
{
    /// <summary>
    /// ApproveWindow.xaml 的交互逻辑
    /// </summary>
    public partial class ApproveWindow : UserControl
    {
        public ApproveWindow()
        {
            InitializeComponent();
            // Only an exact match on this type string selects the school control; any other value,
            // null included, gets the organization control.
            if (EduClientTools.CurrentUser.organizationType == "学校")
            {
                var approveSchoolControl = new ApproveSchoolControl();
                approveSchoolControl.Load(EduClientTools.CurrentUser.organizationNo);
                Content = approveSchoolControl;
            }
            else
            {
                var approveOrganizationControl = new ApproveOrganizationControl();
                approveOrganizationControl.Load(EduClientTools.CurrentUser.organizationNo);
                Content = approveOrganizationControl;
            }
        }
    }
}
