/*
 * Works out how many pages a print job's document has, picking a counting method from a format
 * string and falling back to the count the device reported. The streaming entry point opens the
 * stored temporary file through the storage service and passes the stream to one format-specific
 * counter: a regex scan over a sliding byte window for PDF, a count of zip entries ending in
 * .fpage for XPS, a frame count through System.Drawing for TIFF, and a slide count through the
 * Open XML SDK for presentations. Those counters catch their own errors and return 1, and the
 * entry point returns the reported count on any other exception. The obsolete byte-array path
 * works on content already in memory, rethrows failures after logging them, and can return an
 * empty string.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using DocumentFormat.OpenXml.Packaging;
using Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;
using ElteLix.Mps.Client.Mfp;
using Constants = ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;
using Mps.Client.Mfp.Service.Commons.StreamBasedScanWorkflow.Interfaces;

namespace Mps.Client.Mfp.SecureJobIndexerProxy.Implementations
{
    /// <summary>
    /// Helper class to calculate page count from job document content
    /// </summary>
    public class PageCountHelper : IPageCountHelper
    {
        private readonly ILogProvider _logger;
        private readonly ITemporaryFileStorageService _tempFileService;
        private const string PdfFileFormat = "pdf";
        private const string JpegFileFormat = "jpeg";
        private const string PptFileFormat = "ppt";
        private const string XpsFileFormat = "xps";
        private const string TiffFileFormat = "tiff";
        private const string XpsExtension = ".fpage";
        /// <summary>
        /// Matches a page object's type marker but not the page-tree marker "/Type /Pages", because
        /// the character after "Page" must not be "s". That character is part of the match, so a
        /// marker at the very end of the data is not counted.
        /// </summary>
        private const string PdfPageTypePattern = @"/Type\s*/Page[^s]";
        /// <summary>
        /// Fallback result of the streaming counters when they find nothing or fail; the entry
        /// point treats a TIFF result of 1 as "use the reported count" instead.
        /// </summary>
        private const int DefaultPageCount = 1;

        public PageCountHelper(
            ILogProvider logger,
            ITemporaryFileStorageService tempFileService)
        {
            _logger = logger;
            _tempFileService = tempFileService;
        }

        /// <summary>
        /// Calculate page count directly from temporary file storage (streaming)
        /// Avoids loading entire file into memory
        /// </summary>
        /// <param name="filePath">Path to temporary file</param>
        /// <param name="fileFormat">The file format</param>
        /// <param name="documentCount">The document count from MFP</param>
        /// <returns>Page count as string</returns>
        public async Task<string> GetPageCountFromTempFileAsync(
            string filePath,
            string fileFormat,
            string documentCount)
        {
            try
            {
                _logger.Runtime.LogVerbose(Constants.Vendor.Unidentified,
                    $"[PageCountHelper.GetPageCountFromTempFileAsync] Calculating page count for format: {fileFormat}");

                // For image formats, use document count directly
                if (IsValidFileFormat(fileFormat, typeof(FileFormat.Image)) ||
                    fileFormat.IndexOf(JpegFileFormat, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    _logger.Runtime.LogVerbose(Constants.Vendor.Unidentified,
                        $"[PageCountHelper.GetPageCountFromTempFileAsync] Image format - using document count");
                    // Image content is never read, so the temporary file is not opened on this
                    // branch.
                    return documentCount;
                }

                // For other formats, read file in chunks and count pages
                using (var fileStream = await _tempFileService.ReadFileAsync(filePath))
                {
                    // Branches are tried in order PDF, XPS, TIFF, presentation, and the first
                    // match wins. The substring test also accepts strings that only contain the
                    // token, such as "application/pdf", which may not equal any enum name exactly.
                    if (IsValidFileFormat(fileFormat, typeof(FileFormat.PDF)) ||
                        fileFormat.IndexOf(PdfFileFormat, StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        return (await GetPdfPageCountFromStreamAsync(fileStream)).ToString();
                    }
                    else if (IsValidFileFormat(fileFormat, typeof(FileFormat.XPS)) ||
                             fileFormat.IndexOf(XpsFileFormat, StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        return (await GetXpsPageCountFromStreamAsync(fileStream)).ToString();
                    }
                    else if (IsValidFileFormat(fileFormat, typeof(FileFormat.TIFF)) ||
                             fileFormat.IndexOf(TiffFileFormat, StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        // The TIFF counter returns 1 both for a single-frame image and on error,
                        // so either case falls back to the reported count. For example, 3 frames
                        // give "3", while 1 frame gives documentCount.
                        var tiffPageCount = GetTiffPageCountFromStreamAsync(fileStream);
                        return tiffPageCount > 1 ? tiffPageCount.ToString() : documentCount;
                    }
                    else if (IsValidFileFormat(fileFormat, typeof(FileFormat.Presentation)) ||
                             fileFormat.IndexOf(PptFileFormat, StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        // A missing slide list or a read error yields 1 here rather than the
                        // reported count.
                        return GetPptPageCountFromStreamAsync(fileStream).ToString();
                    }
                    else
                    {
                        _logger.Runtime.LogVerbose(Constants.Vendor.Unidentified,
                            $"[PageCountHelper.GetPageCountFromTempFileAsync] Unknown format - using document count");
                        return documentCount;
                    }
                }
            }
            catch (Exception ex)
            {
                // A null fileFormat throws inside the try and also lands here, so every failure
                // returns the reported count instead of throwing.
                _logger.Runtime.LogError(Constants.Vendor.Unidentified,
                    $"[PageCountHelper.GetPageCountFromTempFileAsync] Error calculating page count: {ex.Message}");
                return documentCount;
            }
        }

        /// <summary>
        /// LEGACY: Get page count from in-memory byte array
        /// WILL BE REMOVED: Available only for backward compatibility with legacy callers
        /// All new code should use GetPageCountFromTempFileAsync() for streaming
        /// </summary>
        [Obsolete("LEGACY: This method loads entire file for counting pages. Migrate to stream based methods. Will be removed after all callers migrate.")]
        public string GetPageCountFromData(byte[] fileContent, string fileFormat, string documentCount)
        {
            _logger.Runtime.Log(Constants.Vendor.Unidentified,
                $"[PageCountHelper.GetPageCountFromData] called.");

            // Stays empty when a presentation has no PresentationPart, so callers of this method
            // can get "" back.
            var pageCount = string.Empty;
            try
            {
                if (IsValidFileFormat(fileFormat, typeof(FileFormat.PDF)) || fileFormat.IndexOf(PdfFileFormat, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    // Decodes the whole file at once with the platform default encoding and counts
                    // every match of the page pattern in one pass.
                    var filePageCount = Regex.Matches(Encoding.Default.GetString(fileContent), PdfPageTypePattern).Count;
                    pageCount = filePageCount.ToString();
                }
                else if (IsValidFileFormat(fileFormat, typeof(FileFormat.Image)) || fileFormat.IndexOf(JpegFileFormat, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    // This method checks PDF before image formats, while the streaming path checks
                    // image formats first.
                    pageCount = documentCount;
                }
                else
                {
                    if (IsValidFileFormat(fileFormat, typeof(FileFormat.Presentation)) || fileFormat.IndexOf(PptFileFormat, StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        using (var stream = new MemoryStream(fileContent))
                        {
                            using (var doc = PresentationDocument.Open(stream, false))
                            {
                                var presentationPart = doc.PresentationPart;
                                if (presentationPart != null)
                                {
                                    var filePageCount = presentationPart.Presentation.SlideIdList.Count();
                                    pageCount = filePageCount.ToString();
                                }
                            }
                        }
                    }
                    else if (IsValidFileFormat(fileFormat, typeof(FileFormat.XPS)) || fileFormat.IndexOf(XpsFileFormat, StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        var filePageCount = GetXpsPageCountFromBytes(fileContent);
                        pageCount = filePageCount.ToString();
                    }
                    else if (IsValidFileFormat(fileFormat, typeof(FileFormat.TIFF)) || fileFormat.IndexOf(TiffFileFormat, StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        var filePageCount = GetTiffPageCountFromBytes(fileContent);
                        // Same rule as the streaming path: only more than one frame overrides the
                        // reported count.
                        if (filePageCount > 1)
                        {
                            pageCount = filePageCount.ToString();
                        }
                        else
                        {
                            pageCount = documentCount;
                        }
                    }
                    else
                    {
                        pageCount = documentCount;
                    }
                }
            }
            catch (OutOfMemoryException omEx)
            {
                _logger.Runtime.LogError(Constants.Vendor.Unidentified,
                    $"[PageCountHelper.GetPageCountFromData] OutOfMemoryException: {omEx.Message}");
                // Unlike the streaming path, failures here are logged and then propagated to the
                // caller instead of falling back.
                throw;
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Constants.Vendor.Unidentified,
                    $"[PageCountHelper.GetPageCountFromData] exception occurred: {ex.Message}");
                throw;
            }
            return pageCount;
        }

        // PRIVATE STREAMING METHODS

        /// <summary>
        /// Count PDF pages from stream without loading entire file
        /// </summary>
        private async Task<int> GetPdfPageCountFromStreamAsync(Stream stream)
        {
            try
            {
                const int searchBufferSize = 8192;
                var buffer = new byte[searchBufferSize];
                // Capacity covers one full read plus the 100 bytes carried over from the previous
                // window.
                var searchWindow = new List<byte>(searchBufferSize + 100);
                int totalPageCount = 0;
                // Window-relative end of the last counted match; it is shifted down whenever the
                // front of the window is dropped, so it stays in the same coordinates as new match
                // indexes.
                int lastMatchEnd = 0;

                _logger.Runtime.LogVerbose(Constants.Vendor.Unidentified,
                    $"[PageCountHelper.GetPdfPageCountFromStreamAsync] Starting PDF page count");

                int bytesRead;
                while ((bytesRead = await stream.ReadAsync(buffer, 0, searchBufferSize)) > 0)
                {
                    // Add new bytes to search window
                    for (int i = 0; i < bytesRead; i++)
                    {
                        searchWindow.Add(buffer[i]);
                    }

                    // Search for page type patterns in current window
                    // Single-byte decoding keeps one character per byte, so offsets match the window.
                    var searchText = Encoding.GetEncoding("iso-8859-1").GetString(searchWindow.ToArray());
                    // The regex runs over the whole window, including the carried-over tail, so a
                    // marker split across two reads is found once its second half arrives.
                    var matches = Regex.Matches(searchText, PdfPageTypePattern);

                    foreach (Match match in matches)
                    {
                        // Only count if this is a new match (not overlapping with previous)
                        if (match.Index >= lastMatchEnd)
                        {
                            totalPageCount++;
                            lastMatchEnd = match.Index + match.Length;
                            _logger.Runtime.LogVerbose(Constants.Vendor.Unidentified,
                                $"[PDF] Found page marker at position {match.Index}, total: {totalPageCount}");
                        }
                    }

                    // Keep only last 100 bytes for pattern matching at boundaries
                    int keepSize = Math.Max(0, searchWindow.Count - 100);
                    // Trimming only happens once the window is longer than 100 bytes; shorter
                    // windows are kept whole and rescanned with the next chunk.
                    if (keepSize > 0)
                    {
                        searchWindow.RemoveRange(0, keepSize);
                        lastMatchEnd = Math.Max(0, lastMatchEnd - keepSize);
                    }
                }

                _logger.Runtime.LogVerbose(Constants.Vendor.Unidentified,
                    $"[PageCountHelper.GetPdfPageCountFromStreamAsync] Found {totalPageCount} pages");

                // A PDF with no matching markers is reported as one page rather than zero.
                return totalPageCount > 0 ? totalPageCount : DefaultPageCount;
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Constants.Vendor.Unidentified,
                    $"[PageCountHelper.GetPdfPageCountFromStreamAsync] Error: {ex.Message}");
                return DefaultPageCount;
            }
        }

        /// <summary>
        /// Count XPS pages from stream without loading entire file
        /// </summary>
        private Task<int> GetXpsPageCountFromStreamAsync(Stream stream)
        {
            int pageCount = 0;
            try
            {
                // leaveOpen false means disposing the archive also disposes the caller's file
                // stream, before the caller's own using block ends.
                using (var zip = new ZipArchive(stream, ZipArchiveMode.Read, leaveOpen: false))
                {
                    foreach (var entry in zip.Entries)
                    {
                        // Each entry whose path ends in the page-part extension counts as one
                        // page; entry contents are not read.
                        if (entry.FullName.EndsWith(XpsExtension, StringComparison.OrdinalIgnoreCase))
                        {
                            pageCount++;
                        }
                    }
                }

                _logger.Runtime.LogVerbose(Constants.Vendor.Unidentified,
                    $"[PageCountHelper.GetXpsPageCountFromStreamAsync] Found {pageCount} pages");

                // The work is synchronous and the result is wrapped in a completed task to fit the
                // async call site.
                return Task.FromResult(pageCount > 0 ? pageCount : DefaultPageCount);
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Constants.Vendor.Unidentified,
                    $"[PageCountHelper.GetXpsPageCountFromStreamAsync] Error: {ex.Message}");
                return Task.FromResult(DefaultPageCount);
            }
        }

        /// <summary>
        /// Count TIFF page frames from stream
        /// </summary>
        private int GetTiffPageCountFromStreamAsync(Stream stream)
        {
            try
            {
                // Colour management and image-data validation are turned off.
                using (var tiffimage = System.Drawing.Image.FromStream(stream, false, false))
                {
                    // Counts frames along the page dimension, which is how multi-page TIFFs store
                    // their pages.
                    int pageCount = tiffimage.GetFrameCount(System.Drawing.Imaging.FrameDimension.Page);
                    _logger.Runtime.LogVerbose(Constants.Vendor.Unidentified,
                        $"[PageCountHelper.GetTiffPageCountFromStreamAsync] Found {pageCount} frames");
                    return pageCount;
                }
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Constants.Vendor.Unidentified,
                    $"[PageCountHelper.GetTiffPageCountFromStreamAsync] Error: {ex.Message}");
                return DefaultPageCount;
            }
        }

        /// <summary>
        /// Count PPTX slides from stream
        /// </summary>
        private int GetPptPageCountFromStreamAsync(Stream stream)
        {
            try
            {
                using (var doc = PresentationDocument.Open(stream, false))
                {
                    var presentationPart = doc.PresentationPart;
                    // Each level can be absent; if any is, the method falls through to the default
                    // of 1.
                    if (presentationPart?.Presentation?.SlideIdList != null)
                    {
                        int pageCount = presentationPart.Presentation.SlideIdList.Count();
                        _logger.Runtime.LogVerbose(Constants.Vendor.Unidentified,
                            $"[PageCountHelper.GetPptPageCountFromStreamAsync] Found {pageCount} slides");
                        return pageCount;
                    }
                }
                return DefaultPageCount;
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Constants.Vendor.Unidentified,
                    $"[PageCountHelper.GetPptPageCountFromStreamAsync] Error: {ex.Message}");
                return DefaultPageCount;
            }
        }

        // PRIVATE BYTE-BASED METHODS (for legacy compatibility)

        private int GetXpsPageCountFromBytes(byte[] fileContent)
        {
            int pageCount = 0;
            try
            {
                // Unlike the streaming version, an archive with no page entries returns 0 here,
                // not 1.
                using (MemoryStream stream = new MemoryStream(fileContent))
                {
                    using (var zip = new ZipArchive(stream, ZipArchiveMode.Read))
                    {
                        foreach (var entry in zip.Entries)
                        {
                            if (entry.FullName.EndsWith(XpsExtension, StringComparison.OrdinalIgnoreCase))
                            {
                                pageCount++;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Runtime.LogError(Constants.Vendor.Unidentified,
                    $"[{nameof(PageCountHelper)}.{nameof(GetXpsPageCountFromBytes)}] exception: {ex}");
                // Logs the full exception, including the stack trace, then rethrows to the legacy
                // caller, which logs and rethrows again.
                throw;
            }
            return pageCount;
        }

        /// <summary>
        /// There is no catch here, so decoding errors surface through GetPageCountFromData's
        /// handler.
        /// </summary>
        private int GetTiffPageCountFromBytes(byte[] fileContent)
        {
            using (MemoryStream stream = new MemoryStream(fileContent))
            {
                using (System.Drawing.Image tiffimage = System.Drawing.Image.FromStream(stream))
                {
                    int intimagecount = tiffimage.GetFrameCount(System.Drawing.Imaging.FrameDimension.Page);
                    return intimagecount;
                }
            }
        }
        /// <summary>
        /// Case-insensitive exact comparison of fileFormat against each member name of the given
        /// enum type; a non-enum type always yields false.
        /// </summary>
        private bool IsValidFileFormat(string fileFormat, Type enumType)
        {
            if (enumType.IsEnum)
            {
                var names = Enum.GetNames(enumType);

                foreach (var name in names)
                {
                    if (fileFormat.Equals(name, StringComparison.OrdinalIgnoreCase))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

    }
}
