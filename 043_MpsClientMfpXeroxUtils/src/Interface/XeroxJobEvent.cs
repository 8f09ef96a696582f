using System;
using System.Collections.Generic;
using Mps.Client.Mfp.Xerox.Utils.Json;

namespace Mps.Client.Mfp.Xerox.Utils.Interface
{
    /// <summary>
    /// One device job as read from job accounting: its page events, the optional job data and the
    /// accounting id (Guid.Empty when the record had none that parsed).
    /// </summary>
    public class XeroxJobEvent
    {
        public List<PageEvent> PageEvents { get; set; } = new List<PageEvent>();

        public JobData JobData { get; set; }

        public CopyJobData CopyJobData { get; set; }

        public Guid acctID { get; set; }
    }

    /// <summary>
    /// Names the job an event belongs to.
    /// </summary>
    public class CopyJobData
    {
        public string jobId { get; set; }

        public string jobType { get; set; }
    }

    /// <summary>
    /// One counted impression or scanned side. countType is 0 for printed media, 1 for scanned
    /// images.
    /// </summary>
    public class PageEvent
    {
        public string colorMode { get; set; }
        public int count { get; set; }
        public int countType { get; set; }
        public string duplexMode { get; set; }
        public string paperKind { get; set; }
        public string paperSize { get; set; }
        public long sendTime { get; set; }
        public int sendCount { get; set; }
        public string userId { get; set; }
    }

    /// <summary>
    /// A page as counted for the cloud: size name, plex and colour as BeaconUnitsColorPlex values.
    /// </summary>
    public class XeroxPage
    {
        public int Plex { get; set; }
        public string Size { get; set; }
        public int Color { get; set; }
    }

    /// <summary>
    /// Unit codes for plex and colour: 1 single-sided, 2 duplex, 3 colour, 4 black and white.
    /// </summary>
    public enum BeaconUnitsColorPlex
    {
        Face1 = 1,
        Face2 = 2,
        Color = 3,
        Monochrome = 4
    }
}
