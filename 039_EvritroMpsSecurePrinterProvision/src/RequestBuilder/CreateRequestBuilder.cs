/*
 * Creates a CreateWorkflowRequest by pairing a verb string with its data object. Each typed
 * constructor fixes the verb for its data type, for example PingData gives Ping and
 * SecurePrinterInstallData gives SecurePrinter, then chains to the general constructor, which
 * stores both through Configure.
 */
using Evritro.Mps.Secure.Printer.Provisioning.ClientModels;
using Evritro.Mps.Secure.Printer.Provisioning.ClientModels.Software;
using Evritro.Mps.Secure.Printer.Provisioning.ServiceModels;

namespace Evritro.Mps.Secure.Printer.Provisioning.RequestBuilder
{
    public class CreateRequestBuilder : CreateWorkflowRequest
    {
        public CreateRequestBuilder(string verb, object data)
        {
            Configure(verb, data);
        }

        /// <summary>
        /// Uses nameof so the verb always equals the Batch class name.
        /// </summary>
        public CreateRequestBuilder(Batch data) : this(nameof(Batch), data)
        {
        }

        public CreateRequestBuilder(PingData data) : this("Ping", data)
        {
        }

        public CreateRequestBuilder(InstallData data) : this("Install", data)
        {
        }

        public CreateRequestBuilder(UninstallData data) : this("Uninstall", data)
        {        
        }

        public CreateRequestBuilder(ValidateInstallData data) : this("ValidateInstall", data)
        {
        }

        public CreateRequestBuilder(SecurePrinterInstallData data) : this("SecurePrinter", data)
        {
        }

        void Configure(string verb, object data)
        {
            Verb = verb;
            Data = data;
        }
    }

}
