using Mps.Client.Mfp.Configurator.ViewModels;
using Mps.Client.Mfp.Configurator.ViewModels.Base;

namespace Mps.Client.Mfp.Configurator.Services
{
    /// <summary>Navigates by swapping the current view model of the main view model.</summary>
    public class NavigationService : INavigationService
    {
        private readonly MainViewModel _mainViewModel;

        public NavigationService(MainViewModel mainViewModel)
        {
            _mainViewModel = mainViewModel;
        }

        public void NavigateTo(BaseViewModel viewModel)
        {
            _mainViewModel.CurrentView = viewModel;
        }
    }
}
