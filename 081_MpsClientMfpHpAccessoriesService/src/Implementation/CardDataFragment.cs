/*
 * Immutable pair of one card data fragment and its ordinal, returned by CardDatabase sorted by
 * ordinal.
 */
namespace Mps.Client.Mfp.Hp.AccessoriesService.Implementation
{
	public class CardDataFragment
	{
		public string CardString { get; }
		public long Ordinal { get; }

		public CardDataFragment(string partialCardString, long ordinal)
		{
			CardString = partialCardString;
			Ordinal = ordinal;
		}
	}
}
