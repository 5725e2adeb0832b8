namespace Valralio
{
    /// <summary>
    /// Hidden strings of SDM_301_Config, looked up by number through languageItems[id]. The text
    /// behind the numbers is not part of the project, so each lookup returns a placeholder built
    /// from the number.
    /// </summary>
    public static class Language
    {
        public static readonly Items languageItems = new Items();

        public class Items
        {
            public string this[int id]
            {
                get { return "#" + id; }
            }
        }
    }
}
