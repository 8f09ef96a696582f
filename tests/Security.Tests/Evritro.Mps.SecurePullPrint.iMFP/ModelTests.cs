using Evritro.Mps.SecurePullPrint.iMFP;
using Evritro.Mps.SecurePullPrint.iMFP.DataService.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Security.Tests.SecurePullPrintImfp
{
    public class ModelTests
    {
        [Fact]
        public void Card_registration_flag_travels_as_extension_data_and_unknown_fields_round_trip()
        {
            var request = JsonConvert.DeserializeObject<GenerateCardRegistrationCodeRequest>(
                "{\"Card\":\"04A1\",\"PrinterAddress\":\"10.0.0.9\",\"Future\":\"kept\"}");
            Assert.False(request.GetClientPrintsCardRegistrationCode());

            request.SetClientPrintsCardRegistrationCode(true);
            var json = JObject.Parse(JsonConvert.SerializeObject(request));
            Assert.True((bool)json["ClientPrintsCardRegistrationCode"]);
            Assert.Equal("kept", (string)json["Future"]);
            Assert.True(JsonConvert.DeserializeObject<GenerateCardRegistrationCodeRequest>(json.ToString()).GetClientPrintsCardRegistrationCode());

            request.SetClientPrintsCardRegistrationCode(null);
            Assert.Null(JObject.Parse(JsonConvert.SerializeObject(request))["ClientPrintsCardRegistrationCode"]);
        }

        [Fact]
        public void Field_protection_hashes_only_fields_marked_Hashed_and_only_once()
        {
            var settings = JsonConvert.DeserializeObject<SettingsResponse>("{\"FieldProtection\":{\"User.Name\":\"Hashed\",\"User.Domain\":\"None\"}}");

            var hashed = settings.ProtectUserName("alice");

            Assert.StartsWith("Hash-SHA1:", hashed);
            Assert.Equal(26, hashed.Length);
            Assert.Equal(hashed, settings.ProtectUserName(hashed));
            Assert.Equal("CORP", settings.ProtectUserDomain("CORP"));
            Assert.Equal("x", settings.ProtectField("Other", "x"));
        }
    }
}
