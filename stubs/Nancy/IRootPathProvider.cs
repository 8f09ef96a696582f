// Stand-in for Nancy: the folder views and static files are read from.
namespace Nancy
{
    public interface IRootPathProvider
    {
        string GetRootPath();
    }
}
