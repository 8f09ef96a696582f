/*
 * Declares posting one print-job telemetry event with document and page counts, vendor and
 * customer.
 */
using System;
using System.Threading.Tasks;
using ElteLix.Mps.Client.Mfp.Constants;

namespace Mps.Client.Mfp.SecureJobIndexerProxy.Interfaces;

public interface IPrintTelemetryHelper
{

    Task PostPrintJobEventAsync(string documentCount, string pageCount, Vendor vendor, Guid customerId);
}
