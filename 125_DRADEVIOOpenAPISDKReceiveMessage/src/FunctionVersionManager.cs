/*
 * Maps the stored major and minor version strings to EnumVersion.
 */
using System;

namespace DRADEVIO.OpenAPISDK.ReceiveMessageLibrary
{
    class FunctionVersionManager
    {
        public enum EnumVersion
        {
            Undefine=0,
            V1_0 = 1,
            V1_1 = 2
        }
        private string m_Major;
        private string m_Minor;

        public FunctionVersionManager()
        {
            m_Major = null;
            m_Minor = null;
        }

        public EnumVersion Version
        {
            get
            {
                // Only the pair "1" and "0" yields V1_0. Any other pair, including the null values
                // set by the constructor, yields Undefine.
                if (m_Major == "1" && m_Minor == "0") return EnumVersion.V1_0;
                return EnumVersion.Undefine;
            }
        }
    }
}
