/*
 * Wraps a sequence of results with an optional count. The count is set separately and is not
 * derived from the items.
 */
using System.Collections.Generic;

namespace Evritro.Mps.SecurePullPrint.iMFP.DataService.Models
{
    public class QueryResponse<TModel> where TModel : class
    {
        public QueryResponse()
        {
        }

        public QueryResponse(IEnumerable<TModel> items, int? count)
        {
            Items = items;
            Count = count;
        }

        /// <summary>
        /// Copies the Items reference, not its elements, so both responses share one sequence.
        /// </summary>
        public QueryResponse(QueryResponse<TModel> response)
        {
            Items = response.Items;
            Count = response.Count;
        }

        public int? Count { get; set; }

        public IEnumerable<TModel> Items { get; set; }
    }
}
