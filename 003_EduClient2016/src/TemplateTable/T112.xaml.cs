/*
 * Fills a school report view for one organization and business type. It sets a heading from the
 * first two digits of the business type, runs a raw SQL query for info items and adds one bound
 * panel per item to a wrap panel. It then binds the first matching presentation and
 * business-relation records and loads the embedded t111Control. All queries share the db context.
 */
using static EduClient2016.EduClientTools;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using EduClient2016.Analysis;

namespace EduClient2016.TemplateTable
{
    /// <summary>
    /// t112.xaml 的交互逻辑
    /// </summary>
    public partial class T112 : UserControl
    {
        /// <summary>
        /// One data context per control instance, used by load and getList.
        /// </summary>
        private dataDBDataContext db = new dataDBDataContext(EduClientTools.ConnectionString);
        public T112()
        {
            InitializeComponent();
            
        }
        /// <summary>
        /// businessTypeNo needs at least two characters, otherwise Substring throws. Prefixes other
        /// than 36 and 41 leave title112 unchanged.
        /// </summary>
        public void load(string organizationNo,string businessTypeNo)
        {
            if (businessTypeNo.Substring(0, 2) == "36" )
            {//中职
                title112.Text = "中职基112";
            }
            if ((businessTypeNo.Substring(0, 2) == "41" || businessTypeNo.Substring(0, 2) == "41" || 
                businessTypeNo.Substring(0, 2) == "41"||businessTypeNo.Substring(0, 2) =="41") )
            {//高职
                title112.Text = "高基112";
            }
            getList(businessTypeNo, organizationNo);//info项
            var schoolPresentList = db.schoolPresentation.Where(p => p.organizationNo == organizationNo && p.businessTypeNo == businessTypeNo).ToList();
            var schoolBusinessList = db.schoolBusinessRelation.Where(p => p.organizationNo == organizationNo && p.businessTypeNo == businessTypeNo).ToList();
            if (schoolPresentList.Count > 0)
            {
                schoolPresentStackPanel.DataContext = schoolPresentList[0];
            }
            if (schoolBusinessList.Count > 0)
            {
                reslutStackPanel.DataContext = schoolBusinessList[0];
                // Appends on every call, so repeated loads on one control lengthen the title.
                titleTextBlock.Text += " - " + schoolBusinessList[0].businessType;
            }
            
            t111Control.Load(organizationNo, businessTypeNo,true);
        }

        private void getList( string businessTypeNo, string organizationNo)
        {
            // ExecuteQuery passes {0} and {1} as parameters. info appends " (item)" only when
            // infoItem is non-empty. sequenceID is the two-digit row number by keyID, e.g. 7 gives
            // "07". value is converted by dataType, and the left join leaves it null when the
            // school has no value.
            var sql = @"select schoolInfoTemplate.infoName+(case when schoolInfoTemplate.infoItem='' then '' else '  ('+schoolInfoTemplate.infoItem+')' end)  as info
	  ,right('00' + convert(nvarchar(50),row_number() over(order by schoolInfoTemplate.keyID)),2)  as sequenceID
      ,(case when dataType='字符' then schoolInfo.stringValue
		     when dataType = '整数' then Convert(nvarchar(max),schoolInfo.intValue)
		     when dataType = '浮点' then Convert(nvarchar(max),schoolInfo.floatValue)
		end) as value
 from schoolInfoTemplate inner join (select * from schoolInfoPower where businessTypeNo = {0}) as schoolInfoPower
 on  schoolInfoTemplate.keyID=schoolInfoPower.KeyID
left join (select * from schoolInfo where organizationNo = {1} and businessTypeNo = {0} ) as schoolInfo
 on schoolInfo.keyID = schoolInfoTemplate.keyID  ";
            var list = db.ExecuteQuery<keyAndValue>(sql, businessTypeNo, organizationNo).ToList();
            
            if(list.Count > 0)
            {
                // More than 41 items makes the right panel visible.
                if (list.Count > 41)
                { rightStackPanel.Visibility = System.Windows.Visibility.Visible; }
                else
                { rightStackPanel.Visibility = System.Windows.Visibility.Collapsed; }
                foreach (var item in list)
                {
                    // Takes the StackPanel out of a new keyValueControl and detaches it from its
                    // parent's content before adding it, because a WPF element can have only one
                    // logical parent.
                    var itemControl = new keyValueControl();
                    var aa = itemControl.FindName("keyValueGrid") as StackPanel;
                    var parent = aa.Parent;
                    if (parent != null)
                    {
                        parent.SetValue(ContentPresenter.ContentProperty, null);
                    }
                    aa.DataContext = item;
                    itemWrapPanel.Children.Add(aa);
                }
            }

        }
    }
    /// <summary>
    /// Property names match the query's column aliases, which is how ExecuteQuery maps each row
    /// onto them.
    /// </summary>
    public class keyAndValue
    {
        public String info
        {
            get;set;
        }
        public String sequenceID
        {
            get;set;
        }
        public String value
        {
            get;set;
        }

    }
}
