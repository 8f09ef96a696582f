using DRADEVIO.OpenAPISDK.CommonLibrary.Facade.Enumration;

namespace DRADEVIO.OpenAPISDK.CommonLibrary.Facade.DeviceInfos
{
    /// <summary>
    /// The PrintFileFormatType enumration
    /// </summary>
    public enum PrintFileFormatType
    {
        /// <summary>
        /// Device of the PrintFileFormat is PCL5c
        /// </summary>
        Pcl5ce = 1,
        /// <summary>
        /// Device of the PrintFileFormat is Pclxl
        /// </summary>
        Pclxl,
        /// <summary>
        /// Device of the PrintFileFormat is PostScript
        /// </summary>
        PostScript,
        /// <summary>
        /// Device of the PrintFileFormat is Gdi
        /// </summary>
        Gdi,
        /// <summary>
        /// Device of the PrintFileFormat is Pdf
        /// </summary>
        Pdf,
        /// <summary>
        /// Device of the PrintFileFormat is Tiff
        /// </summary>
        Tiff,
        /// <summary>
        /// Device of the PrintFileFormat is Ppml
        /// </summary>
        Ppml,
        /// <summary>
        /// Device of the PrintFileFormat is AFP/IPDS
        /// </summary>
        Ipds,
        /// <summary>
        /// Device of the PrintFileFormat is LPR
        /// </summary>
        Lpr,
        /// <summary>
        /// Device of the PrintFileFormat is ESC/P
        /// </summary>
        Escp,
        /// <summary>
        /// Device of the PrintFileFormat is Installed
        /// </summary>
        Installed,
        /// <summary>
        /// Device of the PrintFileFormat is KPDL
        /// </summary>
        Kcpdl,
        /// <summary>
        /// Device of the PrintFileFormat is Jpeg
        /// </summary>
        Jpeg,
        /// <summary>
        /// Device of the PrintFileFormat is Xps
        /// </summary>
        Xps,
        /// <summary>
        /// Device of the PrintFileFormat is Undefined
        /// </summary>
        Undefined = -1
    }
}
