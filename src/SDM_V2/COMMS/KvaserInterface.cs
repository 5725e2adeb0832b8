namespace Valralio.SDM_V2.COMMS
{
    /// <summary>
    /// A Kvaser CAN interface, through its driver.
    /// </summary>
    public class KvaserInterface : CanDriverTool
    {
        public KvaserInterface() : base("Kvaser")
        {
        }
    }
}
