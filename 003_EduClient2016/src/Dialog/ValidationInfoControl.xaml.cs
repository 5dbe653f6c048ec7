/*
 * Runs logic checks (checkType "error") or experience checks ("warn") for a list of report
 * templates, writes the findings into the sysCheckInfo table, and shows progress in this control's
 * text box and progress bar. Check first calls CheckInitial, which resets the UI and empties
 * sysCheckInfo. In SQL mode it then runs SpecialChecks on the calling thread. After that it starts
 * a worker thread that, for each template, runs an insert step (error checks only) and then
 * BegionCheck, and finishes with a fill step and ShowInfo("ok"). EduClientTools.IsLoadFromAccess
 * selects the back end: Access through AccessTools, or SQL Server through _command and Tools. The
 * UI thread and the worker share _task, _command, _expressTypeDisplay and the _tmp error slot.
 * GetSqlArrary expands a configured expression into the SQL statements that both insert steps
 * execute.
 */
using System;
using System.Threading;
using System.Windows.Controls;
using System.Data.SqlClient;
using System.Windows;
using System.Collections.Generic;
using System.Linq;
using ALF.MSSQL;
using System.Data;
using System.Globalization;

namespace EduClient2016.Dialog
{
	public partial class ValidationInfoControl
	{
		/// <summary>
		/// SQL Server command that Load creates on a connection it opens. CheckInitial,
		/// begionSpecialCheck and CheckSql all reuse it, so each of them sets CommandText and
		/// clears Parameters before executing. It stays null in Access mode.
		/// </summary>
		private SqlCommand _command;
		/// <summary>
		/// Worker thread of the current run. While it is non-null, Check refuses to start another
		/// run. It is cleared when ShowInfo receives "ok", when an insert step fails, and when the
		/// control unloads.
		/// </summary>
		private Thread _task;
		/// <summary>
		/// Label prefix that CheckInitial picks from checkType and that every status text begins
		/// with. If checkType is neither "error" nor "warn", it keeps the value from the previous
		/// run.
		/// </summary>
		string _expressTypeDisplay = "";
		/// <summary>
		/// Shared error slot used as the out/ref target of Access and helper calls, and as the
		/// holder of BegionCheck's result. Each step tests it right after its own call, because the
		/// next call overwrites it.
		/// </summary>
		string _tmp;
		/// <summary>
		/// Besides building the XAML tree, the constructor hooks Unloaded so that a run still in
		/// progress is aborted when the control is unloaded.
		/// </summary>
		public ValidationInfoControl()
		{
			InitializeComponent();
			try
			{
				this.Unloaded += (ss, ee) =>
				{
					// Nothing is running when _task is null, so there is nothing to abort.
					if (_task == null)
						return;
					_task.Abort();
					// Clearing the field lets a later Check start a fresh run.
					_task = null;
				};
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
			}
		}

		/// <summary>
		/// In SQL mode, opens a new connection on EduClientTools.ConnectionString and replaces
		/// _command with a command bound to it. CheckInitial calls this at the start of every run,
		/// before it truncates sysCheckInfo. In Access mode it does nothing, and _command keeps its
		/// earlier value.
		/// </summary>
		public void Load()
		{
			if (!EduClientTools.IsLoadFromAccess)
			{
				var con = new SqlConnection(EduClientTools.ConnectionString);
				con.Open();
				_command = con.CreateCommand();
			}
		}

		/// <summary>
		/// Raised with a null sender after the result list has replaced the body content at the end
		/// of a run.
		/// </summary>
		public event EventHandler ValidationComplete;
		/// <summary>
		/// Copied from the new ValidationListControl when a run completes. Callers read it after
		/// ValidationComplete fires.
		/// </summary>
		public int ErrCount { get; set; }
		/// <summary>
		/// Dispatcher.Invoke runs the delegate synchronously on the UI thread, so the worker blocks
		/// until the update is done. The value "ok" is a sentinel that ends the run. Any other text
		/// is appended to the log, and isTime adds one progress tick. Example: with three templates
		/// and checkType "warn", Maximum is 4. The three "[templateNo]" ticks plus the final "ok"
		/// tick bring Value to 4. Extra ticks, such as those from special checks, are coerced by
		/// the ProgressBar so Value stays at Maximum.
		/// </summary>
		public void ShowInfo(string s, bool isTime)
		{
			this.Dispatcher.Invoke(
				System.Windows.Threading.DispatcherPriority.Normal,
				new Action(delegate()
				{
					try
					{
						// Completion path: one final tick, the done label and timestamp, the
						// progress bar hidden, and the result list shown.
						if (s == "ok")
						{
							progressBar.Value++;
							// Cleared here on the UI thread so the next Check call is accepted.
							_task = null;
							checkStateTextBlock.Text = _expressTypeDisplay + "校验完成";
							checkTextBox.Text += _expressTypeDisplay + "校验完成:" + DateTime.Now.ToShortTimeString();
							progressBar.Visibility = System.Windows.Visibility.Collapsed;
							var listControl = new ValidationListControl();
							body.Content = listControl;
							// ErrCount is read straight after the list control is constructed,
							// before it is shown.
							ErrCount = listControl.ErrCount;
							if (ValidationComplete != null)
							{
								ValidationComplete(null, EventArgs.Empty);
							}
						}
						else
						{
							if (isTime)
							{
								progressBar.Value++;
							}

							checkTextBox.Text += s;
						}
					}
					catch (Exception ex)
					{
						// A message that begins with the primary-key violation text for
						// PK_sysCheckInfo in dbo.sysCheckInfo is replaced with a fixed hint
						// message. Every other exception message is shown unchanged.
						MessageBox.Show(ex.Message.StartsWith("违反了 PRIMARY KEY 约束“PK_sysCheckInfo”。不能在对象“dbo.sysCheckInfo”中插入重复键", StringComparison.Ordinal)
							? "系统中存在错误数据，请使用统计系统辅助工具查询错误数据列表并根据列表重新接收对应学校上报文件或初始化对应数据表格"
							: ex.Message);
					}
				}));
		}
		/// <summary>
		/// Entry point for a run, and it must be called on the UI thread because CheckInitial
		/// touches controls directly. appType selects how schools are matched against regionAd in
		/// SQL mode: 0 matches by statisticsPath, 1 by the concatenated gatherRegion fields, and 2
		/// by businessID. In Access mode regionAd is compared with a businessID. checkType also
		/// forms the stored procedure names check_{templateNo}_{checkType}.
		/// </summary>
		public void Check(int appType, List<string> templateNoList, string regionAd, string checkType, bool isShowInfo)
		{
			if (_task != null)
			{
				// A second call while a run is active only shows a message and returns. The list
				// passed in is left untouched.
				MessageBox.Show(_expressTypeDisplay + "校验正在进行");
				return;
			}

			// Resets the UI and empties sysCheckInfo before anything is inserted. It returns the
			// same list instance.
			templateNoList = CheckInitial(checkType, templateNoList);
			if (!EduClientTools.IsLoadFromAccess)
				SpecialChecks( regionAd, checkType, appType);

			// Joins the templates with commas and then drops the trailing comma. Example:
			// ["J311","J312"] gives "J311,J312," and then "J311,J312". With an empty list the
			// Substring length is -1, which throws ArgumentOutOfRangeException. The string is
			// built before the pseudo-template below is added, so it never contains that entry.
			string templateListString = templateNoList.Aggregate("", (current, templateNo) => (current + string.Format("{0},", templateNo)));
			templateListString = templateListString.Substring(0, templateListString.Length - 1);
			if (checkType == "error")
			{
				// Adds a pseudo-template entry to the caller's list for error checks. The insert
				// steps branch on this exact text to run the school-level checks, and BegionCheck
				// handles it like any other entry.
				templateNoList.Add("唯一校验");
			}
			// Everything inside this lambda runs off the UI thread. It reaches controls only
			// through ShowInfo, which marshals to the dispatcher.
			_task = new Thread(() =>
				{
					// Distinct makes a template that appears more than once run only once.
					foreach (var templateNo in templateNoList.Distinct())
					{
						if (checkType == "error")
						{
							string res = "";
							if (EduClientTools.IsLoadFromAccess)
							{
							   // Single throws unless exactly one business relation has a
							   // businessID whose string form equals regionAd.
							   var schoolBusiness = EduClientMiniTool.SchoolBusinessRelations.Single(p=>p.businessID.ToString() == regionAd );
								res = InsertCheckInfoAccess(schoolBusiness, templateNo);
							}
							else
							{
							 // Only templates without a row that has a non-empty templateOwner get
							 // the generic insert step. Templates that have such a row go straight
							 // to BegionCheck.
							 var findStr = string.Format("select templateNo from excelTemplateTable where templateOwner != '' and templateNo='{0}'", templateNo);
    if (Tools.GetSqlListString(findStr, ref res,3600).Count == 0)
    {
        res = InsertCheckInfoSql(templateNo, regionAd, appType);
    }

							}
							// A failed insert step ends the whole run. _task is cleared, but
							// ShowInfo("ok") is not called, so ValidationComplete is not raised
							// and the progress bar stays visible.
							if (res != "")
							{
								MessageBox.Show(res + "逻辑校验失败");
								_task = null;
								return;
							}
						}
						// Runs for every template and for both check types. Errors from it are
						// reported but do not stop the loop.
						BegionCheck(templateNo, regionAd, checkType, appType);
					}

					// SQL finish step. It deletes rows with a fixed instanceID, sets expressType
					// to checkType for every expressID outside the range 9900 to 10000, and then
					// calls sys_fillCheckInfoEx with the run's arguments, the user's organization
					// name and the comma-joined template list.
					if (!EduClientTools.IsLoadFromAccess)
					Tools.ExecSql(
						string.Format(
							"delete from sysCheckInfo where instanceID='00000000-0000-0000-0000-000000000000'\r\n                            update sysCheckInfo  set expressType='{4}' where expressID <9900 or expressID >10000\r\n                            EXEC [sys_fillCheckInfoEx]  @argType = {0},@argInfo = '{1}',@submitOrganization='{2}',@templateNoListString='{3}',@checkType='{4}'", appType, regionAd, EduClientTools.CurrentUser.organizationName, templateListString, checkType), 36000);
					else
					{
						// Access finish step: row IDs are made unique first, then FillCheckInfoEx
						// runs for the region and check type.
						updateRowID();
					    EduClientMiniTool.FillCheckInfoEx(regionAd, checkType);
					}
					// Hands completion back to the UI thread.
					ShowInfo("ok", false);
				});
			_task.Start();
		}

      /// <summary>
      /// Finds every rowID that occurs more than once in sysCheckInfo and gives each of its rows a
      /// new braced GUID. Each update matches on rowID, expressID, expressType, DID and instanceID.
      /// Rows that agree on all five fields therefore receive the same new GUID in a single update.
      /// Example: a rowID shared by three distinct rows gets three updates and three different new
      /// IDs. The _tmp error text is not tested here.
      /// </summary>
      private void updateRowID()
      {
          var ds = AccessTools.ExecuteDataSet(
"select rowID from sysCheckInfo group by rowID having count(rowID)>1", ref _tmp, "");
          var rows = ds.Tables[0].Rows;
          for (int i = 0; i < rows.Count; i++)
          {
              var list =
                  AccessTools.ExecuteDataList<sysCheckInfo>(new sysCheckInfo(),
                                                            string.Format("select * from sysCheckInfo where rowID = {0}", "{" + rows[i].ItemArray[0] + "}"), out _tmp);
              foreach (var m in list)
              {
                  var sql =
                      $@"update sysCheckInfo set rowID = {"{" + Guid.NewGuid() + "}"} where rowID = {"{"+m.rowID+"}"} and 
                                                    expressID = {m.expressID} and expressType ='{m.expressType}' and DID = {m.DID} and instanceID = {"{" +m.instanceID + "}" }";
                  AccessTools.ExecuteNonQuery(sql, out _tmp);
              }
             
          }
      }
		#region"校验行为方法"
		/// <summary>
		/// Logs "[templateNo]" with one progress tick and runs the back-end check, storing its text
		/// in _tmp. An empty result, or one whose text reports a stored procedure that cannot be
		/// found, is accepted silently. Any other result goes to ShowError, and the caller's loop
		/// continues.
		/// </summary>
		private void BegionCheck(string templateNo, string regionAd, string checkType, int appType)
		{
			ShowInfo(string.Format("[{0}]", templateNo), true);
			_tmp = EduClientTools.IsLoadFromAccess ? CheckAccess(templateNo, regionAd, checkType) : CheckSql(templateNo, regionAd, checkType,appType);
			if (_tmp == "" || _tmp.Contains("找不到存储过程"))
			{

			}
			else
			{
				EduClientMiniTool.ShowError("校验错误：" + _tmp);
			}
		}
		/// <summary>
		/// Runs a region-specific stored procedure and inserts its result rows into sysCheckInfo
		/// through INSERT ... EXEC. It runs on the UI thread, because Check calls SpecialChecks
		/// before starting the worker. In Access mode it only logs the progress tick. Exceptions
		/// are shown in a message box and not rethrown, so the run continues.
		/// </summary>
		private void begionSpecialCheck(string templateNo, string regionAd, string checkType,int appType, string org)
		{
			try
			{
				ShowInfo(string.Format("[{0}]", templateNo), true);
				if (EduClientTools.IsLoadFromAccess)
				{
					return;
				}
				// Placeholders: {0} is templateNo, {1} is appType and {2} is checkType, which
				// gives a name such as check_J11_error. regionAd is passed as a parameter rather
				// than placed in the text.
				var sql = "insert into sysCheckInfo( instanceID, DID,expressID)  EXEC check_{0}_{2} @appType = {1},@regionAD = @regionAdValue";
				sql = string.Format(sql, templateNo, appType, checkType);
				// _command is shared with CheckSql and CheckInitial, so old parameters are dropped
				// before adding @regionAdValue.
				_command.Parameters.Clear();
				_command.Parameters.AddWithValue("@regionAdValue", regionAd ?? "");
				// Template names that contain "sys" switch to check_{templateNo} with no checkType
				// suffix. This form also fills expressType and passes the user's dutyScope and the
				// org code. SpecialChecks passes J11 or Z11, neither of which contains "sys".
				if (templateNo.Contains("sys"))
				{
					sql = "insert into sysCheckInfo( instanceID, DID,expressID, expressType)  EXEC check_{0} @appType = {1},@regionAD = @regionAdValue, @schoolAttrib=@schoolAttribValue,@organizationNo=@organizationNoValue";
					sql = string.Format(sql, templateNo, appType);
					_command.Parameters.AddWithValue("@schoolAttribValue", EduClientTools.CurrentUser.dutyScope ?? "");
					_command.Parameters.AddWithValue("@organizationNoValue", org ?? "");
				}
				Console.WriteLine(sql);
				_command.CommandText = sql;
				// The command timeout is 1500 seconds, as in CheckInitial and CheckSql.
				_command.CommandTimeout = 1500;
				_command.ExecuteNonQuery();
			}
			catch (Exception ex)
			{
				MessageBox.Show("校验错误：" + ex.Message);
				Console.WriteLine(ex.Message);
			}
		}
		/// <summary>
		/// Prepares a run on the UI thread. It clears the body, picks the label prefix, clears and
		/// restarts the log, and sizes the progress bar to one tick per template plus one for
		/// completion. Then it empties sysCheckInfo. In SQL mode this happens through a freshly
		/// loaded _command, which the later SQL steps reuse.
		/// </summary>
		private List<string> CheckInitial(string checkType, List<string> templateNoList)
		{
			body.Content = null;
			if (checkType == "error")
			{
				_expressTypeDisplay = "逻辑";
			}
			if (checkType == "warn")
			{
				_expressTypeDisplay = "经验";
			}

			checkTextBox.Text = "";
			checkStateTextBlock.Text = _expressTypeDisplay + "校验正在进行...";
			// Counted before Check adds the pseudo-template, so an error run has one more tick
			// than Maximum.
			progressBar.Maximum = templateNoList.Count + 1;
			progressBar.Value = 0;
			progressBar.Visibility = System.Windows.Visibility.Visible;
			checkTextBox.Text = _expressTypeDisplay + "校验开始:" + DateTime.Now.ToShortTimeString();
			if (EduClientTools.IsLoadFromAccess)
			{
				AccessTools.ExecuteNonQuery("delete from sysCheckInfo",out _tmp);
			}
			else
			{
				// Must come before _command is used. This is where the current run's command and
				// connection are created.
				Load();
				_command.CommandText = "truncate table sysCheckInfo";
				_command.CommandTimeout = 1500;
				_command.ExecuteNonQuery();
			}
			return templateNoList;
		}
		/// <summary>
		/// Computes a two-character organization code and runs special checks only when it equals
		/// "11". Users whose organizationType is the school value take characters 2 and 3 of
		/// organizationNo, and all other users take the first two. Example: a school with
		/// organizationNo "3311…" gives "11". Depending on dutyScope, J11 runs, Z11 runs, or both
		/// run when dutyScope is the management value. An organizationNo that is too short makes
		/// Substring throw.
		/// </summary>
		private void SpecialChecks( string regionAd, string checkType, int appType)
		{
			var organizationCodeSub =EduClientTools.CurrentUser.organizationNo.Substring(0,2);
			if (EduClientTools.CurrentUser.organizationType == "学校")
			{
				organizationCodeSub = EduClientTools.CurrentUser.organizationNo.Substring(2, 2); 
			}
			if (organizationCodeSub == "11")
			{
				if (EduClientTools.CurrentUser.dutyScope == "基础教育" || EduClientTools.CurrentUser.dutyScope == "管理")
				{
					begionSpecialCheck("J11", regionAd, checkType, appType,organizationCodeSub);
				}
				if (EduClientTools.CurrentUser.dutyScope == "中等职业教育" || EduClientTools.CurrentUser.dutyScope == "管理")
				{
					begionSpecialCheck("Z11", regionAd, checkType, appType,organizationCodeSub);
				}
			}
		}
		/// <summary>
		/// 逻辑校验的sql版本
		/// </summary>
		/// <param name="templateNo"></param>
		/// <param name="regionAd"></param>
		/// <param name="checkType"></param>
		private string CheckSql(string templateNo, string regionAd, string checkType,int appType)
		{
		    // SQL version of the per-template check. It returns "" when the template is unknown or
		    // the check succeeded, and the exception message otherwise. BegionCheck tests the
		    // result.
		    try
		    {
		        var templateList0  =EduClientTools.DataDB.excelTemplateTable.Where(p => p.templateNo == templateNo).ToList();
		       // A template that is not in excelTemplateTable is treated as having nothing to
		       // check.
		       if  (templateList0.Count==0)
		       {
		           return "";
		       }

		        // Templates in this group always use appType 0, whatever the caller passed, so
		        // they match by statisticsPath.
		        if (templateList0[0].templateGroup=="县基")
                {
                    appType = 0;
                }
			var checkProduceName= String.Format("check_{0}_{1}", templateNo,checkType);
			// Called before the EXEC below, which runs a procedure under this name.
			EduClientTools.GenerateStoreProcedure(checkProduceName);
			// INSERT ... EXEC stores the procedure's instanceID, DID and expressID rows in
			// sysCheckInfo. The region is again passed as a parameter.
			var insertSql = String.Format("insert into sysCheckInfo( instanceID, DID,expressID)  EXEC {0} @appType = {1},@regionAD = @regionAdValue", checkProduceName, appType);
			Console.WriteLine(insertSql);
			_command.CommandText = insertSql;
			_command.Parameters.Clear();
			_command.Parameters.AddWithValue("@regionAdValue", regionAd ?? "");
			_command.CommandTimeout = 1500;
			_command.ExecuteNonQuery();
				var tableName = "";
				var findStr = string.Format("select templateNo from excelTemplateTable where templateOwner != '' and templateNo='{0}'", templateNo);
				// The procedure is dropped after use unless the template has a row with a
				// non-empty templateOwner. Owned templates keep their procedure between runs.
				if (Tools.GetSqlListString(findStr, ref tableName, 3600).Count == 0)
				{
					Tools.ExecSql(string.Format("drop procedure {0}", checkProduceName), 36000);	
				}
				return "";
		    }
		    catch (Exception ex)
		    {
                return ex.Message;
		    }
		}
		/// <summary>
		/// 逻辑校验的access版本
		/// </summary>
		/// <param name="schoolBusiness"></param>
		/// <param name="templateNo"></param>
		private string InsertCheckInfoAccess(schoolBusinessRelation schoolBusiness, string templateNo)
		{
			// Access version of the insert step for one school relation. The 111 and 112 templates
			// do nothing. The pseudo-template runs the school-level checks, and every other
			// template runs per-report checks. Each step builds SQL with GetSqlArrary for an
			// expressID, executes one element with ExecuteDeleteErrorDataSql, and on non-empty
			// _tmp returns a step-specific message plus _tmp. A successful pass returns "".
			var res = "";
			String[] sqlArrary;
			var tList = new List<string> { "J111", "Z111", "G111" };
			var dList = new List<string> { "J112", "Z112", "G112" };
			string sql;
			if (tList.Contains(templateNo))
			{
			}
			else if (dList.Contains(templateNo))
			{
			}
			else
			{
				// Placeholder values that GetSqlArrary reads by name. The loops below rewrite
				// keyID, enumerateValueStr, columnTag, instanceID and DID before regenerating SQL.
				var dictionary = new Dictionary<string, string>
	                             	{
	                             		{"templateNo", templateNo},
	                             		{"regionAD", ""},
	                             		{"schoolAttribConditionString", ""},
	                             		{"keyID", ""},
	                             		{"enumerateValueStr", ""},
	                             		{"columnTag", ""},
	                             		{"instanceID", ""},
	                             		{"DID", "0"},
	                             		{"appType", "0"},
	                             		{"dataName", ""}
	                             	};
				// Generated for every non-111/112 template, but only the pseudo-template branch
				// executes an element of it. The other branch replaces it with expressID 9953
				// statements.
				sqlArrary = GetSqlArrary(schoolBusiness, dictionary, 9951);
				if (templateNo == "唯一校验")
				{
					// If any of the listed SchoolDetail fields is empty, or either coordinate is
					// 0, this inserts a single sysCheckInfo row directly. The row has a new rowID,
					// the businessID as instanceID, DID 9999, expressID 9902, and text built from
					// organizationNo and businessTypeNo.
					if (EduClientMiniTool.SchoolDetail.administratorName == "" || EduClientMiniTool.SchoolDetail.x == 0 || EduClientMiniTool.SchoolDetail.y == 0 || EduClientMiniTool.SchoolDetail.administratorDuty == "" || EduClientMiniTool.SchoolDetail.organizationAddress == "" || EduClientMiniTool.SchoolDetail.zipcode == "" || EduClientMiniTool.SchoolDetail.areacode == "" || EduClientMiniTool.SchoolDetail.officeTelephone == "" )
					{
						sql = @"Insert into sysCheckInfo
                                        select  '{2}' as  rowID, '{3}' as instanceID,9999 as DID,9902 as expressID, '机构编号为'+'{0}'+'办学类型为'+'{1}'+'的学校的111表有数据未填写' as expressType";
						sql = string.Format(sql, schoolBusiness.organizationNo, schoolBusiness.businessTypeNo, "{" + Guid.NewGuid() + "}", "{" + schoolBusiness.businessID + "}");
						AccessTools.ExecuteNonQuery(sql, out _tmp);
						if (_tmp != "")
						{
							return "111表是否全部填写校验信息插入失败" + _tmp;
						}
					}
					EduClientTools.ExecuteDeleteErrorDataSql(sqlArrary[0], true, out _tmp);
					if (_tmp != "")
					{
						return "是否填写了不该填写的报表的数据校验信息插入失败" + _tmp;
					}

				    // Relations with businessLevel 2 skip every check from here to the end of this
				    // branch.
				    if (schoolBusiness.businessLevel != 2)
				    {
				        // Single throws unless exactly one SchoolDetailBusinesss entry has this
				        // businessID. The 9903 check runs only when that entry's operatorName is
				        // empty.
				        if (
				            EduClientMiniTool.SchoolDetailBusinesss.Single(p => p.businessID == schoolBusiness.businessID)
				                              .operatorName == "")
				        {
				            var sqlArrary0 = GetSqlArrary(schoolBusiness, dictionary, 9903);
				            EduClientTools.ExecuteDeleteErrorDataSql(sqlArrary0[0], true, out _tmp);
				            if (_tmp != "")
				            {
				                return "112表必须填写的非指标数据是否填写校验信息插入失败" + _tmp;
				            }
				        }

				        // sqlArrary now holds the 9952 statements. Elements [1] and [3] executed
				        // further down come from this set.
				        sqlArrary = GetSqlArrary(schoolBusiness, dictionary, 9952);
				        EduClientTools.ExecuteDeleteErrorDataSql(sqlArrary[0], true, out _tmp);
				        if (_tmp != "")
				        {
				            return "112表是否存在多余指标填写校验信息插入失败" + _tmp;
				        }
				        var sqlArrary2 = GetSqlArrary(schoolBusiness, dictionary, 9901);
				        EduClientTools.ExecuteDeleteErrorDataSql(sqlArrary2[0], true, out _tmp);
				        if (_tmp != "")
				        {
				            return "应该填写的报表是否全部填写校验信息插入失败" + _tmp;
				        }
				        EduClientTools.ExecuteDeleteErrorDataSql(sqlArrary2[1], true, out _tmp);
				        if (_tmp != "")
				        {
				            return "112表是否填写校验信息插入失败" + _tmp;
				        }
				        EduClientTools.ExecuteDeleteErrorDataSql(sqlArrary2[2], true, out _tmp);
				        if (_tmp != "")
				        {
				            return "112表应填写的指标是否没有填写校验信息插入失败" + _tmp;
				        }
				        EduClientTools.ExecuteDeleteErrorDataSql(sqlArrary[1], true, out _tmp);
				        if (_tmp != "")
				        {
				            return "112表是否存在重复指标填写校验信息插入失败" + _tmp;
				        }
				        EduClientTools.ExecuteDeleteErrorDataSql(sqlArrary[3], true, out _tmp);
				        if (_tmp != "")
				        {
				            return "112表指标填写的数据类型是否正确校验信息插入失败" + _tmp;
				        }

				        // Character-type schoolInfo rows for this school. For each one, the
				        // template's comma-separated enumerateValue becomes a quoted SQL list.
				        // Example: "A,B" becomes "'A','B'". That list and the row's keyID go into
				        // the dictionary before 9952 is regenerated and element [2] runs.
				        var schoolInfoList =
				            AccessTools.ExecuteDataList<schoolInfo>(new schoolInfo(),
				                                                    "select  b.* " +
				                                                    " from schoolInfoTemplate a,schoolInfo b where " +
				                                                    "dataType='字符' and " +
				                                                    "b.organizationNo='" + schoolBusiness.organizationNo +
				                                                    "' and b.businessTypeNo='" +
				                                                    schoolBusiness.businessTypeNo +
				                                                    "' and a.keyID = b.keyID", out _tmp);
				        foreach (var item in schoolInfoList)
				        {
				            var templateList =
				                AccessTools.ExecuteDataList<schoolInfoTemplate>(new schoolInfoTemplate(),
				                                                                "select * from schoolInfoTemplate where keyID = '" +
				                                                                item.keyID + "'", out _tmp);
				            var enumberateValue = "'" +
				                                  templateList[0].enumerateValue.Replace(",", "','") + "'";
				            dictionary["keyID"] = item.keyID;
				            dictionary["enumerateValueStr"] = enumberateValue;
				            sqlArrary = GetSqlArrary(schoolBusiness, dictionary, 9952);
				            EduClientTools.ExecuteDeleteErrorDataSql(sqlArrary[2], true, out _tmp);
				        }
				        if (_tmp != "")
				        {
				            return "112表字符指标填写的数据是否为指定值校验信息插入失败" + _tmp;
				        }

				        var sqlArrary3 = GetSqlArrary(schoolBusiness, dictionary, 9912);
				        EduClientTools.ExecuteDeleteErrorDataSql(sqlArrary3[0], true, out _tmp);
				        if (_tmp != "")
				        {
				            return "112表特定指标逻辑校验校验信息插入失败" + _tmp;
				        }

				        var sqlArrary4 = GetSqlArrary(schoolBusiness, dictionary, 9911);
				        EduClientTools.ExecuteDeleteErrorDataSql(sqlArrary4[0], true, out _tmp);
				        if (_tmp != "")
				        {
				            return "112表特定指标逻辑校验校验信息插入失败" + _tmp;
				        }
				        // Relations whose ownerTypeNo is "999" skip the 9913 check.
				        if (schoolBusiness.ownerTypeNo != "999")
				        {
				            var sqlArrary7 = GetSqlArrary(schoolBusiness, dictionary, 9913);
				            EduClientTools.ExecuteDeleteErrorDataSql(sqlArrary7[0], true, out _tmp);
				            if (_tmp != "")
				            {
				                return "112表特定指标逻辑校验校验信息插入失败" + _tmp;
				            }
				        }
				        var sqlArrary8 = GetSqlArrary(schoolBusiness, dictionary, 9914);
				        EduClientTools.ExecuteDeleteErrorDataSql(sqlArrary8[0], true, out _tmp);
				        if (_tmp != "")
				        {
				            return "112表特定指标逻辑校验校验信息插入失败" + _tmp;
				        }
				        var sqlArrary9 = GetSqlArrary(schoolBusiness, dictionary, 9915);
				        EduClientTools.ExecuteDeleteErrorDataSql(sqlArrary9[0], true, out _tmp);
				        if (_tmp != "")
				        {
				            return "112表特定指标逻辑校验校验信息插入失败" + _tmp;
				        }
				        var sqlArrary10 = GetSqlArrary(schoolBusiness, dictionary, 9916);
				        EduClientTools.ExecuteDeleteErrorDataSql(sqlArrary10[0], true, out _tmp);
				        if (_tmp != "")
				        {
				            return "112表特定指标逻辑校验校验信息插入失败" + _tmp;
				        }
				    }
				}
				else
				{
					// Deletes rows from the template's own table whose instanceID has no
					// instanceTable row for this template. The template number is used as the
					// table name.
					sql =
						string.Format(@"delete from {0} where instanceID in (
                                  select a.instanceID from 
                                  (SELECT distinct instanceID from {0})a
                                  left outer join 
                                  (select distinct instanceID  from instanceTable where templateNo='{0}')b
                                  on a.instanceID = b.instanceID
                                  where b.instanceID is null)", templateNo);
					AccessTools.ExecuteNonQuery(sql, out _tmp);
					if (_tmp != "")
					{
						return "删除报表内不存在于实例表内的数据失败" + _tmp;
					}
					sql = String.Format(@"SELECT count(1) 
                                    FROM instanceTable 
                                   WHERE organizationNo ='{0}' and businessTypeNo='{1}' and templateNo='{2}'", schoolBusiness.organizationNo, schoolBusiness.businessTypeNo, templateNo);
					var instanceCountObj = AccessTools.ExecuteScalar(sql, ref _tmp);
					// With no instance of this template for the school, the method returns _tmp as
					// left by the count query. That is "" unless the query failed, and the
					// remaining checks are skipped.
					if (instanceCountObj.ToString() == "0")
					{
						return _tmp;
					}
					// Templates that are floating-row tables or in the 面表 group are exempt from
					// the 9953 statements [0], [1] and [3]. Statement [2] runs for every template
					// further down.
					var templateList =
					AccessTools.ExecuteDataList<excelTemplateTable>(new excelTemplateTable(),
																	"select * from excelTemplateTable where templateCategory='浮动行表' or templateGroup='面表'", out _tmp);
					var templateListString = templateList.Select(p => p.templateNo).ToList();

					sqlArrary = GetSqlArrary(schoolBusiness, dictionary, 9953);

					if (!templateListString.Contains(templateNo))
					{
						EduClientTools.ExecuteDeleteErrorDataSql(sqlArrary[0], true, out _tmp);
						if (_tmp != "")
						{
							return "填写的报表内行数据校验信息插入失败" + _tmp;
						}
						EduClientTools.ExecuteDeleteErrorDataSql(sqlArrary[1], true, out _tmp);
						if (_tmp != "")
						{
							return "填写的报表内行数据校验信息插入失败" + _tmp;
						}
						EduClientTools.ExecuteDeleteErrorDataSql(sqlArrary[3], true, out _tmp);
						if (_tmp != "")
						{
							return "填写的报表内行数据校验信息插入失败" + _tmp;
						}
					}
					// When the template has power rows not flagged islastYearCancel = 1, the cells
					// defined for the template but not for this businessTypeNo are checked for
					// non-zero values in the school's first instance.
					sql = String.Format(@"select count(1)  from excelTemplatePower where templateNo='{0}' and islastYearCancel <>1", templateNo);
					var objCount = AccessTools.ExecuteScalar(sql, ref _tmp);
					if (int.Parse(objCount.ToString()) != 0)
					{
					    var instanceIDList =
					        AccessTools.ExecuteDataList<instanceTable>(new instanceTable(),
					                                                   String.Format(
					                                                   	@"select * from instanceTable where organizationNo='{2}' and businessTypeNo='{0}' and templateNo='{1}'", schoolBusiness.businessTypeNo, templateNo, schoolBusiness.organizationNo), out _tmp).Select(p=>p.instanceID).ToList();
					    // No instance for this school means no cell values to check, so the method
					    // returns _tmp.
					    if (!instanceIDList.Any())
					    {
					        return _tmp;
					    }
						var instanceID = instanceIDList[0];

						sql = String.Format(@"select a.* from 
                                      (select * from excelTemplatePower where templateNo='{1}')a
                                      left outer join 
                                      (select  * from excelTemplatePower where businessTypeNo='{0}' and templateNo='{1}' )b
                                      on a.DID=b.DID and a.columnTag=b.columnTag
                                      where  b.DID is null or b.columnTag is null", schoolBusiness.businessTypeNo, templateNo);
						var powerList = AccessTools.ExecuteDataList<excelTemplatePower>(new excelTemplatePower(), sql, out _tmp);
						foreach (var item in powerList)
						{
							sql = @"select  count(1) from {3} 
                                          where DID={0} and instanceID='{1}' and {2}<>0";
							sql = string.Format(sql, item.DID, "{" + instanceID + "}", item.columnTag, templateNo);
							var objCount2 = AccessTools.ExecuteScalar(sql, ref _tmp);
							if (int.Parse(objCount2.ToString()) != 0)
							{
								// Skips a cell whose message text, assembled here from the cell,
								// template and school, already exists in sysCheckInfo. This keeps
								// one entry per cell.
								sql = @"select  count(1) from sysCheckInfo 
                                              where expressType='机构编号为['+'{3}'+']办学类型为['+'{4}'+']学校报表编号为：['+'{2}'+']填写了不该填写的['+'{1}'+']列['+'{0}'+']行的单元格数据' ";
								sql = string.Format(sql, item.DID, item.columnTag, templateNo, schoolBusiness.organizationNo, schoolBusiness.businessTypeNo);
								var sqCount3 = AccessTools.ExecuteScalar(sql, ref _tmp);
								if (int.Parse(sqCount3.ToString()) == 0)
								{

									// Points the 9954 statements at this cell before they are
									// regenerated.
									dictionary["columnTag"] = item.columnTag;
									dictionary["instanceID"] = "{" + instanceID + "}";
									dictionary["DID"] = item.DID.ToString(CultureInfo.InvariantCulture);
									var sqlArrary6 = GetSqlArrary(schoolBusiness, dictionary, 9954);
									EduClientTools.ExecuteDeleteErrorDataSql(sqlArrary6[0], true, out _tmp);
									if (_tmp != "")
									{
										return "填写非当前办学类型区域数据校验信息插入失败" + _tmp;
									}
								}
							}
						}
					}

					// Cells whose expression is "*" are checked the same way. Any non-zero value
					// in the school's instance runs the 9954 statement for that cell.
					sql = String.Format(@"select count(1)  from excelTemplateCell  where templateNo='{0}' and expression='*'", templateNo);
					var objCount4 = AccessTools.ExecuteScalar(sql, ref _tmp);
					if (int.Parse(objCount4.ToString()) != 0 && !tList.Contains(templateNo))
					{
						sql = String.Format(@"select * from instanceTable where organizationNo='{2}' and businessTypeNo='{0}' and templateNo='{1}'", schoolBusiness.businessTypeNo, templateNo, schoolBusiness.organizationNo);
					    var instanceIDList = AccessTools.ExecuteDataList<instanceTable>(new instanceTable(),sql, out _tmp).Select(p=>p.instanceID).ToList();
                        if (!instanceIDList.Any())
                        {
                            return _tmp;
                        }
                        var instanceID = instanceIDList[0];
						var cellList = AccessTools.ExecuteDataList<excelTemplateCell>(new excelTemplateCell(), string.Format(@"select *  from excelTemplateCell  where templateNo='{0}' and expression='*'", templateNo), out _tmp);
						foreach (var item in cellList)
						{
							sql = @"select  count(1) from {3} where DID={0} and instanceID={1} and {2}<>0";
							sql = string.Format(sql, item.DID, "{" + instanceID + "}", item.columnTag, templateNo);
							var objCount1 = AccessTools.ExecuteScalar(sql, ref _tmp);
							// ExecuteScalar may return null, in which case the cell is skipped
							// rather than parsed.
							if (objCount1 != null)
							{
								if (int.Parse(objCount1.ToString()) != 0)
								{
									dictionary["columnTag"] = item.columnTag;
									dictionary["instanceID"] = "{" + instanceID + "}";
									dictionary["DID"] = item.DID.ToString(CultureInfo.InvariantCulture);
									var sqlArrary5 = GetSqlArrary(schoolBusiness, dictionary, 9954);
									EduClientTools.ExecuteDeleteErrorDataSql(sqlArrary5[0], true, out _tmp);
									if (_tmp != "")
									{
										return "填写只读单元格数据校验信息插入失败" + _tmp;
									}
								}
							}
						}
					}
					// The 9932 statements are split by template: element [0] is used for G311,
					// G313 and G315, [1] for G312, G314 and G316, and [2] for Z311. _tmp is tested
					// once after the branch that ran.
					var tenmplateNoList = new List<string> { "G311", "G312", "G313", "G314", "G315", "G316", "Z311" };
					if (tenmplateNoList.Contains(templateNo))
					{
						var sqlArrary7 = GetSqlArrary(schoolBusiness, dictionary, 9932);
						tenmplateNoList = new List<string> { "G311", "G313", "G315" };
						if (tenmplateNoList.Contains(templateNo))
						{
							EduClientTools.ExecuteDeleteErrorDataSql(sqlArrary7[0], true, out _tmp);
						}
						tenmplateNoList = new List<string> { "G312", "G314", "G316" };
						if (tenmplateNoList.Contains(templateNo))
						{
							EduClientTools.ExecuteDeleteErrorDataSql(sqlArrary7[1], true, out _tmp);
						}
						if (templateNo == "Z311")
						{
							EduClientTools.ExecuteDeleteErrorDataSql(sqlArrary7[2], true, out _tmp);
						}
						if (_tmp != "")
						{
							return "浮动行表专业信息填写错误校验信息插入失败" + _tmp;
						}
					}

					// Runs for every template that reaches this branch, including those exempt
					// from the other 9953 statements.
					EduClientTools.ExecuteDeleteErrorDataSql(sqlArrary[2], true, out _tmp);
					if (_tmp != "")
					{
						return "是否填写了重复表的数据校验信息插入失败" + _tmp;
					}

					// The year-system check (9931) applies to this separate list, which differs
					// from the 9932 list above by G315, G316, G317 and G318.
					tenmplateNoList = new List<string> { "G311", "G312", "G313", "G314", "G317", "G318", "Z311" };
					if (tenmplateNoList.Contains(templateNo))
					{
						var sqlArrary9 = GetSqlArrary(schoolBusiness, dictionary, 9931);
						EduClientTools.ExecuteDeleteErrorDataSql(sqlArrary9[0], true, out _tmp);
						if (_tmp != "")
						{
							return "浮动行表年制信息填写错误校验信息插入失败" + _tmp;
						}
					}

				}
			}
			return res;
		}
		/// <summary>
		/// 逻辑校验的sql版本
		/// </summary>
		/// <param name="templateNo"></param>
		/// <param name="regionAD"></param>
		/// <param name="appType"></param>
		private string InsertCheckInfoSql(string templateNo, string regionAD, int appType)
		{
			// SQL Server version of the insert step. It works set-wise across every school in the
			// region instead of one relation. The 111 and 112 templates do nothing. The
			// pseudo-template runs the school-level checks, the gList templates run the
			// basic-table checks, and every other template runs per-report checks. Failures return
			// a step-specific message plus the error text, and success returns "".
			var res = "";
			string sql;
			String[] sqlArrary;
			var schoolAttribConditionString = "";
			var tList = new List<string> { "J111", "Z111", "G111" };
			var dList = new List<string> { "J112", "Z112", "G112" };
			var gList = new List<string> { "JX31", "JX32", "JX2", "ZX311", "ZX211","GS2","GS3" };
			if (tList.Contains(templateNo))
			{
			}
			else if (dList.Contains(templateNo))
			{
			}

			else
			{
				// With appType other than 2, the user's dutyScope adds a filter that calls
				// existCollection in the data database with a fixed letter set. Scopes not listed
				// leave the filter empty.
				if (appType != 2)
				{
					if (EduClientTools.CurrentUser.dutyScope ==  "基础教育")
					{
						schoolAttribConditionString =
							string.Format("and {0}existCollection('ABCDM','any',xx)=1", EduClientTools.EduDataDBName + ". dbo.");
					}

					if (EduClientTools.CurrentUser.dutyScope == "中等职业教育")
					{
						schoolAttribConditionString =
							string.Format("and {0}existCollection('EFL','any',xx)=1", EduClientTools.EduDataDBName + ". dbo.");
					}
					if (EduClientTools.CurrentUser.dutyScope == "高等教育")
					{
						schoolAttribConditionString =
							string.Format("and {0}existCollection('GHIJK','any',xx)=1", EduClientTools.EduDataDBName + ". dbo.");
					}
				}

				// dataName gives the generated SQL its data-database prefix. appType is stored as
				// invariant-culture text.
				var dictionary = new Dictionary<string, string>
	                             	{
	                             		{"templateNo", templateNo},
	                             		{"regionAD", regionAD},
	                             		{"schoolAttribConditionString", schoolAttribConditionString},
	                             		{"keyID", ""},
	                             		{"enumerateValueStr", ""},
	                             		{"columnTag", ""},
	                             		{"instanceID", ""},
	                             		{"DID", "0"},
	                             		{"appType", appType.ToString(CultureInfo.InvariantCulture)},
	                             		{"dataName", EduClientTools.EduDataDBName + ".dbo."}
	                             	};
				// Drops leftover tmp and tmp112 tables, found through the data database's 表信息
				// table, so the SELECT INTO statements below can create them again. Element [0] of
				// the count result is read directly.
				sql = string.Format("select count(1) from {0}表信息 where 表名 = 'tmp'", EduClientTools.EduDataDBName + "..");
				var getTmp = Tools.GetSqlListString(sql, ref res, 3600)[0];
				if (getTmp != "0")
				{
					sql = string.Format("drop table {0}tmp", EduClientTools.EduDataDBName + "..");
					Tools.ExecSql(sql, 36000);
				}
				sql = string.Format("select count(1) from {0}表信息 where 表名 = 'tmp112'", EduClientTools.EduDataDBName + "..");
				var getTmp112 = Tools.GetSqlListString(sql, ref res, 3600)[0];
				if (getTmp112 != "0")
				{
					sql = string.Format("drop table {0}tmp112", EduClientTools.EduDataDBName + "..");
					Tools.ExecSql(sql, 36000);
				}
				// Builds tmp from the region's schools that have an instance of this template. The
				// CASE picks the region field by appType, and left(..., len(regionAD)) = regionAD
				// is a prefix match. Example: appType 0 with regionAD "3301" matches a
				// statisticsPath of "330102…". {4} appends the dutyScope filter.
				sql = @"SELECT a.businessTypeNo,a.organizationNo,a.businessID,businessLevel,isNetSchool,ownerTypeNo,isExistsDoubleLanguage,isLastYearCancel,isNation,gatherOrganizationNo 
                                    INTO {0}tmp 
                                    FROM
                                 (SELECT businessTypeNo,organizationNo,businessID,businessLevel,isNetSchool,ownerTypeNo,isExistsDoubleLanguage,isLastYearCancel,isNation,gatherOrganizationNo 
                                    FROM {0}schoolBusinessRelation
                                   WHERE left(CASE  WHEN {1} = 0 THEN statisticsPath
                                                    WHEN {1} = 1 THEN gatherRegionA+gatherRegionB+gatherRegionC+gatherRegionD+gatherRegionE
                                                    WHEN {1} = 2 THEN convert(NVARCHAR(50),businessID) END ,len('{2}')) = '{2}'{4})a
                                   inner join  
                                 (SELECT organizationNo,businessTypeNo 
                                    FROM {0}instanceTable
                                   WHERE templateNo='{3}')b
                                      ON a.organizationNo=b.organizationNo and a.businessTypeNo=b.businessTypeNo";
				sql = string.Format(sql, EduClientTools.EduDataDBName + "..", appType, regionAD, templateNo, schoolAttribConditionString);

				res = Tools.ExecSql(sql, 36000);
				if (res != "")
				{
					return "获得指定报表有实例的学校数据失败" + res;
				}

				// A null relation turns every relation placeholder into "". newID still receives a
				// fresh GUID on each call.
				sqlArrary = GetSqlArrary(null, dictionary, 9953);

				var sqlArrary2 = GetSqlArrary(null, dictionary, 9951);

				var sqlArrary4 = GetSqlArrary(null, dictionary, 9901);
				if (templateNo == "唯一校验")
				{
					// For the pseudo-template, tmp112 is built from the region's schools that have
					// any schoolInfo rows. The loop over businessList below filters on it.
					sql = @"SELECT a.businessTypeNo,a.organizationNo,businessID,ownerTypeNo,a.isLastYearCancel,a.businessLevel
                                        INTO {0}tmp112 
                                        FROM
                                     (SELECT businessTypeNo,organizationNo,businessID,ownerTypeNo,isLastYearCancel,businessLevel
                                        FROM {0}schoolBusinessRelation
                                       WHERE left(CASE  WHEN {1} = 0 THEN statisticsPath
                                                        WHEN {1} = 1 THEN gatherRegionA+gatherRegionB+gatherRegionC+gatherRegionD+gatherRegionE
                                                        WHEN {1} = 2 THEN convert(NVARCHAR(50),businessID) END ,len('{2}')) = '{2}'{3})a
                                       inner join  
                                     (SELECT distinct organizationNo,businessTypeNo 
                                        FROM {0}schoolInfo)b
                                          ON a.organizationNo=b.organizationNo and a.businessTypeNo=b.businessTypeNo";
					sql = string.Format(sql, EduClientTools.EduDataDBName + "..", appType, regionAD, schoolAttribConditionString);
					res = Tools.ExecSql(sql, 36000);
					if (res != "")
					{
						return "获得指定报表有实例的学校数据失败" + res;
					}
					EduClientTools.ExecuteDeleteErrorDataSql(sqlArrary4[0], true, out _tmp);
					if (_tmp != "")
					{
						return "应该填写的报表是否全部填写校验信息插入失败" + _tmp;
					}

					EduClientTools.ExecuteDeleteErrorDataSql(sqlArrary2[0], true, out _tmp);
					if (_tmp != "")
					{
						return "是否填写了不该填写的报表的数据校验信息插入失败" + _tmp;
					}
					// The school-level steps run in a fixed sequence, and the first non-empty _tmp
					// ends the method. The 9952 elements run in the order [0], [3], [1].
					var sqlArrary3 = GetSqlArrary(null, dictionary, 9902);
					EduClientTools.ExecuteDeleteErrorDataSql(sqlArrary3[0], true, out _tmp);
					if (_tmp != "")
					{
						return "111表是否全部填写校验信息插入失败" + _tmp;
					}
					var sqlArrary5 = GetSqlArrary(null, dictionary, 9903);
					EduClientTools.ExecuteDeleteErrorDataSql(sqlArrary5[0], true, out _tmp);
					if (_tmp != "")
					{
						return "112表必须填写的非指标数据是否填写校验信息插入失败" + _tmp;
					}
					EduClientTools.ExecuteDeleteErrorDataSql(sqlArrary4[1], true, out _tmp);
					if (_tmp != "")
					{
						return "112表是否没有填写校验信息插入失败" + _tmp;
					}
					var sqlArrary6 = GetSqlArrary(null, dictionary, 9952);
					EduClientTools.ExecuteDeleteErrorDataSql(sqlArrary6[0], true, out _tmp);
					if (_tmp != "")
					{
						return "112表是否存在重复指标填写校验信息插入失败" + _tmp;
					}
					EduClientTools.ExecuteDeleteErrorDataSql(sqlArrary6[3], true, out _tmp);
					if (_tmp != "")
					{
						return "112表指标填写的数据类型是否正确校验信息插入失败" + _tmp;
					}
					EduClientTools.ExecuteDeleteErrorDataSql(sqlArrary6[1], true, out _tmp);
					if (_tmp != "")
					{
						return "112表字符指标填写的数据是否为指定值校验信息插入失败" + _tmp;
					}
					var sqlArrary7 = GetSqlArrary(null, dictionary, 9912);
					EduClientTools.ExecuteDeleteErrorDataSql(sqlArrary7[0], true, out _tmp);
					if (_tmp != "")
					{
						return "112表特定指标逻辑校验信息插入失败" + _tmp;
					}
					var sqlArrary8 = GetSqlArrary(null, dictionary, 9911);
					EduClientTools.ExecuteDeleteErrorDataSql(sqlArrary8[0], true, out _tmp);
					if (_tmp != "")
					{
						return "112表特定指标逻辑校验信息插入失败" + _tmp;
					}
					var sqlArrary9 = GetSqlArrary(null, dictionary, 9913);
					EduClientTools.ExecuteDeleteErrorDataSql(sqlArrary9[0], true, out _tmp);
					if (_tmp != "")
					{
						return "112表特定指标逻辑校验信息插入失败" + _tmp;
					}
					var sqlArrary10 = GetSqlArrary(null, dictionary, 9914);
					EduClientTools.ExecuteDeleteErrorDataSql(sqlArrary10[0], true, out _tmp);
					if (_tmp != "")
					{
						return "112表特定指标逻辑校验信息插入失败" + _tmp;
					}
					var sqlArrary11 = GetSqlArrary(null, dictionary, 9915);
					EduClientTools.ExecuteDeleteErrorDataSql(sqlArrary11[0], true, out _tmp);
					if (_tmp != "")
					{
						return "112表特定指标逻辑校验信息插入失败" + _tmp;
					}
					var sqlArrary12 = GetSqlArrary(null, dictionary, 9916);
					EduClientTools.ExecuteDeleteErrorDataSql(sqlArrary12[0], true, out _tmp);
					if (_tmp != "")
					{
						return "112表特定指标逻辑校验校验信息插入失败" + _tmp;
					}

					// Region schools are selected as in the SQL above. appType 2 matches
					// businessID, 1 matches the gatherRegion prefix and 0 matches the
					// statisticsPath prefix. Any other appType leaves the list empty.
					var businessList = new List<schoolBusinessRelation>();
					if (appType == 2)
					{
						businessList = EduClientTools.DataDB.schoolBusinessRelation.Where(p => p.businessID.ToString() == regionAD).ToList();
					}
					if (appType == 1)
					{
						businessList = EduClientTools.DataDB.schoolBusinessRelation.Where(p => (p.gatherRegionA + p.gatherRegionB + p.gatherRegionC + p.gatherRegionD + p.gatherRegionE).Substring(0, regionAD.Length) == regionAD).ToList();
					}
					if (appType == 0)
					{
						businessList = EduClientTools.DataDB.schoolBusinessRelation.Where(p => p.statisticsPath.Substring(0, regionAD.Length) == regionAD).ToList();
					}

					// Schools missing from tmp112 are skipped. Each remaining school regenerates
					// 9952 with its own relation and runs element [2].
					foreach (var o in businessList)
					{
						sql = string.Format(@"SELECT organizationNo 
                                            FROM {0}tmp112 
                                           WHERE organizationNo='{1}' and businessTypeNo='{2}' ", EduClientTools.EduDataDBName + "..", o.organizationNo, o.businessTypeNo);
						var schoolList = Tools.GetSqlListString(sql, ref _tmp, 3600);
						if (!schoolList.Any())
						{
							continue;
						}
						sqlArrary = GetSqlArrary(o, dictionary, 9952);
						EduClientTools.ExecuteDeleteErrorDataSql(sqlArrary[2], true, out _tmp);
						if (_tmp != "")
						{
							return "112表是否存在多余指标填写校验信息插入失败" + _tmp;
						}
					}

					// Runs once after the per-school loop, whatever the number of schools.
					EduClientTools.ExecuteDeleteErrorDataSql(sqlArrary4[2], true, out _tmp);
					if (_tmp != "")
					{
						return "112表应填写的指标是否没有填写校验信息插入失败" + _tmp;
					}
				}

				else if (gList.Contains(templateNo))
				{
					
						// These five templates use 9901 element [3]. GS2 and GS3 use element [4].
						if (templateNo == "JX31" || templateNo == "JX32" || templateNo == "JX2" || templateNo == "ZX311" || templateNo == "ZX211")
						{
							EduClientTools.ExecuteDeleteErrorDataSql(sqlArrary4[3], true, out _tmp);
							if (_tmp != "")
							{
								return "县基表是否填写校验信息插入失败" + _tmp;
							}
						}
						if (templateNo == "GS2" || templateNo == "GS3" )
						{
							EduClientTools.ExecuteDeleteErrorDataSql(sqlArrary4[4], true, out _tmp);
							if (_tmp != "")
							{
								return "高等教育省基表是否填写校验信息插入失败" + _tmp;
							}
						}
				}

				else
				{
				    // Deletes rows from the template's table whose instanceID is no longer in
				    // instanceTable for this template. EXCEPT gives the orphaned IDs.
				    sql = string.Format(@"DELETE 
                                    FROM {0}{1}
                                   WHERE instanceID in (
                                  SELECT DISTINCT instanceID 
                                    FROM {0}{1}
                                  EXCEPT
                                  SELECT DISTINCT instanceID  
                                    FROM instanceTable 
                                   WHERE templateNo='{1}')",
				                        EduClientTools.EduDataDBName + "..",
				                        templateNo);
					res = Tools.ExecSql(sql, 36000);
					if (res != "")
					{
						return "删除报表内不存在于实例表的数据失败" + res;
					}

					// The 9954 statements run here once for all schools. Element [0] runs when
					// power rows exist, and [1] when "*" cells exist. They are not run cell by
					// cell as in the Access version.
					var sqlArrary1 = GetSqlArrary(null, dictionary, 9954);
					var powerList =
					    EduClientTools.DataDB.excelTemplatePower.Where(
					        p => p.templateNo == templateNo && p.isLastYearCancel != 1).ToList();
					if (powerList.Count() != 0)
					{
						EduClientTools.ExecuteDeleteErrorDataSql(sqlArrary1[0], false, out _tmp);
						if (_tmp != "")
						{
							return "填写非当前办学类型区域数据校验信息插入失败" + _tmp;
						}
					}
				    var cellList =
				        EduClientTools.DataDB.excelTemplateCell.Where(
				            p => p.templateNo == templateNo && p.expression == "*").ToList();
					if (cellList.Count() != 0)
					{
						EduClientTools.ExecuteDeleteErrorDataSql(sqlArrary1[1], false, out _tmp);
						if (_tmp != "")
						{
							return "填写只读单元格数据校验信息插入失败" + _tmp;
						}
					}
					// Floating-row templates and 面表 group templates are exempt from the 9953
					// statements [0], [1] and [3].
					var templateList =
						 EduClientTools.DataDB.excelTemplateTable.Where(p => p.templateCategory == "浮动行表" || p.templateGroup == "面表").
							 Select(p => p.templateNo).ToList();

					sqlArrary = GetSqlArrary(null, dictionary, 9953);
					if (!templateList.Contains(templateNo))
					{
						EduClientTools.ExecuteDeleteErrorDataSql(sqlArrary[0], true, out _tmp);
						if (_tmp != "")
						{
							return "在填写的报表内行数据校验校验信息插入失败" + _tmp;
						}
						EduClientTools.ExecuteDeleteErrorDataSql(sqlArrary[1], true, out _tmp);
						if (_tmp != "")
						{
							return "在填写的报表内行数据校验信息插入失败" + _tmp;
						}
						EduClientTools.ExecuteDeleteErrorDataSql(sqlArrary[3], true, out _tmp);
						if (_tmp != "")
						{
							return "在填写的报表内行数据校验信息插入失败" + _tmp;
						}
					}
					// Runs for every template in this branch, exempt or not.
					EduClientTools.ExecuteDeleteErrorDataSql(sqlArrary[2], true, out _tmp);
					res = Tools.ExecSql(sql, 36000);
					if (res != "")
					{
						return "是否填写了重复表的数据校验信息插入失败" + res;
					}
					// 9931 covers the year-system list. 9932 below picks element [0], [1] or [2]
					// by template, as in the Access version.
					var tenmplateNoList = new List<string> { "G311", "G312", "G313", "G314", "G317", "G318", "Z311" };
					if (tenmplateNoList.Contains(templateNo))
					{
						var sqlArrary7 = GetSqlArrary(null, dictionary, 9931);
						EduClientTools.ExecuteDeleteErrorDataSql(sqlArrary7[0], true, out _tmp);
						if (_tmp != "")
						{
							return "浮动行表年制信息填写错误校验信息插入失败" + _tmp;
						}
					}

					tenmplateNoList = new List<string> { "G311", "G312", "G313", "G314", "G315", "G316", "Z311" };
					if (tenmplateNoList.Contains(templateNo))
					{
						var sqlArrary9 = GetSqlArrary(null, dictionary, 9932);
						if (templateNo == "G311" || templateNo == "G313" || templateNo == "G315")
						{
							EduClientTools.ExecuteDeleteErrorDataSql(sqlArrary9[0], true, out _tmp);
						}
						if (templateNo == "G312" || templateNo == "G314" || templateNo == "G316")
						{
							EduClientTools.ExecuteDeleteErrorDataSql(sqlArrary9[1], true, out _tmp);
						}
						if (templateNo == "Z311")
						{
							EduClientTools.ExecuteDeleteErrorDataSql(sqlArrary9[2], true, out _tmp);
						}
						if (_tmp != "")
						{
							return "浮动行表专业信息填写错误校验信息插入失败" + _tmp;
						}
					}

				}
			}
			// Holds "" after a full pass, or after the no-op 111/112 branches.
			return res;
		}
		/// <summary>
		/// 逻辑校验的access版本
		/// </summary>
		/// <param name="templateNo"></param>
		/// <param name="regionAd"></param>
		/// <param name="checkType"></param>
		private string CheckAccess(string templateNo, string regionAd, string checkType)
		{
			// Access version of the per-template check. The 111 and 112 templates and the
			// pseudo-template return "". For other templates it loads the check expressions for
			// the template and checkType in expressId order, generates each one's SQL for the
			// school's instance, and executes it. Every failure adds one line to res, so all
			// expressions run even after an error.
			string res;
			if (templateNo == "J111" || templateNo == "J112" || templateNo == "Z111" || templateNo == "Z112" || templateNo == "G111" || templateNo == "G112" || templateNo == "唯一校验")
			{
				res = "";
			}
			else
			{
				// Single throws unless exactly one template-instance pair matches this template
				// and businessID.
				var instanceID =
					EduClientMiniTool.TemplateAndInstances.Where(
						p => p.templateNo == templateNo && p.businessID.ToString() == regionAd).Select(p => p.instanceID).Single().
						ToString();
				var checkExpressList =
				    AccessTools.ExecuteDataList<excelTemplateCheckExpress>(new excelTemplateCheckExpress(),
				        $@"select * from excelTemplateCheckExpress where checkTemplateNo = '{templateNo}' and expressType='{checkType}' order by expressId ",
				        out _tmp);
				res = "";

				foreach (var item in checkExpressList)
				{
					var sqlStr = "";
					try
					{
					    sqlStr = EduClientMiniTool.GenerateCheckString(item, instanceID);
					}
					catch (Exception ex)
					{
					    // A line looks like
					    // "{templateNo}中expressID的为{expressID}的校验创建SQL失败:【message】", with newlines
					    // removed from the message.
					    res += $"{templateNo}中expressID的为{item.expressID}的校验创建SQL失败:【{ex.Message.Replace("\n", "")}】\n";
					}

					AccessTools.ExecuteNonQuery(sqlStr, out _tmp);

					// An error whose text contains the Access "query too complex" message is not
					// recorded here. It is retried below instead.
					if (_tmp != "" && !_tmp.Replace("\n", "").Contains("查询过于复杂"))
					{
						res += $"{templateNo}中expressID的为{item.expressID}的校验执行失败:【{_tmp.Replace("\n", "")}】\n";
					}

					if (_tmp.Replace("\n", "").Contains("查询过于复杂"))
					{
					    // The retry removes every "_V" from the statement and runs it through
					    // ExecuteDataList. Only an error from the retry is recorded.
					    sqlStr = sqlStr.Replace("_V", "");
						AccessTools.ExecuteDataList<sysCheckInfo>(new sysCheckInfo(), sqlStr, out _tmp);
						if (_tmp != "")
							res += $"{templateNo}中expressID的为{item.expressID}的校验信息插入失败:【{_tmp.Replace("\n", "")}】\n";
					}

				}
			}
			return res;
		}

		/// <summary>
		/// 获得sql字符串和条件字符串
		/// </summary>
		/// <param name="schoolBusinessRelation"></param>
		/// <param name="dictionary"></param>
		/// <param name="expressID"></param>
		private string[] GetSqlArrary(schoolBusinessRelation schoolBusinessRelation, Dictionary<string, string> dictionary, int expressID)
		{
			// Picks the one configured expression for this expressID and back end, where isAccess
			// is 1 in Access mode and 0 for SQL Server. Single throws if none or several match.
			var no = EduClientTools.IsLoadFromAccess ? 1 : 0;
			var checkExpressFind = EduClientTools.CheckExpressDetailList.Single(p => p.expressID == expressID && p.isAccess == no);
			// findParam lists placeholder names separated by '|'. The name at position i fills {i}
			// in findSql. Example: findParam "templateNo|newID" fills {0} with
			// dictionary["templateNo"] and {1} with a fresh braced GUID.
			var findParam = checkExpressFind.findParam.Split('|');
			var param = new string[findParam.Count()];
			for (var i = 0; i < findParam.Count(); i++)
			{

				switch (findParam[i])

				{
					case "businessTypeNo":
						param[i] = schoolBusinessRelation == null ? "" : schoolBusinessRelation.businessTypeNo;
						break;
					case "organizationNo":
						param[i] = schoolBusinessRelation == null ? "" : schoolBusinessRelation.organizationNo;
						break;
					case "gatherOrganizationNo":
						// Characters 2 and 3 of gatherOrganizationNo, the same slice SpecialChecks
						// takes for schools. Example: "33110000" gives "11". Shorter values make
						// Substring throw.
						param[i] = schoolBusinessRelation == null ? "" : schoolBusinessRelation.gatherOrganizationNo.Substring(2, 2);
						break;
					case "businessID":
						param[i] = schoolBusinessRelation == null ? "" : "{" + schoolBusinessRelation.businessID + "}";
						break;
					case "isNetSchool":
						param[i] = schoolBusinessRelation == null ? "" : schoolBusinessRelation.isNetSchool.ToString(CultureInfo.InvariantCulture);
						break;
					case "ownerTypeNo":
						param[i] = schoolBusinessRelation == null ? "" : schoolBusinessRelation.ownerTypeNo;
						break;
					case "isExistsDoubleLanguage":
						param[i] = schoolBusinessRelation == null ? "" : schoolBusinessRelation.isExistsDoubleLanguage.ToString(CultureInfo.InvariantCulture);
						break;
					case "isLastYearCancel":
						param[i] = schoolBusinessRelation == null ? "" : schoolBusinessRelation.isLastYearCancel.ToString(CultureInfo.InvariantCulture);
						break;
					case "isNation":
						param[i] = schoolBusinessRelation == null ? "" : schoolBusinessRelation.isNation.ToString(CultureInfo.InvariantCulture);
						break;
					case "newID":
						param[i] = "{" + Guid.NewGuid() + "}";
						break;
					default:
						// Any other name is read from the dictionary. A name it lacks throws
						// KeyNotFoundException.
						param[i] = dictionary[findParam[i]];
						break;
				}
				
			}
			// findSql may hold several statements separated by '&'. Callers index the resulting
			// array, so the element order is set by the configured text.
			return string.Format(checkExpressFind.findSql, param).Split('&');
		}
		#endregion
	}
}
