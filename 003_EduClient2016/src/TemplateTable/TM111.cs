/*
 * Binds the layout under dataRoot to one gatherEntity record for an organization, read through a
 * data context this control creates for itself.
 */
namespace EduClient2016.TemplateTable
{
    using System.Linq;
    using System.Data.Linq;
    using System.Linq.Expressions;
    using System.Data.Linq.Mapping;
    using System.Collections.Generic;
    using System.Windows.Controls;
    using System.Windows;
    public partial class TM111 : UserControl
    {
        dataDBDataContext db = new dataDBDataContext(EduClientTools.ConnectionString);

        public TM111()
        {
            this.InitializeComponent();
        }

        public void load(string organizationNo)
        {
            List<gatherEntity> ls = db.gatherEntity.Where(p => p.gatherOrganizationNo == organizationNo).ToList();
            // When several rows match, only the first is shown; when none match, dataRoot keeps
            // its previous DataContext.
            if (ls.Count > 0)
            {
                dataRoot.DataContext = ls[0];
            }
        }
    }
}
