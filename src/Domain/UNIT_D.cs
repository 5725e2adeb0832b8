namespace Valralio.Domain
{
    /// <summary>
    /// Internal units of bus channels whose value is a set of flags; the numbers are those of
    /// _UNITS.IntUnits (STATUS, STATUS2, WARNING, ERROR).
    /// </summary>
    public enum UNIT_D
    {
        flag_in = 28,
        toggle_up = 29,
        flag_out = 38,
        low_voltage = 10,
    }
}
