using System.Collections.Generic;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Lexmark.Deployment.Interface;
using mps.client.mfp.deployment.common.Implementation;

namespace Mps.Client.Mfp.Lexmark.Deployment.Implementation
{
    /// <summary>
    /// Maps the incoming setup values of one device onto the setup detail properties.
    /// </summary>
    public class LexmarkDeviceSetupDetails : DeviceSetupDetails, ILexmarkDeviceSetupDetails
    {
        public LexmarkDeviceSetupDetails(IDictionary<string, string> setupDetails)
        {
            foreach (var parameter in setupDetails)
            {
                if (parameter.Key.Equals(DeviceSetupDetailsConstant.DeviceAddress))
                    DeviceAddress = parameter.Value;
                if (parameter.Key.Equals(DeviceSetupDetailsConstant.DeviceId))
                    DeviceId = parameter.Value;
                if (parameter.Key.Equals(DeviceSetupDetailsConstant.WorkflowId))
                    WorkflowId = parameter.Value;
                if (parameter.Key.Equals(DeviceSetupDetailsConstant.DeviceUsername))
                    DeviceUsername = parameter.Value;
                if (parameter.Key.Equals(DeviceSetupDetailsConstant.DevicePassword))
                    DevicePassword = parameter.Value;
                if (parameter.Key.Equals(DeviceSetupDetailsConstant.DeviceMake))
                    DeviceMake = parameter.Value;
                if (parameter.Key.Equals(DeviceSetupDetailsConstant.WorkflowCard))
                    WorkflowCard = parameter.Value;
                if (parameter.Key.Equals(DeviceSetupDetailsConstant.WorkflowQr))
                    WorkflowQr = parameter.Value;
                if (parameter.Key.Equals(DeviceSetupDetailsConstant.WorkflowCredentials))
                    WorkflowCredentials = parameter.Value;
                if (parameter.Key.Equals(DeviceSetupDetailsConstant.SecureAssetToken))
                    SecureAssetToken = parameter.Value;
            }
        }
    }
}
