/*
 * Holds an operator's authentication key and supports copying and value comparison of it. Clone
 * builds a new instance with the same key, and Equals compares two instances by their keys alone,
 * treating two null keys as equal.
 */
using System;


namespace DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ReqSetDeviceSettingNS
{
    /// <summary>
    /// Information of the operator
    /// </summary>
    public class OperatorInfo
    {
        /*================================================================================================*/
        private String m_AuthKey;           // Authentication key

        /*================================================================================================*/
        public OperatorInfo()
        {
        }


        /*================================================================================================*/
        public OperatorInfo Clone()
        {
            OperatorInfo objPropClone = new OperatorInfo();
          
            // .NET strings are immutable, so sharing the key reference keeps the copy independent
            // of the original.
            objPropClone.AuthKey = m_AuthKey;

            return (objPropClone);

        }

        /*================================================================================================*/
        public Boolean Equals(OperatorInfo obj)
        {
            if (obj != null)
            {
                // Returns false when exactly one side has a null key; otherwise both non-null keys
                // are compared with String.Equals, which is ordinal and case-sensitive.
                if (m_AuthKey == null && obj.AuthKey != null || m_AuthKey != null && obj.AuthKey == null)
                {
                    return (false);
                }
                else if (m_AuthKey != null && obj.AuthKey != null && !obj.AuthKey.Equals(m_AuthKey))
                {
                    return (false);
                }

                // Reached when both keys are null or both match, so null compared with null gives
                // true.
                return (true);
            }
            // A null argument never equals an instance.
            return (false);
        }


        /*================================================================================================*/
        // Authentication key
        public String AuthKey
        {
            get { return (m_AuthKey); }
            set { m_AuthKey = value; }
        }
    }
}
