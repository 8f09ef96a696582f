namespace DRADEVIO.OpenAPISDK.MessagePullBrowser4_10Library.IF.DevResExtStartJobNS
{
    /// <summary>	
    /// The kind of print file. 
    /// </summary>
    public enum PrintFileTypes
    {
        /// <summary>
        /// No output(PC fax, etc.)
        /// </summary>
        NoOutput = -1,
        /// <summary>
        /// undefined 
        /// </summary>
        Undefine,
        /// <summary>
        /// PCL 
        /// </summary>
        PCL,
        /// <summary>
        /// PostScript 
        /// </summary>
        POSTSCRIPT,
        /// <summary>
        /// PCLXL
        /// </summary>
        PCLXL,
        /// <summary>
        /// PDF
        /// </summary>
        PDF,
        /// <summary>
        /// TIFF 
        /// </summary>
        TIFF,
        /// <summary>
        /// JPEG 
        /// </summary>
        JPEG,
        /// <summary>
        /// XPS 
        /// </summary>
        XPS
    }
}
