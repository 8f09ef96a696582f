/*
 * Extends the common setup details with the parsed password list that supplies install
 * credentials.
 */
using System.Collections.Generic;
using mps.client.mfp.deployment.common.Interface;

namespace Mps.Client.Mfp.Ricoh.Deployment.Interface
{
    public interface IRicohDeviceSetupDetails : IDeviceSetupDetails
    {
        IList<string> PasswordList { get; set; }
    }
}
