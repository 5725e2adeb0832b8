namespace Valralio.SDM_V2.DataTypes
{
    /// <summary>
    /// One bracket span of an equation: positions of its opening and closing character (close -1
    /// until matched) and its nesting level.
    /// </summary>
    public class Parenth_Locations
    {
        public int open = -1;
        public int close = -1;
        public int level = 0;
    }
}
