namespace Evritro.Rest.Serialization
{
    /// <summary>
    /// JSON error body of a failed call.
    /// </summary>
    public class HttpErrorResponse
    {
        public string Code { get; set; }

        public string Message { get; set; }
    }
}
