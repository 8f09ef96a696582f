#nullable enable
using System;

namespace Mps.Client.Mfp.Service.Commons.Interfaces
{
    /// <summary>
    /// A settings subscriber may have service caches or may want to listen to settings update
    /// If some other services were listening on SPP Settings changed, they need to subscribe it to SPP
    /// </summary>
    public interface ISettingsChangeSubscriber
    {
        /// <summary>
        /// Drops or refreshes what is cached for one customer. NotifyAll does this for every
        /// customer.
        /// </summary>
        void Notify(Guid customerID);
        void NotifyAll();
    }
}
