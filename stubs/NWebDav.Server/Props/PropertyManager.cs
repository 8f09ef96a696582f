// Stand-in for NWebDav.Server: the WebDAV properties of store entries (typed getters/setters rendered into PROPFIND XML).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Linq;
using NWebDav.Server.Http;
using NWebDav.Server.Stores;

namespace NWebDav.Server.Props
{
    public class PropertyInfo
    {
        public PropertyInfo(XName name, bool isExpensive)
        {
            Name = name;
            IsExpensive = isExpensive;
        }

        public XName Name { get; }

        public bool IsExpensive { get; }
    }

    public interface IPropertyManager
    {
        IList<PropertyInfo> Properties { get; }

        Task<object> GetPropertyAsync(IHttpContext httpContext, IStoreItem item, XName propertyName, bool skipExpensive = false);

        Task<DavStatusCode> SetPropertyAsync(IHttpContext httpContext, IStoreItem item, XName propertyName, object value);
    }

    public class PropertyManager<TEntry> : IPropertyManager where TEntry : IStoreItem
    {
        private readonly IDictionary<XName, DavProperty<TEntry>> _properties;

        public PropertyManager(IEnumerable<DavProperty<TEntry>> properties)
        {
            _properties = properties.ToDictionary(p => p.Name);
            Properties = _properties.Values.Select(p => new PropertyInfo(p.Name, p.IsExpensive)).ToList();
        }

        public IList<PropertyInfo> Properties { get; }

        public Task<object> GetPropertyAsync(IHttpContext httpContext, IStoreItem item, XName propertyName, bool skipExpensive = false)
        {
            if (!_properties.TryGetValue(propertyName, out var property) || property.GetterAsync == null || (skipExpensive && property.IsExpensive))
            {
                return Task.FromResult<object>(null);
            }
            return property.GetterAsync(httpContext, (TEntry)item);
        }

        public Task<DavStatusCode> SetPropertyAsync(IHttpContext httpContext, IStoreItem item, XName propertyName, object value)
        {
            if (!_properties.TryGetValue(propertyName, out var property))
            {
                return Task.FromResult(DavStatusCode.NotFound);
            }
            if (property.SetterAsync == null)
            {
                return Task.FromResult(DavStatusCode.Forbidden);
            }
            return property.SetterAsync(httpContext, (TEntry)item, value);
        }
    }

    public abstract class DavProperty<TEntry> where TEntry : IStoreItem
    {
        public abstract XName Name { get; }

        public bool IsExpensive { get; set; }

        public Func<IHttpContext, TEntry, Task<object>> GetterAsync { get; set; }

        public Func<IHttpContext, TEntry, object, Task<DavStatusCode>> SetterAsync { get; set; }
    }

    public abstract class DavTypedProperty<TEntry, TType> : DavProperty<TEntry> where TEntry : IStoreItem
    {
        private Func<IHttpContext, TEntry, TType> _getter;
        private Func<IHttpContext, TEntry, TType, DavStatusCode> _setter;

        public Func<IHttpContext, TEntry, TType> Getter
        {
            get => _getter;
            set
            {
                _getter = value;
                GetterAsync = (context, entry) => Task.FromResult(ToXml(value(context, entry)));
            }
        }

        public Func<IHttpContext, TEntry, TType, DavStatusCode> Setter
        {
            get => _setter;
            set
            {
                _setter = value;
                SetterAsync = (context, entry, raw) => Task.FromResult(value(context, entry, FromXml(raw)));
            }
        }

        protected abstract object ToXml(TType value);

        protected abstract TType FromXml(object value);
    }

    public abstract class DavString<TEntry> : DavTypedProperty<TEntry, string> where TEntry : IStoreItem
    {
        protected override object ToXml(string value) => value;

        protected override string FromXml(object value) => value?.ToString();
    }

    public abstract class DavInt64<TEntry> : DavTypedProperty<TEntry, long> where TEntry : IStoreItem
    {
        protected override object ToXml(long value) => value.ToString(CultureInfo.InvariantCulture);

        protected override long FromXml(object value) => long.Parse(value.ToString(), CultureInfo.InvariantCulture);
    }

    public abstract class DavRfc1123Date<TEntry> : DavTypedProperty<TEntry, DateTime> where TEntry : IStoreItem
    {
        protected override object ToXml(DateTime value) => value.ToUniversalTime().ToString("R", CultureInfo.InvariantCulture);

        protected override DateTime FromXml(object value) => DateTime.Parse(value.ToString(), CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal);
    }

    public abstract class DavIso8601Date<TEntry> : DavTypedProperty<TEntry, DateTime> where TEntry : IStoreItem
    {
        protected override object ToXml(DateTime value) => value.ToUniversalTime().ToString("yyyy-MM-ddTHH:mm:ssZ", CultureInfo.InvariantCulture);

        protected override DateTime FromXml(object value) => DateTime.Parse(value.ToString(), CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal);
    }

    public abstract class DavXElementArray<TEntry> : DavTypedProperty<TEntry, IEnumerable<XElement>> where TEntry : IStoreItem
    {
        protected override object ToXml(IEnumerable<XElement> value) => value?.ToArray() ?? new XElement[0];

        protected override IEnumerable<XElement> FromXml(object value) => value as IEnumerable<XElement>;
    }

    public class DavCreationDate<TEntry> : DavIso8601Date<TEntry> where TEntry : IStoreItem
    {
        public override XName Name => WebDavNamespaces.DavNs + "creationdate";
    }

    public class DavDisplayName<TEntry> : DavString<TEntry> where TEntry : IStoreItem
    {
        public override XName Name => WebDavNamespaces.DavNs + "displayname";
    }

    public class DavGetContentLength<TEntry> : DavInt64<TEntry> where TEntry : IStoreItem
    {
        public override XName Name => WebDavNamespaces.DavNs + "getcontentlength";
    }

    public class DavGetContentType<TEntry> : DavString<TEntry> where TEntry : IStoreItem
    {
        public override XName Name => WebDavNamespaces.DavNs + "getcontenttype";
    }

    public class DavGetLastModified<TEntry> : DavRfc1123Date<TEntry> where TEntry : IStoreItem
    {
        public override XName Name => WebDavNamespaces.DavNs + "getlastmodified";
    }

    public class DavGetResourceType<TEntry> : DavXElementArray<TEntry> where TEntry : IStoreItem
    {
        public override XName Name => WebDavNamespaces.DavNs + "resourcetype";
    }

    public class DavLockDiscoveryDefault<TEntry> : DavXElementArray<TEntry> where TEntry : IStoreItem
    {
        public DavLockDiscoveryDefault()
        {
            Getter = (context, entry) => new XElement[0];
        }

        public override XName Name => WebDavNamespaces.DavNs + "lockdiscovery";
    }

    public class DavSupportedLockDefault<TEntry> : DavXElementArray<TEntry> where TEntry : IStoreItem
    {
        public DavSupportedLockDefault()
        {
            Getter = (context, entry) => new XElement[0];
        }

        public override XName Name => WebDavNamespaces.DavNs + "supportedlock";
    }

    public static class WebDavNamespaces
    {
        public static readonly XNamespace DavNs = "DAV:";
    }
}
