/*
 * Requests to release held jobs on a device. The base names the device asset and whether jobs are
 * downloaded. One subclass adds a card hash, and another lists specific jobs with per-job options.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Evritro.Mps.SecurePullPrint.iMFP.DataService.Models
{
    public class ReleaseAllJobsRequest
    {
        public Guid AssetId { get; set; }

        public bool? IsDownload { get; set; }
    }

    public class SentryReleaseAllJobsRequest : ReleaseAllJobsRequest
    {
        public string CardHash { get; set; }
    }

    public class ReleaseJobsRequest : ReleaseAllJobsRequest
    {
        /// <summary>
        ///     List of job identifiers to release.
        /// </summary>
        public ReleaseJobRequest[] Jobs { get; set; }
    }

    public class ReleaseJobRequest
    {
        public string Identifier { get; set; }

        public ReleaseJobOptionsRequest Options { get; set; }
    }

    public class ReleaseJobOptionsRequest
    {
        public bool? Retain { get; set; }

        public ReleaseJobFinishingOptions Finishing { get; set; }
    }

    public class ReleaseJobFinishingOptions
    {
        /// <summary>
        /// When validated, Copies must be 1 to 999. Null leaves the count unspecified, and the
        /// range check accepts null.
        /// </summary>
        [Range(1, 999)]
        public int? Copies { get; set; }

        public bool? Duplex { get; set; }

        public bool? Mono { get; set; }

        public AdvancedOption[] AdvancedOptions { get; set; }
    }
}
