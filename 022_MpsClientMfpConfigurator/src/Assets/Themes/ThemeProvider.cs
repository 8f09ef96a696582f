namespace Mps.Client.Mfp.Configurator.Assets.Themes
{
    /// <summary>Hands out the registered theme.</summary>
    public class ThemeProvider : IThemeProvider
    {
        private readonly ITheme _theme;

        public ThemeProvider(ITheme theme)
        {
            _theme = theme;
        }

        public ITheme GetTheme() => _theme;
    }
}
