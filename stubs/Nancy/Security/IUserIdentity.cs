// Stand-in for Nancy: the signed-in user of a request (the device UI sets none).
namespace Nancy.Security
{
    public interface IUserIdentity
    {
        string UserName { get; }
    }
}
