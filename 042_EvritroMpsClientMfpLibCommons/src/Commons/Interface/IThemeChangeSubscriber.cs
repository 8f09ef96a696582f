using System;

namespace Evritro.MpsClientMfpLibCommons.Commons.Interface
{
    /// <summary>
    /// Called with the customer whose theme changed; there is no all-customers variant.
    /// </summary>
    public interface IThemeChangeSubscriber
    {
        public void Notify(Guid customerID);
    }
}
