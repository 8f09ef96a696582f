namespace DRADEVIO.OpenAPISDK.MessagePullBrowser4_13Library.IF.DevResExtStartJobNS
{
    /// <summary>
    /// Print file type.
    /// </summary>
    public enum PrintFileTypes
    {
        /// <summary>
        /// No output.
        /// </summary>
        NoOutput = -1,
        
        /// <summary>
        /// Undefine.
        /// </summary>
        Undefine,
        
        /// <summary>
        /// PCL.
        /// </summary>
        PCL,
        
        /// <summary>
        /// POSTSCRIPT.
        /// </summary>
        POSTSCRIPT,
        
        /// <summary>
        /// PCLXL.
        /// </summary>
        PCLXL,
        
        /// <summary>
        /// PDF.
        /// </summary>
        PDF,
        
        /// <summary>
        /// TIFF.
        /// </summary>
        TIFF,
        
        /// <summary>
        /// JPEG.
        /// </summary>
        JPEG,
        
        /// <summary>
        /// XPS.
        /// </summary>
        XPS
    }
}
