namespace ElteLix.Mps.Client.Mfp.Web.Commons.Middleware
{
    /// <summary>
    /// Responses shorter than <see cref="MinimumLength"/> bytes go out uncompressed.
    /// </summary>
    public class CompressionSettings
    {
        public long MinimumLength { get; set; } = 860;
    }
}
