/*
 * Scan document charge of the PullScan kind, which adds a PullScanType code on top of
 * ScanDocumentCharge. Each override lets the base handle code, color, count and amount, then
 * writes or reads only the PullScan field. The parameterless constructor uses id 0.
 */
using System;
using DRADEVIO.OpenAPISDK.CommonLibrary;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests
{
    public class PullScanDocumentCharge : ScanDocumentCharge
    {
        private PullScanType m_PullScan;

        public PullScanDocumentCharge(int id) : base(ScanType.PullScan, id)
        {
            // Starts as TcpSocket until Parse reads a code.
            m_PullScan = PullScanType.TcpSocket;
        }
        
        public PullScanDocumentCharge() : this(0)
		{
		}
        
        public override DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge ToScanDocumentCharge()
        {
            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge document = base.ToScanDocumentCharge();
            
            document.PullScan = ((int)m_PullScan).ToString();
            
            return document;
        }

        public override void Parse(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge source)
        {
            base.Parse(source);
            // This is reached only with a non-null source, since base.Parse throws otherwise. A
            // null code keeps the current value; text that is not an integer or not a defined
            // PullScanType member becomes Undefined.
            if (source.PullScan != null)
            {
                int value;
                if (int.TryParse(source.PullScan, out value))
                {
                    if (!Enum.IsDefined(typeof(PullScanType), value))
                    {
                        m_PullScan = PullScanType.Undefined;
                    }
                    else
                    {
                        m_PullScan = (PullScanType)value;
                    }
                }
                else
                {
                    m_PullScan = PullScanType.Undefined;
                }
            }
        }

        public PullScanType PullScan
        {
            get
            {
                return m_PullScan;
            }
        }
    }
}
