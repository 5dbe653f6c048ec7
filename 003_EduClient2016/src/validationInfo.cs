/*
 * Holds one validation expression together with the two form instances it concerns: the checked
 * form and a related form, each with template, business and instance identifiers. It also carries
 * the expression's type, regions, operator, content, condition and message, and the organization
 * it was run for. Every property simply reads or writes its private field, with no checks and no
 * links between properties. Unset strings are null, numbers are 0 and GUIDs are Guid.Empty.
 */
using ALF.MSSQL;
using System;

namespace EduClient2016
{
    /// <summary>
    /// Instances start empty; whoever fills them must keep the related fields consistent.
    /// </summary>
    public class ValidationInfo
    {
        /// <summary>
        /// Fields of the checked form; they start null or Guid.Empty until assigned.
        /// </summary>
        private string _templateNo = null;
        private string _templateName = null;
        private string _templateNoDisplay = null;
        private string _businessType = null;
        private string _businessTypeNo = null;
        private Guid _instanceID = Guid.Empty;

        /// <summary>
        /// Same set of fields, but for the related form; nothing copies values between the two
        /// groups.
        /// </summary>
        private string _templateNoRelation = null;
        private string _templateNameRelation = null;
        private string _templateNoDisplayRelation = null;
        private string _businessTypeRelation = null;
        private string _businessTypeNoRelation = null;
        private Guid _instanceIDRelation = Guid.Empty;

        /// <summary>
        /// The two integer fields start at 0, and the string fields below start null.
        /// </summary>
        private int _DID = 0;
        private int _expressID = 0;
        private string _expressType = null;
        private string _leftRegion = null;
        private string _expressOperator = null;
        private string _rightRegion = null;
        private string _expressContent = null;
        private string _expressCondition = null;
        private string _expressMessage = null;
        private string _developDescription = null;
        private string _regionA = null;
        private string _regionB = null;
        private string _regionC = null;
        private string _organizationNo = null;
        private string _organizationName = null;
        /// <summary>
        /// Stored apart from the organization number and name above; changing one does not update
        /// the others.
        /// </summary>
        private schoolReportHead _organization = null;

        /// <summary>
        /// 模板编号
        /// </summary>
        public string templateNo
        {
            get { return this._templateNo; }
            set { this._templateNo = value; }
        }
        /// <summary>
        /// 模板名称
        /// </summary>
        public string templateName
        {
            get { return this._templateName; }
            set { this._templateName = value; }
        }
        /// <summary>
        /// 简易模板名称
        /// </summary>
        public string templateNoDisplay
        {
            get { return this._templateNoDisplay; }
            set { this._templateNoDisplay = value; }
        }
        /// <summary>
        /// 业务类型
        /// </summary>
        public string businessType
        {
            get { return this._businessType; }
            set { this._businessType = value; }
        }
        /// <summary>
        /// 业务编码
        /// </summary>
        public string businessTypeNo
        {
            get { return this._businessTypeNo; }
            set { this._businessTypeNo = value; }
        }        
        /// <summary>
        /// 表单实例ID
        /// </summary>
        public Guid instanceID
        {
            // Guid.Empty shows that no instance was assigned; compare with Guid.Empty rather than
            // null.
            get { return this._instanceID; }
            set { this._instanceID = value; }
        }

        /// <summary>
        /// 模板编号（关联数据）
        /// </summary>
        public string templateNoRelation
        {
            get { return this._templateNoRelation; }
            set { this._templateNoRelation = value; }
        }
        /// <summary>
        /// 模板名称（关联数据）
        /// </summary>
        public string templateNameRelation
        {
            get { return this._templateNameRelation; }
            set { this._templateNameRelation = value; }
        }
        /// <summary>
        /// 简易模板名称（关联数据）
        /// </summary>
        public string templateNoDisplayRelation
        {
            get { return this._templateNoDisplayRelation; }
            set { this._templateNoDisplayRelation = value; }
        }
        /// <summary>
        /// 业务类型（关联数据）
        /// </summary>
        public string businessTypeRelation
        {
            get { return this._businessTypeRelation; }
            set { this._businessTypeRelation = value; }
        }
        /// <summary>
        /// 业务编码（关联数据）
        /// </summary>
        public string businessTypeNoRelation
        {
            get { return this._businessTypeNoRelation; }
            set { this._businessTypeNoRelation = value; }
        }
        /// <summary>
        /// 表单实例ID（关联数据）
        /// </summary>
        public Guid instanceIDRelation
        {
            // Also stays Guid.Empty when the expression has no related form, unless a caller sets
            // it.
            get { return this._instanceIDRelation; }
            set { this._instanceIDRelation = value; }
        }

        /// <summary>
        /// 采集记录唯一标识
        /// </summary>
        public int DID
        {
            // Stays 0 until set, so 0 cannot be told apart from an unset value.
            get { return this._DID; }
            set { this._DID = value; }
        }
        /// <summary>
        /// 表达式唯一ID
        /// </summary>
        public int expressID
        {
            // 0 is also the default here, with the same ambiguity.
            get { return this._expressID; }
            set { this._expressID = value; }
        }
        /// <summary>
        /// 表达式类别
        /// </summary>
        public string expressType
        {
            get { return this._expressType; }
            set { this._expressType = value; }
        }
        /// <summary>
        /// 左单元编码区域
        /// </summary>
        public string leftRegion
        {
            // Stored as a string as given; the setter does not parse or check it.
            get { return this._leftRegion; }
            set { this._leftRegion = value; }
        }
        /// <summary>
        /// 操作符区域
        /// </summary>
        public string expressOperator
        {
            // Kept as text; nothing here checks the operator against left and right regions.
            get { return this._expressOperator; }
            set { this._expressOperator = value; }
        }
        /// <summary>
        /// 右单元编码区域
        /// </summary>
        public string rightRegion
        {
            get { return this._rightRegion; }
            set { this._rightRegion = value; }
        }
        /// <summary>
        /// 表达式内容
        /// </summary>
        public string expressContent
        {
            // Kept alongside the region and operator fields; nothing rebuilds it from them or
            // checks that it matches them.
            get { return this._expressContent; }
            set { this._expressContent = value; }
        }
        /// <summary>
        /// 校验执行时的条件
        /// </summary>
        public string expressCondition
        {
            // Null means no condition was assigned; this class does not evaluate it.
            get { return this._expressCondition; }
            set { this._expressCondition = value; }
        }
        /// <summary>
        /// 报错信息
        /// </summary>
        public string expressMessage
        {
            // The text is stored as given, with no formatting or substitution.
            get { return this._expressMessage; }
            set { this._expressMessage = value; }
        }
        /// <summary>
        /// 业务说明
        /// </summary>
        public string developDescription
        {
            get { return this._developDescription; }
            set { this._developDescription = value; }
        }
        /// <summary>
        /// 左区域单元格
        /// </summary>
        public string regionA
        {
            // regionA, regionB and regionC are separate from leftRegion and rightRegion; setting
            // one does not change the other.
            get { return this._regionA; }
            set { this._regionA = value; }
        }
        /// <summary>
        /// 右区域单元格
        /// </summary>
        public string regionB
        {
            get { return this._regionB; }
            set { this._regionB = value; }
        }
        /// <summary>
        /// 校验区域单元格
        /// </summary>
        public string regionC
        {
            get { return this._regionC; }
            set { this._regionC = value; }
        }
        /// <summary>
        /// 学校机构代码
        /// </summary>
        public string organizationNo
        {
            // Setting this does not look up or change organization or organizationName.
            get { return this._organizationNo; }
            set { this._organizationNo = value; }
        }
        /// <summary>
        /// 学校名称
        /// </summary>
        public string organizationName
        {
            get { return this._organizationName; }
            set { this._organizationName = value; }
        }
        /// <summary>
        /// 学校
        /// </summary>
        public schoolReportHead organization
        {
            // Null until assigned; callers reading its members must check for null first.
            get { return this._organization; }
            set { this._organization = value; }
        }
    }
}
