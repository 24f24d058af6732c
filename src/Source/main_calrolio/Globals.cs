namespace NORLANIA
{
    public static class Globals
    {
        public static string VersionMajor = "4";
        public static string VersionMinor = "4";
        public static string SpinRecipeFolder = @"c:\cee\spin\";
        public static string SyringeRecipeFolder = @"c:\cee\SyringePump";
    }
}
