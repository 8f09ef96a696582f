namespace Evritro.MpsClientMfpLibCommons.Commons.Web.Interface
{
    /// <summary>
    /// Returns the loaded HTML as a single string.
    /// </summary>
    public interface IAwaStaticFileParser
    {
        string LoadHtmlContent();
    }
}
