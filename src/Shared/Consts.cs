namespace Valralio.Shared
{
    public static class Consts
    {
        // A string of wide characters, measured to size a text box for a full line.
        public const string BIG_STRING = "WWWWWWWWWWWWWWWWWWWWWWWWWWWWWWWWWWWWWWWWWWWWWWWWWWWWWWWWWWWWWWWW";
    }
}
