/*
 * Pairs a card string with a long ordinal value.
 */
namespace Mps.Client.Mfp.Hp.AccessoriesService.Interfaces
{
    public interface ICardDataFragment
    {
        long Ordinal { get; }
        string CardString { get; }
    }
}
