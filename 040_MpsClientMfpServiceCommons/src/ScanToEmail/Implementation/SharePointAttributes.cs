/*
 * Holds the folder and site identifiers carried in a ScannedResponse for SharePoint destinations.
 */
namespace Mps.Client.Mfp.Service.Commons.ScanToEmail.Implementation
{
    public class SharePointAttributes
    {
        public string folderId
        {
            get;
            set;
        }
        public string siteId
        {
            get;
            set;
        }
    }
}
