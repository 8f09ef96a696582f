namespace ElteLix.Mps.Client.Mfp.Hp.Commons.Interfaces
{
    /// <summary>
    /// Address of the OXPd accessories callback service devices report card reader events to.
    /// </summary>
    public interface IAccessoriesEnvironment
    {
        string AccessoriesServiceAddress { get; }
    }
}
