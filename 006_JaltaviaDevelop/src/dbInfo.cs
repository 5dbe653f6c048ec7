/*
 * Holds the sc.exe start words and a bindable record of one database. Every dbInfo setter stores
 * its value and then raises PropertyChanged with its own property name, so bound views refresh.
 */
namespace Jaltavia.Develop
{
    /// <summary>
    /// 服务启动类型, the words that sc.exe takes after "start=".
    /// </summary>
    public enum startType { auto, demand, disabled, system, boot }

    /// <summary>
    /// One attached database: ExecuteQuery fills the columns of master.sys.master_files, and
    /// refreshDbInfoList adds the log file and the state text.
    /// </summary>
    public class dbInfo : System.ComponentModel.INotifyPropertyChanged //定义类对象
    {
        private int _fileType;
        /// <summary>
        /// The event fires on every set, even when the new value equals the old one.
        /// </summary>
        public int fileType { get { return _fileType; } set { _fileType = value; SendPropertyChanged("fileType"); } }
        private string _dbName = "";
        public string dbName { get { return _dbName; } set { _dbName = value; SendPropertyChanged("dbName"); } }
        private int _dbNo;
        public int dbNo { get { return _dbNo; } set { _dbNo = value; SendPropertyChanged("dbNo"); } }
        private int _dbSize;
        public int dbSize { get { return _dbSize; } set { _dbSize = value; SendPropertyChanged("dbSize"); } }
        private string _dbPath = "";
        public string dbPath { get { return _dbPath; } set { _dbPath = value; SendPropertyChanged("dbPath"); } }
        /// <summary>
        /// Unlike dbName, dbPath and runDescription, which start as "", logPath starts as null
        /// until it is set.
        /// </summary>
        private string _logPath;
        public string logPath { get { return _logPath; } set { _logPath = value; SendPropertyChanged("logPath"); } }
        private int _logSize;
        public int logSize { get { return _logSize; } set { _logSize = value; SendPropertyChanged("logSize"); } }
        private string _runDescription = "";
        public string runDescription { get { return _runDescription; } set { _runDescription = value; SendPropertyChanged("runDescription"); } }

        #region INotifyPropertyChanged Members

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Being virtual, a subclass can override it; with no handler attached the call does
        /// nothing.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                // The name is passed as a literal string, so renaming a property means changing
                // the string in its setter too.
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion
    }
}
