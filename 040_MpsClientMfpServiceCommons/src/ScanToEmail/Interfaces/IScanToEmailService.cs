/*
 * Contract for emailing a scanned result on behalf of a given customer, implemented by
 * ScanToEmailService.
 */
using Mps.Client.Mfp.Service.Commons.ScanToEmail.Implementation;
using System;
using System.Threading.Tasks;

namespace Mps.Client.Mfp.Service.Commons.ScanToEmail.Interfaces
{
    public interface IScanToEmailService
    {
        Task SendEmailAsync(Guid customerId, ScannedResponse scannedData);
    }
}
