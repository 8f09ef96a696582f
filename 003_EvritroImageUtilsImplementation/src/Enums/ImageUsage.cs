namespace Evritro.Image.Utils.Enums
{
    public enum ImageUsage
    {
        UserButton
    }
}
