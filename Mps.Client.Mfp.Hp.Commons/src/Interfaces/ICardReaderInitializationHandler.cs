using System;
using Evritro.Mps.MfpHpAccessoriesCallbackService.Interfaces;

namespace ElteLix.Mps.Client.Mfp.Hp.Commons.Interfaces
{
    /// <summary>
    /// Sets up an attached HP card reader and reports back once the device says it is initialized.
    /// </summary>
    public interface ICardReaderInitializationHandler
    {
        void RegisterCardReaderInitializedHandlerCallback(Action<string, Guid, Guid> callback);

        void InitializeCardReader(string messageId, CardReaderEvent cardReaderEvent);

        void HandleInitializedCardReader(string messageId, Guid customerId, Guid assetId);
    }
}
