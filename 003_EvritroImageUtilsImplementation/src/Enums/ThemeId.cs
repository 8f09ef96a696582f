namespace Evritro.Image.Utils.Enums
{
    public enum ThemeId
    {
        Unknown,
        Windjammer,
        Opus
    }
}
