using System;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF;
#region using
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DefaultApplicationInfoNS;
#endregion
namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade
{
    /// <summary>
    /// Management class of basic application usage restriction information
    /// </summary>
    public class DefaultApplicationInfo
    {
        /// <summary>
        /// Flag indicating whether the registered application is restricted.
        /// "false"Not conflict"true"Conflict
        /// </summary>
        private bool m_Enabled;

		/// <summary>
		/// Name of OpenAPI application
		/// </summary>
		private string m_OpenAPIApplicationName;

		/// <summary>
		/// Default constructor
		/// </summary>
		public DefaultApplicationInfo()
		{
			// The name starts empty, but Parse sets it to null when disabled, so callers must
			// handle both empty and null for "no application".
			this.m_Enabled = false;
			this.m_OpenAPIApplicationName = string.Empty;

		}

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="enable">Flag indicating whether the registered application is restricted.</param>
       /// <param name="openAPIApplicationName">Name of OpenAPI application</param>
        public DefaultApplicationInfo(string enable,
			string openAPIApplicationName)
        {
            // The enable text is converted with the same OFFON mapping Parse uses. The name is
            // stored as given, even when the flag is off.
            this.m_Enabled = OAPConvert.OFFON(enable);
			this.m_OpenAPIApplicationName = openAPIApplicationName;
        }
        #region
        /// <summary>
        /// Create a "OpenAPI Application Usage Restriction Information" class DefaultApplicationInfo from information held
        /// </summary>
        /// <returns>Application usage restriction information</returns>
        public DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DefaultApplicationInfoNS.DefaultApplicationInfo ToDefaultApplication()
        {
            DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DefaultApplicationInfoNS.DefaultApplicationInfo defaultApplication =
                new DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DefaultApplicationInfoNS.DefaultApplicationInfo();

            defaultApplication.Enable = OAPConvert.OFFON(this.m_Enabled);
            // The registration element is written only when enabled, so a name held while disabled
            // is not sent.
            if (this.m_Enabled)
            {
                defaultApplication.DefaultApplicationRegistration = new DefaultApplicationRegistration();
                defaultApplication.DefaultApplicationRegistration.Name = this.m_OpenAPIApplicationName;
            }

            return defaultApplication;
        }
        #endregion

        #region Parse
        /// <summary>
        /// Receives the received DefaultApplicationInfo class for the "OpenAPI Application Use Restriction Information" class
        /// and parses it to hold the information.
        /// </summary>
        /// <param name="source">Input class</param>
        public void Parse(DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DefaultApplicationInfoNS.DefaultApplicationInfo source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }

            this.m_Enabled = OAPConvert.OFFON(source.Enable);
            // When enabled but the registration element is missing, the previously held name is
            // kept.
            if (this.m_Enabled)
            {
                if (source.DefaultApplicationRegistration != null)
                {
                    this.m_OpenAPIApplicationName=source.DefaultApplicationRegistration.Name;
                }
            }
            else
            {
				// Disabled clears the name to null rather than string.Empty, unlike the default
				// constructor.
				this.m_OpenAPIApplicationName = null;
            }
        }
        #endregion
        #region Property for SDK
        /// <summary>
        /// Flag indicating whether the registered application is restricted.
        /// "false"Not conflict"true"Conflict
        /// </summary>
        public bool Enabled
        {
            get { return this.m_Enabled; }
            set { this.m_Enabled = value; }
        }

		/// <summary>
		/// Name of OpenAPI application
		/// </summary>
		public string OpenAPIApplicationName
		{
			get { return this.m_OpenAPIApplicationName; }
			set { this.m_OpenAPIApplicationName = value; }
		}
        #endregion
    }
}
