using Evritro.Mfp.Services.Lib.Session.Interfaces;
using System;
using System.Threading.Tasks;

namespace Mps.Client.Mfp.Solvimex.Notification.Interface
{
    /// <summary>
    /// Interface to handle events related to user.
    /// </summary>
    public interface IUserEventHandler
    {
        /// <summary>
        /// Handles the card swipe event.
        /// </summary>
        /// <param name="assetId">The asset identifier to open a session context.
        /// <see cref="Guid" />.</param>
        /// <param name="session">
        /// The session data of the device
        ///  that processed the card swipe event
        /// <see cref="ISession" />.
        /// </param>
        /// <param name="cardId">The card identifier detected on the card reader.
        /// <see cref="string" />.</param>
        /// <param name="deviceIpAddress">The ip address of the device that triggered this event.
        /// <see cref="string" />.</param>
        Task HandleCardSwipeEventAsync(
            Guid assetId,
            ISession session,
            string cardId,
            string deviceIpAddress);
    }
}
