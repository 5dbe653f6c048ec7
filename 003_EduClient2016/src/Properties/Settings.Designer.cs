namespace EduClient2016.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public Settings() {
        }
        
        private void SettingChangingEventHandler(object sender, global::System.Configuration.SettingChangingEventArgs e) {
        }
        
        private void SettingsSavingEventHandler(object sender, global::System.ComponentModel.CancelEventArgs e) {
        }
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(" --办学类型统计--\r\n\r\n DECLARE @appType int\r\n DECLARE @regionAD nvarchar(50) \r\n DECLARE" +
            " @schoolAttrib nvarchar(50) \r\n DECLARE @isLastYearCancel int\r\n set @appType={0}\r\n" +
            " set @regionAD=\'{1}\'\r\n set @schoolAttrib=\'{2}\'\r\n set @isLastYearCancel={3}\r\n\r\n\r\nSELECT \r\n  " +
            "    businessType as 办学类型\r\n      ,count(organizationName) as 个数\r\n  FROM" +
            " schoolBusinessRelation\r\n  \r\n where   isLastYearCancel=@isLastYearCancel an" +
            "d\r\n schoolAttrib = @schoolAttrib  and \r\n left(case when @appType = 0 the" +
            "n statisticsPath\r\n\t                 when @appType = 1 then gatherRegionA+" +
            "gatherRegionB+gatherRegionC+gatherRegionD+gatherRegionE \r\n\t                " +
            " when @appType = 2 then regionA+regionB+regionC+regionD+regionE \r\n\t       " +
            "          when @appType = 3 then managerAttrib+managerTypeGroup+managerTyp" +
            "e+managerOrganizationName\r\n\t                 when @appType = 4 then owner" +
            "Attrib+ ownerTypeGroup+ownerType+ownerOrganizationName\r\n\t                " +
            " when @appType = 5 then schoolAttrib+schoolTypeGroup+schoolType+organizati" +
            "onName\r\n\t             end    ,len(@regionAD))=@regionAD\r\n\r\ngroup by bus" +
            "inessType\r\n")]
        public string 办学类型统计 {
            get {
                return ((string)(this["办学类型统计"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(" --城乡类型统计--\r\n\r\n DECLARE @appType int\r\n DECLARE @regionAD nvarchar(50) \r\n DECLARE" +
            " @schoolAttrib nvarchar(50) \r\n DECLARE @isLastYearCancel int\r\n set @appType={0}\r\n" +
            " set @regionAD=\'{1}\'\r\n set @schoolAttrib=\'{2}\'\r\n set @isLastYearCancel={3}\r\n\r\n\r\n SELECT  " +
            "       \r\n case  when GROUPING(cityCountryGroup)=0  then cityCountryGroup el" +
            "se \'合计\'  end as \'城乡类型分组\',\r\n case  when GROUPING(cityCountryType)=0  th" +
            "en cityCountryType else \'合计\'  end as \'城乡类型\',\r\n count(organizationName) as" +
            " 个数\r\n FROM schoolBusinessRelation \r\n where  businessLevel=0 and\r\n schoolAttri" +
            "b = @schoolAttrib  and \r\n left(case when @appType = 0 then statisticsPath" +
            "\r\n\t                 when @appType = 1 then gatherRegionA+gatherRegionB+gath" +
            "erRegionC+gatherRegionD+gatherRegionE \r\n\t                 when @appType = 2" +
            " then regionA+regionB+regionC+regionD+regionE \r\n\t                 when @appTy" +
            "pe = 3 then managerAttrib+managerTypeGroup+managerType+managerOrganizationN" +
            "ame\r\n\t                 when @appType = 4 then ownerAttrib+ ownerTypeGroup" +
            "+ownerType+ownerOrganizationName\r\n\t                 when @appType = 5 the" +
            "n schoolAttrib+schoolTypeGroup+schoolType+organizationName\r\n\t             " +
            "end    ,len(@regionAD))=@regionAD\r\n\r\n group by  rollup (cityCountryGroup,cit" +
            "yCountryType)\r\n\r\n")]
        public string 城乡类型统计 {
            get {
                return ((string)(this["城乡类型统计"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("  --举办者类型统计--\r\n\r\n DECLARE @appType int\r\n DECLARE @regionAD nvarchar(5" +
            "0) \r\n DECLARE @schoolAttrib nvarchar(50) \r\n DECLARE @isLastYearCancel int" +
            "\r\n set @appType={0}\r\n set @regionAD=\'{1}\'\r\n set @schoolAttrib=\'{2}\'\r\n se" +
            "t @isLastYearCancel={3}\r\n\r\n\r\n SELECT         \r\n case  when GROUPING(owner" +
            "Attrib)=0  then ownerAttrib else \'合计\'  end as \'属性\',\r\n case  when GROUPING(o" +
            "wnerTypeGroup)=0  then ownerTypeGroup else \'合计\'  end as \'分组\',\r\n  case  whe" +
            "n GROUPING(ownerType)=0  then ownerType else \'合计\'  end as \'举办者类型\',\r\n\r\n c" +
            "ount(organizationName) as 个数\r\n FROM schoolBusinessRelation \r\n where  bus" +
            "inessLevel=0 and\r\n schoolAttrib = @schoolAttrib  and \r\n left(case when @" +
            "appType = 0 then statisticsPath\r\n\t                 when @appType = 1 then" +
            " gatherRegionA+gatherRegionB+gatherRegionC+gatherRegionD+gatherRegionE \r\n\t" +
            "                 when @appType = 2 then regionA+regionB+regionC+regionD+reg" +
            "ionE \r\n\t                 when @appType = 3 then managerAttrib+managerType" +
            "Group+managerType+managerOrganizationName\r\n\t                 when @appTyp" +
            "e = 4 then ownerAttrib+ ownerTypeGroup+ownerType+ownerOrganizationName\r\n" +
            "\t                 when @appType = 5 then schoolAttrib+schoolTypeGroup+scho" +
            "olType+organizationName\r\n\t             end    ,len(@regionAD))=@regionAD\r\n" +
            "\r\n group by  rollup (ownerAttrib,ownerTypeGroup,ownerType)")]
        public string 举办者类型统计 {
            get {
                return ((string)(this["举办者类型统计"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("  --分析查询--\r\n \r\n DECLARE @appType int\r\n DECLARE @regionAD nvarchar(50" +
            ") \r\n set @appType={0}\r\n set @regionAD=\'{1}\'\r\n\r\nSELECT\r\n       {2}\r\n       s" +
            "choolAttrib\r\n      ,schoolTypeGroup\r\n      ,schoolType\r\n      ,organizati" +
            "onNo\r\n      ,organizationName\r\n      ,isNation\r\n      ,isCount\r\n      ,isLas" +
            "tYearCancel\r\n      ,universityType\r\n      ,universityTypeNo\r\n      ,primar" +
            "yAttendAge\r\n      ,primaryProvisionsYear\r\n      ,middleAttendAge\r\n      ,mid" +
            "dleProvisionsYear\r\n      ,businessLevel\r\n       ,businessType\r\n      ,busin" +
            "essTypeNo\r\n      ,regionNo\r\n      ,regionA\r\n      ,regionB\r\n      ,regionC\r" +
            "\n      ,regionD\r\n      ,regionE\r\n      ,cityCountryGroup\r\n      ,cityCountry" +
            "Type\r\n      ,cityCountryTypeNo\r\n      ,statisticsOrganizationType\r\n      ,sta" +
            "tisticsOrganizationLevel\r\n      ,statisticsOrganizationNo\r\n      ,statisticsOr" +
            "ganizationName\r\n      ,statisticsRegionA\r\n      ,statisticsRegionB\r\n      ,sta" +
            "tisticsRegionC\r\n      ,statisticsRegionD\r\n      ,statisticsRegionE\r\n      ,gatherO" +
            "rganizationType\r\n      ,gatherOrganizationLevel\r\n      ,gatherOrganizationNo\r\n" +
            "      ,gatherOrganizationName\r\n      ,gatherRegionA\r\n      ,gatherRegionB\r\n      " +
            ",gatherRegionC\r\n      ,gatherRegionD\r\n      ,gatherRegionE\r\n      ,ownerAttrib\r" +
            "\n      ,ownerTypeGroup\r\n      ,ownerType\r\n      ,ownerTypeNo\r\n      ,instanceID\r" +
            "\n      ,DID\r\n      ,headType\r\n  FROM {3} \r\n  where left(case when @appType =" +
            " 0 then statisticsPath\r\n\t                 when @appType = 1 then gatherRegion" +
            "A+gatherRegionB+gatherRegionC+gatherRegionD+gatherRegionE \r\n\t                " +
            " when @appType = 2 then regionA+regionB+regionC+regionD+regionE \r\n\t       " +
            "          when @appType = 3 then managerAttrib+managerTypeGroup+managerTyp" +
            "e+managerOrganizationName\r\n\t                 when @appType = 4 then owner" +
            "Attrib+ ownerTypeGroup+ownerType+ownerOrganizationName\r\n\t                " +
            " when @appType = 5 then schoolAttrib+schoolTypeGroup+schoolType+organizati" +
            "onName\r\n\t                 end    ,len(@regionAD))=@regionAD\r\n\t         " +
            "        \r\n{4}")]
        public string 分析查询 {
            get {
                return ((string)(this["分析查询"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("--部门模板学校--\r\n\r\ndeclare @appType int\r\ndeclare @recordYear int\r\ndeclare @org" +
            "anizationNo nvarchar(50)\r\n\r\ndeclare @templateNo nvarchar(50)\r\ndeclare\t@templa" +
            "teOwner  nvarchar(50)\r\n\r\nset @appType={0}\r\nset @recordYear={1}\r\nset @organizat" +
            "ionNo=\'{2}\'\r\nset @templateNo=\'{3}\'\r\nset @templateOwner =\'{4}\'\r\n\r\n\tselect schoo" +
            "lBusinessRelation.organizationNo\r\n\t\t  ,schoolBusinessRelation.organizationNam" +
            "e\r\n\t\t  ,schoolBusinessRelation.businessID\r\n\t\t  ,schoolBusinessRelation.business" +
            "Type\r\n\t\t  ,schoolBusinessRelation.businessTypeNo\r\n\t\t  ,isnull(instanceID,\'0000" +
            "0000-0000-0000-0000-000000000000\') as instanceID\r\n\t\t  ,isnull(approveState,-30" +
            "00) as approveState\r\n\t\t  ,excelTemplateTable.templateBusinessGroup\r\n\t\t  ,excel" +
            "TemplateTable.templateBusinessType\r\n\t\t  ,excelTemplateTable.templateCategory\r\n" +
            "\t\t  ,excelTemplateTable.templateGroup\r\n\t\t  ,excelTemplateTable.templateType\r\n\t\t " +
            " ,excelTemplateTable.templateNo\r\n\t\t  ,excelTemplateTable.templateName\r\n\t\t  ,ex" +
            "celTemplateTable.templateNoDisplay\r\n\t  from (select organizationNo\r\n\t          " +
            "    ,businessType\r\n\t              ,businessTypeNo \r\n\t              ,organizatio" +
            "nName\r\n\t              ,businessID\r\n  \t\t\t\t  ,businessLevel\r\n\t\t\t\t  ,ownerTypeNo\r" +
            "\n\t\t\t\t  ,isNation\r\n\t\t\t\t  ,isExistsDoubleLanguage\r\n\t\t\t\t  ,isLastYearCancel\r\n\t\t" +
            "\t\t  ,isNetSchool\r\n\t          from schoolBusinessRelation \r\n\t         where " +
            "(case when @appType = 0 then statisticsOrganizationNo\r\n\t\t\t\t         when " +
            "@appType = 1 then gatherOrganizationNo\r\n\t\t\t\t\t     when @appType = 2 then" +
            " regionNo\r\n\t\t\t\t\t\tend )=@organizationNo\r\n\t\t\t   and recordYear=@recordYear" +
            "\r\n\t\t) as schoolBusinessRelation\r\n\t  inner join (select * \r\n\t                from e" +
            "xcelTemplateBusinessRelation \r\n\t               where templateNo=@templateNo \r" +
            "\n\t                 and recordYear=@recordYear\r\n\t              ) as excelTemp" +
            "lateBusinessRelation\r\n\t  on schoolBusinessRelation.businessTypeNo=excelTempla" +
            "teBusinessRelation.businessTypeNo\r\n\t  and excelTemplateBusinessRelation.busine" +
            "ssLevel=(case when excelTemplateBusinessRelation.businessLevel=-1 then -1 else" +
            " schoolBusinessRelation.businessLevel end) \r\n\t  and excelTemplateBusinessRela" +
            "tion.ownerTypeNo=(case when excelTemplateBusinessRelation.ownerTypeNo=\'\' then" +
            " \'\' else schoolBusinessRelation.ownerTypeNo end)\r\n\t  and excelTemplateBusiness" +
            "Relation.isNation=(case when excelTemplateBusinessRelation.isNation=-1 then -1" +
            " else schoolBusinessRelation.isNation end)\r\n\t  and excelTemplateBusinessRelati" +
            "on.isExistsDoubleLanguage=(case when excelTemplateBusinessRelation.isExistsDou" +
            "bleLanguage=-1 then -1 else schoolBusinessRelation.isExistsDoubleLanguage end)" +
            "\r\n\t  and excelTemplateBusinessRelation.isLastYearCancel=(case when excelTempla" +
            "teBusinessRelation.isLastYearCancel=-1 then -1 else schoolBusinessRelation.isL" +
            "astYearCancel end)\r\n\t  and excelTemplateBusinessRelation.isNetSchool=(case wh" +
            "en excelTemplateBusinessRelation.isNetSchool=-1 then -1 else schoolBusinessRel" +
            "ation.isNetSchool end)\r\n\t  inner join (select * from excelTemplateTable \r\n\t  " +
            "             where templateNo=@templateNo \r\n\t                 and (case when " +
            "templateOwner=\'\' then \'\' else templateOwner end)=(case when templateOwner=\'\' t" +
            "hen \'\' else @templateOwner end) \r\n\t                 and recordYear=@recordYear" +
            " ) as excelTemplateTable\r\n\t  on excelTemplateBusinessRelation.templateNo=excel" +
            "TemplateTable.templateNo\r\n\t  left join \r\n\t    (select instanceID\r\n           " +
            "   ,approveState\r\n              ,templateNo\r\n              ,businessTypeNo" +
            " \r\n              ,organizationNo\r\n         from instanceTable \r\n         whe" +
            "re templateNo=@templateNo\r\n           and recordYear=@recordYear\r\n         )" +
            " as instanceTable\t\r\n      on excelTemplateBusinessRelation.templateNo=instanceTa" +
            "ble.templateNo\r\n\t  and schoolBusinessRelation.organizationNo=instanceTable.o" +
            "rganizationNo\r\n\t  and schoolBusinessRelation.businessTypeNo=instanceTable.bu" +
            "sinessTypeNo\r\n\t\t    ")]
        public string 部门模板学校 {
            get {
                return ((string)(this["部门模板学校"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("--学校模板--\r\n" +
            "\r\n" +
            "declare\t@organizationeType int\r\n" +
            "declare @recordYear int\r\n" +
            "declare\t@organizationNo nvarchar(50)\r\n" +
            "declare\t@businessTypeNo  nvarchar(50)\r\n" +
            "declare\t@templateOwner  nvarchar(50)\r\n" +
            "\r\n" +
            "\r\n" +
            "set @organizationeType={0}\r\n" +
            "set @recordYear={1}\r\n" +
            "set @organizationNo=\'{2}\'\r\n" +
            "set @businessTypeNo=\'{3}\'\r\n" +
            "set @templateOwner =\'{4}\'\r\n" +
            "\r\n" +
            "\r\n" +
            "\tcreate table #data_getTemplateAndInstanceList_tmp\r\n" +
            "\t(\r\n" +
            "\t\torganizationNo  nvarchar(50) not null,\r\n" +
            "\t\torganizationName nvarchar(50) not null, \r\n" +
            "\t\tbusinessID uniqueidentifier not null,\r\n" +
            "\t\tbusinessType\tnvarchar(50) not null,\r\n" +
            "\t\tbusinessTypeNo\tnvarchar(50) not null,\r\n" +
            "\t\tinstanceID\tuniqueidentifier not null,\r\n" +
            "\t\tapproveState int not null,\r\n" +
            "\t\ttemplateBusinessGroup nvarchar(50) not null,\r\n" +
            "\t\ttemplateBusinessType nvarchar(50) not null,\r\n" +
            "\t\ttemplateCategory nvarchar(50) not null,\r\n" +
            "\t\ttemplateGroup nvarchar(50) not null,\r\n" +
            "\t\ttemplateType nvarchar(50) not null,\r\n" +
            "\t\ttemplateNo\tnvarchar(50) not null,\r\n" +
            "\t\ttemplateName\tnvarchar(50) not null,\r\n" +
            "\t\ttemplateNoDisplay\tnvarchar(255) not null\r\n" +
            "\t)\r\n" +
            "\t\r\n" +
            "\t--[1]\r\n" +
            "\tif @organizationeType=5\r\n" +
            "\tbegin\r\n" +
            "\t\tinsert into #data_getTemplateAndInstanceList_tmp(\r\n" +
            "\t\t\torganizationNo,\r\n" +
            "\t\t\torganizationName,\r\n" +
            "\t\t\tbusinessID,\r\n" +
            "\t\t\tbusinessType,\r\n" +
            "\t\t\tbusinessTypeNo,\r\n" +
            "\t\t\tinstanceID,\r\n" +
            "\t\t\tapproveState,\r\n" +
            "\t\t\ttemplateBusinessGroup,\r\n" +
            "\t\t\ttemplateBusinessType,\r\n" +
            "\t\t\ttemplateCategory,\r\n" +
            "\t\t\ttemplateGroup,\r\n" +
            "\t\t\ttemplateType,\r\n" +
            "\t\t\ttemplateNo,\r\n" +
            "\t\t\ttemplateName,\r\n" +
            "\t\t\ttemplateNoDisplay\r\n" +
            "\t\t)\r\n" +
            "\t\tselect schoolBusinessRelation.organizationNo\r\n" +
            "\t\t\t  ,schoolBusinessRelation.organizationName\r\n" +
            "\t\t\t  ,schoolBusinessRelation.businessID\r\n" +
            "\t\t\t  ,schoolBusinessRelation.businessType\r\n" +
            "\t\t\t  ,schoolBusinessRelation.businessTypeNo\r\n" +
            "\t\t\t  ,isnull(instanceID,\'00000000-0000-0000-0000-000000000000\') as instanceID\r\n" +
            "\t\t\t  ,isnull(approveState,-3000) as approveState\r\n" +
            "\t\t\t  ,excelTemplateTable.templateBusinessGroup\r\n" +
            "\t\t\t  ,excelTemplateTable.templateBusinessType\r\n" +
            "\t\t\t  ,excelTemplateTable.templateCategory\r\n" +
            "\t\t\t  ,excelTemplateTable.templateGroup\r\n" +
            "\t\t\t  ,excelTemplateTable.templateType\r\n" +
            "\t\t\t  ,excelTemplateTable.templateNo\r\n" +
            "\t\t\t  ,excelTemplateTable.templateName\r\n" +
            "\t\t\t  ,excelTemplateTable.templateNoDisplay\r\n" +
            "\t\t\t  \r\n" +
            "\t\t  from (select organizationNo\r\n" +
            "\t\t              ,businessType\r\n" +
            "\t\t              ,businessTypeNo \r\n" +
            "\t\t              ,organizationName\r\n" +
            "\t\t              ,businessID\r\n" +
            "  \t\t\t\t\t  ,businessLevel\r\n" +
            "\t\t\t\t\t  ,ownerTypeNo\r\n" +
            "\t\t\t\t\t  ,isNation\r\n" +
            "\t\t\t\t\t  ,isExistsDoubleLanguage\r\n" +
            "\t\t\t\t\t  ,isNetSchool\r\n" +
            "\t\t\t\t\t  ,isLastYearCancel\r\n" +
            "\t\t          from schoolBusinessRelation \r\n" +
            "\t\t         where organizationNo=@organizationNo \r\n" +
            "\t\t           and businessTypeNo=@businessTypeNo\r\n" +
            "\t\t           and recordYear=@recordYear\r\n" +
            "\t\t           ) as schoolBusinessRelation\r\n" +
            "\t\t  inner join (select * from excelTemplateBusinessRelation \r\n" +
            "\t\t               where businessTypeNo=@businessTypeNo \r\n" +
            "\t\t                 and recordYear=@recordYear) as excelTemplateBusinessRelation\r\n" +
            "\t\t  on excelTemplateBusinessRelation.businessTypeNo=schoolBusinessRelation.businessTypeNo\r\n" +
            "\t\t  and excelTemplateBusinessRelation.businessLevel=(case when excelTemplateBusinessRelation.businessLevel=-1 then -1 else schoolBusinessRelation.businessLevel end) \r\n" +
            "\t\t  and excelTemplateBusinessRelation.ownerTypeNo=(case when excelTemplateBusinessRelation.ownerTypeNo=\'\' then \'\' else schoolBusinessRelation.ownerTypeNo end)\r\n" +
            "\t\t  and excelTemplateBusinessRelation.isNation=(case when excelTemplateBusinessRelation.isNation=-1 then -1 else schoolBusinessRelation.isNation end)\r\n" +
            "\t\t  and excelTemplateBusinessRelation.isLastYearCancel=(case when excelTemplateBusinessRelation.isLastYearCancel=-1 then -1 else schoolBusinessRelation.isLastYearCancel end)\r\n" +
            "\t\t  and excelTemplateBusinessRelation.isExistsDoubleLanguage=(case when excelTemplateBusinessRelation.isExistsDoubleLanguage=-1 then -1 else schoolBusinessRelation.isExistsDoubleLanguage end)\r\n" +
            "\t\t  and excelTemplateBusinessRelation.isNetSchool=(case when excelTemplateBusinessRelation.isNetSchool=-1 then -1 else schoolBusinessRelation.isNetSchool end)\r\n" +
            "\t  inner join (select * from excelTemplateTable \r\n" +
            "\t               where (case when templateOwner=\'\' then \'\' else templateOwner end)=(case when templateOwner=\'\' then \'\' else @templateOwner end) \r\n" +
            "\t                 and recordYear=@recordYear ) as excelTemplateTable\r\n" +
            "\t\t  on excelTemplateBusinessRelation.templateNo=excelTemplateTable.templateNo\r\n" +
            "\t\t  left join \r\n" +
            "\t\t    (select instanceID\r\n" +
            "\t              ,approveState\r\n" +
            "\t              ,templateNo\r\n" +
            "\t              ,businessTypeNo \r\n" +
            "\t         from instanceTable \r\n" +
            "\t        where organizationNo=@organizationNo\r\n" +
            "\t          and recordYear=@recordYear) as instanceTable\t\r\n" +
            "\t      on excelTemplateBusinessRelation.templateNo=instanceTable.templateNo\r\n" +
            "\t\t  and schoolBusinessRelation.businessTypeNo=instanceTable.businessTypeNo\r\n" +
            "\r\n" +
            "\tend\r\n" +
            "\t\r\n" +
            "\t--[2]\r\n" +
            "\tif @organizationeType=0\r\n" +
            "\tbegin\r\n" +
            "\t\tdeclare @countyCount int \r\n" +
            "\t\tset @countyCount=-1\r\n" +
            "\t\t\r\n" +
            "\t\tselect @countyCount=count(1)\r\n" +
            "\t\t  from dbo.statisticsEntity \r\n" +
            "\t\t where statisticsRegionA+statisticsRegionB in (\r\n" +
            "\t\t\t\t\tselect distinct regionA+regionB from dbo.codeRegionD where regionC=\'\'\r\n" +
            "\t\t       )\r\n" +
            "\t\t\tand statisticsOrganizationLevel=2\r\n" +
            "\t\t\tand statisticsOrganizationNo=@organizationNo\r\n" +
            "\t\t\r\n" +
            "\t\tinsert into #data_getTemplateAndInstanceList_tmp(\r\n" +
            "\t\t\torganizationNo,\r\n" +
            "\t\t\torganizationName,\r\n" +
            "\t\t\tbusinessID,\r\n" +
            "\t\t\tbusinessType,\r\n" +
            "\t\t\tbusinessTypeNo,\r\n" +
            "\t\t\tinstanceID,\r\n" +
            "\t\t\tapproveState,\r\n" +
            "\t\t\ttemplateBusinessGroup,\r\n" +
            "\t\t\ttemplateBusinessType,\r\n" +
            "\t\t\ttemplateCategory,\r\n" +
            "\t\t\ttemplateGroup,\r\n" +
            "\t\t\ttemplateType,\r\n" +
            "\t\t\ttemplateNo,\r\n" +
            "\t\t\ttemplateName,\r\n" +
            "\t\t\ttemplateNoDisplay\r\n" +
            "\t\t)\r\n" +
            "\t\tselect statisticsEntity.organizationNo\r\n" +
            "\t\t\t  ,statisticsEntity.organizationName\r\n" +
            "\t\t\t  ,\'00000000-0000-0000-0000-000000000000\' as businessID\r\n" +
            "\t\t\t  ,\'\' as businessType\r\n" +
            "\t\t\t  ,\'\' as businessTypeNo\r\n" +
            "\t\t\t  ,isnull(instanceID,\'00000000-0000-0000-0000-000000000000\') as instanceID\r\n" +
            "\t\t\t  ,isnull(approveState,-3000) as approveState\r\n" +
            "\t\t\t  ,excelTemplateTable.templateBusinessGroup\r\n" +
            "\t\t\t  ,excelTemplateTable.templateBusinessType\r\n" +
            "\t\t\t  ,excelTemplateTable.templateCategory\r\n" +
            "\t\t\t  ,excelTemplateTable.templateGroup\r\n" +
            "\t\t\t  ,excelTemplateTable.templateType\r\n" +
            "\t\t\t  ,excelTemplateTable.templateNo\r\n" +
            "\t\t\t  ,excelTemplateTable.templateName\r\n" +
            "\t\t\t  ,excelTemplateTable.templateNoDisplay\r\n" +
            "\t\t  from (select statisticsOrganizationNo as organizationNo\r\n" +
            "\t\t              ,statisticsOrganizationName as organizationName\r\n" +
            "\t\t              ,statisticsOrganizationLevel\r\n" +
            "\t\t              ,isImmediacy\r\n" +
            "\t\t          from statisticsEntity \r\n" +
            "\t\t         where statisticsOrganizationNo=@organizationNo\r\n" +
            "\t\t           and recordYear=@recordYear) as statisticsEntity\r\n" +
            "\t\t  inner join (select * from excelTemplateStatisticsRelation \r\n" +
            "\t\t               where recordYear=@recordYear) as excelTemplateStatisticsRelation\r\n" +
            "\t\t  on excelTemplateStatisticsRelation.organizationLevel=(case when @countyCount>0 then 3 else statisticsEntity.statisticsOrganizationLevel end)\r\n" +
            "\t\t  and excelTemplateStatisticsRelation.isImmediacy=(case when @countyCount>0 then 0 else statisticsEntity.isImmediacy end)\r\n" +
            "\t  inner join (select * from excelTemplateTable \r\n" +
            "\t               where (case when templateOwner=\'\' then \'\' else templateOwner end)=(case when templateOwner=\'\' then \'\' else @templateOwner end) \r\n" +
            "\t                 and recordYear=@recordYear ) as excelTemplateTable\r\n" +
            "\t\t  on excelTemplateStatisticsRelation.templateNo=excelTemplateTable.templateNo\r\n" +
            "\t\t  left join \r\n" +
            "\t\t    (select instanceID\r\n" +
            "\t              ,approveState\r\n" +
            "\t              ,templateNo\r\n" +
            "\t         from instanceTable \r\n" +
            "\t        where organizationNo=@organizationNo\r\n" +
            "\t          and recordYear=@recordYear) as instanceTable\t\r\n" +
            "\t      on excelTemplateStatisticsRelation.templateNo=instanceTable.templateNo\t\t\t\t\r\n" +
            "\tend\r\n" +
            "\r\n" +
            "\tselect  \r\n" +
            "\t        organizationNo,\r\n" +
            "\t\t    organizationName, \r\n" +
            "\t\t    businessID,\r\n" +
            "\t\t\tbusinessType,\r\n" +
            "\t\t\tbusinessTypeNo,\r\n" +
            "\t\t\tinstanceID,\r\n" +
            "\t\t\tapproveState,\r\n" +
            "\t\t\ttemplateBusinessGroup,\r\n" +
            "\t\t\ttemplateBusinessType,\r\n" +
            "\t\t\ttemplateCategory,\r\n" +
            "\t\t\ttemplateGroup,\r\n" +
            "\t\t\ttemplateType,\r\n" +
            "\t\t\ttemplateNo,\r\n" +
            "\t\t\ttemplateName,\r\n" +
            "\t\t\ttemplateNoDisplay\r\n" +
            "\t   from #data_getTemplateAndInstanceList_tmp \r\n" +
            "\t  order by businessTypeNo,templateNo")]
        public string 学校模板 {
            get {
                return ((string)(this["学校模板"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("--键值对--\r\n\r\ndeclare @recordYear int\r\ndeclare @organizationNo nvarchar(50" +
            ")\r\ndeclare @businessTypeNo nvarchar(50)\r\ndeclare @isLastYearCancel int\r\n\r\nse" +
            "t @recordYear={0}\r\nset @organizationNo=\'{1}\'\r\nset @businessTypeNo=\'{2}\'\r\nse" +
            "t @isLastYearCancel ={3}\r\n\r\nselect schoolInfoTemplate.[infoType]\r\n      ,sch" +
            "oolInfoTemplate.[infoName]\r\n      ,schoolInfoTemplate.[infoItem]\r\n      ,sc" +
            "hoolInfoTemplate.[dataUnit]\r\n      ,schoolInfoTemplate.[enumerateValue]\r\n    " +
            "  ,schoolInfoTemplate.[dataType]\r\n      ,schoolInfoTemplate.[keyID]\r\n       " +
            ",schoolInfoTemplate.[sequenceID]\r\n      ,schoolInfoTemplate.[isSchoolFill]\r\n" +
            "      ,case when schoolInfoTemplate.[dataType]=\'整数\' then convert(nvarchar(50),s" +
            "choolInfo.[intValue])\r\n            when schoolInfoTemplate.[dataType]=\'字符\' the" +
            "n convert(nvarchar(50),schoolInfo.[stringValue])\r\n            when schoolInfoTe" +
            "mplate.[dataType]=\'浮点\' then replace(rtrim(replace(replace(rtrim(replace(convert" +
            "(decimal(30,10),(schoolInfo.[floatValue])),\'0\',\' \')),\' \',\'0\'),\'.\',\' \')),\' \'," +
            "\'.\')\r\n       end as dataValue\r\nfrom\r\n(\r\nselect schoolInfoTemplate.[infoType" +
            "]\r\n      ,schoolInfoTemplate.[infoName]\r\n      ,schoolInfoTemplate.[infoItem]\r" +
            "\n      ,schoolInfoTemplate.[dataUnit]\r\n      ,schoolInfoTemplate.[enumerateValu" +
            "e]\r\n      ,schoolInfoTemplate.[dataType]\r\n      ,schoolInfoTemplate.[keyID]\r\n " +
            "     ,schoolInfoTemplate.[sequenceID]\r\n      ,schoolInfoTemplate.[isSchoolFill]" +
            "\r\nfrom \r\n(\r\nSELECT [businessTypeNo]\r\n      ,[keyID]\r\n  FROM [schoolInfoPower" +
            "]\r\nwhere [recordYear]=@recordYear\r\n  and businessTypeNo=@businessTypeNo\r\n  an" +
            "d case when isLastYearCancel=-1 then {3}\r\n             else isLastYearCancel " +
            "end = {3}\r\nunion\r\nSELECT [businessTypeNo]\r\n      ,[keyID]\r\n  FROM [schoolInfo" +
            "]\r\nwhere [recordYear]=@recordYear\r\n  and [organizationNo]=@organizationNo\r\n  " +
            "and [businessTypeNo]=@businessTypeNo  \r\n) as schoolInfoPower \r\ninner join \r\n(" +
            "\r\nSELECT [infoType]\r\n      ,[infoName]\r\n      ,[infoItem]\r\n      ,[dataUnit]" +
            "\r\n      ,[enumerateValue]\r\n      ,[dataType]\r\n      ,[keyID]\r\n      ,[sequenc" +
            "eID]\r\n      ,[isSchoolFill]\r\n  FROM [schoolInfoTemplate]\r\nwhere [recordYear]=" +
            "@recordYear\r\n) as schoolInfoTemplate\r\non schoolInfoPower.keyID=schoolInfoTempla" +
            "te.keyID\r\n) as schoolInfoTemplate\r\nleft join\r\n(\r\nSELECT [keyID]\r\n      ,[strin" +
            "gValue]\r\n      ,[intValue]\r\n      ,[floatValue]\r\n  FROM [schoolInfo]\r\nwhere [re" +
            "cordYear]=@recordYear\r\n  and [organizationNo]=@organizationNo\r\n  and [business" +
            "TypeNo]=@businessTypeNo\r\n) as schoolInfo\r\non schoolInfo.keyID=schoolInfoTemplate" +
            ".keyID\r\norder by schoolInfoTemplate.sequenceID\r\n")]
        public string 键值对 {
            get {
                return ((string)(this["键值对"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("declare @regionAD nvarchar(255)\r\nset @regionAD=\'{0}\' --<(*) [{0}=省]\r\n\r\n--dr" +
            "op table #statisticsIndex_temp\r\nselect * into #statisticsIndex_temp\r\nfrom (")]
        public string analysisA {
            get {
                return ((string)(this["analysisA"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("select schoolAttrib,schoolTypeGroup,schoolType,organizationNo,organizationName,i" +
            "sNation,isCount,isLastYearCancel,universityType,businessType,businessTypeNo,re" +
            "gionNo,regionA,regionB,regionC,regionD,regionE,cityCountryGroup,cityCountryType" +
            ",cityCountryTypeNo,statisticsOrganizationLevel,statisticsOrganizationNo,statis" +
            "ticsOrganizationName,statisticsRegionA,statisticsRegionB,statisticsRegionC,gat" +
            "herOrganizationType,gatherOrganizationLevel,gatherOrganizationNo,gatherOrganiz" +
            "ationName,gatherRegionA,gatherRegionB,gatherRegionC,gatherRegionD,ownerAttrib," +
            "ownerTypeGroup,ownerType,ownerTypeNo,ownerOrganizationNo,ownerOrganizationName" +
            ",\r\n{1} as itemValue,\'{2}\' as itemKey from {3}_R where did={4} and {1}<>0 --<(" +
            "*) [{1}=e]数据表列,[{2}=k31]指标说明,[{3}=J312]表名,[{4}=1]DID\r\nand left(statisticsP" +
            "ath,len(@regionAD)) = @regionAD ")]
        public string analysisB {
            get {
                return ((string)(this["analysisB"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@") as a

select {5}, --<(*) [{5}=k31,k01]指标说明

schoolAttrib,schoolTypeGroup,schoolType,organizationNo,organizationName,isNation,isCount,isLastYearCancel,universityType,businessType,businessTypeNo,regionNo,regionA,regionB,regionC,regionD,regionE,cityCountryGroup,cityCountryType,cityCountryTypeNo,statisticsOrganizationLevel,statisticsOrganizationNo,statisticsOrganizationName,statisticsRegionA,statisticsRegionB,statisticsRegionC,gatherOrganizationType,gatherOrganizationLevel,gatherOrganizationNo,gatherOrganizationName,gatherRegionA,gatherRegionB,gatherRegionC,gatherRegionD,ownerAttrib,ownerTypeGroup,ownerType,ownerTypeNo,ownerOrganizationNo,ownerOrganizationName
 into eduCache2016DB.dbo.analysisTemp 
from (
select schoolAttrib,schoolTypeGroup,schoolType,organizationNo,organizationName,isNation,isCount,isLastYearCancel,universityType,businessType,businessTypeNo,regionNo,regionA,regionB,regionC,regionD,regionE,cityCountryGroup,cityCountryType,cityCountryTypeNo,statisticsOrganizationLevel,statisticsOrganizationNo,statisticsOrganizationName,statisticsRegionA,statisticsRegionB,statisticsRegionC,gatherOrganizationType,gatherOrganizationLevel,gatherOrganizationNo,gatherOrganizationName,gatherRegionA,gatherRegionB,gatherRegionC,gatherRegionD,ownerAttrib,ownerTypeGroup,ownerType,ownerTypeNo,ownerOrganizationNo,ownerOrganizationName,itemValue,itemKey from #statisticsIndex_temp
) as t
pivot
(
max(itemValue)
for itemKey in 
({5}) --<(*) [{5}=k31,k01]指标说明
) as pt")]
        public string analysisC {
            get {
                return ((string)(this["analysisC"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(" --学校个数统计--\r\n\r\n DECLARE @appType int\r\n DECLARE @regionAD nvarchar(50) \r\n DECLARE" +
            " @schoolAttrib nvarchar(50) \r\n set @appType={0}\r\n set @regionAD=\'{1}\'\r\n set" +
            " @schoolAttrib=\'{2}\'\r\n  \t\r\n SELECT         \r\n case  when GROUPING(isLastYear" +
            "Cancel)=0 then (case isLastYearCancel when 0 then \'正常\' else \'撤销\'  end) else \'合计\'" +
            "  end as \'上年撤销\',\r\n case  when GROUPING(isCount)=0 then (case isCount when 0 th" +
            "en \'不计校数\' else \'计校数\'  end) else \'合计\'  end as \'计校数\',\r\n case  when GROUP" +
            "ING(schoolTypeGroup)=0  then schoolTypeGroup else \'合计\'  end as \'类型分组\',\r\n cas" +
            "e  when GROUPING(schoolType)=0  then schoolType else \'合计\'  end as \'学校类型\',\r\n co" +
            "unt(organizationName) as 个数\r\n FROM schoolBusinessRelation \r\n where  busines" +
            "sLevel=0 and\r\n schoolAttrib = @schoolAttrib  and \r\n left(case when @appType =" +
            " 0 then statisticsPath\r\n\t                 when @appType = 1 then gatherRegion" +
            "A+gatherRegionB+gatherRegionC+gatherRegionD+gatherRegionE \r\n\t                " +
            " when @appType = 2 then regionA+regionB+regionC+regionD+regionE \r\n\t       " +
            "          when @appType = 3 then managerAttrib+managerTypeGroup+managerTyp" +
            "e+managerOrganizationName\r\n\t                 when @appType = 4 then owner" +
            "Attrib+ ownerTypeGroup+ownerType+ownerOrganizationName\r\n\t                " +
            " when @appType = 5 then schoolAttrib+schoolTypeGroup+schoolType+organizati" +
            "onName\r\n\t                 end    ,len(@regionAD))=@regionAD\r\n\r\n group by" +
            "  rollup (isLastYearCancel,isCount,schoolTypeGroup,schoolType)")]
        public string 学校个数统计 {
            get {
                return ((string)(this["学校个数统计"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Data Source=192.168.0.20\\sql2012;Initial Catalog=eduGZDB;Integrated Security=True")]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        public string eduGZDBConnectionString {
            get {
                return ((string)(this["eduGZDBConnectionString"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"SELECT [rowID]
                      ,[recordYear]
                      ,[schoolAttrib]
                      ,[schoolTypeGroup]
                      ,[schoolType]
                      ,[schoolTypeNo]
                      ,[organizationID]
                      ,[organizationNo]
                      ,[organizationName]
                      ,[createBusinessTime]
                      ,[isNation]
                      ,[isCount]
                      ,[isLastYearCancel]

                      ,[isExistsHypotaxis]
                      ,[isNetSchool]
                      ,[universityType]
                      ,[universityTypeNo]
                      ,[primaryAttendAge]
                      ,[primaryProvisionsYear]
                      ,[middleAttendAge]
                      ,[middleProvisionsYear]
                      ,[businessID]
                      ,[businessName]
                      ,[businessLevel]
                      ,[structureType]
                      ,[populationGroup]
                      ,[populationType]
                      ,[teachType]
                      ,[businessType]
                      ,[businessTypeNo]
                      ,[XA]
                      ,[XB]
                      ,[XC]
                      ,[XD]
                      ,[XE]
                      ,[XF]
                      ,[XG]
                      ,[XH]
                      ,[XI]
                      ,[XJ]
                      ,[XK]
                      ,[XX]
                      ,[regionID]
                      ,[regionNo]
                      ,[regionA]
                      ,[regionB]
                      ,[regionC]
                      ,[regionD]
                      ,[regionE]
                      
                " +
            "      ,[cityCountryType]\r\n                      ,[cityCountryTypeNo]\r\n         " +
            "             ,[statisticsOrganizationType]\r\n                      ,[statisticsO" +
            "rganizationLevel]\r\n                      ,[statisticsOrganizationID]\r\n        " +
            "              ,[statisticsOrganizationNo]\r\n                      ,[statisticsOrga" +
            "nizationName]\r\n                      ,[statisticsRegionA]\r\n                   " +
            "   ,[statisticsRegionB]\r\n                      ,[statisticsRegionC]\r\n              " +
            "        ,[statisticsRegionD]\r\n                      ,[statisticsRegionE]\r\n          " +
            "            ,[statisticsPath]\r\n                      ,[gatherOrganizationType]\r\n       " +
            "               ,[gatherOrganizationLevel]\r\n                      ,[gatherOrganizatio" +
            "nID]\r\n                      ,[gatherOrganizationNo]\r\n                      ,[gathe" +
            "rOrganizationName]\r\n                      ,[gatherRegionA]\r\n                     " +
            " ,[gatherRegionB]\r\n                      ,[gatherRegionC]\r\n                      ,[" +
            "gatherRegionD]\r\n                      ,[gatherRegionE]\r\n                      ,[owner" +
            "Attrib]\r\n                      ,[ownerTypeGroup]\r\n                      ,[ownerTyp" +
            "e]\r\n                      ,[ownerTypeNo]\r\n                      ,[ownerOrganizationNo" +
            "]\r\n                      ,[managerAttrib]\r\n                      ,[managerTypeGroup]\r\n" +
            "                      ,[managerType]\r\n                      ,[managerTypeNo]\r\n     " +
            "                 ,[managerOrganizationID]\r\n                      ,[managerOrganizatio" +
            "nNo]\r\n                      ,[managerOrganizationName]\r\n\r\n                 " +
            "     ,[result]\r\n                      ,[operatorName]\r\n                      ,[opera" +
            "torEmail]\r\n                  FROM sysSchoolBusinessRelation\r\n                  " +
            "except\r\n                  SELECT [rowID]\r\n                      ,[recordYear]\r\n        " +
            "              ,[schoolAttrib]\r\n                      ,[schoolTypeGroup]\r\n                  " +
            "    ,[schoolType]\r\n                      ,[schoolTypeNo]\r\n                      ,[orga" +
            "nizationID]\r\n                      ,[organizationNo]\r\n                      ,[organ" +
            "izationName]\r\n                      ,[createBusinessTime]\r\n                      " +
            ",[isNation]\r\n                      ,[isCount]\r\n                      ,[isLastYearCancel]\r" +
            "\n\r\n                      ,[isExistsHypotaxis]\r\n                      ,[isNetSchool]" +
            "\r\n                      ,[universityType]\r\n                      ,[universityTypeNo" +
            "]\r\n                      ,[primaryAttendAge]\r\n                      ,[primaryProvis" +
            "ionsYear]\r\n                      ,[middleAttendAge]\r\n                      ,[middleP" +
            "rovisionsYear]\r\n                      ,[businessID]\r\n                      ,[busines" +
            "sName]\r\n                      ,[businessLevel]\r\n                      ,[structureType]\r" +
            "\n                      ,[populationGroup]\r\n                      ,[populationType]\r\n     " +
            "                 ,[teachType]\r\n                      ,[businessType]\r\n                   " +
            "   ,[businessTypeNo]\r\n                      ,[XA]\r\n                      ,[XB]\r\n                      " +
            ",[XC]\r\n                      ,[XD]\r\n                      ,[XE]\r\n                      ,[XF]\r\n        " +
            "              ,[XG]\r\n                      ,[XH]\r\n                      ,[XI]\r\n       " +
            "               ,[XJ]\r\n                      ,[XK]\r\n                      ,[XX]\r\n         " +
            "             ,[regionID]\r\n                      ,[regionNo]\r\n                      " +
            ",[regionA]\r\n                      ,[regionB]\r\n                      ,[regionC]\r\n     " +
            "                 ,[regionD]\r\n                      ,[regionE]\r\n                     " +
            "\r\n                      ,[cityCountryType]\r\n                      ,[cityCountryTypeN" +
            "o]\r\n                      ,[statisticsOrganizationType]\r\n                      ,[sta" +
            "tisticsOrganizationLevel]\r\n                      ,[statisticsOrganizationID]\r\n      " +
            "                ,[statisticsOrganizationNo]\r\n                      ,[statisticsOrgani" +
            "zationName]\r\n                      ,[statisticsRegionA]\r\n                      ,[st" +
            "atisticsRegionB]\r\n                      ,[statisticsRegionC]\r\n                      ,[" +
            "statisticsRegionD]\r\n                      ,[statisticsRegionE]\r\n                      ,[" +
            "statisticsPath]\r\n                      ,[gatherOrganizationType]\r\n                      " +
            ",[gatherOrganizationLevel]\r\n                      ,[gatherOrganizationID]\r\n              " +
            "        ,[gatherOrganizationNo]\r\n                      ,[gatherOrganizationName]\r\n        " +
            "              ,[gatherRegionA]\r\n                      ,[gatherRegionB]\r\n                  " +
            "    ,[gatherRegionC]\r\n                      ,[gatherRegionD]\r\n                      ,[gatherRegionE]" +
            "\r\n                      ,[ownerAttrib]\r\n                      ,[ownerTypeGroup]\r\n       " +
            "               ,[ownerType]\r\n                      ,[ownerTypeNo]\r\n                   " +
            "   ,[ownerOrganizationNo]\r\n                      ,[managerAttrib]\r\n                      " +
            ",[managerTypeGroup]\r\n                      ,[managerType]\r\n                      ,[manag" +
            "erTypeNo]\r\n                      ,[managerOrganizationID]\r\n                      ,[manage" +
            "rOrganizationNo]\r\n                      ,[managerOrganizationName]\r\n                  " +
            "    ,[result]\r\n                      ,[operatorName]\r\n                      ,[operator" +
            "Email]\r\n                  FROM [schoolBusinessRelation]")]
        public string codeCheckBusiness {
            get {
                return ((string)(this["codeCheckBusiness"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"SELECT [rowID]
                                  ,[recordYear]
                                  ,[schoolAttrib]
                                  ,[schoolTypeGroup]
                                  ,[schoolType]
                                  ,[schoolTypeNo]
                                  ,[isCount]
                                  ,[isLastYearCancel]
                                  ,[isNation]

                                  ,[doubleLanguageName]
                                  ,[isCountryPrimarySchool]
                                  ,[isCountryNurserySchool]
                                  ,[fugleTradeSchool]
                                  ,[emphasesTradeSchool]
                                  ,[is211School]
                                  ,[is985School]
                                  ,[hasAcademy]
                                  ,[isNetSchool]
                                  ,[isExistsHypotaxis]
                                  ,[isHypotaxisSchool]
                                  ,[hypotaxisOrganizationNo]
                                  ,[hypotaxisOrganizationName]
                                  ,[universityType]
                                  ,[universityTypeNo]
                                  ,[organizationID]
                                  ,[organizationNo]
                                  ,[organizationName]
                                  ,[organizationCode]
                                  ,[auditNo]
                                  ,[organizationAbbleviation]
                                  ,[organizationNameEnglish]
                                  ,[createSchoolTime]
                                  ,[organizationAddress]
                                  ,[zipcode]
                                  ,[areacode]
                                  ,[officeTelephone]
                                  ,[fax]
                                  ,[website]
                                  ,[email]
                                  ,[partyManagerName]
                                  ,[partyManagerDuty]
                                  ,[administratorName]
                                  ,[administratorDuty]
                                  ,[businessManagerName]
                                  ,[businessManagerDuty]
                                  ,[businessManagerContact]
                                  ,[combineSchoolNo]
                                  ,[combineSchoolID]
                                  ,[isThisYearAdd]
                              FROM [dbo].[sysschoolEntity]
                              except  
                            SELECT [rowID]
                                  ,[recordYear]
                                  ,[schoolAttrib]
                                  ,[schoolTypeGroup]
                                  ,[schoolType]
                                  ,[schoolTypeNo]
                                  ,[isCount]
                                  ,[isLastYearCancel]
                                  ,[isNation]

                                  ,[doubleLanguageName]
                                  ,[isCountryPrimarySchool]
                                  ,[isCountryNurserySchool]
                                  ,[fugleTradeSchool]
                                  ,[emphasesTradeSchool]
                                  ,[is211School]
                                  ,[is985School]
                                  ,[hasAcademy]
                                  ,[isNetSchool]
                                  ,[isExistsHypotaxis]
                                  ,[isHypotaxisSchool]
                                  ,[hypotaxisOrganizationNo]
                                  ,[hypotaxisOrganizationName]
                                  ,[universityType]
                                  ,[universityTypeNo]
                                  ,[organizationID]
                                  ,[organizationNo]
                                  ,[organizationName]
                                  ,[organizationCode]
                                  ,[auditNo]
                                  ,[organizationAbbleviation]
                                  ,[organizationNameEnglish]
                                  ,[createSchoolTime]
                                  ,[organizationAddress]
                                  ,[zipcode]
                                  ,[areacode]
                                  ,[officeTelephone]
                                  ,[fax]
                                  ,[website]
                                  ,[email]
                                  ,[partyManagerName]
                                  ,[partyManagerDuty]
                                  ,[administratorName]
                                  ,[administratorDuty]
                                  ,[businessManagerName]
                                  ,[businessManagerDuty]
                                  ,[businessManagerContact]
                                  ,[combineSchoolNo]
                                  ,[combineSchoolID]
                                  ,[isThisYearAdd]
                              FROM [dbo].[schoolEntity]")]
        public string codeCheckSchool {
            get {
                return ((string)(this["codeCheckSchool"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Data Source=.;Initial Catalog=eduData2016DB;Integrated Security=True")]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        public string eduData2016DBConnectionString {
            get {
                return ((string)(this["eduData2016DBConnectionString"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Data Source=devhost.example;Initial Catalog=eduData2016DB12;Integrated Security=True")]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        public string eduData2016DB12ConnectionString {
            get {
                return ((string)(this["eduData2016DB12ConnectionString"]));
            }
        }
    }
}
