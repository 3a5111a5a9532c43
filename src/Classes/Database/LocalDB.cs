/*
 * Keeps the program's files in its own folder under the user's roaming application-data directory:
 * one text file per profile in a Profiles subfolder, plus one file that receives the current time
 * string. Path getters create a missing folder or an empty file each time they are read, so asking
 * for a path has a side effect. A profile file holds the ControlItem line first and then one
 * TimerItem line per timer; SaveProfile writes that order and ReadProfile depends on it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

using CymeRix.Classes.ObjectWrapper;

namespace CymeRix.Classes.Database
{
    internal static class LocalDB
    {
        #region Ensurance

        /// <summary>
        /// Returns true only when it had to create the folder; callers here ignore the result and
        /// use the call just so the folder exists before a path is handed out.
        /// </summary>
        private static bool EnsureFolderExistence(string path)
        {
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);

                return true;
            }
            else
            {
                return false;
            }
        }

        private static bool EnsureFileExistence(string path)
        {
            if (!File.Exists(path))
            {
                // File.Create opens a stream; closing it at once releases the handle so later
                // WriteAllText or WriteAllLines calls on the same path can open the file.
                File.Create(path).Close();

                return true;
            }
            else
            {
                return false;
            }
        }

        #endregion Ensurance
        #region General

        internal static string ApplicationName => "BeldaTor: Dynamic Timer";
        internal static string ApplicationVersion
        {
            get
            {
                Version appVersion = Assembly.GetExecutingAssembly().GetName().Version;
                return $"{appVersion.Major}.{appVersion.Minor}.{appVersion.Build}.{appVersion.Revision}";
            }
        }

        private static string AppData
        {
            get
            {
                string appDataPath = Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                    "BeldaTor DynamicTimer");

                EnsureFolderExistence(appDataPath);

                return appDataPath;
            }
        }

        internal static string TimerOBSfile
        {
            get
            {
                string path = Path.Combine(AppData, "obsTimer.txt");
                EnsureFileExistence(path);

                return path;
            }
        }

        #endregion General

        #region Profiles

        private static string ProfilesFolder
        {
            get
            {
                string profilesPath = Path.Combine(AppData, "Profiles");
                EnsureFolderExistence(profilesPath);

                return profilesPath;
            }
        }

        /// <summary>
        /// Creates an empty file for the name if none exists, so calling it just to check a name
        /// would create that profile; ReadProfile checks IfProfileExisting first, so reading a
        /// missing profile does not create it.
        /// </summary>
        internal static string TimerList(string name)
        {
            string path = Path.Combine(ProfilesFolder, $"{name}.tpr");

            EnsureFileExistence(path);

            return path;
        }

        internal static string[] Profiles
        {
            get
            {
                string[] items = Directory.GetFiles(ProfilesFolder)
                    .Select(f => Path.GetFileNameWithoutExtension(f))
                    .ToArray();

                // With no profile files yet, callers still get one name, "Standard", though no
                // file exists for it until it is saved.
                if (items.Length == 0)
                {
                    return new string[] { "Standard" };
                }

                return items;
            }
        }

        internal static bool IfProfileExisting(string name)
        {
            string path = Path.Combine(ProfilesFolder, $"{name}.tpr");

            return File.Exists(path);
        }

        internal static void SaveProfile(string profileName, ControlItem ctrlItem, TimerItem[] timers)
        {
            List<string> dbItems = new List<string>();
            dbItems.Add(ctrlItem.DatabaseLine());
            foreach (TimerItem item in timers)
            {
                dbItems.Add(item.DatabaseString);
            }

            // WriteAllLines replaces any existing content, so each save rewrites the whole
            // profile.
            File.WriteAllLines(TimerList(profileName), dbItems.ToArray());
        }

        internal static (ControlItem, TimerItem[], bool) ReadProfile(string profileName)
        {
            if (IfProfileExisting(profileName))
            {
                try
                {
                    string[] rawData = File.ReadAllLines(TimerList(profileName));

                    // An existing but empty file counts as a successful read with both items null,
                    // so callers must check for null even when the flag is true.
                    if (rawData.Length == 0)
                    {
                        return (null, null, true);
                    }

                    ControlItem item = ControlItem.FromDatabase(rawData[0]);

                    List<TimerItem> timerItems = new List<TimerItem>();
                    for (int i = 1; i < rawData.Length; i++)
                    {
                        timerItems.Add(TimerItem.FromDatabase(rawData[i]));
                    }

                    return (item, timerItems.ToArray(), true);
                }
                catch
                {
                    // Any read or parse failure, such as a malformed number in a line, gives the
                    // same result as a missing profile.
                    return (null, null, false);
                }
            }
            else
            {
                return (null, null, false);
            }
        }

        #endregion Profiles

        #region Global Timer Orchestration

        internal static void UpdateOBSreflectiontimer(string timeString)
        {
            // Overwrites the file on each call, so it holds only the latest time string.
            File.WriteAllText(TimerOBSfile, timeString);
        }

        #endregion Global Timer Orchestration
    }
}
