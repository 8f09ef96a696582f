using System.Collections.Generic;

namespace Evritro.Mps.SecureReleaseSettingsService
{
    /// <summary>Represents a page of items returned by a paginated database request.</summary>
    /// <typeparam name="T">Data type of the returned by the request.</typeparam>
    public class PagedResult<T> where T : class
    {
        /// <summary>Data returned by the paginated database request.</summary>
        public ICollection<T> Data { get; set; } = default!;

        /// <summary>Pagination token that can be used to obtain continue or restart the query.</summary>
        public string NextPaginationToken { get; set; } = default!;
    }
}
