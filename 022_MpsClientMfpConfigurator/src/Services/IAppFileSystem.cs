namespace Mps.Client.Mfp.Configurator.Services
{
    /// <summary>File and path operations used by the certificate services.</summary>
    public interface IAppFileSystem
    {
        /// <summary>Whether the directory exists.</summary>
        bool DirectoryExists(string path);

        /// <summary>Files in the directory matching the pattern.</summary>
        string[] GetFiles(string path, string pattern);

        /// <summary>Contents of the file.</summary>
        byte[] ReadFileBytes(string path);

        /// <summary>Creates the directory and its parents.</summary>
        void CreateDirectory(string path);

        /// <summary>Writes the bytes to the file, replacing it.</summary>
        void WriteAllBytes(string path, byte[] bytes);

        /// <summary>Directory part of the path.</summary>
        string GetDirectoryName(string? path);

        /// <summary>Joins two path parts.</summary>
        string CombinePath(string path1, string path2);
    }
}
