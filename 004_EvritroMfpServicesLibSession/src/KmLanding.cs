using System;
using System.Threading.Tasks;
using Evritro.Core.CustomerContext.Interfaces;
using Evritro.Mfp.Services.Lib.Session.Interfaces;
using ElteLix.Mps.Client.Mfp.AssetTokenValidator.Interfaces;
using ElteLix.Mps.Client.Mfp.Interfaces;

namespace Evritro.Mfp.Services.Lib.Session
{
    /// <summary>
    /// The KM device landing's two steps, the same for every session store (<see cref="ISessionService.AuthenticateClient"/>
    /// and <see cref="ISessionService.UpgradeTokenAsync"/>).
    /// </summary>
    internal static class KmLanding
    {
        public static async Task<bool> AuthenticateClient(ISessionService sessions, IAssetTokenValidator validator, ILogProvider logger,
            ISession session, AuthFunctionVersion authFunctionVersion, ICustomerContext customerContext)
        {
            var assetId = session.Device.AssetId;
            try
            {
                validator.ValidateToken(KmSession.Convert(session).Token);
            }
            catch (Exception ex)
            {
                logger.Runtime.LogError(0, ex, $"[{sessions.GetType().Name}.{nameof(AuthenticateClient)}] Token of asset {assetId} (auth function version {authFunctionVersion}) refused.");
                var stored = await sessions.GetSessionAsync(assetId);
                if (stored != null)
                {
                    await sessions.RemoveUserDataAndSaveSessionAsync(stored);
                }
                return false;
            }

            // A context without a parsable customer id leaves the session's customer empty, which
            // CreateSession logs.
            Guid.TryParse(customerContext?.Customer?.Id, out var customerId);
            var authenticated = sessions.CreateSession(customerId, assetId);
            authenticated.Device.Vendor = session.Device.Vendor;
            foreach (var info in session.AdditionalInfo)
            {
                authenticated.AdditionalInfo[info.Key] = info.Value;
            }
            await sessions.SaveSessionAsync(authenticated);
            return true;
        }

        public static Task UpgradeTokenAsync(ISession session, AuthFunctionVersion authFunctionVersion)
        {
            var kmSession = KmSession.Convert(session);
            session.Device.AttestationToken = kmSession.Token;
            session.AdditionalInfo.Remove(nameof(KmSession.Token));
            // "5.1" for V5_1, as the device and the landing name it.
            kmSession.AuthFunctionVersion = $"{(short)authFunctionVersion / 10}.{(short)authFunctionVersion % 10}";
            return Task.CompletedTask;
        }
    }
}
