/*
 * Subclasses EvritroErrorContext without adding behavior; each constructor passes its arguments
 * straight to the matching base constructor.
 */
using System;

namespace Evritro.Core.Exceptions
{
    public class RemoteProcessErrorContext: EvritroErrorContext
    {
        public RemoteProcessErrorContext(string contextName) : base(contextName)
        {
        }

        /// <summary>
        /// Calls to this overload still compile but raise an obsolete warning; the resource file
        /// name reaches the base unchanged.
        /// </summary>
        [Obsolete("Use constructor RemoteProcessErrorContext(string name) instead")]
        public RemoteProcessErrorContext(string contextName, string resourceFileName) : base(contextName, resourceFileName)
        {
        }
    }
}
