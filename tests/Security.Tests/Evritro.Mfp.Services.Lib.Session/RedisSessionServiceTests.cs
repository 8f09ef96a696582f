using System;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using ElteLix.Mps.Client.Mfp.Types;
using Evritro.Mfp.Services.Lib.Session;
using Evritro.Mfp.Services.Lib.Session.Interfaces;
using StackExchange.Redis;
using Xunit;

namespace Security.Tests.Sessions
{
    public sealed class RedisServerFixture : IDisposable
    {
        private readonly Process _process;

        public int Port { get; }

        public RedisServerFixture()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            _process = Process.Start(new ProcessStartInfo("redis-server", $"--port {Port} --bind 127.0.0.1 --save \"\" --appendonly no --loglevel warning")
            {
                // Not redirected: see SignalRHost's RedisServer.
                UseShellExecute = false
            });
            for (var i = 0; i < 100; i++)
            {
                try
                {
                    using (new TcpClient("127.0.0.1", Port)) return;
                }
                catch (SocketException)
                {
                    Thread.Sleep(50);
                }
            }
            throw new InvalidOperationException("redis-server did not start");
        }

        public void Dispose()
        {
            if (!_process.HasExited) _process.Kill();
            _process.WaitForExit(5000);
            _process.Dispose();
        }
    }

    public class RedisSessionServiceTests : IClassFixture<RedisServerFixture>
    {
        internal class Environment : ISessionEnvironment
        {
            public string Address { get; set; } = "127.0.0.1";
            public int Port { get; set; }
            public bool UseSsl { get; set; }
            public string Token { get; set; }
            public int Database { get; set; } = 2;
        }

        private readonly RedisServerFixture _redis;
        private readonly RedisSessionService _service;

        public RedisSessionServiceTests(RedisServerFixture redis)
        {
            _redis = redis;
            _service = new RedisSessionService(new Environment { Port = redis.Port }, SessionFactories.Log,
                SessionFactories.Session, SessionFactories.Device, () => new UserInformation(true), SessionFactories.Serializer(), null);
        }

        private IDatabase Raw() => ConnectionMultiplexer.Connect($"127.0.0.1:{_redis.Port}").GetDatabase(2);

        [Fact]
        public async Task A_saved_session_is_stored_as_json_under_the_asset_key_and_read_back_as_a_new_object()
        {
            var assetId = Guid.NewGuid();
            var session = _service.CreateSession(Guid.NewGuid(), assetId);
            session.UpdateFromCredentials(new SppCredentials { Username = "ann", EmailAddress = "ann@example.com" });
            KmSession.Convert(session).DevicePassword = "device-pw";

            Assert.Null(await _service.GetSessionAsync(assetId));
            // A vendor view is saved as its inner session.
            await _service.SaveSessionAsync(KmSession.Convert(session));

            string stored = await Raw().StringGetAsync("site_svc_session_" + assetId);
            Assert.Contains("\"ann@example.com\"", stored);

            var loaded = await _service.GetSessionAsync(assetId);
            Assert.NotSame(session, loaded);
            Assert.Equal(session.CustomerId, loaded.CustomerId);
            Assert.Equal("ann", loaded.User.Username);
            Assert.Equal("device-pw", KmSession.Convert(loaded).DevicePassword);
        }

        [Fact]
        public async Task Removing_user_data_writes_the_cleared_user_back_and_blank_values_count_as_no_session()
        {
            var assetId = Guid.NewGuid();
            var session = _service.CreateSession(Guid.NewGuid(), assetId);
            session.UpdateFromCredentials(new SppCredentials { Username = "ann", CardId = "1234" });
            await _service.SaveSessionAsync(session);

            await _service.RemoveUserDataAndSaveSessionAsync(assetId);

            var loaded = await _service.GetSessionAsync(assetId);
            Assert.Null(loaded.User.Username);
            Assert.Null(loaded.User.CardId);
            Assert.Equal(assetId, loaded.Device.AssetId);

            await Raw().StringSetAsync("site_svc_session_" + assetId, "   ");
            Assert.Null(await _service.GetSessionAsync(assetId));
            Assert.Null(await _service.RemoveUserDataAndSaveSessionAsync(assetId));
        }
    }
}
