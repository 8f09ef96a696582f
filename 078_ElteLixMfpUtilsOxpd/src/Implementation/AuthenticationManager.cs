namespace ElteLix.Mfp.Utils.Oxpd.Implementation
{
    using System;
    using System.Xml.Serialization;
    using OXPd;
    using OXPd.Helpers;
    using OXPd.Service.Authentication;
    using ElteLix.Mfp.Utils.Oxpd.Interface;

    /// <summary>
    /// Provides methods to manage Authentication.
    /// </summary>
    public class AuthenticationManager : Interface.IAuthenticationManager
    {
        /// <summary>
        /// A <see cref="Device"/> instance based on how the Is instance has been defined.
        /// </summary>
        public Device Device { get; set; }

        /// <summary>
        /// Determines if the specified <see cref="OXPd.Service.Authentication.AuthenticationAgentRecord"/> agent is 
        /// registered, then has the results as an indicator based on implementation.
        /// </summary>
        /// <param name="authenticationProxyConfiguration">An instance of <see cref="OXPd.Service.Authentication.AuthenticationAgentRecord"/>.</param>
        /// <param name="isRegistered">A <see cref="bool"/> as indicator on the outcome.</param>
        /// <returns>An instance of <see cref="DeviceManagerResult"/> and <see cref="isRegistered"/>.</returns>
        public DeviceManagerResult IsAuthenticationRegistered(
            OXPd.Service.Authentication.AuthenticationAgentRecord authenticationProxyConfiguration, 
            out bool isRegistered)
        {
            DeviceManagerResult deviceManagerResult = new DeviceManagerResult();
            isRegistered = false;

            IAuthenticationProxy authenticationProxy = DeviceProxy.GetAuthenticationProxy(this.Device);
            AuthenticationAgentRecord authenticationAgentRecord = null;
            try
            {
                // The device reports an unknown id by throwing rather than returning null, so
                // absence shows up as an exception.
                authenticationAgentRecord = authenticationProxy.GetAuthenticationAgentRecord(authenticationProxyConfiguration.id);
            }
            catch (Exception e)
            {
                // Only this exact message is treated as "not registered"; it reports success with
                // isRegistered false. Any other error, or a differently worded message, is
                // rethrown.
                if (e.Message.Equals("Invalid parameter: Unrecognized agentId"))
                {
                    deviceManagerResult.Error = "";
                    deviceManagerResult.Exception = null;
                    deviceManagerResult.Success = true;
                    return deviceManagerResult;
                }
                else
                {
                    throw;
                }
            }

            // The id is checked again so that a record returned for a different id is not counted.
            if ((authenticationAgentRecord != null) && authenticationAgentRecord.id.Equals(authenticationProxyConfiguration.id))
            {
                isRegistered = true;
            }

            deviceManagerResult.Success = true;

            return deviceManagerResult;
        }

        /// <summary>
        /// Register the specified <see cref="OXPd.Service.Authentication.AuthenticationAgentRecord"/> agent to the Device using
        /// the Device specified by <see cref="Device"/>.
        /// </summary>
        /// <param name="authenticationAgentRecord">An instance of <see cref="OXPd.Service.Authentication.AuthenticationAgentRecord"/>.</param>
        /// <param name="isRegistered">A <see cref="bool"/> as indicator on the outcome.</param>
        /// <returns>An instance of <see cref="DeviceManagerResult"/> and <see cref="isRegistered"/>.</returns>
        public DeviceManagerResult RegisterAuthenticationAgent(
            OXPd.Service.Authentication.AuthenticationAgentRecord authenticationAgentRecord, 
            out bool isRegistered)
        {
            DeviceManagerResult deviceManagerResult = new DeviceManagerResult();
            isRegistered = false;

            IAuthenticationProxy authenticationProxy = DeviceProxy.GetAuthenticationProxy(this.Device);
            AuthenticationAgentRecord[] authenticationAgentRecordArray = authenticationProxy.GetAuthenticationAgentRecords();

            // Just make sure any existing agents are removed to ensure a fresh instance.
            foreach (AuthenticationAgentRecord authenticationAgentRecordObj in authenticationAgentRecordArray)
            {
                if (authenticationAgentRecordObj.id.Equals(authenticationAgentRecord.id))
                {
                    // Every matching agent is removed before registering, so the new record
                    // replaces the old one instead of failing as a duplicate.
                    authenticationProxy.UnregisterAuthenticationAgent(authenticationAgentRecord.id);
                }
            }

            authenticationProxy.RegisterAuthenticationAgent(authenticationAgentRecord);

            authenticationAgentRecordArray = authenticationProxy.GetAuthenticationAgentRecords();
            // Success depends on the agent appearing in a fresh list read after registration.
            foreach (AuthenticationAgentRecord authenticationAgentRecordObj in authenticationAgentRecordArray)
            {
                if (authenticationAgentRecordObj.id.Equals(authenticationAgentRecord.id))
                {
                    isRegistered = true;
                }
            }

            deviceManagerResult.Success = isRegistered;
            return deviceManagerResult;
        }

        /// <summary>
        /// Unregister the specified <see cref="OXPd.Service.Authentication.AuthenticationAgentRecord"/>.
        /// </summary>
        /// <param name="authenticationAgentRecord">An instance of <see cref="OXPd.Service.Authentication.AuthenticationAgentRecord"/>.</param>
        /// <param name="isRegistered">A <see cref="bool"/> as indicator on the outcome.</param>
        /// <returns>An instance of <see cref="DeviceManagerResult"/> and <see cref="isRegistered"/>.</returns>
        public DeviceManagerResult UnregisterAuthenticationAgent(
            OXPd.Service.Authentication.AuthenticationAgentRecord authenticationAgentRecord,
            out bool isRegistered)
        {
            DeviceManagerResult deviceManagerResult = new DeviceManagerResult();
            isRegistered = false;

            IAuthenticationProxy authenticationProxy = DeviceProxy.GetAuthenticationProxy(this.Device);
            AuthenticationAgentRecord[] authenticationAgentRecordArray = authenticationProxy.GetAuthenticationAgentRecords();

            // Just make sure any existing agents are removed to ensure a fresh instance.
            foreach (AuthenticationAgentRecord authenticationAgentRecordObj in authenticationAgentRecordArray)
            {
                if (authenticationAgentRecordObj.id.Equals(authenticationAgentRecord.id))
                {
                    authenticationProxy.UnregisterAuthenticationAgent(authenticationAgentRecord.id);
                }
            }

            // The list is read again after removal; an agent still listed gets a second unregister
            // attempt.
            authenticationAgentRecordArray = authenticationProxy.GetAuthenticationAgentRecords();

            foreach (AuthenticationAgentRecord authenticationAgentRecordObj in authenticationAgentRecordArray)
            {
                if (authenticationAgentRecordObj.id.Equals(authenticationAgentRecord.id))
                {
                    authenticationProxy.UnregisterAuthenticationAgent(authenticationAgentRecord.id);
                    // isRegistered is set true when a second pass was needed, so Success becomes
                    // false even if that second unregister worked.
                    isRegistered = true;
                }
            }

            // Success is true only when the first removal left no matching agent.
            deviceManagerResult.Success = !isRegistered;
            return deviceManagerResult;
        }
    }
}
