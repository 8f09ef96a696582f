/*
 * Rebuilds a card ID from a card-data stream that arrives in numbered fragments, one call per
 * fragment. Each fragment is stored in the card database, which returns the fragments to scan. A
 * card ID is accepted once a run of consecutive ordinals ends in the delimiter, and the database
 * is then told the last ordinal used.
 */
using System;
using System.Text;
using Mps.Client.Mfp.Hp.AccessoriesService.Interfaces;

namespace Mps.Client.Mfp.Hp.AccessoriesService.Implementation
{
    public class CardDataParser : ICardDataParser
    {
        private ICardDatabase _database;

        public CardDataParser(ICardDatabase cardDatabase)
        {
            _database = cardDatabase;
        }

        /// <summary>
        /// Returns the completed card ID, delimiter included, or an empty string while no complete
        /// ID is available; customerId is not used.
        /// </summary>
        public string GetCardId(Guid assetId, Guid customerId, string partialCardDataStream, long ord, char cardIdDelimiter)
        {
            CardDataFragment[] retVal = _database.Add(assetId, partialCardDataStream, ord);
            return ParseDbContents(assetId, retVal, cardIdDelimiter);
        }

        /// <summary>
        /// Example with ';': ordinals 5 "12;", 6 "34", 7 "56;" give "3456;" and call
        /// FinishGoodSwipe with 7.
        /// </summary>
        private string ParseDbContents(Guid assetId, CardDataFragment[] fragments, char cardIdDelimiter)
        {
            string cardId = "";
            StringBuilder sb = new StringBuilder();
            bool brokenSequence = false;
            bool tailEnd = false;

            for (int i = 0; i < fragments.Length; i++)
            {
                string cardPiece = fragments[i].CardString;
                long ord = fragments[i].Ordinal;

                sb.Append(cardPiece);
                if (i != fragments.Length - 1)
                {
                    // A gap in ordinals is forgotten if this fragment then holds a delimiter,
                    // since only text after the last delimiter is kept.
                    if (fragments[i + 1].Ordinal != (ord + 1))
                    {
                        brokenSequence = true;
                    }

                    if (cardPiece.Contains(cardIdDelimiter.ToString()))
                    {
                        if (cardPiece.EndsWith(cardIdDelimiter.ToString()))
                        {
                            sb.Clear();
                            brokenSequence = false;
                            tailEnd = true;
                        }
                        else
                        {
                            // Keeps only the text after the last delimiter as the start of the
                            // next ID.
                            string[] cardPieces = cardPiece.Split(cardIdDelimiter);
                            sb.Clear();
                            sb.Append(cardPieces[cardPieces.Length - 1]);
                            brokenSequence = false;
                            tailEnd = true;
                        }
                    }
                }
                else
                {
                    // A final fragment whose delimiter is not at its end holds an incomplete ID,
                    // so no ID is accepted.
                    if (cardPiece.Contains(cardIdDelimiter.ToString()) && !cardPiece.EndsWith(cardIdDelimiter.ToString()))
                    {
                        brokenSequence = true;
                        sb.Append(cardPiece);
                    }
                }
            }

            string potentialCardId = sb.ToString();
            if (!brokenSequence && potentialCardId.EndsWith(cardIdDelimiter.ToString()))
            {
                if (tailEnd)
                {
                    cardId = potentialCardId;
                    _database.FinishGoodSwipe(assetId, fragments[fragments.Length - 1].Ordinal);
                }
                else if (_database.GetLastGoodOrdinal(assetId) == (fragments[0].Ordinal - 1))
                {
                    cardId = potentialCardId;
                    _database.FinishGoodSwipe(assetId, fragments[fragments.Length - 1].Ordinal);
                }
            }
            // An empty fragment array also reaches here, because an empty builder never ends with
            // the delimiter.
            return cardId;
        }
    }
}
