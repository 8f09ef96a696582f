// Stand-in for NWebDav.Server: the HTTP/WebDAV status codes stores and handlers return.
namespace NWebDav.Server
{
    public enum DavStatusCode
    {
        Ok = 200,
        Created = 201,
        NoContent = 204,
        MultiStatus = 207,
        BadRequest = 400,
        Unauthorized = 401,
        Forbidden = 403,
        NotFound = 404,
        MethodNotAllowed = 405,
        Conflict = 409,
        PreconditionFailed = 412,
        InternalServerError = 500,
        NotImplemented = 501
    }
}
