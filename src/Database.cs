/*
 * Holds the program's single profile, favorites, master and discovery database objects, and checks
 * or saves all four together.
 */
namespace HomePatrol_Sentinel
{
    /// <summary>
    /// The program's one instance of each database.
    /// </summary>
    public static class Database
    {
        public static ProfileDb ProfileDatabase = new ProfileDb();
        public static FavoriteDb FavoriteDatabase = new FavoriteDb();
        public static FileHpdb MasterDatabase = new FileHpdb();
        public static DiscoveryDb DiscoveryDatabase = new DiscoveryDb();

        public static bool IsModified()
        {
            // Stops at the first database that reports a change.
            return ProfileDatabase.IsModified() || FavoriteDatabase.IsModified()
                || MasterDatabase.IsModified() || DiscoveryDatabase.IsModified();
        }

        public static void Save()
        {
            // Saved in this fixed order; an exception from one save leaves the later ones unsaved.
            ProfileDatabase.Save();
            FavoriteDatabase.Save();
            MasterDatabase.Save();
            DiscoveryDatabase.Save();
        }
    }
}
