using System;
using System.Net;
using Evritro.Core.Exceptions;
using Xunit;

namespace Security.Tests.CoreExceptions
{
    public class ErrorsTests
    {
        [Fact]
        public void Catalogue_error_becomes_a_server_exception_with_context_code_status_and_parameters()
        {
            var exception = Errors.NotFound("user").Exception();

            Assert.Equal("The {{Item}} could not be found. [Item=user]", exception.Message);
            Assert.Equal(("NotFound", HttpStatusCode.NotFound, true), (exception.Error.ErrorCode, exception.Error.HttpStatusCode, exception.Error.IsUserResolvable));
            Assert.Equal(SystemErrorContext.Instance, exception.Error.ErrorContext);
            Assert.Equal("user", exception.Parameters["Item"]);
            Assert.Throws<ArgumentNullException>(() => Error.CreateServerException("x", null, "user message"));
        }

        [Fact]
        public void Remote_http_errors_map_by_status_and_rebuild_the_remote_error()
        {
            Assert.Equal("HttpServiceClientError", HttpServiceError.For(HttpStatusCode.Conflict).ErrorCode);
            Assert.Equal("HttpServiceServerError", HttpServiceError.For(HttpStatusCode.Redirect).ErrorCode);

            var remote = new HttpServiceError
            {
                Status = HttpStatusCode.Conflict, ErrorContext = "OrdersErrors", ErrorCode = "Duplicate",
                DeveloperMessage = "timeout", UserMessage = "u", AdminMessage = "a"
            }.Exception("call failed");

            Assert.Equal("call failed. timeout.", remote.Message);
            Assert.Equal(("OrdersErrors", "Duplicate", HttpStatusCode.Conflict, false),
                (remote.Error.ErrorContext.Name, remote.Error.ErrorCode, remote.Error.HttpStatusCode, remote.Error.IsUserResolvable));
            Assert.Equal(("u", "a"), (remote.UserMessage, remote.AdminMessage));
        }
    }
}
