using System;
using DRADEVIO.OpenAPISDK.CommonLibrary;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests
{
    /// <summary>
    /// Represents a charge notify request.
    /// </summary>
    public class ChargeNotifyRequest : CounterNotifyRequest
    {
        #region Fields
        //------------------------------
        // Inner fields.
        //------------------------------
        /// <summary>
        /// Stores the value of the paper size unit.
        /// </summary>
        private PaperSizeUnitType m_PaperSizeUnit;

        /// <summary>
        /// Stores the charge information.
        /// </summary>
        private ChargeInfo m_Charge;
        #endregion

        #region Constructor methods
        /// <summary>
        /// Initializes a new instance of the <see cref="ChargeNotifyRequest" /> class.
        /// When received ReqNotifyCounter-APP object from the MFP as the parameter.
        /// Parses a request message from a IF object.
        /// </summary>
        /// <param name="request">The request.</param>
        public ChargeNotifyRequest(ReqNotifyCounter request)
            : base(request)
        {
            // Set before Parse so the message name is in place even if parsing throws.
            m_MessageName = "DevReqExtNotifyCounter";
            // Millimetres is the default unit when the message carries no UnitSize.
            m_PaperSizeUnit = PaperSizeUnitType.mm;

            // The base constructor already received the request; this call parses the base part
            // again along with the charge data.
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

            // Stores the enum's integer value, which Parse casts back without checking that it
            // names a defined member.
            request.UnitSize = ((int)m_PaperSizeUnit).ToString();
            if (this.m_Charge != null)
            {
                request.Account = this.m_Charge.ToAccount();
                if (this.m_Charge.Print != null)
                {
                    // The file name travels at request level, so it is copied out of the print
                    // charge.
                    request.FileName = this.m_Charge.Print.FileName;
                }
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

            if (source.UnitSize != null)
            {
                // Any integer is accepted and cast, even one with no named PaperSizeUnitType
                // member.
                this.m_PaperSizeUnit = (PaperSizeUnitType)int.Parse(source.UnitSize);
            }

            // Account
            if (source.Account != null)
            {
                this.m_Charge = new ChargeInfo(source.Account);
            }
            if (source.FileName != null)
            {
                // Requires both an Account and a print section; a file name without them throws a
                // NullReferenceException.
                this.m_Charge.Print.SetFileName(source.FileName);
            }
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets a value of the Charge information.
        /// </summary>
        /// <value>The Charge information.</value>
        public ChargeInfo Charge
        {
            get
            {
                return m_Charge;
            }
        } 
        #endregion
    }
}
