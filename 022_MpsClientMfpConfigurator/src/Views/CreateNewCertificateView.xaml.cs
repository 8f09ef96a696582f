using Microsoft.Extensions.Logging;
using Mps.Client.Mfp.Configurator.ViewModels;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace Mps.Client.Mfp.Configurator.Views
{
    /// <summary>
    /// Interaction logic for CreateNewCertificateView.xaml
    /// </summary>
    public partial class CreateNewCertificateView : UserControl
    {
        /// <summary>
        /// The cast throws if DataContext is not this view model, including when it is still null.
        /// </summary>
        private CreateNewCertificateViewModel ViewModel => (CreateNewCertificateViewModel)DataContext;
        public CreateNewCertificateView()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
                throw;
            }

            // The async void handler runs on every Loaded event, and the window raises Loaded
            // again whenever it is re-added. Exceptions from InitializeAsync are not caught here.
            Loaded += async (_, __) =>
            {
                // Force the UI thread to wait until WPF finishes binding
                await Dispatcher.InvokeAsync(() => { }, DispatcherPriority.Render);

                // Now safely access bound properties
                await ViewModel.InitializeAsync();
            };
        }
    }
}
