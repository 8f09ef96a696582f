/*
 * Builds a Batch workflow request whose Data is a Batch object holding a list of child requests.
 * Each Add appends one child, wrapping typed data in a CreateRequestBuilder so it gets the
 * matching verb, and returns the builder so calls can be chained; the order of Add calls is the
 * order of Verbs.
 */
using System.Collections.Generic;
using Evritro.Mps.Secure.Printer.Provisioning.ClientModels;
using Evritro.Mps.Secure.Printer.Provisioning.ClientModels.Software;
using Evritro.Mps.Secure.Printer.Provisioning.ServiceModels;

namespace Evritro.Mps.Secure.Printer.Provisioning.RequestBuilder
{
    public class Batch
    {
        public IList<CreateWorkflowRequest> Verbs { get; set; } = new List<CreateWorkflowRequest>();
    }

    /// <summary>
    /// The base constructor sets Verb to Batch and Data to a new Batch, which every Add casts back;
    /// if Data is replaced with another type, those casts throw InvalidCastException.
    /// </summary>
    public class BatchRequestBuilder : CreateRequestBuilder
    {
        public BatchRequestBuilder() : base(new Batch())
        {
        }

        public BatchRequestBuilder Add(CreateWorkflowRequest request)
        {
            ((Batch)Data).Verbs.Add(request);

            return this;
        }

        public BatchRequestBuilder Add(PingData data)
        {
            ((Batch)Data).Verbs.Add(new CreateRequestBuilder(data));

            return this;
        }

        public BatchRequestBuilder Add(Batch data)
        {
            ((Batch)Data).Verbs.Add(new CreateRequestBuilder(data));

            return this;
        }

        public BatchRequestBuilder Add(InstallData data)
        {
            ((Batch)Data).Verbs.Add(new CreateRequestBuilder(data));

            return this;
        }

        public BatchRequestBuilder Add(UninstallData data)
        {
            ((Batch)Data).Verbs.Add(new CreateRequestBuilder(data));

            return this;
        }

        public BatchRequestBuilder Add(ValidateInstallData data)
        {
            ((Batch)Data).Verbs.Add(new CreateRequestBuilder(data));

            return this;
        }

        public BatchRequestBuilder Add(SecurePrinterInstallData data)
        {
            ((Batch)Data).Verbs.Add(new CreateRequestBuilder(data));

            return this;
        }
    }
}
