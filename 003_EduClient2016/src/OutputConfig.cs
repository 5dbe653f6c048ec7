using System;
using ALF.SYSTEM.DataModel;

namespace EduClient2016
{
    /// <summary>
    /// 实体： 数据上报配置文件相关信息实体类
    /// 文件仅用于控制数据上报配置文件上报范围
    /// 1. 统计类别（即填报人员类型或填报层级，取值0：校级；1：市级；2：区县级；3：省级；4：全国）
    /// 2. 文件格式（配置文件的不同类型，取值0：全部；1：区划文件；2：年报；3：半年报...）
    /// 3. 性质类型（产生配置文件时选择的性质类型）
    /// 4. 保存路径（配置文件所存储的原始路径，路径包括文件名）
    /// 5. 统计范围（配置文件只对该区划范围代码及填报人员范围开放）
    /// 6. 配置文件类型（不同的配置文件类型，即第三方文件、横表数据等）
    /// </summary>
    /// <seealso cref="System.Object" />
    [Serializable]
    public class OutputConfig
    {
        /// <summary>
        /// The private fields have Chinese names, and [Serializable] stores fields by those names.
        /// Renaming one breaks reading files already written.
        /// </summary>
        private int _类别;

        private ConfigFileFormat _文件格式;

        private string _学校属性;

        private string _保存路径;

        private string _统计范围;

        /// <summary>
        /// The organization type is kept as a string, so the values 1, 2 and 3 are stored and
        /// compared as text, for example "1".
        /// </summary>
        private string _返回本次统计的类型;

        private ConfigFileType _配置文件类型;

        /// <summary>
        /// 统计类别（即填报人员类型或填报层级，取值0：校级；1：市级；2：区县级；3：省级；4：全国）
        /// </summary>
        /// <value>The 统计类别.</value>
        public int appType { get => _类别; set => _类别 = value; }

        /// <summary>
        /// 文件格式（配置文件的不同类型，取值0：全部；1：区划文件；2：年报；3：半年报...）
        /// </summary>
        /// <value>The 文件格式.</value>
        public ConfigFileFormat configFileFormat { get => _文件格式; set => _文件格式 = value; }

        /// <summary>
        /// 性质类型（产生配置文件时选择的性质类型）
        /// </summary>
        public string schoolAttrib { get => _学校属性; set => _学校属性 = value; }


        /// <summary>
        /// 保存路径（配置文件所存储的原始路径，路径包括文件名）
        /// </summary>
        /// <value>The 保存路径.</value>
        public string savePath { get => _保存路径; set => _保存路径 = value; }


        /// <summary>
        /// 统计范围（配置文件只对该区划范围代码及填报人员范围开放）
        /// </summary>
        /// <value>The 组织机构编号_用于标识填报人等相关信息.</value>
        public string organizationInfo { get => _统计范围; set => _统计范围 = value; }


        /// <summary>
        /// Gets or sets the 返回本次统计的类型，值为机构类型1=教育系统，2=教育局，3=调查单位.
        /// </summary>
        /// <value>The 返回本次统计的类型，值为机构类型1=教育系统，2=教育局，3=调查单位.</value>
        public string outputOrganizationType { get => _返回本次统计的类型; set => _返回本次统计的类型 = value; }

        /// <summary>
        /// 配置文件类型（不同的配置文件类型，即第三方文件、横表数据等）
        /// </summary>
        /// <value>The 配置文件类型.</value>
        public ConfigFileType configFileType { get => _配置文件类型; set => _配置文件类型 = value; }
    }
}
