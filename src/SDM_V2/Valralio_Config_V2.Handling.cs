namespace Valralio.SDM_V2
{
    public partial class Valralio_Config_V2
    {
    }
}
