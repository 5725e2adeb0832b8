namespace Valralio.Shared
{
    /// <summary>
    /// Keys of the extended properties a log table (LogFileV2) keeps on its columns and on itself.
    /// </summary>
    public enum ColumnEnum
    {
        DataType,
        COL_ARG_1,
        SOURCENAME,
        InternalUnits,
        DisplayUnits,
        SQL_Suffix,
        SQL_Units,
        Type,
        DataFrequency,
        High,
        Low,
        PLX_EVENT_STR,
        PLX_SDM_DEV_STR,
    }
}
