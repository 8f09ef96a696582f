/*
 * Declares posting a scan-job telemetry event that carries document and page counts as strings,
 * the destination type, the vendor and the customer.
 */
using System;
using System.Threading.Tasks;
using Mps.Client.Mfp.Service.Commons.ScanToEmail.Enums;
using ElteLix.Mps.Client.Mfp.Constants;

namespace Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;

public interface IScanTelemetryHelper
{
    Task PostScanJobEventAsync(string documentCount, string pageCount, DestinationType destinationType, Vendor vendor, Guid customerId);
}
