/*
 * A serializable description of one update package. It covers the data year, minimum application
 * and config versions, execution order, current version and config file type. It also carries the
 * school attribute, the file's name, size, title and description, a local directory, and an error
 * message slot. Every property is a plain pass-through to its backing field.
 */
using System;
using ALF.SYSTEM.DataModel;

namespace EduClient2016
{
    [Serializable] //序列化
    //更新信息类
    public class UpdateFile
    {

        private int _recordYear;
        //数据年度
        public int recordYear { get => _recordYear; set => _recordYear = value; }

        /// <summary>
        /// Versions are held as double, so 1.10 and 1.1 are the same value. Numeric comparison also
        /// treats 1.9 as greater than 1.10.
        /// </summary>
        private double _mustSoftVer;
        //最低应用程序版本
        public double mustSoftVer { get => _mustSoftVer; set => _mustSoftVer = value; }

        private double _mustDBVer;
        //最低配置文件版本
        public double mustDBVer { get => _mustDBVer; set => _mustDBVer = value; }

        private int _sequenceID;
        //执行次序
        public int sequenceID { get => _sequenceID; set => _sequenceID = value; }

        private double _Ver;
        //当前版本号
        public double ver { get => _Ver; set => _Ver = value; }

        private ConfigFileType _configFileType;
        //更新文件类型
        public ConfigFileType configFileType { get => _configFileType; set => _configFileType = value; }

        private string _schoolAttrib;
        //学校属性
        public string schoolAttrib { get => _schoolAttrib; set => _schoolAttrib = value; }


        private string _fileName;
        //更新文件名
        public string fileName { get => _fileName; set => _fileName = value; }

        /// <summary>
        /// Held as int, so no size above int.MaxValue (2,147,483,647) can be stored.
        /// </summary>
        private int _fileSize;
        //更新文件大小
        public int fileSize { get => _fileSize; set => _fileSize = value; }

        private string _title;
        //更新文件显示标题
        public string title { get => _title; set => _title = value; }

        private string _describe;
        //更新文件描述
        public string describe { get => _describe; set => _describe = value; }


        /// <summary>
        /// Fields without an access modifier are private.
        /// </summary>
        string _currentPath;
        //本地文件目录
        public string currentPath { get => _currentPath; set => _currentPath = value; }

        string _errMessage;
        //错误信息
        public string errMessage { get => _errMessage; set => _errMessage = value; }


    }
}
