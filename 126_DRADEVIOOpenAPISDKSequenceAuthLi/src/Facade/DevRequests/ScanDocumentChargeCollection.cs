using System.Collections.Generic;
using System.Collections;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests
{
    /// <summary>
    /// Represents a scan document charge information collection.
    /// </summary>
    public class ScanDocumentChargeCollection : System.Collections.CollectionBase
    {
        #region Constructor methods
        /// <summary>
        /// Initializes a new instance of the <see cref="T:ScanDocumentChargeCollection" /> class.
        /// Default constructor.
        /// </summary>
        public ScanDocumentChargeCollection() : base() { } 
        #endregion

        #region Add methods

        /// <summary>
        /// Adds the specified credit.
        /// </summary>
        /// <param name="credit">The credit.</param>
        /// <returns></returns>
        public int Add(ScanDocumentCharge credit)
        {
            // Returns the index at which the charge was stored.
            return List.Add(credit);
        } 
        #endregion
        
        #region Properties
        /// <summary>
        /// Gets the <see cref="ScanDocumentCharge"/> with the specified document id.
        /// </summary>
        /// <value></value>
        public ScanDocumentCharge this[int documentSizeID]
        {
            get
            {
                foreach (ScanDocumentCharge charge in this.List)
                {
                    if (charge.ID == documentSizeID)
                    {
                        return charge;
                    }
                }
                //not exist..
                return null;
            }
        }
        #endregion
    }
}
