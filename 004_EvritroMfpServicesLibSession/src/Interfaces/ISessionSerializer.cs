namespace Evritro.Mfp.Services.Lib.Session.Interfaces
{
    public interface ISessionSerializer
    {
        string Serialize(ISession session);

        ISession Deserialize(string json);
    }
}
