namespace ALF.SYSTEM.DataModel
{
    /// <summary>
    /// The kind of a data package; the name is the package's folder name and is written into its
    /// manifest.
    /// </summary>
    public enum ConfigFileType
    {
        Data,
        Update,
        AccessToInput,
        OutputOrg,
        ALLOUTPUT,
        Excel,
        DBF,
        ECS
    }

    /// <summary>
    /// The format of a data package's files.
    /// </summary>
    public enum ConfigFileFormat
    {
        GCFN,
        MSOFFICE,
        MICROSOFT,
        UTF8,
        GBK,
        Csv,
        DBF,
        UNCompress
    }

    /// <summary>
    /// 统计类别 (the level of the user who fills in the data): 0 is a school.
    /// </summary>
    public static class AppType
    {
        public const int VirtualSchool = 0;
    }
}
