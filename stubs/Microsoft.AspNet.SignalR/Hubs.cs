// Stand-in for Microsoft.AspNet.SignalR: the hub base class and the caller context, group and client contracts hubs and hub contexts use.
using System;
using System.Threading.Tasks;

namespace Microsoft.AspNet.SignalR.Hubs
{
    public interface IHub : IDisposable
    {
        HubCallerContext Context { get; set; }

        IGroupManager Groups { get; set; }

        Task OnConnected();

        Task OnReconnected();

        Task OnDisconnected(bool stopCalled);
    }

    public interface IHubConnectionContext<T>
    {
        T All { get; }

        T Group(string groupName, params string[] excludeConnectionIds);

        T Client(string connectionId);
    }
}

namespace Microsoft.AspNet.SignalR
{
    using Microsoft.AspNet.SignalR.Hubs;

    public interface INameValueCollection
    {
        string this[string key] { get; }
    }

    public interface IRequest
    {
        Uri Url { get; }

        INameValueCollection QueryString { get; }
    }

    public class HubCallerContext
    {
        public HubCallerContext(IRequest request, string connectionId)
        {
            Request = request;
            ConnectionId = connectionId;
        }

        public string ConnectionId { get; }

        public IRequest Request { get; }

        public INameValueCollection QueryString => Request.QueryString;
    }

    public interface IGroupManager
    {
        Task Add(string connectionId, string groupName);

        Task Remove(string connectionId, string groupName);
    }

    public interface IHubContext
    {
        IHubConnectionContext<dynamic> Clients { get; }

        IGroupManager Groups { get; }
    }

    public abstract class Hub : IHub
    {
        public HubCallerContext Context { get; set; }

        public IGroupManager Groups { get; set; }

        public virtual Task OnConnected() => Task.CompletedTask;

        public virtual Task OnReconnected() => Task.CompletedTask;

        public virtual Task OnDisconnected(bool stopCalled) => Task.CompletedTask;

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }
}
