/*
 * Fills a report form for one organisation from its schoolEntity and schoolDetail rows. When
 * isHideEx is set, the form is switched to a variant for one business type, using the business
 * relation and business detail rows instead. DegreeTransfer splits the detail row's x and y values
 * through Degree into three text boxes each. SetFsb writes "是" next to the matching business type
 * code.
 */
using EduClient2016.Analysis;
using System.Globalization;
using System.Linq;
using System.Windows.Controls;
using System.Data.Linq;

namespace EduClient2016.TemplateTable
{
    /// <summary>
    /// T111.xaml 的交互逻辑
    /// </summary>
    public partial class T111 : UserControl
    {
        private readonly dataDBDataContext _db = new dataDBDataContext(EduClientTools.ConnectionString);

        public T111()
        {
            InitializeComponent();
        }

        public void Load(string organizationNo, string businessTypeNo, bool isHideEx)
        {
            // The table title is picked by the first two characters of businessTypeNo. A code
            // shorter than two characters makes Substring throw. If the prefix is in both lists,
            // the GList title wins because it is set last.
            if (EduClientTools.ZList.Contains(businessTypeNo.Substring(0, 2)))
            {
                tableTitle.Text = "中职基112";
            }

            if (EduClientTools.GList.Contains(businessTypeNo.Substring(0, 2)))
            {
                tableTitle.Text = "高基112";
            }

            // Single throws unless exactly one row matches the organisation, so the organisation
            // needs both an entity and a detail row.
            var jbxx = _db.schoolEntity.Single(p => p.organizationNo == organizationNo);
            var xzzb = _db.schoolDetail.Single(p => p.organizationNo == organizationNo);

            jcj.DataContext = jbxx;
            xu1.DataContext = xzzb;
            xu2.DataContext = jbxx;
            xu3.DataContext = xzzb;
            xu4.DataContext = xzzb;
            // If x or y does not parse as a double, its boxes keep whatever text they already had.
            DegreeTransfer(xzzb.x.ToString(CultureInfo.InvariantCulture), true);
            DegreeTransfer(xzzb.y.ToString(CultureInfo.InvariantCulture), false);

            if (isHideEx)
            {
                // The business-type variant needs exactly one relation row and one detail-business
                // row for this organisation and business type, or Single throws.
                var fsb = _db.schoolBusinessRelation.Single(p =>
                    p.organizationNo == organizationNo && p.businessTypeNo == businessTypeNo);
                var fsbje = _db.schoolDetailBusiness.Single(p =>
                    p.organizationNo == organizationNo && p.businessTypeNo == businessTypeNo);

                tableTitle.Text += "续";
                title.Text += " - " + fsb.businessType;
                xu1.DataContext = null;
                xu2.DataContext = null;
                xu3.DataContext = null;
                xu1.DataContext = fsb;
                xu2.DataContext = fsb;
                xu3.DataContext = fsbje;
                // The xu4 section and all six degree boxes are blanked, so the variant shows none
                // of the values filled in above.
                xu4.DataContext = null;
                SetFsb(fsb.businessTypeNo);
                x1.Text = "";
                x2.Text = "";
                x3.Text = "";
                y1.Text = "";
                y2.Text = "";
                y3.Text = "";
            }
        }

        /// <summary>
        /// Only the seven listed codes mark a text block; any other code leaves every block
        /// unchanged.
        /// </summary>
        private void SetFsb(string businessTypeNo)
        {
            switch (businessTypeNo)
            {
                case "119":
                    TextBlock119.Text = "是";
                    break;
                case "219":
                    TextBlock219.Text = "是";
                    break;
                case "319":
                    TextBlock319.Text = "是";
                    break;
                case "329":
                    TextBlock329.Text = "是";
                    break;
                case "349":
                    TextBlock349.Text = "是";
                    break;
                case "368":
                    TextBlock368.Text = "是";
                    break;
                case "519":
                    TextBlock519.Text = "是";
                    break;
            }
        }

        private void DegreeTransfer(string x, bool isToX)
        {
            double value;
            if (double.TryParse(x, out value))
            {
                // Degree's d, m and s values go into boxes x1 to x3 when isToX is true, and into
                // y1 to y3 otherwise.
                Degree degree = new Degree(value);
                if (isToX)
                {
                    x1.Text = degree.d.ToString(CultureInfo.InvariantCulture);
                    x2.Text = degree.m.ToString(CultureInfo.InvariantCulture);
                    x3.Text = degree.s.ToString(CultureInfo.InvariantCulture);
                }
                else
                {
                    y1.Text = degree.d.ToString(CultureInfo.InvariantCulture);
                    y2.Text = degree.m.ToString(CultureInfo.InvariantCulture);
                    y3.Text = degree.s.ToString(CultureInfo.InvariantCulture);
                }
            }
        }
    }
}
