/*
 * Copies the configuration files into a new subfolder of a Backup folder beside the settings file,
 * named by the copy time. It reads those folder names back as dates to count the backups and to
 * age the newest one. The shared DATE_FORMAT ties the writing and the reading together.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace NORLANIA
{
    /// <summary>
    /// Dated copies of the configuration files (CalroLio.xml and the user settings)
    /// </summary>
    static class BackupConfigs
    {
        const string DATE_FORMAT = "yyyyMMdd_HHmmss";

        /// <summary>
        /// Set on first use of the class, from the folder that holds the settings file.
        /// </summary>
        static string BackupFolder = Path.Combine(Path.GetDirectoryName(XMLSettingsCalroLio.SettingsFile), "Backup");

        static string[] ConfigFiles = { XMLSettingsCalroLio.SettingsFile, UserSettings.SettingsFile };

        public static void BackupConfigFiles()
        {
            // Two backups made in the same second share one folder, and the overwrite flag on
            // File.Copy lets the second replace the first one's copies.
            string folder = Path.Combine(BackupFolder, DateTime.Now.ToString(DATE_FORMAT));
            Directory.CreateDirectory(folder);
            foreach (string file in ConfigFiles)
            {
                // Absent files are skipped, so a backup folder can hold fewer than both files.
                if (File.Exists(file))
                    File.Copy(file, Path.Combine(folder, Path.GetFileName(file)), true);
            }
        }

        public static int GetNumberOfBackups()
        {
            return GetBackupDates().Length;
        }

        /// <summary>
        /// Days since the newest backup; int.MaxValue when there is none
        /// </summary>
        public static int NumberofDaysSinceBackup()
        {
            DateTime[] dates = GetBackupDates();
            if (dates.Length == 0)
                return int.MaxValue;
            // Days counts whole days only: a newest backup that is 1 day and 23 hours old gives 1.
            return (DateTime.Now - dates.Max()).Days;
        }

        static DateTime[] GetBackupDates()
        {
            List<DateTime> dates = new List<DateTime>();
            if (Directory.Exists(BackupFolder))
            {
                foreach (string folder in Directory.GetDirectories(BackupFolder))
                {
                    DateTime date;
                    // Folders whose names do not parse in DATE_FORMAT are ignored, so they count
                    // neither as backups nor toward the newest date.
                    if (DateTime.TryParseExact(Path.GetFileName(folder), DATE_FORMAT, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                        dates.Add(date);
                }
            }
            return dates.ToArray();
        }
    }
}
