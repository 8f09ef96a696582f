// Stand-in for Microsoft.Graph (v4 client surface): the Graph resources read and written here (drive items, users, sites, upload sessions, query options).
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Microsoft.Graph
{
    public class Entity
    {
        public string Id { get; set; }

        [JsonProperty("@odata.type")]
        public string ODataType { get; set; }

        [JsonExtensionData]
        public IDictionary<string, object> AdditionalData { get; set; }
    }

    public class BaseItem : Entity
    {
        public string Name { get; set; }

        public string Description { get; set; }

        public string WebUrl { get; set; }

        public DateTimeOffset? CreatedDateTime { get; set; }

        public DateTimeOffset? LastModifiedDateTime { get; set; }
    }

    public class DriveItem : BaseItem
    {
        public Folder Folder { get; set; }

        public File File { get; set; }

        public long? Size { get; set; }
    }

    public class Folder
    {
        public int? ChildCount { get; set; }

        [JsonExtensionData]
        public IDictionary<string, object> AdditionalData { get; set; }
    }

    public class File
    {
        public string MimeType { get; set; }

        [JsonExtensionData]
        public IDictionary<string, object> AdditionalData { get; set; }
    }

    public class User : Entity
    {
        public string DisplayName { get; set; }

        public string Mail { get; set; }

        public string UserPrincipalName { get; set; }
    }

    public class Site : BaseItem
    {
        public string DisplayName { get; set; }
    }

    public class UploadSession
    {
        public string UploadUrl { get; set; }

        public DateTimeOffset? ExpirationDateTime { get; set; }

        public IEnumerable<string> NextExpectedRanges { get; set; }

        [JsonExtensionData]
        public IDictionary<string, object> AdditionalData { get; set; }
    }

    public class DriveItemUploadableProperties
    {
        public string Name { get; set; }

        public string Description { get; set; }

        public long? FileSize { get; set; }

        [JsonExtensionData]
        public IDictionary<string, object> AdditionalData { get; set; }
    }

    public abstract class Option
    {
        protected Option(string name, string value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; private set; }

        public string Value { get; private set; }
    }

    public class QueryOption : Option
    {
        public QueryOption(string name, string value) : base(name, value)
        {
        }
    }
}
