/*
 * Keeps, for each asset, the card data fragments received so far, sorted by ordinal, plus the
 * ordinal of the last completed swipe. Add returns every fragment held for the asset.
 * FinishGoodSwipe records a swipe's last ordinal and discards its fragments, and Reset discards
 * both.
 */
using System;
using System.Collections.Generic;
using Mps.Client.Mfp.Hp.AccessoriesService.Interfaces;

namespace Mps.Client.Mfp.Hp.AccessoriesService.Implementation
{
	public class CardDatabase : ICardDatabase
	{
		/// <summary>
		/// Both maps are keyed by the string form of the asset Guid.
		/// </summary>
		Dictionary<string, PartialCardStream> _cardStreams = new Dictionary<string, PartialCardStream>();
		Dictionary<string, long> _lastGoodOrdinals = new Dictionary<string, long>();

		/// <summary>
		/// cardDataLock guards _cardStreams and ordinalsLock guards _lastGoodOrdinals. Only Add
		/// holds both at once: its Reset call re-enters cardDataLock, which Monitor allows on the
		/// same thread. FinishGoodSwipe and Reset take the locks one after the other, so no thread
		/// waits on cardDataLock while holding ordinalsLock.
		/// </summary>
		private readonly Object cardDataLock = new Object();
		private readonly Object ordinalsLock = new Object();

		public CardDataFragment[] Add(Guid assetId, string partialCardDataStream, long ord)
		{
			lock (cardDataLock)
			{
				PartialCardStream partialCardStream;

				_cardStreams.TryGetValue(assetId.ToString(), out partialCardStream);

				if (partialCardStream == null)
				{
					partialCardStream = new PartialCardStream();
					_cardStreams.Add(assetId.ToString(), partialCardStream);
				}

				try
				{
					var orderedCardStreams = partialCardStream.Add(partialCardDataStream, ord);

					return orderedCardStreams;

				}
				catch (ArgumentException)
				{
					// A repeated ordinal makes SortedDictionary.Add throw ArgumentException. The
					// asset is then reset, including its last good ordinal, and a fresh stream
					// holds only this fragment. Example: with ordinals 1 and 2 held, a second 2
					// returns a one-element array.
					Reset(assetId);
					partialCardStream = new PartialCardStream();
					_cardStreams.Add(assetId.ToString(), partialCardStream);

					return partialCardStream.Add(partialCardDataStream, ord);
				}
			}
		}

		public void FinishGoodSwipe(Guid assetId, long lastGoodOrdinal)
		{
			lock (ordinalsLock)
			{
				_lastGoodOrdinals[assetId.ToString()] = lastGoodOrdinal;
			}

			lock (cardDataLock)
			{
				_cardStreams.Remove(assetId.ToString());
			}
		}

		public void Reset(Guid assetId)
		{
			lock (ordinalsLock)
			{
				_lastGoodOrdinals.Remove(assetId.ToString());
			}

			lock (cardDataLock)
			{
				_cardStreams.Remove(assetId.ToString());
			}
		}

		/// <summary>
		/// Returns 0 for an asset with no recorded swipe, including after Reset, because
		/// TryGetValue writes the default on a miss.
		/// </summary>
		public long GetLastGoodOrdinal(Guid assetId)
		{
			long lastGoodOrdinal = 0;

			lock (ordinalsLock)
			{
				_lastGoodOrdinals.TryGetValue(assetId.ToString(), out lastGoodOrdinal);
			}

			return lastGoodOrdinal;
		}

		private class PartialCardStream
		{
			SortedDictionary<long, string> cardStream = new SortedDictionary<long, string>();
			Object streamLock = new Object();

			public CardDataFragment[] Add(string partialCardstring, long ord)
			{
				var sortedSegments = new List<CardDataFragment>();

				lock (streamLock)
				{
					cardStream.Add(ord, partialCardstring);

					// SortedDictionary enumerates keys in ascending order, so fragments added as 3
					// and then 1 come back as [1, 3].
					foreach (var key in cardStream.Keys)
					{
						sortedSegments.Add(new CardDataFragment(cardStream[key], key));
					}

					return sortedSegments.ToArray();
				}
			}
		}
	}
}
