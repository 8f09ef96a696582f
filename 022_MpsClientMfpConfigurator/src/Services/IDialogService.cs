using System.Windows;

namespace Mps.Client.Mfp.Configurator.Services
{
    public interface IDialogService
    {
        MessageBoxResult Show(string message, string title, MessageBoxButton buttons = MessageBoxButton.OK,
            MessageBoxImage icon = MessageBoxImage.None, Window? owner = null);
    }
}
