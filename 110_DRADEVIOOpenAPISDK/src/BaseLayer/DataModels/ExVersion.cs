using System;

namespace DRADEVIO.OpenAPISDK.BaseLayer.DataModels
{
    /// <summary>
    /// It represents OpenAPI version(Ver.3.0 and Ver.4.0).
    /// </summary>
    public class ExVersion : Version
    {
        /// <summary>
        /// It represents values of implement version
        /// which are Core and Device Customize.
        /// </summary>
        private ImplementVersion m_ImplementVersion;
        /// <summary>
        /// The Constructor.<br/>
        /// It initializes each member.
        /// </summary>
        public ExVersion()
        {
            Major = 0;
            Minor = 0;

            // A null implement version means there is none, and ToString then leaves it out.
            m_ImplementVersion = null;
        }
        /// <summary>
        /// The Constructor.<br/>
        /// It sets parameter values.
        /// </summary>
        /// <param name="version">Version</param>
        /// <param name="implementVersion">Implement Version</param>
        public ExVersion(Version version, ImplementVersion implementVersion)
        {
            // The base constructor runs first, so a null version leaves major and minor at 0.
            if (version != null)
            {
                Major = version.Major;
                Minor = version.Minor;
            }

            if (implementVersion != null)
            {
                m_ImplementVersion = implementVersion;
            }
        }
        /// <summary>
        /// The Constructor.<br/>
        /// It sets parameter values.
        /// </summary>
        /// <param name="major">Major version</param>
        /// <param name="minor">Minor version</param>
        /// <param name="implementVersion">Implement Version</param>
        public ExVersion(short major, short minor, ImplementVersion implementVersion)
        {
            Major = major;
            Minor = minor;
         
            // A null implement version leaves the field at its default of null.
            if (implementVersion != null)
            {
                m_ImplementVersion = implementVersion;
            }
        }

        /// <summary>
        /// Accessor method for Implement version
        /// </summary>
        public ImplementVersion ImplementVersion
        {
            get
            {
                return m_ImplementVersion;
            }
            set
            {
                m_ImplementVersion = value;
            }
        }
        /// <summary>
        /// Convert Version to a string.
        /// </summary>
        /// <returns>Version string</returns>
        public String ToString()
        {
            // For example, 4 and 0 with no implement version give "Major=[4], Minor=[0]".
            String strResult = "Major=[" + Major.ToString() + "]";
            strResult += ", Minor=[" + Minor.ToString() + "]";
            if (m_ImplementVersion != null)
            {
                strResult += ", ImplementVersion=[" + m_ImplementVersion.ToString() + "]";
            }
            return strResult;
        }
    }
}
