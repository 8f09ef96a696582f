namespace Evritro.Image.Utils.Enums
{
    public enum UiPresentation
    {
        Windjammer,
        Omni
    }
}
