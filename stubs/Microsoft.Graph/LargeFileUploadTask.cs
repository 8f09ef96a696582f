// Stand-in for Microsoft.Graph (v4 client surface): uploads a stream to an upload session in Content-Range slices, retrying each slice.
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace Microsoft.Graph
{
    public class UploadResult<T>
    {
        public bool UploadSucceeded => ItemResponse != null || Location != null;

        public T ItemResponse { get; set; }

        public Uri Location { get; set; }
    }

    public class LargeFileUploadTask<T>
    {
        private const int DefaultMaxSliceSize = 5 * 1024 * 1024;
        private readonly UploadSession _session;
        private readonly Stream _uploadStream;
        private readonly int _maxSliceSize;
        private readonly IBaseClient _client;

        public LargeFileUploadTask(UploadSession uploadSession, Stream uploadStream, int maxSliceSize = DefaultMaxSliceSize, IBaseClient baseClient = null)
        {
            if (uploadStream == null || !uploadStream.CanRead || !uploadStream.CanSeek)
            {
                throw new ArgumentException("Must provide a readable, seekable stream.", nameof(uploadStream));
            }
            _session = uploadSession ?? throw new ArgumentNullException(nameof(uploadSession));
            _uploadStream = uploadStream;
            _maxSliceSize = maxSliceSize;
            _client = baseClient;
        }

        public async Task<UploadResult<T>> UploadAsync(IProgress<long> progress = null, int maxTries = 3)
        {
            var httpProvider = _client?.HttpProvider ?? new HttpProvider();
            long total = _uploadStream.Length;
            long start = 0;
            do
            {
                int size = (int)Math.Min(_maxSliceSize, total - start);
                var buffer = new byte[size];
                _uploadStream.Position = start;
                int read = 0;
                while (read < size)
                {
                    int n = await _uploadStream.ReadAsync(buffer, read, size - read).ConfigureAwait(false);
                    if (n == 0)
                    {
                        break;
                    }
                    read += n;
                }

                int tries = 0;
                while (true)
                {
                    tries++;
                    try
                    {
                        using (var request = new HttpRequestMessage(HttpMethod.Put, _session.UploadUrl))
                        {
                            request.Content = new ByteArrayContent(buffer, 0, read);
                            request.Content.Headers.ContentRange = new ContentRangeHeaderValue(start, start + read - 1, total);
                            using (var response = await httpProvider.SendAsync(request).ConfigureAwait(false))
                            {
                                string content = response.Content == null ? null : await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                                if (response.StatusCode == HttpStatusCode.Created || response.StatusCode == HttpStatusCode.OK)
                                {
                                    progress?.Report(start + read);
                                    return new UploadResult<T>
                                    {
                                        ItemResponse = string.IsNullOrEmpty(content) ? default(T) : JsonConvert.DeserializeObject<T>(content, GraphServiceClient.SerializerSettings),
                                        Location = response.Headers.Location
                                    };
                                }
                                if (response.StatusCode != HttpStatusCode.Accepted)
                                {
                                    throw ServiceException.FromResponse(response, content);
                                }
                            }
                        }
                        break;
                    }
                    catch (Exception) when (tries < maxTries)
                    {
                    }
                }

                start += read;
                progress?.Report(start);
            }
            while (start < total);

            return new UploadResult<T>();
        }
    }
}
