using System;

namespace EduClient2016
{
    /// <summary>
    /// What every dynamic (floating-row) table control offers to DynamicTableControl, which
    /// hosts one of them and passes on the loading, zoom, read-only, watermark, colour and print
    /// settings.
    /// </summary>
    public interface IDynamicTableControlInterface
    {
        void load(Guid instanceID, string title);
        void SetReadOnly(bool isReadOnly);
        void SetLogo(string logo);
        void SetZool(double size);
        void SetTag(bool isShow);
        void SetColor(bool isShowColor);
        void SetPrintMode();
    }

    /// <summary>
    /// The images of ImageButton: each name is a file ButtonImage/&lt;name&gt;.png.
    /// </summary>
    public enum imageButtonType
    {
        controlCentre,
        edit,
        school,
        smallClassroom,
        organizationDuty,
        organizationStatus,
        infoProhibit,
        ApprovalPass,
        ApprovalReject
    }

    /// <summary>
    /// The parts of a check expression that EduClientMiniTool.GetReg finds.
    /// </summary>
    public enum RegType
    {
        ColNameInSquareBrace,
        TableNameByBrace,
        TableNameByCol,
        ColRowNameInBrace,
        RowNameInExpContent,
        NamesInExpContent,
        InitialColName,
        EndColName,
        SubName,
        TableNameInBrace,
        Round,
        ConvertRound,
        ConditionInExpCondition,
        SqlInExpContent
    }

    /// <summary>
    /// Which characters GetAlphaOrNumber keeps.
    /// </summary>
    public enum StringType
    {
        Alphabet,
        Number
    }
}
