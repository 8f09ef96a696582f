using System.Collections.Generic;
using System.Collections;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests
{
    /// <summary>
    /// Represents the special address charge information collection.
    /// </summary>
    public class SpecialAddressChargeCollection : System.Collections.CollectionBase
    {
        #region Constructor methods
        /// <summary>
        /// Initializes a new instance of the <see cref="T:SpecialAddressChargeCollection" /> class.
        /// Default constructor.
        /// </summary>
        public SpecialAddressChargeCollection() : base() { } 
        #endregion

        #region Add methods

        /// <summary>
        /// Adds the specified id.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <param name="credit">The credit.</param>
        /// <returns></returns>
        public int Add(int id, decimal credit)
        {
            // Wraps the pair in a new SpecialAddressCharge; no check for an existing entry with
            // the same ID.
            return List.Add(new SpecialAddressCharge(id, credit));
        }

        /// <summary>
        /// Adds the specified credit.
        /// </summary>
        /// <param name="credit">The credit.</param>
        /// <returns></returns>
        public int Add(SpecialAddressCharge credit)
        {
            return List.Add(credit);
        } 
        #endregion
        
        #region Properties
        /// <summary>
        /// Gets or sets the <see cref="SpecialAddressCharge"/> at the specified index.
        /// </summary>
        /// <value></value>
        public SpecialAddressCharge this[int index]
        {
            get
            {
                // The cast throws InvalidCastException if a different type was stored through the
                // untyped list.
                return ((SpecialAddressCharge)List[index]);
            }
            set
            {
                List[index] = value;
            }
        }

        #endregion
    }
}
