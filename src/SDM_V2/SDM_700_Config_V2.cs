namespace Valralio.SDM_V2
{
    /// <summary>
    /// Adds no members; all settings and behaviour come from Valralio_Config_V2.
    /// </summary>
    public class SDM_700_Config_V2: Valralio_Config_V2
    {
        public SDM_700_Config_V2 ( ):base()
        {

        }
    }
}
