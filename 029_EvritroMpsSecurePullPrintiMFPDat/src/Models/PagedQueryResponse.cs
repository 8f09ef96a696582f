/*
 * Adds previous and next page links to a query response. Every constructor forwards items and
 * count to QueryResponse, and the links stay null unless passed.
 */
using System.Collections.Generic;

namespace Evritro.Mps.SecurePullPrint.iMFP.DataService.Models
{
    public class PagedQueryResponse<TModel> : QueryResponse<TModel> where TModel : class
    {
        public PagedQueryResponse()
        {
        }

        /// <summary>
        /// Count stays null here because no total is given.
        /// </summary>
        public PagedQueryResponse(IEnumerable<TModel> items)
            : base(items, null)
        {
        }

        public PagedQueryResponse(IEnumerable<TModel> items, int? count)
            : base(items, count)
        {
        }

        public PagedQueryResponse(IEnumerable<TModel> items, int? count,
                                  string nextPageLink, string previousPageLink = null)
            : base(items, count)
        {
            NextPageLink = nextPageLink;
            PreviousPageLink = previousPageLink;
        }

        /// <summary>
        /// Chains to the link-taking constructor with both links null, copying items and count from
        /// the given response.
        /// </summary>
        public PagedQueryResponse(QueryResponse<TModel> response) : this(response, null, null)
        {
        }

        /// <summary>
        /// Lets an existing plain query result be wrapped with paging links, without rebuilding its
        /// items.
        /// </summary>
        public PagedQueryResponse(QueryResponse<TModel> response, string nextPageLink, string previousPageLink = null)
            : base(response)
        {
            NextPageLink = nextPageLink;
            PreviousPageLink = previousPageLink;
        }

        public string PreviousPageLink { get; set; }

        public string NextPageLink { get; set; }
    }
}
