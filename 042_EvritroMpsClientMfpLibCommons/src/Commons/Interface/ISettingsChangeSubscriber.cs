using System;
namespace Evritro.MpsClientMfpLibCommons.Commons.Interface
{
    /// <summary>
    /// Notify names one customer; NotifyAll signals a change for every customer.
    /// </summary>
    public interface ISettingsChangeSubscriber
    {
        public void Notify(Guid customerID);
        public void NotifyAll();
    }
}
