using System;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Common.Implementation;
using ElteLix.Mps.Client.Mfp.Interfaces;
using ElteLix.Mps.Client.Mfp.Types;
using Evritro.Mfp.Services.Lib.Session;
using Evritro.Mfp.Services.Lib.Session.Interfaces;
using Evritro.Mfp.Services.Lib.Session.SessionSerialization;
using Evritro.Rest;
using Xunit;
using SessionClass = Evritro.Mfp.Services.Lib.Session.Session;

namespace Security.Tests.Sessions
{
    public class SessionSerializationTests
    {
        [Fact]
        public void A_wrapped_session_round_trips_through_json_into_a_new_plain_session()
        {
            var serializer = SessionFactories.Serializer();
            var customerId = Guid.NewGuid();
            var session = SessionFactories.Session(SessionFactories.Device(Guid.NewGuid()), new UserInformation(true), customerId);
            session.Device.Vendor = Vendor.Hp;
            session.Device.AuthWorkflows = new AuthenticationWorkflows { IsProximityCardEnabled = true };
            session.UpdateFromCredentials(new SppCredentials { Username = "ann", CardId = "1234", FirstName = "Ann" });
            session.User.AccessToken = new AccessToken { AccessToken = "token" };
            session.User.UserFeatureSettings.MoreDeviceFunctionsDeviceRelock = true;
            var hp = HpSession.Convert(session);
            hp.AuthenticationContextId = "auth-ctx";

            var json = serializer.Serialize(hp);
            var restored = serializer.Deserialize(json);

            Assert.IsType<SessionClass>(restored);
            Assert.NotSame(session, restored);
            Assert.Equal(customerId, restored.CustomerId);
            Assert.Equal(session.Device.AssetId, restored.Device.AssetId);
            Assert.Equal(Vendor.Hp, restored.Device.Vendor);
            Assert.True(restored.Device.AuthWorkflows.IsProximityCardEnabled);
            Assert.Equal("ann", restored.User.Username);
            Assert.Equal("Ann", restored.User.DisplayName);
            Assert.Equal("token", restored.User.AccessToken.AccessToken);
            Assert.True(restored.User.UserFeatureSettings.MoreDeviceFunctionsDeviceRelock);
            Assert.Equal("auth-ctx", HpSession.Convert(restored).AuthenticationContextId);
        }

        [Fact]
        public void The_stored_token_expiry_is_restored_so_an_expired_token_stays_expired()
        {
            var serializer = SessionFactories.Serializer();
            var session = SessionFactories.Session(SessionFactories.Device(Guid.NewGuid()), new UserInformation(true), Guid.NewGuid());
            session.User.AccessToken = new AccessToken { AccessToken = "token" };
            var user = (UserInformation)session.User;
            var expiry = DateTime.Now.AddSeconds(5);
            user.AccessTokenTtl = expiry;

            var restored = (UserInformation)serializer.Deserialize(serializer.Serialize(session)).User;
            Assert.Equal(expiry, restored.AccessTokenTtl);
            Assert.Equal("token", restored.AccessToken.AccessToken);

            user.AccessTokenTtl = DateTime.Now.AddSeconds(-5);
            // Serializing reads the expired token as null, so it is not written at all.
            Assert.Null(serializer.Deserialize(serializer.Serialize(session)).User.AccessToken);
        }
    }
}
