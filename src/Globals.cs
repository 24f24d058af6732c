namespace NORLANIA
{
    public static class Globals
    {
        public static string VersionMajor = "4";
        public static string VersionMinor = "4";
        public static string SpinRecipeFolder = HostPath(@"c:\cee\spin\");
        public static string SyringeRecipeFolder = HostPath(@"c:\cee\SyringePump");

        /// <summary>
        /// The program names Windows paths. Elsewhere (Mono on Linux) the drive root c:\ is the
        /// file-system root and '\' is written as the host's separator.
        /// </summary>
        public static string HostPath(string path)
        {
            // On Windows the path is returned unchanged.
            if (System.IO.Path.DirectorySeparatorChar == '\\')
                return path;
            return System.Text.RegularExpressions.Regex.Replace(path.Replace('\\', '/'), "^(file://)?/?[A-Za-z]:/", "$1/");
        }
    }
}
