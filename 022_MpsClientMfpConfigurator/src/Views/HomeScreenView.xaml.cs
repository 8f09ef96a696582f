/*
 * When loaded, casts the data context to HomeScreenViewModel and loads certificate status; a null
 * or different data context throws.
 */
using Mps.Client.Mfp.Configurator.ViewModels;
using System.Windows;
using System.Windows.Controls;

namespace Mps.Client.Mfp.Configurator.Views
{
    public partial class HomeScreenView : UserControl
    {
        private HomeScreenViewModel ViewModel => (HomeScreenViewModel)DataContext;

        public HomeScreenView()
        {
            InitializeComponent();
            Loaded += HomeScreenViewLoading;
        }

        private void HomeScreenViewLoading(object sender, RoutedEventArgs routedEventArgs)
        {
            ViewModel.LoadCertificateStatus();
        }
    }
}
