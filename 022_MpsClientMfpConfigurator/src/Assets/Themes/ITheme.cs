using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Mps.Client.Mfp.Configurator.Assets.Themes
{
    /// <summary>Images and colours the screens bind to.</summary>
    public interface ITheme
    {
        BitmapImage BackgroundImage { get; }
        BitmapImage BackButtonIcon { get; }
        BitmapImage CloseButtonIcon { get; }
        BitmapImage CertificateIcon { get; }
        BitmapImage OpenCertificateDetailsIcon { get; }
        SolidColorBrush AppTitleTextColor { get; }
        SolidColorBrush CertificateContentBackgroundColor { get; }
        SolidColorBrush ButtonBackgroundColor { get; }
        SolidColorBrush ButtonBorderColor { get; }
        SolidColorBrush ButtonTextColor { get; }
        SolidColorBrush NavigationButtonTextColor { get; }
        SolidColorBrush ContentTextColor { get; }
    }
}
