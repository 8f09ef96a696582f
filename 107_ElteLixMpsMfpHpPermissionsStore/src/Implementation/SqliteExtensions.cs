/*
 * Adds a helper that creates a table only when the table is absent.
 */
using System.Data.SQLite;

namespace ElteLix.Mps.Mfp.Hp.PermissionsStore.Implementation
{
    public static class SqliteExtensions
    {
        public static void CreateTableIfNotExists(this SQLiteConnection dbConnection, string tableName, string columnsSpecifier)
        {
            using (var createCommand = dbConnection.CreateCommand())
            {
                // IF NOT EXISTS makes the call a no-op for an existing table, so it can run safely
                // every time a connection opens.
                createCommand.CommandText = $"CREATE TABLE IF NOT EXISTS {tableName} {columnsSpecifier}";
                createCommand.ExecuteNonQuery();
            }
        }
    }
}
