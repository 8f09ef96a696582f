// Stand-in for EzSmb: the SMB node surface; plain, as no SMB transport exists here: connecting fails like an unreachable server.
using System;
using System.IO;
using System.Threading.Tasks;

namespace EzSmb
{
    public enum NodeType
    {
        Server,
        Share,
        Folder,
        File
    }

    public class Node
    {
        public string Name { get; protected set; }

        public string FullPath { get; protected set; }

        public NodeType Type { get; protected set; }

        public long? Size { get; protected set; }

        public DateTime? Created { get; protected set; }

        public DateTime? Updated { get; protected set; }

        public PathSet PathSet { get; protected set; }

        public static Task<Node> GetNode(string fullPath, string userName, string password, bool throwException = false)
        {
            var error = new IOException("SMB server unreachable: " + fullPath);
            if (throwException)
            {
                return Task.FromException<Node>(error);
            }
            return Task.FromResult<Node>(null);
        }

        public Task<Node[]> GetList(string filter = "*", string relatedPath = null) => Unreachable<Node[]>();

        public Task<Node> GetNode(string relatedPath) => Unreachable<Node>();

        public Task<Node> CreateFolder(string folderName, string relatedPath = null) => Unreachable<Node>();

        public Task<bool> Write(Stream stream, string relatedPath = null) => Unreachable<bool>();

        public Task<MemoryStream> Read(string relatedPath = null) => Unreachable<MemoryStream>();

        private Task<T> Unreachable<T>() => Task.FromException<T>(new IOException("SMB server unreachable: " + FullPath));
    }

    public class PathSet
    {
        public string ElementsPath { get; protected set; }
    }
}
