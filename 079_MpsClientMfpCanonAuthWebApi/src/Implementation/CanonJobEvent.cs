/*
 * Input to BeaconConversionHelper: PageEvents become pages, and a null JobData switches the counts
 * to values derived from the pages.
 */
using System.Collections.Generic;

namespace Mps.Client.Mfp.Canon.Auth.WebApi.Implementation
{
    public class CanonJobEvent
    {
        public string AccessToken { get; set; }
        public JobData JobData { get; set; }
        public IList<PageEvent> PageEvents { get; set; }
        public IList<CanonTask> Task { get; set; }
    }
}
