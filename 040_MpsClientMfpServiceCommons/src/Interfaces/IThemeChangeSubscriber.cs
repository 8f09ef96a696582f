/*
 * Takes a per-customer notice; ISppSettingsService registers these through
 * RegisterThemeChangeSubscriber.
 */
using System;

namespace Mps.Client.Mfp.Service.Commons.Interfaces
{
    public interface IThemeChangeSubscriber {
        void Notify(Guid customerID);
    }
}
