namespace Valralio.SDM_V2.DataTypes
{
    /// <summary>
    /// One row of the crank wheel pattern in the trigger editor: a tooth of DIVISIONS degrees,
    /// repeated REPEATS times.
    /// </summary>
    public class Toothconfig
    {
        public int TOOTH { get; set; }
        public ushort DIVISIONS { get; set; }
        public ushort REPEATS { get; set; }

        public Toothconfig(int tooth, ushort divisions, ushort repeats)
        {
            TOOTH = tooth;
            DIVISIONS = divisions;
            REPEATS = repeats;
        }
    }
}
