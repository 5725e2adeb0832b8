namespace Valralio
{
    /// <summary>
    /// Hidden strings looked up by number (PCA_2000_Config and the V2 configuration files). The
    /// text behind the numbers is not part of the project, so each lookup returns a placeholder
    /// built from the number.
    /// </summary>
    public static class bz
    {
        public static string fra(int id)
        {
            return "#" + id;
        }
    }
}
