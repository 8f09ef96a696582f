/*
 * Holds one storage entry's ids, name, optional size, folder flag and item type; only Id lacks a
 * default.
 */
namespace Mps.Client.Mfp.WebHost.Model.Scan
{
    internal class OneDriveFolderItem
    {
        public string Id { get; set; }
        public string SiteId = "";
        public string Name { get; set; } = "";
        /// <summary>
        /// Starts at 0, but being nullable it can also hold no size at all.
        /// </summary>
        public long? Size { get; set; } = 0;
        public bool IsFolder { get; set; } = false;
        public Office365StorageItemTypes ItemType = Office365StorageItemTypes.Unknown;
    }
}
