/*
 * Groups file-format choices by document family as nested enums, one each for image, PDF,
 * presentation, TIFF and XPS.
 */
using System.Diagnostics.CodeAnalysis;

namespace Mps.Client.Mfp.SecureJobIndexerProxy.Implementations
{
    /// <summary>
    /// Used when serializing the print / scan job to XML to indicated file-format.
    /// </summary>
    public static class FileFormat
    {
        /// <summary>
        /// CA1034 warns about publicly visible nested types; each enum carries this suppression so
        /// it can stay nested and public under FileFormat.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
        public enum Image
        {
            /// <summary>
            /// Members take values from zero in declaration order, so inserting or reordering
            /// members renumbers the members that follow.
            /// </summary>
            Jpeg,
            Dib,
            Jpg,
            Jfif
        }

        [SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
        public enum PDF
        {
            Pdf,
            OcrPdfTextUnderImage,
            OcrPdfATextUnderImage,
            PdfA,
            CompactPdf,
            SlimPdf,
            PdfA1b
        }

        [SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
        public enum Presentation
        {
            Pptx,
            Ppt
        }

        [SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
        public enum TIFF
        {
            Tiff,
            Mtiff,
            XsmTiffV6
        }

        [SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
        public enum XPS
        {
            Xps,
            CompactXps
        }
    }
}
