using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;

namespace Mps.Client.Mfp.Service.Commons.StreamBasedScanWorkflow.Helpers
{
    /// <summary>
    /// Holds the json metadata part of a multipart scan in memory. Closing it keeps the buffer,
    /// so the metadata can be parsed after the multipart reader has closed every part.
    /// </summary>
    public class MetadataCapturingStream : MemoryStream
    {
        private readonly ILogProvider _logger;

        public MetadataCapturingStream(ILogProvider logger)
        {
            _logger = logger;
        }

        protected override void Dispose(bool disposing)
        {
            _logger.Runtime.LogVerbose(Vendor.Unknown, $"[{nameof(MetadataCapturingStream)}] Captured {Length} bytes of metadata.");
        }
    }

    /// <summary>
    /// Write-through wrapper that passes writes to an inner stream and forwards every other call to it.
    /// </summary>
    public abstract class WrappingStream : Stream
    {
        protected WrappingStream(Stream inner)
        {
            Inner = inner ?? throw new ArgumentNullException(nameof(inner));
        }

        protected Stream Inner { get; }

        public override bool CanRead => Inner.CanRead;
        public override bool CanSeek => Inner.CanSeek;
        public override bool CanWrite => Inner.CanWrite;
        public override long Length => Inner.Length;
        public override long Position { get => Inner.Position; set => Inner.Position = value; }
        public override void Flush() => Inner.Flush();
        public override Task FlushAsync(CancellationToken cancellationToken) => Inner.FlushAsync(cancellationToken);
        public override int Read(byte[] buffer, int offset, int count) => Inner.Read(buffer, offset, count);
        public override long Seek(long offset, SeekOrigin origin) => Inner.Seek(offset, origin);
        public override void SetLength(long value) => Inner.SetLength(value);
        public override void Write(byte[] buffer, int offset, int count) => Inner.Write(buffer, offset, count);
        public override Task WriteAsync(byte[] buffer, int offset, int count, CancellationToken cancellationToken) => Inner.WriteAsync(buffer, offset, count, cancellationToken);
    }

    /// <summary>
    /// Wraps the encrypted write stream of a temporary file and completes the path task with the
    /// file path once the stream is closed (the file is then complete on disk), or with the error
    /// when closing fails.
    /// </summary>
    public class PathCompletionStream : WrappingStream
    {
        private readonly string _filePath;
        private readonly TaskCompletionSource<string> _completion;
        private readonly ILogProvider _logger;
        private bool _disposed;

        public PathCompletionStream(Stream inner, string filePath, TaskCompletionSource<string> completion, ILogProvider logger) : base(inner)
        {
            _filePath = filePath;
            _completion = completion;
            _logger = logger;
        }

        protected override void Dispose(bool disposing)
        {
            if (_disposed)
            {
                return;
            }
            _disposed = true;
            try
            {
                if (disposing)
                {
                    Inner.Dispose();
                }
                _completion.TrySetResult(_filePath);
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Vendor.Unknown, $"[{nameof(PathCompletionStream)}] Closing {_filePath} failed: {ex.Message}");
                _completion.TrySetException(ex);
                throw;
            }
            finally
            {
                base.Dispose(disposing);
            }
        }
    }

    /// <summary>
    /// Wraps the write stream of one scanned file part and, when the part is closed, adds the
    /// finished temporary file path to the shared list of encrypted file paths.
    /// </summary>
    public class FileCapturingStream : WrappingStream
    {
        private readonly Task<string> _pathTask;
        private readonly List<string> _filePaths;
        private readonly ILogProvider _logger;
        private bool _disposed;

        public FileCapturingStream(Stream inner, Task<string> pathTask, List<string> filePaths, ILogProvider logger) : base(inner)
        {
            _pathTask = pathTask;
            _filePaths = filePaths;
            _logger = logger;
        }

        protected override void Dispose(bool disposing)
        {
            if (_disposed)
            {
                return;
            }
            _disposed = true;
            try
            {
                if (disposing)
                {
                    Inner.Dispose();
                    string path = _pathTask.GetAwaiter().GetResult();
                    lock (_filePaths)
                    {
                        _filePaths.Add(path);
                    }
                    _logger.Runtime.LogVerbose(Vendor.Unknown, $"[{nameof(FileCapturingStream)}] Captured scanned file: {path}");
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }
    }
}
