// Stand-in for Microsoft.Owin.Cors: the CORS policy a pipeline applies (AllowAll: any origin, method and header, with credentials).
namespace Microsoft.Owin.Cors
{
    public class CorsOptions
    {
        public static CorsOptions AllowAll => new CorsOptions
        {
            AllowAnyOrigin = true,
            AllowAnyMethod = true,
            AllowAnyHeader = true,
            SupportsCredentials = true
        };

        public bool AllowAnyOrigin { get; set; }

        public bool AllowAnyMethod { get; set; }

        public bool AllowAnyHeader { get; set; }

        public bool SupportsCredentials { get; set; }
    }
}
