/*
 * Holds fixed lookup tables for coded staff-record fields such as sex, ethnicity, education,
 * degree, post and change reason. Each entry is a tuple of group label, code and display text, and
 * the display text usually puts the code before the meaning, as in code "2" shown as "2-女性". All
 * tables are public static lists built when the class is first used, so every reader shares the
 * same list objects, and anything added or removed through one reader is seen by all others.
 */
using System;
using System.Collections.Generic;
//不从数据库中提取的代码，在此设置固定的参值。
namespace EduClient2016.FixedTable
{
    /// <summary>
    /// In uList, opqList, mList and bList, Item1 names a group. Each group has a header row whose
    /// display text repeats that label, such as ("◆行政人员","20","◆行政人员") just before codes 21 to 29.
    /// In the other lists Item1 is empty. uList and opqList start with a row whose three values are
    /// each a single space. Codes are strings, and gList, fList and opqList pad them to two digits,
    /// so a text comparison treats "01" and "1" as different.
    /// </summary>
    public static class J21002KV
    {
        //dList 性别
        public static List<Tuple<string, string, string>> dList = new List<Tuple<string, string, string>>
        {
		    Tuple.Create("","1","1-男性"),
            Tuple.Create("","2","2-女性")
        };
        //sList 双语教学模式
        public static List<Tuple<string, string, string>> sList = new List<Tuple<string, string, string>>
        {
		    Tuple.Create("","1","1-一类模式"),
            Tuple.Create("","2","2-二类模式"),
            Tuple.Create("","3","3-三类模式"),
            Tuple.Create("","9","9-非少数民族双语教师")
        };
        //list 专业背景
        public static List<Tuple<string, string, string>> list = new List<Tuple<string, string, string>>
        {
		    Tuple.Create("","1","1-前教育专业毕业"),
            Tuple.Create("","2","2-受过特教专业培训"),
            Tuple.Create("","9","9-其他")
        };
        //uList 调动原因（变动原因）
        public static List<Tuple<string, string, string>> uList = new List<Tuple<string, string, string>>
        {
		    Tuple.Create(" "," "," "),
            Tuple.Create("█一、增加原因代码","10","█一、增加原因代码"),
            Tuple.Create("█一、增加原因代码","11","11-录用师范毕业生"),
            Tuple.Create("█一、增加原因代码","12","12-录用非师范毕业生"),
            Tuple.Create("█一、增加原因代码","13","13-调入"),
            Tuple.Create("█一、增加原因代码","14","14-校内调整"),
            Tuple.Create("█一、增加原因代码","19","19-其他原因增加"),
            Tuple.Create("█二、减少原因代码","20","█二、减少原因代码"),
            Tuple.Create("█二、减少原因代码","21","21-退休"),
            Tuple.Create("█二、减少原因代码","22","22-死亡"),
            Tuple.Create("█二、减少原因代码","23","23-调出"),
            Tuple.Create("█二、减少原因代码","29","29-其他原因减少")
        };
        //opqList 任课门类
        public static List<Tuple<string, string, string>> opqList = new List<Tuple<string, string, string>>
        {
		    Tuple.Create(" "," "," "),
            Tuple.Create("█一、课程代码","00","█一、课程代码"),
            Tuple.Create("█一、课程代码","01","01-品德与生活(社会)"),
            Tuple.Create("█一、课程代码","02","02-思想品德(政治)"),
            Tuple.Create("█一、课程代码","03","03-语文"),
            Tuple.Create("█一、课程代码","04","04-数学"),
            Tuple.Create("█一、课程代码","11","11-英语"),
            Tuple.Create("█一、课程代码","12","12-日语"),
            Tuple.Create("█一、课程代码","13","13-俄语"),
            Tuple.Create("█一、课程代码","19","19-其他外国语"),
            Tuple.Create("█一、课程代码","20","20-科学"),
            Tuple.Create("█一、课程代码","21","21-物理"),
            Tuple.Create("█一、课程代码","22","22-化学"),
            Tuple.Create("█一、课程代码","23","23-生物"),
            Tuple.Create("█一、课程代码","30","30-历史与社会"),
            Tuple.Create("█一、课程代码","31","31-地理"),
            Tuple.Create("█一、课程代码","32","32-历史"),
            Tuple.Create("█一、课程代码","41","41-信息技术(高中)"),
            Tuple.Create("█一、课程代码","42","42-通用技术(高中)"),
            Tuple.Create("█一、课程代码","51","51-体育(小学)"),
            Tuple.Create("█一、课程代码","52","52-体育与健康"),
            Tuple.Create("█一、课程代码","60","60-艺术"),
            Tuple.Create("█一、课程代码","61","61-音乐"),
            Tuple.Create("█一、课程代码","62","62-美术"),
            Tuple.Create("█一、课程代码","71","71-综合实践活动-信息技术"),
            Tuple.Create("█一、课程代码","72","72-综合实践活动-劳动与技术"),
            Tuple.Create("█一、课程代码","79","79-综合实践活动-其他"),
            Tuple.Create("█二、其他课代码","80","█二、其他课代码"),
            Tuple.Create("█二、其他课代码","81","81-附设幼儿班课程"),
            Tuple.Create("█二、其他课代码","82","82-附设小学班课程"),
            Tuple.Create("█二、其他课代码","83","83-附设普通初中班课程"),
            Tuple.Create("█二、其他课代码","84","84-附设职业初中班课程"),
            Tuple.Create("█二、其他课代码","85","85-附设普通高中班课程"),
            Tuple.Create("█二、其他课代码","86","86-附设特教班课程"),
            Tuple.Create("█二、其他课代码","87","87-附设中职班课程"),
            Tuple.Create("█二、其他课代码","89","89-其他课"),
            Tuple.Create("█三、不任课原因代码","90","█三、不任课原因代码"),
            Tuple.Create("█三、不任课原因代码","91","91-借调"),
            Tuple.Create("█三、不任课原因代码","92","92-交流"),
            Tuple.Create("█三、不任课原因代码","93","93-进修培训"),
            Tuple.Create("█三、不任课原因代码","94","94-出国(境)"),
            Tuple.Create("█三、不任课原因代码","95","95-病休"),
            Tuple.Create("█三、不任课原因代码","96","96-内退"),
            Tuple.Create("█三、不任课原因代码","97","97-落聘"),
            Tuple.Create("█三、不任课原因代码","99","99-其他原因不任课")
        };

        //nList 专业技术职务
        public static List<Tuple<string, string, string>> nList = new List<Tuple<string, string, string>>
        {
		    Tuple.Create("","1","1-中学高级"),
            Tuple.Create("","2","2-中学一级(小学高级)"),
            Tuple.Create("","3","3-中学二级(小学一级)"),
            Tuple.Create("","4","4-中学三级(小学二级)"),
            Tuple.Create("","5","5-小学三级"),
            Tuple.Create("","9","9-未定职级")
        };
        //mList 人员类别
        public static List<Tuple<string, string, string>> mList = new List<Tuple<string, string, string>>
        {
		    Tuple.Create("◆专任教师","10","◆专任教师"),
            Tuple.Create("◆专任教师","11","11-幼儿园专任教师"),
            Tuple.Create("◆专任教师","12","12-小学专任教师"),
            Tuple.Create("◆专任教师","13","13-初中专任教师"),
            Tuple.Create("◆专任教师","14","14-高中专任教师"),
            Tuple.Create("◆专任教师","15","15-特殊教育学校专任教师"),
            Tuple.Create("◆行政人员","20","◆行政人员"),
            Tuple.Create("◆行政人员","21","21-校(园)长"),
            Tuple.Create("◆行政人员","22","22-副校(园)长"),
            Tuple.Create("◆行政人员","23","23-书记"),
            Tuple.Create("◆行政人员","24","24-副书记"),
            Tuple.Create("◆行政人员","25","25-中层干部"),
            Tuple.Create("◆行政人员","26","26-生活管理人员"),
            Tuple.Create("◆行政人员","29","29-其他行政人员"),
            Tuple.Create("◆教辅人员","30","◆教辅人员"),
            Tuple.Create("◆教辅人员","31","31-信息化工作人员"),
            Tuple.Create("◆教辅人员","32","32-保健医"),
            Tuple.Create("◆教辅人员","33","33-保健人员"),
            Tuple.Create("◆教辅人员","34","34-保育员"),
            Tuple.Create("◆教辅人员","35","35-专职心理健康教育教师"),
            Tuple.Create("◆教辅人员","39","39-其他教辅人员"),
            Tuple.Create("◆工勤人员","40","◆工勤人员"),
            Tuple.Create("◆工勤人员","41","41-工勤人员"),
            Tuple.Create("◆校企人员","50", "◆校企人员"),
            Tuple.Create("◆校企人员","51","51-校办企业职工")
        };
        //jList 骨干教师
        public static List<Tuple<string, string, string>> jList = new List<Tuple<string, string, string>>
        {
		    Tuple.Create("","1","1-省级"),
            Tuple.Create("","2","2-市级"),
            Tuple.Create("","3","3-县区级"),
            Tuple.Create("","9","9-非骨干教师")
        };

        //kList 学历
        public static List<Tuple<string, string, string>> kList = new List<Tuple<string, string, string>>
        {
		    Tuple.Create("","1","1-研究生毕业"),
            Tuple.Create("","2","2-本科毕业"),
            Tuple.Create("","3","3-专科毕业"),
            Tuple.Create("","4","4-高中阶段毕业"),
            Tuple.Create("","5","5-高中阶段毕业以下")
        };
        //lList 学位
        public static List<Tuple<string, string, string>> lList = new List<Tuple<string, string, string>>
        {
		    Tuple.Create("","1","1-博士"),
            Tuple.Create("","2","2-硕士"),
            Tuple.Create("","3","3-学士"),
            Tuple.Create("","9","9-无学位")
        };
        //trueOrFalseList 是否
        public static List<Tuple<string, string, string>> trueOrFalseList = new List<Tuple<string, string, string>>
        {
		    Tuple.Create("","0","0-否"),
            Tuple.Create("","1","1-是")
        };
        //gList 政治面貌
        public static List<Tuple<string, string, string>> gList = new List<Tuple<string, string, string>>
        {
		    Tuple.Create("","01","01-中国共产党党员"),
            Tuple.Create("","02","02-中国共产党预备党员"),
            Tuple.Create("","03","03-中国共产主义青年团团员"),
            Tuple.Create("","04","04-中国国民党革命委员会会员"),
            Tuple.Create("","05","05-中国民主同盟盟员"),
            Tuple.Create("","06","06-中国民主建国会会员"),
            Tuple.Create("","07","07-中国民主促进会会员"),
            Tuple.Create("","08","08-中国农工民主党党员"),
            Tuple.Create("","09","09-中国致公党党员"),
            Tuple.Create("","10","10-九三学社社员"),
            Tuple.Create("","11","11-台湾民主自治同盟盟员"),
            Tuple.Create("","12","12-无党派民主人士"),
            Tuple.Create("","13","13-群众")
        };
        //bList 用人形式
        public static List<Tuple<string, string, string>> bList = new List<Tuple<string, string, string>>
        {
		    Tuple.Create("一、计入本校教职工数","00","一、计入本校教职工数"),
            Tuple.Create("一、计入本校教职工数","11","11-在编"),
            Tuple.Create("一、计入本校教职工数","21","21-人事代理"),
            Tuple.Create("一、计入本校教职工数","31","31-第三方劳务派遣"),
            Tuple.Create("一、计入本校教职工数","41","41-其他聘任方式"),
            Tuple.Create("二、不计入本校教职工数","50","二、不计入本校教职工数"),
            Tuple.Create("二、不计入本校教职工数","61","61-代课教师"),
            Tuple.Create("二、不计入本校教职工数","71","71-兼任教师"),
            Tuple.Create("二、不计入本校教职工数","81","81-临时人员"),
            Tuple.Create("二、不计入本校教职工数","91","91-其他")
        };
        //fList 民族
        public static List<Tuple<string, string, string>> fList = new List<Tuple<string, string, string>>
        {
		    Tuple.Create("","01","01-汉族"),
            Tuple.Create("","02","02-蒙古族"),
            Tuple.Create("","03","03-回族"),
            Tuple.Create("","04","04-藏族"),
            Tuple.Create("","05","05-维吾尔族"),
            Tuple.Create("","06","06-苗族"),
            Tuple.Create("","07","07-彝族"),
            Tuple.Create("","08","08-壮族"),
            Tuple.Create("","09","09-布依族"),
            Tuple.Create("","10","10-朝鲜族"),
            Tuple.Create("","11","11-满族"),
            Tuple.Create("","12","12-侗族"),
            Tuple.Create("","13","13-瑶族"),
            Tuple.Create("","14","14-白族"),
            Tuple.Create("","15","15-土家族"),
            Tuple.Create("","16","16-哈尼族"),
            Tuple.Create("","17","17-哈萨克族"),
            Tuple.Create("","18","18-傣族"),
            Tuple.Create("","19","19-黎族"),
            Tuple.Create("","20","20-傈僳族"),
            Tuple.Create("","21","21-佤族"),
            Tuple.Create("","22","22-畲族"),
            Tuple.Create("","23","23-高山族"),
            Tuple.Create("","24","24-拉祜族"),
            Tuple.Create("","25","25-水族"),
            Tuple.Create("","26","26-东乡族"),
            Tuple.Create("","27","27-纳西族"),
            Tuple.Create("","28","28-景颇族"),
            Tuple.Create("","29","29-柯尔克孜族"),
            Tuple.Create("","30","30-土族"),
            Tuple.Create("","31","31-达斡尔族"),
            Tuple.Create("","32","32-仫佬族"),
            Tuple.Create("","33","33-羌族"),
            Tuple.Create("","34","34-布朗族"),
            Tuple.Create("","35","35-撒拉族"),
            Tuple.Create("","36","36-毛难族"),
            Tuple.Create("","37","37-仡佬族"),
            Tuple.Create("","38","38-锡伯族"),
            Tuple.Create("","39","39-阿昌族"),
            Tuple.Create("","40","40-普米族"),
            Tuple.Create("","41","41-塔吉克族"),
            Tuple.Create("","42","42-怒族"),
            Tuple.Create("","43","43-乌孜别克族"),
            Tuple.Create("","44","44-俄罗斯族"),
            Tuple.Create("","45","45-鄂温克族"),
            Tuple.Create("","46","46-德昴族"),
            Tuple.Create("","47","47-保安族"),
            Tuple.Create("","48","48-裕固族"),
            Tuple.Create("","49","49-京族"),
            Tuple.Create("","50","50-塔塔尔族"),
            Tuple.Create("","51","51-独龙族"),
            Tuple.Create("","52","52-鄂伦春族"),
            Tuple.Create("","53","53-赫哲族"),
            Tuple.Create("","54","54-门巴族"),
            Tuple.Create("","55","55-珞巴族"),
            Tuple.Create("","56","56-基诺族"),
            Tuple.Create("","99","99-外国血统")
        };
    }
}
