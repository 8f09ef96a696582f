using System;
using DRADEVIO.OpenAPISDK.Common;
using DRADEVIO.OpenAPISDK.Common.SdkException;

namespace DRADEVIO.OpenAPISDK.BaseLayer.DataModels
{
    /// <summary>
    /// It represents Implement version data.
    /// </summary>
    public class ImplementVersion
    {
        /// <summary>
        /// Core string
        /// </summary>
        private String m_Core;
        /// <summary>
        /// DeviceCustomize string
        /// </summary>
        private String m_DeviceCustomize;
        /// <summary>
        /// The Constructor.
        /// </summary>
        public ImplementVersion()
        {
        }

        /// <summary>
        /// Accessor method for Core string
        /// </summary>
        public String Core
        {
            get
            {
                return m_Core;
            }
            set
            {
                m_Core = value;
            }
        }
        /// <summary>
        /// Accesspr method for DeviceCustomize string
        /// </summary>
        public String DeviceCustomize
        {
            get
            {
                return m_DeviceCustomize;
            }
            set
            {
                m_DeviceCustomize = value;
            }
        }
        /// <summary>
        /// Convert Implement Version to a string.
        /// </summary>
        /// <returns>Implement Version string</returns>
        public String ToString()
        {
            // For example, a Core of "1" with no DeviceCustomize gives "Core=[1],
            // DeviceCustomize=null", so null stays distinct from "[]".
            String strResult = "";
            strResult += "Core=";
            if (m_Core != null)
            {
                strResult += "[" + m_Core + "]";
            }
            else
            {
                strResult += "null";
            }
            strResult += ", DeviceCustomize=";
            if (m_DeviceCustomize != null)
            {
                strResult += "[" + m_DeviceCustomize + "]";
            }
            else
            {
                strResult += "null";
            }

            return strResult;
        }
    }
}
