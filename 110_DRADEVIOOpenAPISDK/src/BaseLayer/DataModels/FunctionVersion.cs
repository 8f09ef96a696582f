using System;
using DRADEVIO.OpenAPISDK.Common;
using DRADEVIO.OpenAPISDK.Common.SdkException;

namespace DRADEVIO.OpenAPISDK.BaseLayer.DataModels
{
    /// <summary>
    /// It represents OpenAPI function version.
    /// </summary>
    public class FunctionVersion : Version
    {
        /// <summary>
        /// ApplicationType
        /// </summary>
        private int m_ApplicationType;

        /// <summary>
        /// Special string
        /// </summary>
        private String m_Special;

        /// <summary>
        /// The Constructor.
        /// It initializes each member.
        /// </summary>
        public FunctionVersion()
        {
            m_ApplicationType = 0;
            m_Special = null;
        }

        /// <summary>
        /// The Constructor.
        /// It sets arguments.
        /// </summary>
        /// <param name="ApplicationType">Application Type</param>
        /// <param name="Major">Major</param>
        /// <param name="Minor">Minor</param>
        /// <param name="Special">Special</param>
        public FunctionVersion(int ApplicationType, short Major, short Minor, 
                                    String Special)
        {
            m_ApplicationType = ApplicationType;
            // The parameters share their names with the inherited properties, so base. is needed
            // to reach the properties rather than the parameters.
            base.Major = Major;
            base.Minor = Minor;
            m_Special = Special;
        }

        /// <summary>
        /// The accessor method for Application Type.
        /// </summary>
        public int ApplicationType
        {
            get
            {
                return m_ApplicationType;
            }
            set
            {
                m_ApplicationType = value;
            }
        }

        /// <summary>
        /// The accessor method for Special.
        /// </summary>
        public String Special
        {
            get
            {
                return m_Special;
            }
            set
            {
                m_Special = value;
            }
        }

        /// <summary>
        /// Check if the function version does the same with the parameter.
        /// </summary>
        /// <param name="version">Comapre Version</param>
        /// <returns><c>true</c> if success, <c>false</c> otherwise</returns>
        public bool Equals(FunctionVersion version)
        {
            // Equality needs the application type, the major and minor numbers and the Special
            // string all to match, checked in that order.
            bool bIsMatch = true;

            if (version.m_ApplicationType != m_ApplicationType)
            {
                bIsMatch = false;
            }
            else if (version.Major != Major ||
                version.Minor != Minor)
            {
                bIsMatch = false;
            }
            else if (version.m_Special != m_Special)
            {
                bIsMatch = false;
            }
            return bIsMatch;
        }

        /// <summary>
        /// Convert Function Version to a string.
        /// </summary>
        /// <returns>Function Version string</returns>
        public String ToStringFull()
        {
            String text = "";
            text += "ApplicationType=" + m_ApplicationType.ToString() + ", ";
            // This calls the inherited Version.ToString, so it gives, for example,
            // "ApplicationType=2, Version=1-0, Special=null".
            text += "Version=" + ToString() + ", ";
            text += "Special=" + ((m_Special == null) ? "null" : m_Special);
            return text;
        }
    }
}
