using System.Net;
using Evritro.Mps.MfpHpAccessoriesCallbackService.Interfaces;
using Xunit;

namespace Security.Tests.HpAccessoriesCallback
{
    public class ErrorsTests
    {
        [Fact]
        public void Errors_carry_the_callback_service_context_code_status_and_parameters()
        {
            var error = Errors.InvalidParameter("card");

            Assert.Equal(("MfpHpAccessoriesCallbackServiceErrors", "InvalidParameter", (HttpStatusCode?)HttpStatusCode.BadRequest),
                (error.ErrorContext, error.ErrorCode, error.HttpStatusCode));
            Assert.Equal("card", error.Parameters.GetType().GetProperty("parameter").GetValue(error.Parameters));
            Assert.Equal(HttpStatusCode.ServiceUnavailable, Errors.ServiceUnavailable("x").HttpStatusCode);
        }
    }
}
