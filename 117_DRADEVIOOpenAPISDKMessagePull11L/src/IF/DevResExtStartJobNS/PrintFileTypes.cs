namespace DRADEVIO.OpenAPISDK.MessagePull1_1Library.IF.DevResExtStartJobNS
{
    /// <summary>
    /// The type of document from the device
    /// </summary>
    public enum PrintFileTypes : int
    {
        /// <summary>
        /// No Output
        /// </summary>
        NoOutput = -1,

        /// <summary>
        /// The type is undefined
        /// </summary>
        Undefine = 0,

        /// <summary>
        /// PCL format
        /// </summary>
        PCL = 1,

        /// <summary>
        /// Postscript format
        /// </summary>
        POSTSCRIPT = 2,

        /// <summary>
        /// PCLXL format
        /// </summary>
        PCLXL = 3,

        /// <summary>
        /// PDF format
        /// </summary>
        PDF = 4,

        /// <summary>
        /// TIFF format
        /// </summary>
        TIFF = 5,

        /// <summary>
        /// JPEG format
        /// </summary>
        JPEG = 6,

        /// <summary>
        /// XPS format
        /// </summary>
        XPS = 7
    }
}
