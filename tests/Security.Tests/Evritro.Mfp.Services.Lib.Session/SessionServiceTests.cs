using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading.Tasks;
using ElteLix.Mps.Client.Mfp.Types;
using Evritro.Mfp.Services.Lib.Session;
using Evritro.Mfp.Services.Lib.Session.Interfaces;
using Evritro.Rest;
using Xunit;

namespace Security.Tests.Sessions
{
    public class SessionServiceTests
    {
        private readonly SessionService _service = new SessionService(
            SessionFactories.Log,
            () => new ConcurrentDictionary<Guid, ISession>(),
            SessionFactories.Session,
            SessionFactories.Device,
            () => new UserInformation(true),
            null);

        [Fact]
        public async Task A_created_session_is_found_only_after_saving_and_is_kept_by_reference()
        {
            var customerId = Guid.NewGuid();
            var assetId = Guid.NewGuid();

            var session = _service.CreateSession(customerId, assetId);

            Assert.Equal(customerId, session.CustomerId);
            Assert.Equal(assetId, session.Device.AssetId);
            Assert.True(Guid.TryParse(session.User.UserId, out _));
            Assert.Null(await _service.GetSessionAsync(assetId));

            await _service.SaveSessionAsync(session);
            session.User.Username = "changed after save";

            Assert.Same(session, await _service.GetSessionAsync(assetId));
            Assert.Equal("changed after save", (await _service.GetSessionAsync(assetId)).User.Username);
        }

        [Fact]
        public async Task Removing_user_data_resets_the_user_but_keeps_device_and_vendor_data()
        {
            var session = _service.CreateSession(Guid.NewGuid(), Guid.NewGuid());
            session.UpdateFromCredentials(new SppCredentials { Username = "ann", CardId = "1234", EmailAddress = "ann@example.com" });
            session.User.UserFeatureSettings.TouchlessPrintUserOptOut = true;
            HpSession.Convert(session).IsUnlocked = true;
            var userId = session.User.UserId;
            await _service.SaveSessionAsync(session);

            var reset = await _service.RemoveUserDataAndSaveSessionAsync(session.Device.AssetId);

            Assert.Same(session, reset);
            Assert.Null(reset.User.Username);
            Assert.Null(reset.User.CardId);
            Assert.Null(reset.User.EmailAddress);
            Assert.False(reset.User.UserFeatureSettings.TouchlessPrintUserOptOut);
            Assert.NotEqual(userId, reset.User.UserId);
            Assert.True(HpSession.Convert(reset).IsUnlocked);

            Assert.Null(await _service.RemoveUserDataAndSaveSessionAsync(Guid.NewGuid()));
        }

        [Fact]
        public void Credentials_fill_only_given_fields_and_build_the_display_name()
        {
            var session = _service.CreateSession(Guid.NewGuid(), Guid.NewGuid());
            session.UpdateFromCredentials(new SppCredentials { Username = "ann", Password = "pw", FirstName = "Ann", LastName = "Lee" });
            session.UpdateFromCredentials(new SppCredentials { Username = "", PinCode = "42" });

            Assert.Equal("ann", session.User.Username);
            Assert.Equal("pw", session.User.Password);
            Assert.Equal("42", session.User.PinCode);
            Assert.Equal("Ann Lee", session.User.DisplayName);

            // A last name alone is appended to the display name already there.
            session.UpdateFromCredentials(new SppCredentials { LastName = "Lee" });
            Assert.Equal("Ann Lee Lee", session.User.DisplayName);
        }

        [Fact]
        public void Access_token_expires_by_ttl_only_when_ttl_is_enabled()
        {
            var withTtl = new UserInformation(true) { AccessToken = new AccessToken { AccessToken = "t1" } };
            var withoutTtl = new UserInformation { AccessToken = new AccessToken { AccessToken = "t2" } };
            Assert.Equal("t1", withTtl.AccessToken.AccessToken);
            Assert.True(withTtl.AccessTokenTtl > DateTime.Now.AddSeconds(40));

            withTtl.AccessTokenTtl = DateTime.Now.AddSeconds(-1);
            withoutTtl.AccessTokenTtl = DateTime.Now.AddSeconds(-1);
            Assert.Null(withTtl.AccessToken);
            Assert.Equal("t2", withoutTtl.AccessToken.AccessToken);

            // Once expired the token is dropped, so renewing the TTL afterwards does not bring it back.
            withTtl.RenewAccessTokenTtl(60);
            Assert.Null(withTtl.AccessToken);

            var renewed = new UserInformation(true) { AccessToken = new AccessToken { AccessToken = "t3" } };
            renewed.AccessTokenTtl = DateTime.Now.AddSeconds(-1);
            renewed.RenewAccessTokenTtl(60);
            Assert.Equal("t3", renewed.AccessToken.AccessToken);
        }

        [Fact]
        public void Vendor_views_share_the_sessions_additional_info()
        {
            var session = _service.CreateSession(Guid.NewGuid(), Guid.NewGuid());
            var hp = HpSession.Convert(session);

            Assert.Same(hp, HpSession.Convert(hp));
            Assert.Null(HpSession.Convert(null));
            Assert.NotSame(KmSession.Convert(session), KmSession.Convert(session));

            hp.ServerContextId = "ctx";
            hp.IsUnlocked = true;
            KmSession.Convert(session).EngineSessionId = "engine";
            Assert.Equal("ctx", session.AdditionalInfo["ServerContextId"]);
            Assert.Equal("True", session.AdditionalInfo["IsUnlocked"]);
            Assert.True(SolvimexSession.Convert(session).IsUnlocked);
            Assert.Equal("engine", KmSession.Convert(hp).EngineSessionId);

            session.AdditionalInfo["IsUnlocked"] = "yes";
            Assert.False(XeroxSession.Convert(session).IsUnlocked);

            Assert.Empty(hp.UserMetaDataInformation);
            var metadata = hp.UserMetaDataInformation;
            metadata["ann"] = new ConcurrentDictionary<string, string>(new Dictionary<string, string> { { "EmailAddress", "ann@example.com" } });
            hp.UserMetaDataInformation = metadata;
            Assert.Equal("ann@example.com", SolvimexSession.Convert(session).UserMetaDataInformation["ann"]["EmailAddress"]);
        }
    }
}
