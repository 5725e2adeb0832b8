namespace Valralio.Domain
{
    /// <summary>
    /// Where a V2 bus data channel comes from.
    /// </summary>
    public enum DTYPE
    {
        CAN1 = 1,
        CAN2 = 2,
    }
}
