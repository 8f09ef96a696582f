using System.Collections.Generic;

namespace Evritro.Mps.SecurePullPrint.iMFP.DataService.Models
{
    /// <summary>
    /// A named theme: its version and the device UI values (colours, images, string overrides)
    /// keyed by name.
    /// </summary>
    public class ThemeResponse
    {
        public string Name { get; set; }

        public string Version { get; set; }

        public Dictionary<string, string> Mfp { get; set; }
    }
}
