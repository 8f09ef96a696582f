namespace Evritro.Image.Utils.Enums
{
    public enum Brand
    {
        Evritro,
        HewlettPackard,
        HP = HewlettPackard
    }
}
