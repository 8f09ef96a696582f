/*
 * Typed CollectionBase list of FaxDocumentCharge entries; Add returns the index at which the entry
 * was stored.
 */
using System.Collections;
using DRADEVIO.OpenAPISDK.CommonLibrary;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests
{
    public class FaxDocumentChargeCollection : System.Collections.CollectionBase
    {
        public FaxDocumentChargeCollection()
        {
        }
        
        public int Add(FaxDocumentCharge credit)
        {
            return List.Add(credit);
        }
    }
}
