namespace Valralio.Shared
{
    public static class Consts
    {
        // Ten wide characters: a tenth of its measured width is the width of one character.
        public const string BIG_STRING = "WWWWWWWWWW";
    }
}
