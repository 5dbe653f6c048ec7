/*
 * Shows and edits one unit's gathered record together with the responsible person for the current
 * user's duty scope. Load binds the unit's first gatherEntity to dataRoot, then SetPanelData loads
 * the unit's userInfo rows into UserList and shows the panel that matches the scope. The save
 * button runs CheckTextBox and, if that passes, writes the person fields through SaveUser.
 * EditSave is called from outside and also copies the contact fields into the gather and
 * statistics rows. All reads and writes go through the single _db context, so edits made to bound
 * entities are written by its SubmitChanges calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using EduClient2016.TemplateTable;

namespace EduClient2016.Control;

/// <summary>
/// 采集及统计单位基本情况
/// </summary>
public partial class OrganizationInfoControl : UserControl
{

    /// <summary>
    /// This flag is only stored; nothing in this class reads it.
    /// </summary>
    private bool _IsReadonly ;
    public bool IsReadonly
    {
        get
        {
            return _IsReadonly ;
        }
        set
        {
            _IsReadonly = value ;
        }
    }
    /// <summary>
    /// There is one context per control instance, and the entities loaded through it (GatherEntity
    /// and the UserList items) are the objects the panels bind to.
    /// </summary>
    dataDBDataContext _db = new dataDBDataContext(EduClientTools.ConnectionString);
    private gatherEntity _gatherEntity;
    public gatherEntity GatherEntity
    {
        get
        {
            return _gatherEntity;
        }
        set
        {
            _gatherEntity = value;
        }
    }
    /// <summary>
    /// Holds the unit's userInfo rows loaded in SetPanelData; the panels bind to its items, and
    /// SaveSingleUser reads the edited values back from it.
    /// </summary>
    private List<userInfo> _UserList;
    public List<userInfo> UserList
    {
        get
        {
            return _UserList;
        }
        set
        {
            _UserList = value;
        }
    }
    public OrganizationInfoControl()
    {
        InitializeComponent();
    }

    /// <summary>
    ///  加载单个数据项
    /// </summary>
    /// <param name="organizationNo"></param>
    /// <param name="dutyScope"></param>
    public void Load(string organizationNo, string dutyScope)
    {

        // If no row matches, GatherEntity keeps its earlier value (null on a first load), and
        // dataRoot is bound to that value.
        List<gatherEntity> gatherList = _db.gatherEntity.Where(p => p.gatherOrganizationNo == organizationNo).ToList();
        if (gatherList.Count != 0)
        {
            GatherEntity = gatherList[0];
        }

        dataRoot.DataContext = GatherEntity;
        SetPanelData(organizationNo, dutyScope);
        // Saving is offered only when the loaded unit is the current user's own unit.
        saveButton.Visibility = EduClientTools.CurrentUser.organizationNo == organizationNo
            ? Visibility.Visible
            : Visibility.Collapsed;

    }

    /// <summary>
    /// 根据权限类别设置面板显示
    /// </summary>
    /// <param name="organizationNo"></param>
    /// <param name="dutyScope"></param>
    private void SetPanelData(string organizationNo, string dutyScope)
    {
        ///初始化界面不可见
        jPanel.Visibility = Visibility.Collapsed;
        zPanel.Visibility = Visibility.Collapsed;
        gPanel.Visibility = Visibility.Collapsed;

        // Reloaded on every call, so it replaces any earlier list.
        UserList = _db.userInfo.Where(p => p.organizationNo == organizationNo).ToList();

        // Users with one of the three education scopes see only the panel for their own scope,
        // whatever dutyScope is passed. "管理" users see the panel named by the argument. Any other
        // scope leaves all three panels hidden.
        switch (EduClientTools.CurrentUser.dutyScope)
        {
            case "基础教育":
                jPanel.Visibility = Visibility.Visible;
                // Single throws unless the unit has exactly one userInfo row with this scope.
                jPanel.DataContext = UserList.Single(p => p.dutyScope == EduClientTools.CurrentUser.dutyScope);
                break;
            case "中等职业教育":
                zPanel.Visibility = Visibility.Visible;
                zPanel.DataContext = UserList.Single(p => p.dutyScope == EduClientTools.CurrentUser.dutyScope);
                break;
            case "高等教育":
                gPanel.Visibility = Visibility.Visible;
                gPanel.DataContext = UserList.Single(p => p.dutyScope == EduClientTools.CurrentUser.dutyScope);
                break;
            case "管理":
                // If the argument matches none of the three scopes, all panels stay hidden.
                if (dutyScope == "基础教育")
                {
                    jPanel.Visibility = Visibility.Visible;
                    jPanel.DataContext = UserList.Single(p => p.dutyScope == dutyScope);
                }
                if (dutyScope == "中等职业教育")
                {
                    zPanel.Visibility = Visibility.Visible;
                    zPanel.DataContext = UserList.Single(p => p.dutyScope == dutyScope);
                }
                if (dutyScope == "高等教育")
                {
                    gPanel.Visibility = Visibility.Visible;
                    gPanel.DataContext = UserList.Single(p => p.dutyScope == dutyScope);
                }
        
                break;
        
        }


    }

    /// <summary>
    ///  保存按钮点击事件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void saveButton_click(object sender, EventArgs e)
    {
        // An empty string means every required box is filled.
        string errorMsg =  CheckTextBox();

        if (errorMsg != "")
        {
            MessageBox.Show(errorMsg);
        }
        else
        {
            ///保存单位，个人信息
            SaveUser(GatherEntity.gatherOrganizationNo);
             
          MessageBox.Show("保存成功");
        }
    }

    /// <summary>
    /// 编辑操作完成后由OrganizationControl调用方法，保存单位及个人信息
    /// </summary>
    public void EditSave(gatherEntity gather)
    {
        // With a null record the method returns without saving anything and shows no message.
        if(gather== null) return;
        ///保存单位信息到统计

        SaveUser(gather.gatherOrganizationNo);

        List<statisticsEntity> querySdt =   _db.statisticsEntity.Where(p => p.statisticsOrganizationNo == GatherEntity.gatherOrganizationNo).ToList();
 
        // Only the first matching statistics row is updated; if no row matches, this step is
        // skipped and only the gather row changes.
        if(querySdt.Count>0)
        {
            statisticsEntity sDr;
            sDr = querySdt[0];
            // The two name/duty pairs and the website are stored as "" when they are null; the
            // other fields are copied as they are, nulls included.
            sDr.partyManagerName = gather.partyManagerName ?? "";
            sDr.partyManagerDuty = gather.partyManagerDuty ?? "";
            sDr.administratorName = gather.administratorName ?? "";
            sDr.administratorDuty = gather.administratorDuty ?? "";
            sDr.businessManagerName = gather.businessManagerName;
            sDr.businessManagerDuty = gather.businessManagerDuty;
            sDr.businessManagerContact = gather.businessManagerContact;
            sDr.x = gather.x;
            sDr.y = gather.y;
            sDr.areacode = gather.areacode;
            sDr.officeTelephone = gather.officeTelephone;
            sDr.fax = gather.fax;
            sDr.email = gather.email;
            sDr.website = gather.website ?? "";
            sDr.zipcode = gather.zipcode;
            sDr.organizationAddress = gather.organizationAddress;
        }
        // Single throws if zero rows, or more than one row, share this unit number.
        gatherEntity _gdr = _db.gatherEntity.Single(p =>p.gatherOrganizationNo== gather.gatherOrganizationNo);

        _gdr.partyManagerName = gather.partyManagerName ?? "";
        _gdr.partyManagerDuty = gather.partyManagerDuty ?? "";
        _gdr.administratorName = gather.administratorName ?? "";
        _gdr.administratorDuty = gather.administratorDuty ?? "";
        _gdr.businessManagerName = gather.businessManagerName;
        _gdr.businessManagerDuty = gather.businessManagerDuty;
        _gdr.businessManagerContact = gather.businessManagerContact;
        _gdr.x = gather.x;
        _gdr.y = gather.y;
        _gdr.areacode = gather.areacode;
        _gdr.officeTelephone = gather.officeTelephone;
        _gdr.fax = gather.fax;
        _gdr.email = gather.email;
        _gdr.website = gather.website ?? "";
        _gdr.zipcode = gather.zipcode;
        _gdr.organizationAddress = gather.organizationAddress;


        // A single SubmitChanges writes the statistics and gather changes together, along with any
        // other pending changes tracked by _db.
        _db.SubmitChanges();

        MessageBox.Show("保存成功");
    }

    /// <summary>
    /// 保存单位下面教育级组个人信息
    /// </summary>
    /// <param name="organizationNo"></param>
    private void SaveUser(string organizationNo)
    {


        // "管理" users save no person details here; only the three education scopes write their own
        // userInfo row.
        if (EduClientTools.CurrentUser.dutyScope != "管理")
        {
            ///保存单位下面个人信息
            SaveSingleUser(organizationNo, EduClientTools.CurrentUser.dutyScope );
        }

    }

    private void SaveSingleUser(string organizationNo,string dutyScope)
    {

        // Single throws unless exactly one row matches both the scope and the unit.
        userInfo _userInfo = _db.userInfo.Single(p => p.dutyScope == dutyScope && p.organizationNo == organizationNo);

        // The values come from the UserList item that the panel was bound to, so they carry the
        // edits made in the panel.
        _userInfo.personName = UserList.Single(p => p.dutyScope == dutyScope).personName;
        _userInfo.personContact = UserList.Single(p => p.dutyScope == dutyScope).personContact;
        _userInfo.personDuty = UserList.Single(p => p.dutyScope == dutyScope).personDuty;

        _db.SubmitChanges();
    }


    /// <summary>
    ///  进行相关信息检查
    /// </summary>
    /// <returns></returns>
    public string CheckTextBox()
    {
        string strError = "";

        // Only the boxes of the current user's panel are checked, and all four must be non-empty.
        // For "管理" or any other scope the result is always "".
        if (EduClientTools.CurrentUser.dutyScope == "基础教育")
        {
            if (string.IsNullOrEmpty(jPersonNameTextBox.Text) ||
                string.IsNullOrEmpty(jPersonDutyTextBox.Text) ||
                string.IsNullOrEmpty(jPersonContactTextBox.Text) ||
                string.IsNullOrEmpty(jOperatorNameTextBox.Text) )
            {
                strError = "负责人相关信息以及填表人信息需填写完整才能进行保存";
            }
        }
        if (EduClientTools.CurrentUser.dutyScope == "中等职业教育")
        {
            if (string.IsNullOrEmpty(zPersonNameTextBox.Text) ||
                string.IsNullOrEmpty(zPersonDutyTextBox.Text) ||
                string.IsNullOrEmpty(zPersonContactTextBox.Text) ||
                string.IsNullOrEmpty(zOperatorNameTextBox.Text) )
            {
                strError = "负责人相关信息以及填表人信息需填写完整才能进行保存";
            }
        }
        if (EduClientTools.CurrentUser.dutyScope == "高等教育")
        {
            if (string.IsNullOrEmpty(gPersonNameTextBox.Text) ||
                string.IsNullOrEmpty(gPersonDutyTextBox.Text) ||
                string.IsNullOrEmpty(gPersonContactTextBox.Text) ||
                string.IsNullOrEmpty(gOperatorNameTextBox.Text) )
            {
                strError = "负责人相关信息以及填表人信息需填写完整才能进行保存";
            }

        }
        return strError;
    }

    /// <summary>
    /// 检查固话
    /// </summary>
    /// <param name="strTelephone"></param>
    /// <returns></returns>
    public bool IsTelephone(string strTelephone)
    {
        // An optional area prefix of 3–4 digits with a dash, then 6–8 digits. "010-12345678"
        // passes, while "12345" fails because it is too short.
        return Regex.IsMatch(strTelephone, @"^(\d{3,4}-)?\d{6,8}$");
    }
    /// <summary>
    /// 检查区号
    /// </summary>
    /// <param name="strAreacode"></param>
    /// <returns></returns>
    public bool IsAreacode(string strAreacode)
    {
        // Exactly three or four digits, such as "0571".
        return Regex.IsMatch(strAreacode, @"^\d{3,4}$");  
    }
    /// <summary>
    /// 检查邮政编码
    /// </summary>
    /// <param name="strPostalcode"></param>
    /// <returns></returns>
    public bool IsPostalcode(string strPostalcode)
    {
        // Exactly six digits, such as "100080".
        return Regex.IsMatch(strPostalcode, @"^\d{6}$");
    }
    /// <summary>
    /// 检查email
    /// </summary>
    /// <param name="strEmail"></param>
    /// <returns></returns>
    public bool IsEmail(string strEmail)
    {
        return Regex.IsMatch(strEmail,@"\A(\w{1,}@\w{2,}\b.\w{2,})\b");
    }

    private void printButton_click(object sender, EventArgs e)
    {
        // The print preview window opens maximized.
        Window winOrganizationPrint = new Window
        {
            WindowState = WindowState.Maximized
        };
        TM111 TM111 = new TM111
        {
            HorizontalAlignment = System.Windows.HorizontalAlignment.Left,
            VerticalAlignment = VerticalAlignment.Top
        };

        // Fills the TM111 template for the loaded unit, which requires GatherEntity to be set.
        TM111.load(GatherEntity.gatherOrganizationNo);
        winOrganizationPrint.Content = TM111;
        winOrganizationPrint.Show();

        // The window's content is then replaced by PrintControl, which prints the TM111 instance
        // using the page size from EduClientTools.
        var printControl = new Dialog.PrintControl();
        winOrganizationPrint.Content = printControl;
        printControl.print(TM111, EduClientTools.PageWidth, EduClientTools.PageHeight);


    }
}
