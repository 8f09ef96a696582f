/*
 * Imports, deletes and lists certificates on a device through the generated service client, using
 * a client and session token the caller supplies. Import and delete compare the text of the
 * response's result with the success constant and throw the SDK exception, with the response text
 * appended, on any other value. The listing call returns the device's CA certificate list as it
 * arrives.
 */
namespace Solvimex.Sdk.Implementation
{
    using Interfaces;
    using Solvimex.Sdk.OmService;

    public class CertificateManagementService : ICertificateManagementService
    {
        private const string Success = "OperationSucceeded";
        private const string CaCert = "CACert";
        private const string ImportCertificateFail = "Importing certificate was unsuccessful";
        private const string DeleteCertificateFail = "Deleting certificate was unsuccessful";

        public void ImportCertificate(OutputManagementServicePortTypeClient client, sessionTokenType token, string certificateType, string item, string fileName, byte[] certificateBytes)
        {
            var request = new importCertificate()
            {
                CertType = certificateType,
                Item = item,
                FileName = fileName,
                Data = certificateBytes,
            };

            // The request's choice element depends on the certificate type: only the exact,
            // case-sensitive string "CACert" selects EncodeType, and every other type, including
            // null, selects Password. Only ItemElementName changes here; the Item value passed in
            // is sent unchanged in both cases.
            if (certificateType == CaCert)
            {
                request.ItemElementName = ItemChoiceType1.EncodeType;
            }
            else
            {
                request.ItemElementName = ItemChoiceType1.Password;
            }

            var response = client.importCertificate(token, request);

            // Result is compared by its ToString text, so a call succeeds only when that text is
            // exactly OperationSucceeded.
            if (response.Result.ToString() != Success)
            {
                throw new SolvimexSdkException(ImportCertificateFail + ": " + response.ToString());
            }
        }

        public void DeleteCertificate(OutputManagementServicePortTypeClient client, sessionTokenType token, string certificateType, string fileName)
        {
            var request = new deleteCertificate()
            {
                CertType = certificateType,
                FileName = fileName,
            };

            var response = client.deleteCertificate(token, request);

            if (response.Result.ToString() != Success)
            {
                throw new SolvimexSdkException(DeleteCertificateFail + ": " + response.ToString());
            }
        }

        public string[] GetCaCertificatesOnDevice(OutputManagementServicePortTypeClient client, sessionTokenType token)
        {
            var request = new getCertificateSetting();

            var response = client.getCertificateSetting(token, request);

            return response.CertificateSetting.CACertList;
        }
    }
}
