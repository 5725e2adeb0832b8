namespace Valralio.SDM_V2.COMMS
{
    /// <summary>
    /// A CANdo CAN interface, through its driver.
    /// </summary>
    public class CanDoInterface : CanDriverTool
    {
        public CanDoInterface() : base("CANdo")
        {
        }
    }
}
