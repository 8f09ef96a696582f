using System;
using System.IO;
using System.Security.Cryptography;
using System.Threading;
using System.Threading.Tasks;

namespace Mps.Client.Mfp.Service.Commons.StreamBasedScanWorkflow.Helpers
{
    /// <summary>
    /// Stream wrapper that provides AES-CTR (Counter Mode) encryption/decryption
    /// Supports seek operations unlike CBC mode used by CryptoStream
    /// </summary>
    public class AesCtrStream : Stream
    {
        private readonly Stream _baseStream;
        private readonly byte[] _key;
        private readonly byte[] _nonce;
        private readonly Aes _aes;
        private readonly bool _leaveOpen;
        private bool _disposed;

        // Cache for current keystream block (for efficiency)
        private byte[] _keystreamBlock;
        /// <summary>
        /// Block index whose keystream is held in _keystreamBlock. -1 means none yet, because
        /// stream positions, and so block numbers, are never negative.
        /// </summary>
        private long _keystreamBlockNumber;

        /// <summary>
        /// Constructor for AES-CTR stream
        /// </summary>
        /// <param name="baseStream">Underlying stream to read/write to</param>
        /// <param name="key">AES encryption key (must be 32 bytes for AES-256)</param>
        /// <param name="nonce">Nonce/IV (must be 16 bytes)</param>
        /// <param name="leaveOpen">Whether to leave base stream open when disposing</param>
        public AesCtrStream(Stream baseStream, byte[] key, byte[] nonce, bool leaveOpen = false)
        {
            if (key == null || key.Length != 32)
            {
                throw new ArgumentException("Key must be 32 bytes for AES-CTR", nameof(key));
            }

            // The nonce must be one full 16-byte AES block, because it is used whole as the
            // counter for block 0.
            if (nonce == null || nonce.Length != 16)
            {
                throw new ArgumentException("Nonce must be 16 bytes", nameof(nonce));
            }

            _baseStream = baseStream ?? throw new ArgumentNullException(nameof(baseStream));
            _key = key;
            _nonce = nonce;
            _leaveOpen = leaveOpen;

            // Initialize AES in ECB mode (we'll implement CTR manually)
            _aes = Aes.Create();
            // ECB with no padding encrypts exactly one 16-byte counter block per call. CTR is
            // built on top of it in GenerateKeystreamBlock, and the same XOR serves for both
            // reading and writing.
            _aes.Mode = CipherMode.ECB;
            _aes.Padding = PaddingMode.None;
            _aes.Key = _key;

            // Initialize keystream cache
            _keystreamBlock = new byte[16];
            _keystreamBlockNumber = -1; // Invalid block number initially
        }

        public override bool CanRead => _baseStream.CanRead;
        public override bool CanSeek => _baseStream.CanSeek;
        public override bool CanWrite => _baseStream.CanWrite;
        /// <summary>
        /// Ciphertext and plaintext have equal length because CTR adds no padding, so the base
        /// length is reported unchanged.
        /// </summary>
        public override long Length => _baseStream.Length;

        public override long Position
        {
            get => _baseStream.Position;
            set => Seek(value, SeekOrigin.Begin);
        }

        /// <summary>
        /// Read and decrypt data
        /// </summary>
        public override int Read(byte[] buffer, int offset, int count)
        {
            // Read encrypted data from base stream
            int bytesRead = _baseStream.Read(buffer, offset, count);

            // The base position after the read, minus bytesRead, is the offset of the first byte
            // read. For example, reading 10 bytes from offset 20 leaves Position at 30, so
            // decryption starts at 20. The base stream must report Position.
            if (bytesRead > 0)
            {
                // Decrypt in place
                DecryptBytes(buffer, offset, bytesRead, _baseStream.Position - bytesRead);
            }

            return bytesRead;
        }

        /// <summary>
        /// Read and decrypt data asynchronously
        /// </summary>
        public override async Task<int> ReadAsync(byte[] buffer, int offset, int count, CancellationToken cancellationToken)
        {
            // Read encrypted data from base stream
            var position = _baseStream.Position;
            // Position is captured before awaiting, so the keystream offset is that of the first
            // byte read.
            int bytesRead = await _baseStream.ReadAsync(buffer, offset, count, cancellationToken);

            if (bytesRead > 0)
            {
                // Decrypt in place
                DecryptBytes(buffer, offset, bytesRead, position);
            }

            return bytesRead;
        }

        /// <summary>
        /// Encrypt and write data
        /// </summary>
        public override void Write(byte[] buffer, int offset, int count)
        {
            // Position is taken before writing because the keystream depends on each byte's
            // absolute offset. A separate buffer leaves the caller's data unchanged.
            var position = _baseStream.Position;
            var encryptedBuffer = new byte[count];

            // Encrypt before writing
            EncryptBytes(buffer, offset, encryptedBuffer, 0, count, position);

            _baseStream.Write(encryptedBuffer, 0, count);
        }

        /// <summary>
        /// Encrypt and write data asynchronously
        /// </summary>
        public override async Task WriteAsync(byte[] buffer, int offset, int count, CancellationToken cancellationToken)
        {
            var position = _baseStream.Position;
            var encryptedBuffer = new byte[count];

            // Encrypt before writing
            EncryptBytes(buffer, offset, encryptedBuffer, 0, count, position);

            await _baseStream.WriteAsync(encryptedBuffer, 0, count, cancellationToken);
        }

        /// <summary>
        /// Decrypt bytes in place using AES-CTR
        /// </summary>
        private void DecryptBytes(byte[] buffer, int offset, int count, long streamPosition)
        {
            long currentPosition = streamPosition;

            for (int i = 0; i < count; i++)
            {
                // Compute which block and offset within block
                long blockNumber = currentPosition / 16;
                // For example, position 37 is block 2, byte 5. The keystream is regenerated only
                // when crossing into a different block.
                int blockOffset = (int)(currentPosition % 16);

                // Generate keystream for this block if needed
                if (blockNumber != _keystreamBlockNumber)
                {
                    GenerateKeystreamBlock(blockNumber);
                    _keystreamBlockNumber = blockNumber;
                }

                // XOR with keystream
                buffer[offset + i] = (byte)(buffer[offset + i] ^ _keystreamBlock[blockOffset]);

                currentPosition++;
            }
        }

        /// <summary>
        /// Encrypt bytes (for write operations)
        /// </summary>
        private void EncryptBytes(byte[] input, int inputOffset, byte[] output, int outputOffset, int count, long streamPosition)
        {
            long currentPosition = streamPosition;

            for (int i = 0; i < count; i++)
            {
                // Compute which block and offset within block
                long blockNumber = currentPosition / 16;
                int blockOffset = (int)(currentPosition % 16);

                // Generate keystream for this block if needed
                if (blockNumber != _keystreamBlockNumber)
                {
                    GenerateKeystreamBlock(blockNumber);
                    _keystreamBlockNumber = blockNumber;
                }

                // XOR with keystream
                output[outputOffset + i] = (byte)(input[inputOffset + i] ^ _keystreamBlock[blockOffset]);

                currentPosition++;
            }
        }

        /// <summary>
        /// Generate keystream block for CTR mode: E(key, nonce + blockNumber)
        /// </summary>
        private void GenerateKeystreamBlock(long blockNumber)
        {
            var counterBlock = new byte[16];

            // Start with nonce
            Array.Copy(_nonce, counterBlock, 16);

            // Add block number to the counter (big-endian, with carry)
            var temp = blockNumber;
            // Adds blockNumber to the nonce big-endian. The carry is folded into temp, so the loop
            // runs while anything remains. For example, a last nonce byte of 0xFF plus 1 gives
            // 0x00 and carries 1 into byte 14. Block 0 leaves the nonce unchanged, and a carry
            // past byte 0 is dropped.
            for (int i = 15; i >= 0 && temp > 0; i--)
            {
                long sum = counterBlock[i] + (temp & 0xFF);
                counterBlock[i] = (byte)(sum & 0xFF);
                temp = (temp >> 8) + (sum >> 8);
            }

            // Encrypt the counter block using AES ECB to get keystream
            using (var encryptor = _aes.CreateEncryptor())
            {
                encryptor.TransformBlock(counterBlock, 0, 16, _keystreamBlock, 0);
            }
        }

        /// <summary>
        /// Seek to a position in the stream (CTR mode supports this!)
        /// </summary>
        public override long Seek(long offset, SeekOrigin origin)
        {
            // No cache reset is needed, because the cache is keyed by block number and every read
            // or write derives its offsets from the base position.
            long newPosition = _baseStream.Seek(offset, origin);
            return newPosition;
        }

        public override void Flush()
        {
            _baseStream.Flush();
        }

        public override Task FlushAsync(CancellationToken cancellationToken)
        {
            return _baseStream.FlushAsync(cancellationToken);
        }

        public override void SetLength(long value)
        {
            throw new NotSupportedException("SetLength not supported on encrypted streams");
        }

        protected override void Dispose(bool disposing)
        {
            if (!_disposed && disposing)
            {
                _aes?.Dispose();

                if (!_leaveOpen)
                {
                    _baseStream?.Dispose();
                }

                // Clear sensitive data
                if (_keystreamBlock != null)
                {
                    // Only the keystream cache is cleared. _key is the caller's array, and
                    // TemporaryFileStorageService passes the same process-wide key to every
                    // stream.
                    Array.Clear(_keystreamBlock, 0, _keystreamBlock.Length);
                }

                _disposed = true;
            }

            base.Dispose(disposing);
        }
    }
}
