using Mps.Client.Mfp.Configurator.ViewModels.Base;

namespace Mps.Client.Mfp.Configurator.ViewModels
{
    /// <summary>
    /// Represents the main view model for the application, acting as the container
    /// for the navigation system to switch between different screens.
    /// </summary>
    public class MainViewModel : BaseViewModel
    {
        #region Public Properties

        /// <summary>
        /// Navigation swaps which view model this holds; the view picks the matching screen from
        /// the type of the value.
        /// </summary>
        private BaseViewModel? _currentView;

        /// <summary>
        /// Gets or sets the ViewModel currently being displayed in the navigation frame.
        /// Property is bound to the ContentControl in MainWindow.xaml.
        /// </summary>
        public BaseViewModel? CurrentView
        {
            get { return _currentView; }
            set
            {
                // Re-setting the same instance raises no notice, so navigating to the screen
                // already shown does not rebuild it.
                SetProperty(ref _currentView, value);
            }
        }
        #endregion
    }
}
