/*
 * Builds every path of the program by joining strings onto three roots and the current profile
 * name. The roots are read from appSettings once, when the class is first used. Setting falls back
 * to a default when a key is missing or empty, resolves a relative value against the program's
 * base folder, and strips trailing separators so the getters can append "\" parts. Profile paths
 * read CurrentProfileName at each call, so ChangeProfile redirects every later profile path. The
 * Create methods make the folders those paths need.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// Every folder and file name of the program. Three roots come from the appSettings
    /// UserFolder, ProgramFolder and CardFolder (a relative value is taken from the program's
    /// folder): user data, program data, and the scanner's card.
    /// </summary>
    public static class SntlFile
    {
        public static string UserRoot = Setting("UserFolder",
            Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments) + "\\HomePatrol Sentinel");
        /// <summary>
        /// An empty value combines to the base folder itself, so program data sits beside the
        /// executable.
        /// </summary>
        public static string AppRoot = Setting("ProgramFolder", "");
        public static string TargetRoot = Setting("CardFolder", "E:\\HomePatrol");
        public static string CurrentProfileName = "Default";

        private static string Setting(string Key, string Default)
        {
            string value = ConfigurationManager.AppSettings[Key];
            if (string.IsNullOrEmpty(value))
            {
                value = Default;
            }
            // Path.Combine returns a rooted value unchanged, so the absolute defaults pass
            // through; a value such as Data becomes the base folder plus Data, with no trailing
            // separator.
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, value).TrimEnd('\\', '/');
        }

        // user data
        public static string GetProfileDirName()
        {
            return UserRoot + "\\Profile\\" + CurrentProfileName;
        }
        public static string GetProfileFileName()
        {
            return GetProfileDirName() + "\\Profile.config";
        }
        public static string GetDiscoveryFileName()
        {
            return GetProfileDirName() + "\\Discovery.config";
        }
        public static string GetUserHpdbDirName()
        {
            return GetProfileDirName() + "\\HPDB";
        }
        public static string GetFavoriteDirName()
        {
            return UserRoot + "\\Favorites";
        }
        public static string GetFavoriteConfigName()
        {
            return GetFavoriteDirName() + "\\favorites_lists.config";
        }
        public static string GetDiscoveryLogFolder()
        {
            return UserRoot + "\\Discovery";
        }

        /// <summary>
        /// The names of the profile folders.
        /// </summary>
        public static List<string> GetProfileList()
        {
            List<string> names = new List<string>();
            string dir = UserRoot + "\\Profile";
            if (Directory.Exists(dir))
            {
                // Only the last part of each folder path is kept; a missing Profile folder gives
                // an empty list.
                foreach (string path in Directory.GetDirectories(dir))
                {
                    names.Add(Path.GetFileName(path));
                }
            }
            return names;
        }
        public static void CreateProfileFolder(string name)
        {
            // CreateDirectory also makes missing parent folders and does nothing for folders that
            // exist, so this creates the profile folder together with its HPDB folder.
            Directory.CreateDirectory(UserRoot + "\\Profile\\" + name + "\\HPDB");
            Directory.CreateDirectory(GetFavoriteDirName());
        }
        public static void ChangeProfile(string name)
        {
            // Only the name changes; no folder is created or checked.
            CurrentProfileName = name;
        }

        // program data
        public static string GetAppHpdbDirName()
        {
            return AppRoot + "\\HPDB";
        }
        public static string GetAppUpdaterDirName()
        {
            return AppRoot + "\\Updater";
        }
        public static string GetAppBilutInDirName()
        {
            return AppRoot + "\\BuiltIn";
        }

        // the card
        public static string GetTargetRootDirName()
        {
            return TargetRoot;
        }
        public static string GetTargetHpdbDirName()
        {
            return TargetRoot + "\\HPDB";
        }
        public static string GetTargetFavoriteDirName()
        {
            return TargetRoot + "\\favorites_lists";
        }
        public static string GetTargetFirmDirName()
        {
            return TargetRoot + "\\firmware";
        }
        public static void CreateHomePatrolDir()
        {
            // Each call also creates TargetRoot when it is missing.
            Directory.CreateDirectory(GetTargetHpdbDirName());
            Directory.CreateDirectory(GetTargetFavoriteDirName());
            Directory.CreateDirectory(GetTargetFirmDirName());
        }
    }
}
