/*
 * Holds a general operation result: a success flag, a message that starts as an empty string
 * rather than null, and an optional exception.
 */
using ElteLix.Mps.Client.Mfp.Km.Deployment.Commons.Commons_App_Resources;
using ElteLix.Mps.Client.Mfp.Km.Deployment.Commons.Interface;
using System;

namespace ElteLix.Mps.Client.Mfp.Km.Deployment.Commons.Implementation
{
    public class GenericResult : IGenericResult
    {     
        public bool Success { get; set; }

        public string Message { get; set; } = string.Empty;

        public Exception Exception { get; set; }
    }
}
