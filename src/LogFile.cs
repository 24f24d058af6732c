using System;
using System.IO;

namespace NORLANIA
{
    /// <summary>
    /// The log of one process run
    /// </summary>
    class LogFile : Logger
    {
        /// <summary>
        /// Only the type differs from Logger. Opening and writing are Logger's.
        /// </summary>
        public LogFile(string fileName) : base(fileName)
        {
        }
    }

    /// <summary>
    /// Makes the process logs: one file a run, named by recipe and time, in one folder
    /// </summary>
    class LogFileHandler
    {
        private string Folder;

        public LogFileHandler(string folder)
        {
            Folder = folder;
        }

        /// <summary>
        /// Creates the log file of a run
        /// </summary>
        /// <param name="recipeName">The recipe that runs</param>
        /// <param name="overwrite">true to start the file anew if one of that name exists</param>
        public LogFile CreateLogFile(string recipeName, bool overwrite)
        {
            // Does nothing when the folder already exists.
            Directory.CreateDirectory(Folder);
            // The directory separator becomes '_' so the recipe name stays one file name: recipe
            // "A\B" on Windows gives "A_B_" followed by yyyyMMdd_HHmmss. Two runs of one recipe in
            // the same second share a name.
            string fileName = Path.Combine(Folder, recipeName.Replace(Path.DirectorySeparatorChar, '_') + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".log");
            // Without overwrite, the Logger appends to a file of that name.
            if (overwrite)
                File.Delete(fileName);
            return new LogFile(fileName);
        }
    }
}
