/*
 * Code-behind for the bind-new-certificate view that only loads its XAML markup, adding no logic
 * of its own.
 */
using Mps.Client.Mfp.Configurator.ViewModels;
using System.Windows.Controls;

namespace Mps.Client.Mfp.Configurator.Views
{
    /// <summary>
    /// Interaction logic for BindNewCertificateView.xaml
    /// </summary>
    public partial class BindNewCertificateView : UserControl
    {
        public BindNewCertificateView()
        {
            InitializeComponent();
        }
    }
}
