using System;

namespace Evritro.Exceptions
{
    /// <summary>
    /// An exception that carries an application <see cref="Exceptions.Error"/> when one is known.
    /// </summary>
    [Serializable]
    public class EvritroException : Exception
    {
        public EvritroException(Error error, string message = null, Exception innerException = null) : base(message, innerException)
        {
            Error = error;
        }

        public EvritroException(string message = null, Exception innerException = null) : base(message, innerException)
        {
        }

        public Error Error { get; }
    }
}
