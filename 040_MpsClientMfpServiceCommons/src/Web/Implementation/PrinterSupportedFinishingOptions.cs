/*
 * Carries which finishing options a printer supports as nullable flags, either set directly or
 * copied from the data-service model.
 */
using System;
using Evritro.Mps.SecurePullPrint.iMFP.DataService.Models;

namespace Mps.Client.Mfp.Service.Commons.Web.Implementation
{
    public class PrinterSupportedFinishingOptions
    {
        public PrinterSupportedFinishingOptions()
        {
        }

        /// <summary>
        /// Rejects a null model with ArgumentNullException; the three values, nulls included, are
        /// copied as they are.
        /// </summary>
        public PrinterSupportedFinishingOptions(SecurePrinterSupportedFinishingOptions finishingOptions)
        {
            if (finishingOptions == null)
            {
                throw new ArgumentNullException(nameof(finishingOptions));
            }

            Copies = finishingOptions.Copies;
            Duplex = finishingOptions.Duplex;
            Mono = finishingOptions.Mono;
        }

        public bool? Copies { get; set; }
        public bool? Duplex { get; set; }
        public bool? Mono { get; set; }
    }
}
