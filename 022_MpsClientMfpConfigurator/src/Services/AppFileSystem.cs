using System.IO;

namespace Mps.Client.Mfp.Configurator.Services
{
    /// <summary>Default implementation of <see cref="IAppFileSystem"/> using the real file system.</summary>
    public class AppFileSystem : IAppFileSystem
    {
        /// <inheritdoc />
        public bool DirectoryExists(string path) => Directory.Exists(path);

        /// <inheritdoc />
        public string[] GetFiles(string path, string pattern) => Directory.GetFiles(path, pattern);

        /// <inheritdoc />
        public byte[] ReadFileBytes(string path) => File.ReadAllBytes(path);

        /// <inheritdoc />
        public void CreateDirectory(string path) => Directory.CreateDirectory(path);

        /// <inheritdoc />
        public void WriteAllBytes(string path, byte[] bytes) => File.WriteAllBytes(path, bytes);

        /// <inheritdoc />
        public void DeleteFile(string path) => File.Delete(path);

        /// <inheritdoc />
        public void CopyFile(string sourceFileName, string destFileName, bool overwrite) => File.Copy(sourceFileName, destFileName, overwrite);

        /// <inheritdoc />
        public string GetDirectoryName(string? path) => Path.GetDirectoryName(path)!;

        /// <inheritdoc />
        public string CombinePath(string path1, string path2) => Path.Combine(path1, path2);
    }
}
