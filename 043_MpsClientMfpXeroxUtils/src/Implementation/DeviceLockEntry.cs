using System;

namespace Mps.Client.Mfp.Xerox.Utils.Implementation
{
    /// <summary>
    /// Class to store lock and last usage information
    /// </summary>
    public class DeviceLockEntry
    {
        // Member to hold some object to lock on sequentially so that multi-threaded comm with the device happens in a serialized manner
        public Object Lock { get; }

        // Last used time is used to cleanup device locks that are not being used frequently
        public DateTime LastUsed { get; set;}

        public DeviceLockEntry()
        {
            // Each entry owns a private lock object, so callers lock on it rather than on the
            // entry itself.
            Lock = new Object();
            // UTC keeps the idle-time comparisons free of local clock changes.
            LastUsed = DateTime.UtcNow;
        }
    }
}
