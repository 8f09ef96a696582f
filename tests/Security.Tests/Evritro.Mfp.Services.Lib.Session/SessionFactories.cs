using System;
using ElteLix.Mps.Client.Mfp.Common.Implementation;
using ElteLix.Mps.Client.Mfp.Interfaces;
using Evritro.Mfp.Services.Lib.Session;
using Evritro.Mfp.Services.Lib.Session.Interfaces;
using Evritro.Mfp.Services.Lib.Session.SessionSerialization;
using SessionClass = Evritro.Mfp.Services.Lib.Session.Session;

namespace Security.Tests.Sessions
{
    internal static class SessionFactories
    {
        public static readonly ILogProvider Log = new TestLogProvider();

        public static ISession Session(IDeviceInformation device, IUserInformation user, Guid customerId) => new SessionClass(Log, device, user, customerId);

        public static IDeviceInformation Device(Guid assetId) => new DeviceInformation(assetId);

        public static SessionSerializer Serializer() => new SessionSerializer(
            new SessionCreationConverter(Session, Device, () => new UserInformation(true)),
            new InterfaceCreationConverter<IAuthenticationWorkflows, AuthenticationWorkflows>());
    }
}
