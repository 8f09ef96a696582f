using System;
using DRADEVIO.OpenAPISDK.CommonLibrary;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests
{
    /// <summary>
    /// Represents a scan destination information.
    /// </summary>
    public class ScanDestination
    {
        //------------------------------
        // Inner fields.
        //------------------------------
        /// <summary>
        /// Stores the address value.
        /// </summary>
        private string m_Address;

        #region Constructor methods
        /// <summary>
        /// Initializes a new instance of the <see cref="T:ScanDestination" /> class.
        /// Default constructor.
        /// </summary>
        public ScanDestination()
        {
            // Starts empty so ToDestination can call ToString on it before any Parse.
            m_Address = string.Empty;
        } 
        #endregion

        #region Convert methods
        /// <summary>
        /// Converts to a Destination object of IF.
        /// </summary>
        /// <returns>The Destination object.</returns>
        public DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination ToDestination()
        {
            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination destination =
                new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqNotifyCounterNS.Destination();
            // If Parse stored a null address, this call throws a NullReferenceException.
            destination.Address = m_Address.ToString();
            return destination;
        } 
        #endregion

        #region Parse methods
        /// <summary>
        /// Parses the specified source.
        /// </summary>
        /// <param name="source">The source.</param>
        public void Parse(Destination source)
        {
            if (source == null)
            {
                throw new SDKLibraryArgumentNullException("source");
            }

            // Copied as is, including null, with no check.
            this.m_Address = source.Address;
        } 
        #endregion

        #region Properties
        /// <summary>
        /// Gets the address.
        /// </summary>
        /// <value>The address.</value>
        public string Address
        {
            get
            {
                return m_Address;
            }
        } 
        #endregion
    }
}
