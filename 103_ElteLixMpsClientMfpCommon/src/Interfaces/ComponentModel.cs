namespace ElteLix.Mps.Client.Mfp.Interfaces
{
    /// <summary>
    /// Page attribute codes used in job accounting (the values of a page's Plex and Color).
    /// </summary>
    public static class ComponentModel
    {
        public enum Plex_e
        {
            SIMPLEX = 1,
            DUPLEX = 2
        }

        public enum Color_e
        {
            COLOR = 3,
            MONO = 4
        }
    }

    /// <summary>
    /// Device vendors of the MFP plug-ins; each value equals the <see cref="Constants.Vendor"/> of the same name.
    /// </summary>
    public enum MfpPluginVendors
    {
        HP = Constants.Vendor.HP
    }
}
