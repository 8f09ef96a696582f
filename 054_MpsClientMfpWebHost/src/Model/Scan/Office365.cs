using System;

namespace Mps.Client.Mfp.WebHost.Model.Scan
{
    /// <summary>
    /// Model object used to create a new network folder,
    /// using the Mircosoft Graph API.
    /// A FolderId is supplied to determing the folder
    /// level in which the new folder will be created.
    /// </summary>
    public class Office365NewFolderRequest
    {
        /// <summary>
        /// Id of the parent folder where the folder will be created.
        /// Default is the root folder.
        /// </summary>
        public string FolderId { get; set; }

        /// <summary>
        /// Name of the actual folder being created within the folder.
        /// </summary>
        public string FolderName { get; set; }

        /// <summary>
        /// The Id of the specific SharePoint site being targeted when 
        /// creating a new folder.
        /// </summary>
        public string SharePointSiteId { get; set; } = String.Empty;
    }

    /// <summary>
    /// Object used to hold information about a folder listing for 
    /// OneDrive.
    /// </summary>
    internal class OneDriveFolderInformationItem
    {
        /// <summary>
        /// The serialized list of OneDriveStorageItem's
        /// </summary>
        public string folderItems { get; set; } = String.Empty;

        /// <summary>
        /// The serialized list of nextPageRequestQueryParamters.  This parameter
        /// list is used to enabled paged results, when requesting OneDrive
        /// folder listings.  When the current page is available, these are null.
        /// When a subsequent page is requested, they're added to the request
        /// made to Microsoft Graph.
        /// </summary>
        public string nextPageRequestQueryParameters { get; set; } = String.Empty;
    }

    /// <summary>
    /// Object used to hold information about a OneDrive
    /// storage item, either a folder or file.
    /// </summary>
    internal class StorageItem
    {
        /// <summary>
        /// Item id as returned by the storage service.
        /// </summary>
        public string Id { get; set; }

        public bool IsFolder { get; set; }

        /// <summary>
        /// ItemType and SiteId are public fields, not properties, which matters for serializers
        /// that skip fields.
        /// </summary>
        public Office365StorageItemTypes ItemType = Office365StorageItemTypes.Unknown;

        public string Name { get; set; } = String.Empty;

        /// <summary>
        /// Empty unless the item belongs to a SharePoint site.
        /// </summary>
        public string SiteId = String.Empty;

        /// <summary>
        /// Nullable, but starts at 0; null only appears when it is set that way, for example for
        /// folders.
        /// </summary>
        public long? Size { get; set; } = 0;
    }

    /// <summary>
    /// Object models a OneDrive folder page.
    /// 
    /// A page has a name and a list of elements.
    /// </summary>
    internal class OneDriveFolderItemsPage
    {
        /// <summary>
        /// A page holds a name and the items listed in it.
        /// </summary>
        public string PageName { get; set; }
        public StorageItem[] PageElements { get; set; }
    }
}
