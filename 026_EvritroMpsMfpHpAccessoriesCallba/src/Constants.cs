/*
 * Holds fixed strings: this service's name and the base name of the card swipe queue.
 */
namespace Evritro.Mps.MfpHpAccessoriesCallbackService.Interfaces
{
    public class Constants
    {
        public const string ServiceName = "MfpHpAccessoriesCallbackService";
        public const string CardswipeQueueBaseName = "MfpHpAccessoriesEvents";
    }
}
