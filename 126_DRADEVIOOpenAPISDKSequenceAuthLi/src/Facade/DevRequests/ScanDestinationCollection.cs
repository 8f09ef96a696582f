using System.Collections.Generic;
using System.Collections;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests
{
    /// <summary>
    /// Represents the scan destination collection.
    /// </summary>
    public class ScanDestinationCollection : System.Collections.CollectionBase
    {
        #region Constructor methods
        /// <summary>
        /// Initializes a new instance of the <see cref="T:ScanDestinationCollection" /> class.
        /// Default constructor.
        /// </summary>
        public ScanDestinationCollection() : base() { } 
        #endregion

        #region Add methods

        /// <summary>
        /// Adds the specified credit.
        /// </summary>
        /// <param name="credit">The credit.</param>
        /// <returns></returns>
        public int Add(ScanDestination credit)
        {
            // Returns the index at which the destination was stored.
            return List.Add(credit);
        } 
        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets the <see cref="ScanDestination"/> at the specified index.
        /// </summary>
        /// <value></value>
        public ScanDestination this[int index]
        {
            get
            {
                // The cast throws InvalidCastException if something other than a ScanDestination
                // was stored through the untyped list.
                return ((ScanDestination)List[index]);
            }
            set
            {
                List[index] = value;
            }
        }
        #endregion
    }
}
