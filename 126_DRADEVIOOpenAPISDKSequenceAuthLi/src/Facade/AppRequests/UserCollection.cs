using System.Collections;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.AppRequests
{
    /// <summary>
    /// Typed wrapper over CollectionBase; only Add and the indexer are typed, so other members of
    /// the base class take untyped items.
    /// </summary>
    public class UserCollection : CollectionBase
    {
        public UserCollection()
        {
        }

        public int Add(User value)
        {
            return List.Add(value);
        }

        public User this[int index]
        {
            get
            {
                return ((User)(List[index]));
            }
        }
    }
}
