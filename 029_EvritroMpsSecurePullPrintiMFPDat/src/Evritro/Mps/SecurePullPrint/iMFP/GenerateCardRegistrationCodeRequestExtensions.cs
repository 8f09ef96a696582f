/*
 * Reads and writes a true/false flag kept in the JSON extension data of a card registration code
 * request, not in a declared property. The getter returns the parsed value or false. The setter
 * stores a value, or removes the key when given null so the request no longer carries the flag.
 */
using System;
using Evritro.Mps.SecurePullPrint.iMFP.DataService.Models;

namespace Evritro.Mps.SecurePullPrint.iMFP
{
    public static class GenerateCardRegistrationCodeRequestExtensions
    {
        public const string ClientPrintsCardRegistrationCodeKey = "ClientPrintsCardRegistrationCode";

        public static bool GetClientPrintsCardRegistrationCode(this GenerateCardRegistrationCodeRequest request)
        {
            // A stored "True" yields true. A missing key, text such as "yes", or any failed cast
            // or conversion is swallowed and yields false.
            if (request.AdditionalData.ContainsKey(ClientPrintsCardRegistrationCodeKey))
            {
                try
                {
                    string faxIdEnabledAsString = (string)request.AdditionalData[ClientPrintsCardRegistrationCodeKey];
                    return Convert.ToBoolean(faxIdEnabledAsString);
                }
                catch
                {
                }
            }

            return false;
        }

        public static void SetClientPrintsCardRegistrationCode(this GenerateCardRegistrationCodeRequest request, bool? value = default(bool?))
        {
            if (value.HasValue)
            {
                if (request.AdditionalData.ContainsKey(ClientPrintsCardRegistrationCodeKey))
                {
                    request.AdditionalData[ClientPrintsCardRegistrationCodeKey] = value;
                }
                else
                {
                    request.AdditionalData.Add(ClientPrintsCardRegistrationCodeKey, value);
                }
            }
            else
            {
                request.AdditionalData.Remove(ClientPrintsCardRegistrationCodeKey);
            }
        }
    }
}
