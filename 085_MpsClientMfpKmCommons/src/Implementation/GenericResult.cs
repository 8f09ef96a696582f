namespace Mps.Client.Mfp.Km.Commons.Implementation
{
    using System;

    using Mps.Client.Mfp.Km.Commons.Interface;

    /// <summary>
    /// The generic result.
    /// </summary>
    public class GenericResult : IGenericResult
    {
        /// <summary>
        /// Gets or sets a value indicating whether the result.
        /// </summary>
        public bool Success
        {
            // Success defaults to false, so a result reads as failed until it is set.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the value of the exception.
        /// </summary>
        public Exception Exception
        {
            // Exception stays null unless set. Message starts as an empty string, so by default it
            // is never null.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the message.
        /// </summary>
        public string Message { get; set; } = string.Empty;
    }
}
