// Stand-in for EzSmb: the SMB node surface, handed on to SMBLibrary's SMB2 client (one connection per call, port 445):
// a path "\\host\share\folder" (also "host\share", "//host/share", "smb://host/share"), a user "name" or "domain\name";
// a refused login or an unreachable server fails GetNode (thrown with throwException, else null).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using SMBLibrary;
using SMBLibrary.Client;
using FileAttributes = SMBLibrary.FileAttributes;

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
        private string _host;
        private string _domain;
        private string _user;
        private string _password;
        // The share, then the folders (and file) below it.
        private string[] _parts;
        // Parts of the node GetNode(path, ...) opened: a related path and PathSet.ElementsPath start below it.
        private int _rootDepth;

        public string Name { get; protected set; }

        public string FullPath { get; protected set; }

        public NodeType Type { get; protected set; }

        public long? Size { get; protected set; }

        public DateTime? Created { get; protected set; }

        public DateTime? Updated { get; protected set; }

        public PathSet PathSet { get; protected set; }

        public static Task<Node> GetNode(string fullPath, string userName, string password, bool throwException = false)
        {
            return Task.Run(() =>
            {
                try
                {
                    var path = (fullPath ?? "").StartsWith("smb:", StringComparison.OrdinalIgnoreCase) ? fullPath.Substring(4) : fullPath ?? "";
                    var parts = Split(path);
                    if (parts.Length == 0)
                    {
                        throw new ArgumentException("No SMB server in path: " + fullPath);
                    }
                    var user = (userName ?? "").Split(new[] { '\\' }, 2);
                    var root = new Node
                    {
                        _host = parts[0],
                        _domain = user.Length == 2 ? user[0] : "",
                        _user = user.Last(),
                        _password = password ?? "",
                        _rootDepth = parts.Length - 1
                    };
                    return root.Open(parts.Skip(1).ToArray()) ?? throw new IOException("SMB path not found: " + fullPath);
                }
                catch (Exception) when (!throwException)
                {
                    return null;
                }
            });
        }

        public Task<Node[]> GetList(string filter = "*", string relatedPath = null)
        {
            var parts = Related(relatedPath);
            return Task.Run(() =>
            {
                if (parts.Length == 0)
                {
                    return Session(null, (client, store) =>
                    {
                        var shares = client.ListShares(out var status);
                        Check(status, "list shares");
                        return shares.Select(share => Child(new[] { share }, NodeType.Share, null, null, null)).ToArray();
                    });
                }
                return Session(parts[0], (client, store) =>
                {
                    var handle = Create(store, parts, AccessMask.GENERIC_READ, CreateDisposition.FILE_OPEN, CreateOptions.FILE_DIRECTORY_FILE);
                    try
                    {
                        var entries = new List<Node>();
                        var status = store.QueryDirectory(out var found, handle, string.IsNullOrEmpty(filter) ? "*" : filter, FileInformationClass.FileDirectoryInformation);
                        if (status != NTStatus.STATUS_NO_MORE_FILES && status != NTStatus.STATUS_NO_SUCH_FILE)
                        {
                            Check(status, "list " + Unc(parts));
                        }
                        foreach (FileDirectoryInformation entry in found ?? new List<QueryDirectoryFileInformation>())
                        {
                            if (entry.FileName == "." || entry.FileName == "..")
                            {
                                continue;
                            }
                            bool folder = (entry.FileAttributes & FileAttributes.Directory) != 0;
                            entries.Add(Child(parts.Concat(new[] { entry.FileName }).ToArray(), folder ? NodeType.Folder : NodeType.File,
                                folder ? (long?)null : entry.EndOfFile, entry.CreationTime, entry.LastWriteTime));
                        }
                        return entries.ToArray();
                    }
                    finally
                    {
                        store.CloseFile(handle);
                    }
                });
            });
        }

        /// <summary>The node at the related path, or null when nothing is there.</summary>
        public Task<Node> GetNode(string relatedPath)
        {
            var parts = Related(relatedPath);
            return Task.Run(() => Open(parts));
        }

        public Task<Node> CreateFolder(string folderName, string relatedPath = null)
        {
            var parts = Related(relatedPath).Concat(Split(folderName)).ToArray();
            return Task.Run(() =>
            {
                Session(parts[0], (client, store) =>
                {
                    store.CloseFile(Create(store, parts, AccessMask.GENERIC_WRITE | AccessMask.SYNCHRONIZE, CreateDisposition.FILE_CREATE, CreateOptions.FILE_DIRECTORY_FILE));
                    return true;
                });
                return Open(parts);
            });
        }

        public Task<bool> Write(Stream stream, string relatedPath = null)
        {
            var parts = Related(relatedPath);
            return Task.Run(() => Session(parts[0], (client, store) =>
            {
                var handle = Create(store, parts, AccessMask.GENERIC_WRITE | AccessMask.SYNCHRONIZE, CreateDisposition.FILE_OVERWRITE_IF,
                    CreateOptions.FILE_NON_DIRECTORY_FILE | CreateOptions.FILE_SYNCHRONOUS_IO_ALERT);
                try
                {
                    var buffer = new byte[Math.Min((int)client.MaxWriteSize, 65536)];
                    long offset = 0;
                    int read;
                    while ((read = stream.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        var chunk = read == buffer.Length ? buffer : buffer.Take(read).ToArray();
                        Check(store.WriteFile(out var written, handle, offset, chunk), "write " + Unc(parts));
                        offset += written;
                    }
                    return true;
                }
                finally
                {
                    store.CloseFile(handle);
                }
            }));
        }

        public Task<MemoryStream> Read(string relatedPath = null)
        {
            var parts = Related(relatedPath);
            return Task.Run(() => Session(parts[0], (client, store) =>
            {
                var handle = Create(store, parts, AccessMask.GENERIC_READ | AccessMask.SYNCHRONIZE, CreateDisposition.FILE_OPEN,
                    CreateOptions.FILE_NON_DIRECTORY_FILE | CreateOptions.FILE_SYNCHRONOUS_IO_ALERT);
                try
                {
                    var content = new MemoryStream();
                    while (true)
                    {
                        var status = store.ReadFile(out var data, handle, content.Length, (int)Math.Min(client.MaxReadSize, 65536));
                        if (status == NTStatus.STATUS_END_OF_FILE || (status == NTStatus.STATUS_SUCCESS && data.Length == 0))
                        {
                            break;
                        }
                        Check(status, "read " + Unc(parts));
                        content.Write(data, 0, data.Length);
                    }
                    content.Position = 0;
                    return content;
                }
                finally
                {
                    store.CloseFile(handle);
                }
            }));
        }

        private static string[] Split(string path) => (path ?? "").Split(new[] { '\\', '/' }, StringSplitOptions.RemoveEmptyEntries);

        // A related path is below this node whether or not it starts with a separator.
        private string[] Related(string relatedPath) => _parts.Concat(Split(relatedPath)).ToArray();

        private string Unc(string[] parts) => @"\\" + string.Join(@"\", new[] { _host }.Concat(parts));

        // This node's server and credentials at other parts; null when nothing is there.
        private Node Open(string[] parts)
        {
            if (parts.Length == 0)
            {
                Session(null, (client, store) => true);
                return Child(parts, NodeType.Server, null, null, null);
            }
            return Session(parts[0], (client, store) =>
            {
                if (parts.Length == 1)
                {
                    return Child(parts, NodeType.Share, null, null, null);
                }
                var status = store.CreateFile(out var handle, out _, string.Join(@"\", parts.Skip(1)), (AccessMask)FileAccessMask.FILE_READ_ATTRIBUTES | AccessMask.SYNCHRONIZE,
                    0, ShareAccess.Read | ShareAccess.Write | ShareAccess.Delete, CreateDisposition.FILE_OPEN, 0, null);
                if (status == NTStatus.STATUS_OBJECT_NAME_NOT_FOUND || status == NTStatus.STATUS_OBJECT_PATH_NOT_FOUND)
                {
                    return null;
                }
                Check(status, "open " + Unc(parts));
                try
                {
                    Check(store.GetFileInformation(out var information, handle, FileInformationClass.FileNetworkOpenInformation), "read " + Unc(parts));
                    var info = (FileNetworkOpenInformation)information;
                    return Child(parts, info.IsDirectory ? NodeType.Folder : NodeType.File, info.IsDirectory ? (long?)null : info.EndOfFile,
                        info.CreationTime, info.LastWriteTime);
                }
                finally
                {
                    store.CloseFile(handle);
                }
            });
        }

        private Node Child(string[] parts, NodeType type, long? size, DateTime? created, DateTime? updated)
        {
            var below = parts.Skip(_rootDepth).ToArray();
            return new Node
            {
                _host = _host,
                _domain = _domain,
                _user = _user,
                _password = _password,
                _parts = parts,
                _rootDepth = _rootDepth,
                Name = parts.Length == 0 ? _host : parts.Last(),
                FullPath = Unc(parts),
                Type = type,
                Size = size,
                Created = created,
                Updated = updated,
                PathSet = new PathSet { ElementsPath = below.Length == 0 ? "" : @"\" + string.Join(@"\", below) }
            };
        }

        private object Create(ISMBFileStore store, string[] parts, AccessMask access, CreateDisposition disposition, CreateOptions options)
        {
            var status = store.CreateFile(out var handle, out _, string.Join(@"\", parts.Skip(1)), access,
                (options & CreateOptions.FILE_DIRECTORY_FILE) != 0 ? FileAttributes.Directory : FileAttributes.Normal,
                ShareAccess.Read | ShareAccess.Write, disposition, options, null);
            Check(status, "open " + Unc(parts));
            return handle;
        }

        private static void Check(NTStatus status, string what)
        {
            if (status != NTStatus.STATUS_SUCCESS)
            {
                throw new IOException($"SMB {what}: {status}");
            }
        }

        // Connects, logs in and (for a share) connects the tree for one piece of work.
        private T Session<T>(string share, Func<SMB2Client, ISMBFileStore, T> work)
        {
            var client = new SMB2Client();
            if (!client.Connect(_host, SMBTransportType.DirectTCPTransport))
            {
                throw new IOException(@"SMB server unreachable: \\" + _host);
            }
            try
            {
                var status = client.Login(_domain, _user, _password);
                if (status != NTStatus.STATUS_SUCCESS)
                {
                    throw new UnauthorizedAccessException($@"SMB login to \\{_host} as {(_domain.Length > 0 ? _domain + @"\" : "")}{_user} refused: {status}");
                }
                try
                {
                    ISMBFileStore store = null;
                    if (share != null)
                    {
                        store = client.TreeConnect(share, out status);
                        Check(status, $@"share \\{_host}\{share}");
                    }
                    try
                    {
                        return work(client, store);
                    }
                    finally
                    {
                        store?.Disconnect();
                    }
                }
                finally
                {
                    client.Logoff();
                }
            }
            finally
            {
                client.Disconnect();
            }
        }
    }

    public class PathSet
    {
        public string ElementsPath { get; protected internal set; }
    }
}
