/*
 * Typed list of DocumentCharge entries built on CollectionBase, adding lookup by position and by
 * paper size.
 */
using System.Collections;
using DRADEVIO.OpenAPISDK.CommonLibrary;

namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.DevRequests
{
    public class DocumentChargeCollection : System.Collections.CollectionBase
    {
        public DocumentChargeCollection()
        {
        }
        
        public int Add(DocumentCharge documentAccount)
        {
            return List.Add(documentAccount);
        }
        
        /// <summary>
        /// Scans the entries in order and returns the first whose Size matches, or null when none
        /// does. Later entries with the same size cannot be reached through this indexer.
        /// </summary>
        public DocumentCharge this[PaperSizeType size]
        {
            get
            {
                foreach (DocumentCharge item in List)
                {
                    if (item.Size == size)
                    {
                        return item;
                    }
                }
                return null;
            }
        }

        public DocumentCharge this[int index]
        {
            get
            {
                return (DocumentCharge) List[index];
            }
            set
            {
                List[index] = value;
            }
        }
    }
}
