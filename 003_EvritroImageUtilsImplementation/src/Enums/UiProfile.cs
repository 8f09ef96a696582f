namespace Evritro.Image.Utils.Enums
{
    public enum UiProfile
    {
        Aficio303,
        Mf15,
        Wj15,
        Wj21,
        Wj26,
        Wj27,
        Wj40
    }
}
