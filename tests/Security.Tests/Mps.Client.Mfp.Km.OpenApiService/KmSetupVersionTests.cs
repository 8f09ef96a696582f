using DRADEVIO.OpenAPISDK.SequenceSetupLibrary;
using Mps.Client.Mfp.Km.Commons.Enums;
using Mps.Client.Mfp.Km.Commons.Implementation;
using Xunit;

namespace Security.Tests.KmOpenApi
{
    public class KmSetupVersionTests
    {
        /// <summary>The panel jobs reach a device whose setup function version is the first the settings name (5.1).</summary>
        [Fact]
        public void Setup_function_version_5_1_is_known_to_the_device_manager()
        {
            Assert.Equal(SetupFunctionVersionType.SetupV51, new FunctionVersion(FunctionVersionType.Setup, 5, 1).GetSetupOpenApiFunctionVersionType());
        }
    }
}
