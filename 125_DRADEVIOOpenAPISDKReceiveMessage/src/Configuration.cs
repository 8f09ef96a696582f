/*
 * Defines an empty Configuration class with no fields and no behavior.
 */
namespace DRADEVIO.OpenAPISDK.ReceiveMessageLibrary
{
    public class Configuration
    {
        public Configuration()
        {
        }
    }
}
