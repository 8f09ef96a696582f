/*
 * Keeps one object of type T per file name in machine-wide isolated storage for the assembly,
 * serialised to JSON with type names, encrypted with DPAPI for the current user and written as
 * Base64. Store writes, Fetch reverses the steps and returns default(T) on any failure, and Purge
 * deletes the file; each holds the instance lock around its file access. Subclasses such as
 * CredentialStorage only supply the file name.
 */
using System;
using System.IO;
using System.IO.IsolatedStorage;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;

namespace Mps.Client.Mfp.Service.Commons.Utilities.Implementation
{
    public class SecureStorage<T>
    {
        /// <summary>
        /// Must be the same for Protect and Unprotect, or unprotecting fails and Fetch returns
        /// default.
        /// </summary>
        private static byte[] aditionalEntropy =  { 0x00, 0x00, 0x00, 0x00, 0x00 };
        /// <summary>
        /// Writing $type for every object lets Fetch rebuild the concrete class when T is an
        /// interface.
        /// </summary>
        private static JsonSerializerSettings settings = new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.Objects };

        private readonly string _fileName;

        /// <summary>
        /// Per instance, so two instances with the same file name do not serialise against each
        /// other.
        /// </summary>
        private object fileLock = new object();

        protected SecureStorage(string fileName)
        {
            _fileName = fileName;
        }

        public virtual void Store(T obj)
        {
            lock (fileLock)
            {
                // The store is shared by all users of the machine, but data protected for one user
                // cannot be unprotected by another, so Fetch then returns default.
                using (var fileStore = System.IO.IsolatedStorage.IsolatedStorageFile.GetStore(IsolatedStorageScope.Assembly | IsolatedStorageScope.Machine, null, null))
                {
                    // Create overwrites any earlier content.
                    using (var stream = new IsolatedStorageFileStream(_fileName, System.IO.FileMode.Create, fileStore))
                    {
                        using (var writer = new StreamWriter(stream))
                        {
                            var jsonString = JsonConvert.SerializeObject(obj, settings);
                            var protectedData = LocalProtect(jsonString);
                            writer.Write(protectedData);
                        }
                    }
                }
            }
        }

        public virtual T Fetch()
        {
            try
            {
                lock (fileLock)
                {
                    using (var fileStore = System.IO.IsolatedStorage.IsolatedStorageFile.GetStore(IsolatedStorageScope.Assembly | IsolatedStorageScope.Machine, null, null))
                    {
                        using (var stream = new IsolatedStorageFileStream(_fileName, System.IO.FileMode.Open, fileStore))
                        {
                            using (var writer = new StreamReader(stream))
                            {
                                var dataFromFile = writer.ReadToEnd();
                                var localUnprotected = LocalUnprotect(dataFromFile);
                                return JsonConvert.DeserializeObject<T>(localUnprotected, settings);
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                // A missing file, bad Base64, failed decryption or failed deserialisation all end
                // here.
                return default (T);
            }
        }

        public virtual void Purge()
        {
            lock (fileLock)
            {
                using (var fileStore = System.IO.IsolatedStorage.IsolatedStorageFile.GetStore(IsolatedStorageScope.Assembly | IsolatedStorageScope.Machine, null, null))
                {
                    if (fileStore.FileExists(_fileName))
                    {
                        fileStore.DeleteFile(_fileName);
                    }
                }
            }
        }

        private static string LocalProtect(string input)
        {
            return Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(input), aditionalEntropy, DataProtectionScope.CurrentUser));
        }

        private static string LocalUnprotect(string base64)
        {
            var protectedBytes = Convert.FromBase64String(base64);
            var unprotected = ProtectedData.Unprotect(protectedBytes, aditionalEntropy, DataProtectionScope.CurrentUser);
            return Encoding.UTF8.GetString(unprotected);
        }
    }
}
