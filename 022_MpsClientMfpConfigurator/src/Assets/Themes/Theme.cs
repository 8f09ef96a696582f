using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Mps.Client.Mfp.Configurator.Assets.Themes
{
    /// <summary>The one theme: images from Assets/Images and fixed colours.</summary>
    public class Theme : ITheme
    {
        public BitmapImage BackgroundImage { get; } = LoadImage("background.png");
        public BitmapImage BackButtonIcon { get; } = LoadImage("back.png");
        public BitmapImage CloseButtonIcon { get; } = LoadImage("close.png");
        public BitmapImage CertificateIcon { get; } = LoadImage("certificate.png");
        public BitmapImage OpenCertificateDetailsIcon { get; } = LoadImage("details.png");
        public SolidColorBrush AppTitleTextColor { get; } = CreateBrush(0x1F, 0x3A, 0x5F);
        public SolidColorBrush CertificateContentBackgroundColor { get; } = CreateBrush(0xFF, 0xFF, 0xFF);
        public SolidColorBrush ButtonBackgroundColor { get; } = CreateBrush(0x1F, 0x6F, 0xB5);
        public SolidColorBrush ButtonBorderColor { get; } = CreateBrush(0x17, 0x55, 0x8A);
        public SolidColorBrush ButtonTextColor { get; } = CreateBrush(0xFF, 0xFF, 0xFF);
        public SolidColorBrush NavigationButtonTextColor { get; } = CreateBrush(0x1F, 0x6F, 0xB5);
        public SolidColorBrush ContentTextColor { get; } = CreateBrush(0x20, 0x20, 0x20);

        private static BitmapImage LoadImage(string fileName)
        {
            var image = new BitmapImage();
            image.BeginInit();
            image.UriSource = new Uri($"pack://application:,,,/Mps.Client.Mfp.Configurator;component/src/Assets/Images/{fileName}");
            image.CacheOption = BitmapCacheOption.OnLoad;
            image.EndInit();
            image.Freeze();
            return image;
        }

        private static SolidColorBrush CreateBrush(byte red, byte green, byte blue)
        {
            var brush = new SolidColorBrush(Color.FromRgb(red, green, blue));
            brush.Freeze();
            return brush;
        }
    }
}
