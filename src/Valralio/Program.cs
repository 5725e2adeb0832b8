namespace Valralio
{
    /// <summary>
    /// Hidden strings of the V1 model files, looked up by number. The text behind the numbers is
    /// not part of the project, so each lookup returns a placeholder built from the number. This is
    /// not the program's entry class (IxriTro.Program).
    /// </summary>
    public static class Program
    {
        public static string ReturnLanguageString(int id)
        {
            return "#" + id;
        }
    }
}
