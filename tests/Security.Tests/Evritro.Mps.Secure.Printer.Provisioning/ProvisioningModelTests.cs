using System;
using System.Net;
using Evritro.Mps.Secure.Printer.Provisioning;
using Evritro.Mps.Secure.Printer.Provisioning.ClientModels.Software;
using Newtonsoft.Json;
using Xunit;

namespace Security.Tests.PrinterProvisioning
{
    public class ProvisioningModelTests
    {
        [Fact]
        public void Errors_carry_the_provisioning_context_code_status_and_parameters()
        {
            var operation = Guid.NewGuid();

            var error = Errors.SecurePrinterNotValid(operation, Guid.Empty, "offline");

            Assert.Equal(("SecurePrinterProvisioningServiceErrors", "SecurePrinterNotValid", (HttpStatusCode?)HttpStatusCode.BadRequest),
                (error.ErrorContext, error.ErrorCode, error.HttpStatusCode));
            Assert.Equal("offline", error.Parameters.GetType().GetProperty("Reason").GetValue(error.Parameters));
            Assert.Equal(HttpStatusCode.GatewayTimeout, Errors.ProvisioningOperationExpired(operation).HttpStatusCode);
        }

        [Fact]
        public void Settings_keep_unknown_fields_and_clone_deeply()
        {
            var settings = JsonConvert.DeserializeObject<Settings>(
                "{\"AuthenticationWorkflows\":[\"card\"],\"AdministratorCredentials\":{\"Username\":\"admin\"},\"Vendor\":{\"Mode\":2}}");

            var copy = (Settings)settings.Clone();
            copy.AdministratorCredentials.Username = "changed";

            Assert.Equal("admin", settings.AdministratorCredentials.Username);
            Assert.Null(copy.Services);
            Assert.Contains("\"Vendor\":{\"Mode\":2}", JsonConvert.SerializeObject(copy));
        }
    }
}
