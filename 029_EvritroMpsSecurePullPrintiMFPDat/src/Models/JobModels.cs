/*
 * Describes a held print job for a device: identifier, name, submit time, page total, owner,
 * free-form string data, the options the job allows and the finishing that was submitted.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Evritro.Exceptions;

namespace Evritro.Mps.SecurePullPrint.iMFP.DataService.Models
{
    public class Job
    {
        public string Identifier { get; set; }

        public string DocumentName { get; set; }

        public DateTime? SubmittedTime { get; set; }

        public int TotalPages { get; set; }

        public JobSupportedOptions SupportedOptions { get; set; }

        public JobSubmittedOptions SubmittedOptions { get; set; }

        public string Owner { get; set; }

        public Dictionary<string, string> AdditionalData { get; set; }
    }

    public class JobSupportedOptions
    {
        /// <summary>
        /// Supported options use nullable flags, so null means not reported. The submitted
        /// finishing below uses plain int and bool and holds Duplex as a string.
        /// </summary>
        public bool? Retain { get; set; }

        public JobSupportedFinishingOptions Finishing { get; set; }
    }

    public class JobSupportedFinishingOptions
    {
        public bool? Copies { get; set; }

        public bool? Duplex { get; set; }

        public bool? Mono { get; set; }
    }

    public class JobSubmittedOptions
    {
        public JobFinishingOptions Finishing { get; set; }
    }

    public class JobFinishingOptions
    {
        public int Copies { get; set; }

        public string Duplex { get; set; }

        public bool Mono { get; set; }

        public AdvancedOption[] AdvancedOptions { get; set; }
    }
}
