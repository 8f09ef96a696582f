/*
 * Contract that adds or removes a top-level button for an app id through a settable UI
 * configuration proxy.
 */
using OXPd.Helpers;

namespace ElteLix.Mps.Client.Mfp.Hp.Deployment.Interface
{
    public interface ITopLevelButtonHelper
    {
        IUIConfigurationProxy UIConfigurationProxy { get; set; }
        bool RegisterTopLevelButton(string appId);
        bool UnregisterTopLevelButton(string appId);
    }
}
