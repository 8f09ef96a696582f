/*
 * Wraps a private claim list that can be filled through chained Add calls and enumerated as an
 * IEnumerable<Claim>.
 */
using System.Collections.Generic;
using System.Linq;
using System.Security.Claims;

namespace Evritro.IdentityModel.Claims
{
    public class ClaimsCollection : IEnumerable<Claim>
    {
        private readonly IList<Claim> _claims;

        public ClaimsCollection() : this(Enumerable.Empty<Claim>())
        {
        }

        public ClaimsCollection(IEnumerable<Claim> claims)
        {
            // Copies the input into a new list, so a null input gives an empty collection.
            _claims = new List<Claim>(claims ?? Enumerable.Empty<Claim>());
        }

        public ClaimsCollection Add(Claim claim)
        {
            _claims.Add(claim);
            // Returning this lets Add calls chain, including the calls made by the extension
            // methods.
            return this;
        }

        public void Clear()
        {
            _claims.Clear();
        }

        public IEnumerator<Claim> GetEnumerator()
        {
            return _claims.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
