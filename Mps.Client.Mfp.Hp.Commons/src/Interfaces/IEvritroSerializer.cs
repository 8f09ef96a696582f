namespace ElteLix.Mps.Client.Mfp.Hp.Commons.Interfaces
{
    /// <summary>
    /// Marks the HP settings classes that are read from XML files with the XmlSerializer.
    /// </summary>
    public interface IEvritroSerializer
    {
    }
}
