/*
 * Scan document charge of the PushScan kind, which adds a PushScanType code on top of
 * ScanDocumentCharge. Each override lets the base handle code, color, count and amount, then
 * writes or reads only the PushScan field. The parameterless constructor uses id 0.
 */
using System;
using DRADEVIO.OpenAPISDK.CommonLibrary;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests
{
    public class PushScanDocumentCharge : ScanDocumentCharge
    {
        private PushScanType m_PushScan;

        public PushScanDocumentCharge(int id) : base(ScanType.PushScan, id)
        {
            // Starts as Ftp until Parse reads a code.
            m_PushScan = PushScanType.Ftp;
        }
        
        public PushScanDocumentCharge() : this(0)
		{
		}
        
        public override DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge ToScanDocumentCharge()
        {
            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge document = base.ToScanDocumentCharge();
            
            document.PushScan = ((int)m_PushScan).ToString();
            
            return document;
        }

        public override void Parse(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.ScanDocumentCharge source)
        {
            base.Parse(source);
            // base.Parse rejects a null source before this line is reached. A null code keeps the
            // current value; text that is not an integer or not a defined PushScanType member
            // becomes Undefined.
            if (source.PushScan != null)
            {
                int value;
                if (int.TryParse(source.PushScan, out value))
                {
                    if (!Enum.IsDefined(typeof(PushScanType), value))
                    {
                        m_PushScan = PushScanType.Undefined;
                    }
                    else
                    {
                        m_PushScan = (PushScanType)value;
                    }
                }
                else
                {
                    m_PushScan = PushScanType.Undefined;
                }
            }
        }

        public PushScanType PushScan
        {
            get
            {
                return m_PushScan;
            }
        }
    }
}
