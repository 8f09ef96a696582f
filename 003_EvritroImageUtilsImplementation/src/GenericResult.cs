/*
 * Holds one call's outcome: Success starts false, with an optional error message and caught
 * exception.
 */
using Evritro.Image.Utils.Interface;
using System;

namespace Evritro.Image.Utils.Implementation
{
    public class GenericResult : IGenericResult
    {
        #region Public interface

        public bool Success { get; set; }
        public String Error { get; set; }
        public Exception Exception { get; set; }

        #endregion
    }
}
