namespace Ident.Infrastructure.Data
{
    /// <summary>
    /// The tables of the product's database, created when the database is opened. Each entity is
    /// stored as one serialized column beside the key columns that its queries filter on.
    /// </summary>
    public static class DatabaseSchema
    {
        public const string Script =
            "CREATE TABLE IF NOT EXISTS SystemSettings (Id INTEGER PRIMARY KEY, Data TEXT NOT NULL);" +
            "CREATE TABLE IF NOT EXISTS LocalSettings (ApplicationId TEXT PRIMARY KEY, Data TEXT NOT NULL);" +
            "CREATE TABLE IF NOT EXISTS ArchiveDatabase (FriendlyName TEXT PRIMARY KEY, Data TEXT NOT NULL);" +
            "CREATE TABLE IF NOT EXISTS AuditTrail (Id INTEGER PRIMARY KEY AUTOINCREMENT, Context TEXT NOT NULL, " +
            "MessageKey TEXT NOT NULL, Arguments TEXT NOT NULL, UserName TEXT, Time TEXT NOT NULL);" +
            "CREATE TABLE IF NOT EXISTS RotorType (Name TEXT PRIMARY KEY, Data TEXT NOT NULL);" +
            "CREATE TABLE IF NOT EXISTS ShootLocation (Id INTEGER PRIMARY KEY AUTOINCREMENT, Data TEXT NOT NULL);" +
            "CREATE TABLE IF NOT EXISTS AssayProfile (Name TEXT NOT NULL, Version TEXT NOT NULL, Mode TEXT NOT NULL, " +
            "State TEXT NOT NULL, Data TEXT NOT NULL, PRIMARY KEY (Name, Version, Mode));";
    }
}
