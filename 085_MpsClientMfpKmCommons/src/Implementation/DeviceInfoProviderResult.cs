namespace Mps.Client.Mfp.Km.Commons.Implementation
{
    using System;

    using Mps.Client.Mfp.Km.Commons.Interface;

    /// <summary>
    /// Represents the result of device information retrieval
    /// </summary>
    public class DeviceInfoProviderResult : IDeviceInfoProviderResult
    {
        /// <summary>
        /// Gets or sets the value indicating whether the info retrieval passes.
        /// </summary>
        public bool Success
        {
            // Defaults to false, so a result reads as failed until Success is set explicitly.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the value of the error message.
        /// </summary>
        public string ErrorMessage
        {
            // ErrorMessage and Exception stay null unless the code reporting the failure fills
            // them in.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the value of the exception.
        /// </summary>
        public Exception Exception
        {
            get;
            set;
        }
    }
}
