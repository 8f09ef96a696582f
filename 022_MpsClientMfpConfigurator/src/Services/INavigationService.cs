using Mps.Client.Mfp.Configurator.ViewModels.Base;

namespace Mps.Client.Mfp.Configurator.Services
{
    public interface INavigationService
    {
        /// <summary>Shows the screen of the given view model in the main window.</summary>
        void NavigateTo(BaseViewModel viewModel);
    }
}
