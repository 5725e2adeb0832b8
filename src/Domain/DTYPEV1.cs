namespace Valralio.Domain
{
    /// <summary>
    /// Where a V1 data item comes from. Items that set none keep NONE.
    /// </summary>
    public enum DTYPEV1
    {
        NONE,
        INTERN,
        COMB,
        MATH
    }
}
