/*
 * Scan document charge of the NetworkFax kind, which adds a NetworkFaxType code to the fields
 * handled by ScanDocumentCharge. Both overrides call the base first and then add or read only the
 * NetWorkFAX field, so the shared fields keep one implementation.
 */
using System;
using DRADEVIO.OpenAPISDK.CommonLibrary;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests
{
    public class NetworkFaxDocumentCharge : ScanDocumentCharge
    {
        private NetworkFaxType m_NetworkFax;

        public NetworkFaxDocumentCharge(int id) : base(ScanType.NetworkFax, id)
        {
            // New instances start as IFax until Parse reads a code.
            m_NetworkFax = NetworkFaxType.IFax;
        }
        
        /// <summary>
        /// Chains to the id constructor with id 0.
        /// </summary>
        public NetworkFaxDocumentCharge() : this(0)
		{
		}
        
        public override DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge ToScanDocumentCharge()
        {
            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge document = base.ToScanDocumentCharge();
            
            document.NetWorkFAX = ((int)m_NetworkFax).ToString();
            
            return document;
        }

        public override void Parse(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge source)
        {
            base.Parse(source);
            // base.Parse has already thrown on a null source, so source is not null here. A null
            // code keeps the current value; a non-integer or undefined code becomes Undefined.
            if (source.NetWorkFAX != null)
            {
                int value;
                if (int.TryParse(source.NetWorkFAX, out value))
                {
                    if (!Enum.IsDefined(typeof(NetworkFaxType), value))
                    {
                        m_NetworkFax = NetworkFaxType.Undefined;
                    }
                    else
                    {
                        m_NetworkFax = (NetworkFaxType)value;
                    }
                }
                else
                {
                    m_NetworkFax = NetworkFaxType.Undefined;
                }
            }
        }

        public NetworkFaxType NetworkFax
        {
            get
            {
                return m_NetworkFax;
            }
        }
    }
}
