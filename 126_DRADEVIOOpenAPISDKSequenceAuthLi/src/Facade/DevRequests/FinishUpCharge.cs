/*
 * Pairs a count with an amount for one finishing operation and converts the pair to and from
 * ChargeInfoNS.ChargeInfo, writing the count as an integer string and the amount in invariant
 * culture.
 */
using System;
using System.Globalization;
using DRADEVIO.OpenAPISDK.CommonLibrary;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests
{
    public class FinishUpCharge
    {
        private long m_Count;
        private decimal m_Charge;
        
        public FinishUpCharge()
        {
            m_Count = 0;
            m_Charge = 0;
        }

        public DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ChargeInfoNS.ChargeInfo ToChargeInfo()
        {
            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ChargeInfoNS.ChargeInfo chargeInfo = new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ChargeInfoNS.ChargeInfo();
            
            chargeInfo.Count = m_Count.ToString();
            chargeInfo.Charge = m_Charge.ToString(CultureInfo.InvariantCulture);
            
            return chargeInfo;
        }
        
        public void Parse(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.ChargeInfoNS.ChargeInfo source)
        {
            if (source == null)
            {
                throw new SDKLibraryArgumentNullException("source");
            }

            // Both fields are required: a null or non-numeric Count or Charge makes Parse throw. A
            // Count that parses before a bad Charge has already been stored when the exception is
            // thrown.
            m_Count = long.Parse(source.Count);
            m_Charge = decimal.Parse(source.Charge, CultureInfo.InvariantCulture);
        }

        public long Count
        {
            get
            {
                return m_Count;
            }
        }
        
        public decimal Charge
        {
            get
            {
                return m_Charge;
            }
        }
    }
}
