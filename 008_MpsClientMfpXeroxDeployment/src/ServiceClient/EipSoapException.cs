/*
 * Exception carrying a SOAP fault's reason as its Message, plus sub-code and detail texts that
 * stay empty strings when the shorter constructors are used.
 */
using System;

namespace Mps.Client.Mfp.Xerox.Deployment.ServiceClient
{
    public class EipSoapException:Exception
    {
        public string SubCode = "";

        public string Detail = "";

        public EipSoapException(string Reason)
            : base(Reason)
        {
        }

        public EipSoapException(string Reason, string SubCode)
            :base(Reason)
        {
            this.SubCode = SubCode;
        }

        public EipSoapException(string Reason, string SubCode, string Detail)
            : base(Reason)
        {
            this.SubCode = SubCode;
            this.Detail = Detail;
        }
    }
}
