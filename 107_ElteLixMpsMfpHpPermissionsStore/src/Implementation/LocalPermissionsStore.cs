/*
 * Keeps each device's permission set in a local SQLite table, alongside a flag that marks the
 * device as needing an update. All methods share one lazily opened connection and serialize their
 * database work through a single-slot semaphore. Writes remove the default permissions before
 * storing, so a row holds only the extra (third-party) entries. Reads merge the defaults back in
 * through the resizer. The flag is cleared by AddPermissionsAsync and set by
 * SetPermissionsHaveChangedAsync.
 */
using System;
using OXPd.Service.Authorization;
using ElteLix.Mps.Mfp.Hp.PermissionsStore.Interfaces;
using System.Threading.Tasks;
using Newtonsoft.Json;
using System.Data.SQLite;
using System.IO;
using System.Threading;
using System.Data.Common;

namespace ElteLix.Mps.Mfp.Hp.PermissionsStore.Implementation
{
    public class LocalPermissionsStore : IPermissionsStore
    {
        /// <summary>
        /// Created on first use by SqLiteConnectionFactory. ExecutionAndPublication makes the
        /// factory run at most once, even when several calls arrive together, and every method then
        /// uses this same connection.
        /// </summary>
        private readonly Lazy<SQLiteConnection> _dbConnection;
        private readonly IPermissionsResizer _permissionsResizer;
        /// <summary>
        /// Single permit, so only one command or reader works on the shared connection at a time.
        /// Each method waits on it first and releases it in finally.
        /// </summary>
        private readonly SemaphoreSlim _dbLock = new SemaphoreSlim(1, 1);

        public LocalPermissionsStore(IPermissionsResizer permissionsResizer)
        {
            _permissionsResizer = permissionsResizer;
            _dbConnection = new Lazy<SQLiteConnection>(SqLiteConnectionFactory, LazyThreadSafetyMode.ExecutionAndPublication);
        }

        public Permission[] GetDefaultPermissions()
        {
            Console.WriteLine("Default permissions have been returned");
            // The constant is deserialized on each call, so every caller gets its own array.
            return JsonConvert.DeserializeObject<Permission[]>(Constants.DefaultPermissions);
        }

        public async Task<Permission[]> GetPermissionsAsync(string deviceId, string token = null)
        {
            DbDataReader reader = null;
            await _dbLock.WaitAsync();
            try
            {
                var sqlQuery = new SQLiteCommand
                {
                    Connection = _dbConnection.Value,
                    CommandText = "SELECT permissions FROM hpPermissions WHERE deviceId = @deviceId"
                };
                sqlQuery.Parameters.AddWithValue("@deviceId", deviceId ?? "");
                // The lookup is by primary key, so at most one row can match.
                reader = await sqlQuery.ExecuteReaderAsync();
                if (reader.HasRows)
                {
                    reader.Read();
                    var thirdPartyPermissionsJson = reader.GetString(0);
                    // The stored JSON holds only non-default entries, and this call adds the
                    // defaults back in front of them.
                    var newPermissionsString = _permissionsResizer.AddHpPermissionsToPermissionSet(thirdPartyPermissionsJson); 
                    reader.Close();
                    return JsonConvert.DeserializeObject<Permission[]>(newPermissionsString); ;
                }
                reader.Close();
                // This exception is caught just below and replaced. Callers therefore get an
                // ArgumentException with the same message whether the device is missing or the
                // query itself failed.
                throw new ArgumentException(deviceId + " not found.");
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                reader?.Close();
                throw new ArgumentException(deviceId + " not found.");
            }
            finally
            {
                _dbLock.Release();
            }
        }

        public async Task<bool> AddPermissionsAsync(string deviceId, Permission[] permissions, string token = null)
        {
            await _dbLock.WaitAsync();
            try
            {
                // Entries whose ids match a default permission (case-insensitive) are dropped, so
                // only the remainder is stored.
                var adjustedPermissions = _permissionsResizer.RemoveHpPermissionsFromPermissionSet(permissions);
                var sqlInsertCommand = new SQLiteCommand
                {
                    Connection = _dbConnection.Value,
                    CommandText =
                        "INSERT OR IGNORE INTO hpPermissions (deviceId, updateRequired, permissions) VALUES (@deviceId, @updateRequired, @permissions)"
                };
                sqlInsertCommand.Parameters.AddWithValue("@deviceId", deviceId ?? "");
                sqlInsertCommand.Parameters.AddWithValue("@updateRequired", 0);
                sqlInsertCommand.Parameters.AddWithValue("@permissions", adjustedPermissions ?? "");
                // deviceId is the primary key, so the insert affects 1 row for a new device and 0
                // for an existing one. For example, a second call for the same device skips this
                // return and falls through to the update.
                if ((await sqlInsertCommand.ExecuteNonQueryAsync()) == 1) return true;

                var sqlUpdateCommand = new SQLiteCommand
                {
                    Connection = _dbConnection.Value,
                    CommandText =
                        "UPDATE hpPermissions SET updateRequired = @updateRequired, permissions = @json WHERE deviceId = @deviceId"
                };
                sqlUpdateCommand.Parameters.AddWithValue("@deviceId", deviceId ?? "");
                sqlUpdateCommand.Parameters.AddWithValue("@updateRequired", 0);
                sqlUpdateCommand.Parameters.AddWithValue("@json", adjustedPermissions ?? "");
                // Overwrites the stored permissions and clears updateRequired, so a later
                // GetPermissionsHaveChangedAsync reports false.
                return (await sqlUpdateCommand.ExecuteNonQueryAsync()) == 1;
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
            finally
            {
                _dbLock.Release();
            }
            // Reached only after an exception has been logged.
            return false;
        }

        public async Task<bool> DeletePermissionsAsync(string deviceId, string token = null)
        {
            await _dbLock.WaitAsync();
            try
            {
               var sqlInsertCommand = new SQLiteCommand
                {
                    Connection = _dbConnection.Value,
                    CommandText =
                        "DELETE FROM hpPermissions WHERE deviceId = @deviceId"
                };
                sqlInsertCommand.Parameters.AddWithValue("@deviceId", deviceId ?? "");
                // Any exception from this check or from the delete is caught below and turns into
                // false.
                sqlInsertCommand.VerifyOnly();
                await sqlInsertCommand.ExecuteNonQueryAsync();
                // The affected-row count is not checked, so a device with no row still yields
                // true.
                return true;
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
            finally
            {
                _dbLock.Release();
            }
            return false;
        }

        public async Task<bool> GetPermissionsHaveChangedAsync(string deviceId, string token = null)
        {
            DbDataReader reader = null;
            await _dbLock.WaitAsync();
            try
            {
                var sqlQuery = new SQLiteCommand
                {
                    Connection = _dbConnection.Value,
                    CommandText = "SELECT updateRequired FROM hpPermissions WHERE deviceId = @deviceId"
                };
                sqlQuery.Parameters.AddWithValue("@deviceId", deviceId ?? "");
                reader = await sqlQuery.ExecuteReaderAsync();
                if (reader.HasRows)
                {
                    reader.Read();
                    // Any non-zero stored value reads as true.
                    bool permissionsHaveChanged = Convert.ToBoolean(reader.GetInt16(0));
                    reader.Close();
                    return permissionsHaveChanged;
                }
                reader.Close();
                throw new ArgumentException(deviceId + " not found.");
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                reader?.Close();
                throw new ArgumentException(deviceId + " not found.");
            }
            finally
            {
                _dbLock.Release();
            }
        }

        public async Task<bool> SetPermissionsHaveChangedAsync(string deviceId, string token = null)
        {
            await _dbLock.WaitAsync();
            try
            {
                var sqlInsertCommand = new SQLiteCommand
                {
                    Connection = _dbConnection.Value,
                    CommandText =
                        "INSERT OR IGNORE INTO hpPermissions (deviceId, updateRequired, permissions) VALUES (@deviceId, @updateRequired, @permissions)"
                };
                sqlInsertCommand.Parameters.AddWithValue("@deviceId", deviceId ?? "");
                sqlInsertCommand.Parameters.AddWithValue("@updateRequired", 1);
                // A new row gets the full default set as its JSON. On read, the union by id merges
                // these with the defaults again, so the result matches that of a row holding only
                // third-party entries.
                sqlInsertCommand.Parameters.AddWithValue("@permissions", Constants.DefaultPermissions ?? "");
                if ((await sqlInsertCommand.ExecuteNonQueryAsync()) == 1) return true;

                var sqlUpdateCommand = new SQLiteCommand
                {
                    Connection = _dbConnection.Value,
                    CommandText =
                        "UPDATE hpPermissions SET updateRequired = @updateRequired WHERE deviceId = @deviceId"
                };
                sqlUpdateCommand.Parameters.AddWithValue("@deviceId", deviceId ?? "");
                sqlUpdateCommand.Parameters.AddWithValue("@updateRequired", 1);
                return (await sqlUpdateCommand.ExecuteNonQueryAsync()) == 1;
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
            finally
            {
                _dbLock.Release();
            }
            return false;
        }

        private SQLiteConnection SqLiteConnectionFactory()
        {
            // The relative path resolves against the process's current working directory.
            if (!File.Exists("mps-mfp-hp-permissions.sqlite"))
            {
                SQLiteConnection.CreateFile("mps-mfp-hp-permissions.sqlite");
                Console.WriteLine("hpPermissions has been created.");
            }
            var dbConnection = new SQLiteConnection("Data Source=mps-mfp-hp-permissions.sqlite;Version=3;");
            dbConnection.Open();
            dbConnection.CreateTableIfNotExists("hpPermissions",
                "(\"deviceId\" TEXT PRIMARY KEY, \"updateRequired\" INTEGER, \"permissions\" TEXT)");
            return dbConnection;
        }
    }
}
