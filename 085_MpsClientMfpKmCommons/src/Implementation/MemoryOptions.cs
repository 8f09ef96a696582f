namespace Mps.Client.Mfp.Km.Commons
{
    /// <summary>
    /// Per-model memory sizes, kept in MemoryOptions.xml.
    /// </summary>
    public class MemoryOptions
    {
        public MemoryOptionsDevice[] DeviceList { get; set; }
    }

    public class MemoryOptionsDevice
    {
        public string Model { get; set; }

        public long StandardMemory { get; set; }

        public long IoptionMemory { get; set; }
    }
}
