namespace Mps.Client.Mfp.Configurator.Assets.Themes
{
    public interface IThemeProvider
    {
        ITheme GetTheme();
    }
}
