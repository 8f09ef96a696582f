/*
 * Declares certificate import, deletion and listing on a device, each call taking an output
 * management client and a session token supplied by the caller.
 */
using Solvimex.Sdk.OmService;

namespace Solvimex.Sdk.Interfaces
{
    public interface ICertificateManagementService
    {
        void ImportCertificate(OutputManagementServicePortTypeClient client, sessionTokenType token, string certificateType, string item, string fileName, byte[] certificateBytes);
        void DeleteCertificate(OutputManagementServicePortTypeClient client, sessionTokenType token, string certificateType, string fileName);
        string[] GetCaCertificatesOnDevice(OutputManagementServicePortTypeClient client, sessionTokenType token);
    }
}
