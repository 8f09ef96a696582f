/*
 * An exception type that carries only a message, which it passes to Exception.
 */
using System;

namespace Solvimex.Sdk
{
    class SolvimexSdkException
        : Exception
    {
        public SolvimexSdkException(string message)
            : base(message)
        {
        }
    }
}
