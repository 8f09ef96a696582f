using System;
using System.Threading.Tasks;
using Evritro.IdentityModel.Events;

namespace Mps.Client.Mfp.Service.Commons.Interfaces
{
    /// <summary>
    /// Observer contracts for site service change events, each keyed by customer.
    /// </summary>
    public interface IDeviceProfileChangedEventObserver
    {
        /// <summary>
        /// Receive when Device Profile is changed in the Site Service
        /// </summary>
        Task OnDeviceProfileChangedEvent(Guid customerId );
    }

    /// <summary>
    /// Signals that the secure printer configuration for this customer has changed, so cached
    /// values may be stale.
    /// </summary>
    public interface ISecurePrinterChangedEventObserver
    {
        /// <summary>
        /// Receive when Secure Printer is changed in the Site Service
        /// </summary>
        Task OnSecurePrinterChangedEvent(Guid customerId); 
    }

    /// <summary>
    /// Delivers a device-code authorization event to its observers.
    /// </summary>
    public interface IDeviceCodeAuthorizationEventObserver
    {
        /// <summary>
        /// Receive when a device code is authorized.
        /// </summary>
        Task OnDeviceCodeAuthorizationEvent(DeviceCodeAuthorizationEvent deviceCodeAuthEvent);
    }

    /// <summary>
    /// Entry point that receives authorization events before they are passed on to observers.
    /// </summary>
    public interface IDeviceCodeAuthorizationEventProcessor
    {
        /// <summary>
        /// Notify that a Device Code Authorization Event has been received.
        /// </summary>
        /// <param name="deviceCodeAuthEvent">The DeviceCodeAuthorizationEvent received.</param>
        Task NotifyDeviceCodeAuthorizationEventReceived(DeviceCodeAuthorizationEvent deviceCodeAuthEvent);
    }

    /// <summary>
    /// Signals a theme change so that cached theme data can be refreshed.
    /// </summary>
    public interface IThemeChangedEventObserver
    {
        /// <summary>
        /// Receive when theme is changed in the Site Service
        /// </summary>
        Task OnThemeChangedEvent(Guid customerId);
    }
}
