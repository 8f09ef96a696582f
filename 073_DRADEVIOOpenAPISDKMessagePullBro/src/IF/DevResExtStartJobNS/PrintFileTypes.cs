using DRADEVIO.OpenAPISDK.MessagePullBrowser4_5Library;
using DRADEVIO.OpenAPISDK.MessageReceiverLibrary;

namespace DRADEVIO.OpenAPISDK.MessagePullBrowser4_5Library.IF.DevResExtStartJobNS
{
    /// <remarks>
    /// <para>Printing file type which is send to server when using SDK pull printing service.</para>
    /// <para>Set the appropriate printing file type which is supported by applications.</para>
    /// </remarks>
    public enum PrintFileTypes
    {
        /// <remarks>
        /// If there is only scanning and no printing job.
        /// </remarks>
        NoOutput = -1,

        /// <remarks>
        /// No correct printing file type. Error.
        /// </remarks>
        Undefine,

        /// <remarks>
        /// PCL file
        /// </remarks>
        PCL,

        /// <remarks>
        /// Postscript
        /// </remarks>
        POSTSCRIPT,

        /// <remarks>
        /// PCLXL
        /// </remarks>
        PCLXL,

        /// <remarks>
        /// PDF file.
        /// </remarks>
        PDF,

        /// <remarks>
        /// Tiff file
        /// </remarks>
        TIFF,

        /// <remarks>
        /// Jpeg file
        /// </remarks>
        JPEG,

        /// <remarks>
        /// New file format;
        /// </remarks>
        XPS
    }
}
