using System;
using Evritro.Mfp.Services.Lib.Hp.ServerContext;
using Xunit;

namespace Security.Tests.HpServerContext
{
    public class ServerContextIdSerializerTests
    {
        private readonly ServerContextIdSerializer _serializer = new ServerContextIdSerializer(() => new ServerContextId());

        [Fact]
        public void A_serialized_id_parses_back_and_malformed_tokens_are_refused()
        {
            var id = new ServerContextId { AssetId = Guid.NewGuid(), UiType = "Omni", DevicePassword = "pw", DeviceAddress = "127.0.0.1", CustomerId = Guid.NewGuid() };

            var token = _serializer.Serialize(id);
            Assert.Equal($"{id.AssetId}_Omni_pw_127.0.0.1_{id.CustomerId}", token);
            Assert.True(_serializer.TryDeserialize(token + "_extra", out var parsed));
            Assert.Equal(new object[] { id.AssetId, "Omni", "pw", "127.0.0.1", id.CustomerId },
                new object[] { parsed.AssetId, parsed.UiType, parsed.DevicePassword, parsed.DeviceAddress, parsed.CustomerId });

            Assert.False(_serializer.TryDeserialize($"{id.AssetId}_Omni_pw_127.0.0.1", out parsed));
            Assert.Null(parsed);
            Assert.False(_serializer.TryDeserialize($"not-a-guid_Omni_pw_127.0.0.1_{id.CustomerId}", out parsed));
            Assert.Null(parsed);
            Assert.False(_serializer.TryDeserialize(null, out _));
        }

        [Fact]
        public void A_device_address_and_password_with_underscores_parse_back_unchanged()
        {
            var id = new ServerContextId { AssetId = Guid.NewGuid(), UiType = "WJ40", DevicePassword = "my_pw", DeviceAddress = "printer_3f.example.com", CustomerId = Guid.NewGuid() };

            Assert.True(_serializer.TryDeserialize(_serializer.Serialize(id), out var parsed));
            Assert.Equal(new object[] { id.AssetId, "WJ40", "my_pw", "printer_3f.example.com", id.CustomerId },
                new object[] { parsed.AssetId, parsed.UiType, parsed.DevicePassword, parsed.DeviceAddress, parsed.CustomerId });
        }
    }
}
