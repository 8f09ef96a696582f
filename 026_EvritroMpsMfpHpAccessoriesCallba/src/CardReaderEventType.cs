/*
 * Names the three card reader event kinds as string constants, each one equal to its own name.
 */
namespace Evritro.Mps.MfpHpAccessoriesCallbackService.Interfaces
{
    public class CardReaderEventType
    {
        public const string CardReaderAttached = "CardReaderAttached";
        public const string CardReaderDetached = "CardReaderDetached";
        public const string CardSwipe = "CardSwipe";
    }
}
