/*
 * Code-behind for a user control that only loads its XAML content.
 */
using System.Windows;
using System.Windows.Controls;

namespace Mps.Client.Mfp.Configurator.Views
{
    public partial class FixCertificateView : UserControl
    {
        public FixCertificateView()
        {
            InitializeComponent();
        }
    }
}
