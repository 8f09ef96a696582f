using System;
using DRADEVIO.OpenAPISDK.CommonLibrary;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests
{
    /// <summary>
    /// Represents a special charge notify request.
    /// </summary>
    public class SpecialUserChargeNotifyRequest : SpecialUserCounterNotifyRequest
    {
        #region Fields
        //------------------------------
        // Inner fields.
        //------------------------------
        /// <summary>
        /// Stores the special user charge information.
        /// </summary>
        private SpecialUserChargeInfo m_Charge;

        #endregion

        #region Constructor methods
        /// <summary>
        /// Initializes a new instance of the <see cref="SpecialUserChargeNotifyRequest" /> class.
        /// When received ReqNotifyCounter-APP object from the MFP as the parameter.
        /// Parses a request message from a IF object.
        /// </summary>
        /// <param name="request">The request.</param>
        public SpecialUserChargeNotifyRequest(ReqNotifyCounter request)
            : base(request)
        {
            // Set before Parse so the message name is in place even if parsing throws.
            m_MessageName = "DevReqExtNotifyCounter";

            this.Parse(request);
        }
        #endregion

        #region Convert methods
        /// <summary>
        /// Converts to a ReqNotifyCounter IF object.
        /// </summary>
        /// <returns>The ReqNotifyCounter object.</returns>
        public override ReqNotifyCounter ToReqNotifyCounter()
        {
            ReqNotifyCounter request = base.ToReqNotifyCounter();

            // With no account in the source, no Account element is written back.
            if (this.m_Charge != null)
            {
                request.Account = this.m_Charge.ToAccount();
            }
            return request;
        }
        #endregion

        #region Parse methods
        /// <summary>
        /// Parses the specified source.
        /// </summary>
        /// <param name="source">The source.</param>
        public override void Parse(ReqNotifyCounter source)
        {
            base.Parse(source);

            // The job type from the base parse picks how Total is computed; without a job the
            // charge defaults to cumulative.
            if (this.Job != null)
            {
                // Account
                if (source.Account != null)
                {
                    this.m_Charge = new SpecialUserChargeInfo(source.Account, Job.Type);
                }
            }
            else
            {
                // Account
                if (source.Account != null)
                {
                    // Without an Account the charge stays null, so callers of Charge must check
                    // for null.
                    this.m_Charge = new SpecialUserChargeInfo(source.Account);
                }
            }
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets a value of the Charge information.
        /// </summary>
        /// <value>The Charge information.</value>
        public SpecialUserChargeInfo Charge
        {
            get
            {
                return m_Charge;
            }
        } 
        #endregion
    }
}
