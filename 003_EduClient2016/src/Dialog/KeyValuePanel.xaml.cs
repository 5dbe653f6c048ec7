/*
 * Shows and saves the key/value school information for one organization and business type.
 * loadData stores the organization, business type and cancel flag in static fields. It then fills
 * the grid either from SQL Server through a configured query or from an Access file. save runs
 * check first, then replaces the stored rows for that pair with a delete followed by one insert
 * per grid row. check, save and GetInsertSqlString all read the list and keys set by the last
 * loadData call, so loadData must run before them.
 */
using ALF.OFFICE;
using ALF.SYSTEM;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using ALF.MSSQL;

namespace EduClient2016.Dialog
{
    /// <summary>
    /// KeyValuePanel.xaml 的交互逻辑
    /// </summary>
    public partial class KeyValuePanel : UserControl
    {
        /// <summary>
        /// These are the row objects bound to grid dg. The grid edits them in place, check
        /// validates and may change them, and save writes them. The field stays null until loadData
        /// runs.
        /// </summary>
        private List<KeyValueData> _listData;
        /// <summary>
        /// "{{{0}}}" writes the GUID wrapped in braces, for example '{guid}'. Placeholders 9 and 10
        /// are unquoted, so intValue and floatValue receive numeric literals, while placeholder 8
        /// is a quoted string.
        /// </summary>
        const string InsertSqlFormat = "  insert into schoolInfo (rowID,state,description,updateTime,recordYear,keyID,organizationNo,businessTypeNo,stringValue,intValue,floatValue) values ('{{{0}}}','{1}','{2}','{3}',{4},'{5}','{6}','{7}','{8}',{9},{10}) ";
        public KeyValuePanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// These fields are static, so they are shared by every panel instance: a loadData call in
        /// one panel changes the keys that a save in another panel writes under.
        /// </summary>
        private static string _organizationNo = "";
        private static string _businessTypeNo = "";
        private static int _isLastYearCancel = 0;
        /// <summary>
        /// The delete matches on organization and business type only, so it removes that pair's
        /// rows for every recordYear.
        /// </summary>
        private static string deleteString
        {
            get
            {
                return string.Format("delete from schoolInfo where organizationNo = '{0}' and businessTypeNo = '{1}' ", EscapeSql(_organizationNo), EscapeSql(_businessTypeNo));
            }
        }

        /// <summary>
        /// Doubles single quotes so that a value placed inside '...' stays one SQL literal; for
        /// example, O'Neil becomes O''Neil. A null value stays null, and string.Format renders it
        /// as empty.
        /// </summary>
        private static string EscapeSql(object value)
        {
            return value == null ? null : value.ToString().Replace("'", "''");
        }

        public void loadData(string organizationNo,string businessTypeNo,int isLastYearCancel)
        {
            _organizationNo = organizationNo;
            _businessTypeNo = businessTypeNo;
            _isLastYearCancel = isLastYearCancel;
            // The configured query format receives the year, the escaped organization, the escaped
            // business type and the flag as placeholders 0 to 3.
            string sql = string.Format(EduClientTools.Settings.键值对,
                EduClientTools.OperateYear, EscapeSql(organizationNo), EscapeSql(businessTypeNo),isLastYearCancel);
            // The Access branch reads the static fields instead of its parameters, so the
            // assignments above must come first.
            if (EduClientTools.IsLoadFromAccess)
            {
                _listData = loadDataFromAcccess();
            }
            else
            {
                _listData = EduClientTools.DataDB.ExecuteQuery<KeyValueData>(sql).ToList();
            }
            dg.ItemsSource = _listData;
        }

        /// <summary>
        /// The innermost query keeps the keys permitted for the business type in the operating
        /// year. In iif(isLastYearCancel=-1,{3},isLastYearCancel)={3}, rows marked -1 match any
        /// flag and other rows must equal it: with flag 1, a -1 row passes and a 0 row is dropped.
        /// The left join keeps items that have no saved value, giving them a null dataValue. switch
        /// picks the value column by dataType, and any other type yields null.
        /// </summary>
        private List<KeyValueData> loadDataFromAcccess()
        {
            string sql = string.Format(@"
select schoolInfoTemplate.[infoType]
      ,schoolInfoTemplate.[infoName]
      ,schoolInfoTemplate.[infoItem]
      ,schoolInfoTemplate.[dataUnit]
      ,schoolInfoTemplate.[enumerateValue]
      ,schoolInfoTemplate.[dataType]
      ,schoolInfoTemplate.[keyID]
      ,schoolInfoTemplate.[sequenceID]
      ,schoolInfoTemplate.[isSchoolFill]
      ,switch(schoolInfoTemplate.[dataType]='整数',schoolInfo.[intValue],
              schoolInfoTemplate.[dataType]='字符',schoolInfo.[stringValue],
              schoolInfoTemplate.[dataType]='浮点',schoolInfo.[floatValue]) as dataValue
from
(
select schoolInfoTemplate.[infoType]
      ,schoolInfoTemplate.[infoName]
      ,schoolInfoTemplate.[infoItem]
      ,schoolInfoTemplate.[dataUnit]
      ,schoolInfoTemplate.[enumerateValue]
      ,schoolInfoTemplate.[dataType]
      ,schoolInfoTemplate.[keyID]
      ,schoolInfoTemplate.[sequenceID]
      ,schoolInfoTemplate.[isSchoolFill]
from 
(
SELECT [businessTypeNo]
      ,[keyID]
      ,[isLastYearCancel]
  FROM [schoolInfoPower]
where [recordYear]={0}
  and businessTypeNo='{2}'
  and iif(isLastYearCancel=-1, {3},isLastYearCancel)  = {3}
) as schoolInfoPower 
inner join 
(
SELECT [infoType]
      ,[infoName]
      ,[infoItem]
      ,[dataUnit]
      ,[enumerateValue]
      ,[dataType]
      ,[keyID]
      ,[sequenceID]
      ,[isSchoolFill]
  FROM [schoolInfoTemplate]
where [recordYear]={0}
) as schoolInfoTemplate
on schoolInfoPower.keyID=schoolInfoTemplate.keyID
) as schoolInfoTemplate
left join
(
SELECT [keyID]
      ,[stringValue]
      ,[intValue]
      ,[floatValue]
  FROM [schoolInfo]
where [recordYear]={0}
  and [organizationNo]='{1}'
  and [businessTypeNo]='{2}'
) as schoolInfo
on schoolInfo.keyID=schoolInfoTemplate.keyID
order by schoolInfoTemplate.sequenceID
"
, EduClientTools.OperateYear, EscapeSql(_organizationNo), EscapeSql(_businessTypeNo), _isLastYearCancel);
            // Points the static Access helper at the data file before querying.
            AccessTools.FilePath = EduClientMiniTool.DataFilePath;
            string errMsg;
            return AccessTools.ExecuteDataList<KeyValueData>(new KeyValueData(), sql, out errMsg, "");
        }

        public void save()
        {
            // check returns "" when everything is valid; any other text stops the save before
            // anything is written. check may already have set null numeric values to 0 on the
            // bound rows.
            var result = check();
            if (result != "")
            {
                MessageBox.Show(result);
                return;
            }

            if (EduClientTools.IsLoadFromAccess)
            {
                SaveToAccess();
                return;
            }

            // Builds a single T-SQL batch. With XACT_ABORT ON, a runtime error aborts the batch
            // and rolls back the transaction, so the delete and the inserts stand or fall
            // together.
            var Sql = " SET XACT_ABORT ON  BEGIN  DISTRIBUTED  TRANSACTION myTransaction    Begin  \r\n";
            Sql += deleteString + "\r\n";
            // Appends one insert per row to the running text. With an empty list, only the delete
            // remains, which clears the pair's saved values.
            Sql = _listData.Aggregate(Sql, (current, item) => current + GetInsertSqlString(item));

            Sql += "  If @@error=0    Commit Transaction myTransaction  Else    Rollback Transaction myTransaction End";

            using (SqlConnection sqlcon = new SqlConnection(EduClientTools.ConnectionString))
            {

                try
                {
                    sqlcon.Open();
                    SqlCommand sqlcmd = sqlcon.CreateCommand();
                    sqlcmd.CommandText = Sql;
                    Console.WriteLine(sqlcmd.CommandText);

                    sqlcmd.ExecuteNonQuery();
                    sqlcon.Close();
                    // Reloads the grid so it shows what the database now holds; the Access path
                    // does not reload.
                    loadData(_organizationNo, _businessTypeNo, _isLastYearCancel);
                    MessageBox.Show("保存成功");
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// The delete and the inserts run as one batch in one transaction, so an error keeps the
        /// values saved before.
        /// </summary>
        private void SaveToAccess()
        {
            AccessTools.FilePath = EduClientMiniTool.DataFilePath;
            // The delete comes first in the list so old rows are gone before the new rows are
            // inserted.
            var sqlList = new List<string> { deleteString };
            sqlList.AddRange(_listData.Select(GetInsertSqlString));
            // ExecBatchSql returns "" on success and an error message otherwise.
            var errMsg = AccessTools.ExecBatchSql(sqlList);
            if (errMsg != "")
            {
                MessageBox.Show(errMsg);
                return;
            }
            MessageBox.Show("保存成功！");
        }

        /// <summary>
        /// dataType decides which column receives the value, and the other columns get "0" or 0.
        /// Example: 整数 with 12 gives stringValue '0', intValue 12, floatValue 0; 字符 with abc gives
        /// 'abc', 0, 0. Numeric values are inserted unquoted, so they depend on check having parsed
        /// them. Each row gets a new GUID and the current local time.
        /// </summary>
        private string GetInsertSqlString(KeyValueData item)
        {
            switch (item.dataType)
            {
                case "整数":
                    return string.Format(InsertSqlFormat,
                        Guid.NewGuid(), 0, "", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), EduClientTools.OperateYear,
                        EscapeSql(item.keyID), EscapeSql(_organizationNo), EscapeSql(_businessTypeNo), "0", item.dataValue, 0);
                case "浮点":
                    return string.Format(InsertSqlFormat, Guid.NewGuid(), 0, "",
                        DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), EduClientTools.OperateYear, EscapeSql(item.keyID),
                        EscapeSql(_organizationNo), EscapeSql(_businessTypeNo), "0", 0, item.dataValue);
            }
            // Used for 字符 and for any other dataType.
            return string.Format(InsertSqlFormat, Guid.NewGuid(), 0, "",
                DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), EduClientTools.OperateYear, EscapeSql(item.keyID),
                EscapeSql(_organizationNo), EscapeSql(_businessTypeNo), EscapeSql(item.dataValue), 0, 0);
        }

        /// <summary>
        /// A per-item error returns at once. The cross-item rules that follow append their messages
        /// instead, so several can be returned together. An empty result means valid.
        /// </summary>
        public string check()
        {

            foreach (var item in _listData)
            {
                switch (item.dataType)
                {
                    case "整数":
                        if (item.dataValue != null)
                        {
                            double number;
                            // The value is parsed with the current culture. An integer fails if
                            // its invariant text contains '-' or '.': 3.5 and -2 fail, while 3.0
                            // prints as "3" and passes.
                            var isNum = double.TryParse(item.dataValue.ToString(), NumberStyles.Float, CultureInfo.CurrentCulture, out number);
                            if (isNum)
                            {
                                if (number.ToString(CultureInfo.InvariantCulture).Contains("-") || number.ToString(CultureInfo.InvariantCulture).Contains("."))
                                {
                                    return "填写整数类型有误！";
                                }
                            }
                            else
                            {
                                return "填写数据类型有误！";
                            }
                        }
                        else
                        {
                            item.dataValue = 0;
                        }
                        break;
                    case "浮点":
                        if (item.dataValue != null)
                        {
                            double number;
                            var isNum = double.TryParse(item.dataValue.ToString(), NumberStyles.Float, CultureInfo.CurrentCulture, out number);
                            if (isNum)
                            {
                                // Negative floats are rejected. For keys 101103 and 6001, the
                                // digits after the point are counted: 12.345 leaves "345", which
                                // is 3 digits and fails, while 12.3 leaves "3" and passes.
                                if (number.ToString(CultureInfo.InvariantCulture).Contains("-"))
                                {
                                    return "填写正数类型有误！";
                                }

                                if (item.keyID == "101103" || item.keyID == "6001")
                                {
                                    string zhengshu = System.Math.Truncate(number).ToString(CultureInfo.InvariantCulture);
                                    string xiaoshu = number.ToString(CultureInfo.InvariantCulture) == zhengshu ? "" : number.ToString(CultureInfo.InvariantCulture).Replace($"{zhengshu}.", "");
                                    if (xiaoshu.Length > 2)
                                    {
                                        return $"{item.infoName}小数位数不能超过2位！";
                                    }
                                }
                            }
                            else
                            {
                                return "填写数据类型有误！";
                            }
                        }
                        else
                        {
                            item.dataValue = 0;
                        }
                        break;
                    case "字符":
                        // Text must be non-empty. Any dataType not listed here is not checked.
                        if (item.dataValue == null || string.IsNullOrEmpty(item.dataValue.ToString()))
                        {
                            return "有数据项未填写，请核实！";
                        }
                        break;
                }
            }
            var message = "";

            // When key 600305 is present, its value must equal the sum of keys 600301 to 600304.
            // For example, 10+20+30+40 requires 100. Convert.ToInt32 turns a null addend into 0.
            if (_listData.Count(p => p.keyID == "600305") != 0)//兼容旧数据，查询某项是否存在
            {
                var listC = _listData.Where(p => p.keyID == "600305").ToList();
                var countNo = listC[0].dataValue;
                if (countNo == null)
                {
                    return "有数据项未填写，请核实！";
                }
                int sumNo = Convert.ToInt32(countNo.ToString());
                int sum = _listData.Where(p => p.keyID == "600301" || p.keyID == "600302" || p.keyID == "600303" || p.keyID == "600304").Sum(p => Convert.ToInt32(p.dataValue));
                if (sumNo != sum)
                {
                    message += "上学年参加国家学生体质健康标准测试的人数合计不等于分项！";
                }
            }

            // When key 1016 holds "否", exactly one row with key 1017 must hold "0".
            if (_listData.Count(p => p.keyID == "1016" && p.dataValue.ToString() == "否") != 0)
            {
                if (_listData.Count(p => p.keyID == "1017" && p.dataValue.ToString() == "0") != 1)
                {
                    message += "“接入互联网”设为“否”时，接入互联网出口带宽必须为0！";
                }
            }

            // Single requires exactly one row for key 6016 and one for key 6017. The message is
            // added when 6016 is smaller; for example, 50 against 60 fails.
            if (_listData.Count(p => p.keyID == "6016") != 0)
            {
                if (int.Parse(_listData.Single(p => p.keyID == "6016").dataValue.ToString()) <
                    int.Parse(_listData.Single(p => p.keyID == "6017").dataValue.ToString()))
                {
                    message += "“政府购买学位数”应大于其中数";
                }
            }
            return message;
        }

        /// <summary>
        /// For a row with enumerateValue, the combo box is shown with one choice per
        /// comma-separated part, so "A,B,C" gives three choices. Other combo boxes keep the
        /// visibility set in XAML.
        /// </summary>
        private void ComboBox_Loaded(object sender, RoutedEventArgs e)
        {
            ComboBox cb = sender as ComboBox;
            if (cb == null)
            {
                return;
            }
            KeyValueData data = cb.DataContext as KeyValueData;
            if (data == null)
            {
                return;
            }
            if (!string.IsNullOrEmpty(data.enumerateValue))
            {
                cb.Visibility = Visibility.Visible;
                cb.ItemsSource = data.enumerateValue.Split(',');
            }
        }
    }
}
