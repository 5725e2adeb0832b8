namespace Valralio.SDM_V2.COMMS
{
    /// <summary>
    /// A Valralio PCA connected by USB, used as a CAN tool on its CAN bus the same way as an SDM.
    /// </summary>
    public class PCACanInterface : SDMv1CanInterface
    {
        public PCACanInterface()
        {
            name = "Valralio PCA";
        }
    }
}
