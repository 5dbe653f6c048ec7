namespace ALF.MSSQL.DataModel
{
    /// <summary>
    /// The SQL Server that Tools connects to: the local default instance, the local SQLEXPRESS
    /// instance, or a remote server whose address and sa password are in Tools.ConnInfo.
    /// </summary>
    public enum DataBaseEngineType
    {
        MSSQLLocal,
        MSSQLExpress,
        RemoteOwner
    }

    /// <summary>
    /// Address and sa password of a remote server.
    /// </summary>
    public class ConnInfo
    {
        public string ConnIp { get; set; }
        public string ConnPw { get; set; }
    }
}
