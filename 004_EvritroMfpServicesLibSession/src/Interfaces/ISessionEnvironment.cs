namespace Evritro.Mfp.Services.Lib.Session.Interfaces
{
    public interface ISessionEnvironment
    {
        string Address { get; }

        int Port { get; }

        bool UseSsl { get; }

        string Token { get; }

        int Database { get; }
    }
}
