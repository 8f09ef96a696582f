using System;

namespace DRADEVIO.OpenAPISDK.BaseLayer.DataModels
{
    /// <summary>
    /// It represents OpenAPI version.
    /// </summary>
    public class Version
    {
        /// <summary>
        /// Major version number
        /// </summary>
        private short m_Major;
        /// <summary>
        /// Minor version number
        /// </summary>
        private short m_Minor;

        /// <summary>
        /// The Constructor.<br/>
        /// It initializes each member.
        /// </summary>
        public Version()
        {
            // A default version is 0 and 0, which ToString shows as "0-0".
            m_Major = 0;
            m_Minor = 0;
        }
        /// <summary>
        /// The Constructor.<br/>
        /// It sets major version and minor version.
        /// </summary>
        /// <param name="major">Major version number</param>
        /// <param name="minor">Minor version number</param>
        public Version( short major, short minor ) 
        {
            m_Major = major;
            m_Minor = minor;
        }
        /// <summary>
        /// Convert Version to a string.
        /// </summary>
        /// <returns>Version string</returns>
        public String ToString()
        {
            // For example, major 3 and minor 1 give "3-1".
            return m_Major.ToString() + "-" + m_Minor.ToString();
        }

        /// <summary>
        /// Check if the function version does the same with the parameter.
        /// </summary>
        /// <param name="version">Compared Function Version</param>
        /// <returns><c>true</c> if success, <c>false</c> otherwise</returns>
        public bool Equals(Version version)
        {
            bool bIsMatch = false;

            // Only the major and minor numbers are compared, so the extra fields of a derived
            // object are ignored through this overload.
            if (version.m_Major == m_Major &&
                version.m_Minor == m_Minor)
            {
                bIsMatch = true;
            }
            return bIsMatch;
        }

        /// <summary>
        /// Accessor method for major version number
        /// </summary>
        public short Major
        {
            get
            {
                return m_Major;
            }
            set
            {
                m_Major = value;
            }
        }
        /// <summary>
        /// Accessor method for Minor version number
        /// </summary>
        public short Minor
        {
            get
            {
                return m_Minor;
            }
            set
            {
                m_Minor = value;
            }
        }
    }
}
