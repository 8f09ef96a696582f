using System;

namespace Evritro.Rest.Serialization
{
    public class SerializationException : Exception
    {
        public SerializationException(string message, string content, Exception innerException)
            : base(message, innerException)
        {
            Content = content;
        }

        /// <summary>
        /// The text that could not be read.
        /// </summary>
        public string Content { get; }
    }
}
