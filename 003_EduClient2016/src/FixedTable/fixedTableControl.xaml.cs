/*
 * Shows the supplementary-table editor for one school and hands saving off to it. Load finds the
 * school's level-0 business relation. It stops with a message if there is none, and stops silently
 * unless the gathering organization code starts with "31". Otherwise it uses the school attribute
 * to create and load J31013Control or Z31005Control and places it in the body area. Save calls
 * whichever child Load created and returns its message, or an empty string if Load created
 * neither.
 */
using ALF.MSSQL;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace EduClient2016.FixedTable
{
    /// <summary>
    /// FixedTableControl.xaml 的交互逻辑
    /// </summary>
    public partial class FixedTableControl : UserControl
    {
        /// <summary>
        /// At most one of these two fields is set by a given Load call; Save checks the J31013 one
        /// first.
        /// </summary>
        J31013Control _jobj = null;
        Z31005Control _zobj = null;
        public FixedTableControl()
        {
            InitializeComponent();
        }
        public void Load(string organizationNo, string businessTypeNo)
        {
            // Only relations at business level 0 count, and only the first match is used below.
            List<schoolBusinessRelation> relations = EduClientTools.DataDB.schoolBusinessRelation.Where(p => p.organizationNo == organizationNo && p.businessLevel == 0).ToList();
            if (relations.Count == 0)
            {
                MessageBox.Show("无法找到学校");
                return;
            }
            // The gathering organization code must have at least two characters here; codes whose
            // first two are not "31" leave the body empty.
            if (relations[0].gatherOrganizationNo.Substring(0, 2) != "31")
            {
                return;
            }
            // Any attribute other than the two handled values also leaves the body empty, so Save
            // later returns an empty string.
            string schoolAttrib = relations[0].schoolAttrib;
            if (schoolAttrib == "基础教育")
            {
                _jobj = new J31013Control();
                _jobj.load(organizationNo, businessTypeNo, relations[0].ownerType);
                this.body.Content = _jobj;
            }
            if(schoolAttrib=="中等职业教育")
            {
                _zobj = new Z31005Control();
                _zobj.load(organizationNo, businessTypeNo, relations[0].ownerType);
                this.body.Content = _zobj;
            }
        }
        /// <summary>
        /// Returns the child's result unchanged, so an empty string means success or that no child
        /// exists.
        /// </summary>
        public string Save()
        {
            if (_jobj != null)
            {
                return _jobj.save();
            }
            else if (_zobj != null)
                return _zobj.save();
            return "";
        }
    }
}
