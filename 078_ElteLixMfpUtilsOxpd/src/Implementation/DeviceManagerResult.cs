/*
 * Result of a device operation, carrying a success flag plus optional error text and exception.
 */
using ElteLix.Mfp.Utils.Oxpd.Interface;
using System;

namespace ElteLix.Mfp.Utils.Oxpd.Implementation
{
    public class DeviceManagerResult
    {
        public bool Success { get; set; }
        
        public string Error { get; set; }
        
        public Exception Exception { get; set; }
    }
}
