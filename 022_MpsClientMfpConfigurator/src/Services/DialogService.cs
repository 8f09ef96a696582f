/*
 * Shows modal message dialogs by hosting a CustomDialogView in a borderless, transparent window.
 * If building or showing that window throws, it falls back to the standard WPF MessageBox.
 * ShowMessage goes through Show and picks the Information or Error icon from its success flag.
 * CloseWindow finds the open window whose DataContext is a given view model, then detaches, closes
 * and, where possible, disposes it.
 */
using System.Windows;

using Microsoft.Extensions.Logging;

using Mps.Client.Mfp.Configurator.Views;

namespace Mps.Client.Mfp.Configurator.Services;
public class DialogService : IDialogService
{
    private readonly ILogger<DialogService> _logger;

    public DialogService(ILogger<DialogService> logger)
    {
        _logger = logger;
    }

    public MessageBoxResult Show(string message, string title, System.Windows.MessageBoxButton buttons = System.Windows.MessageBoxButton.OK,
        System.Windows.MessageBoxImage icon = System.Windows.MessageBoxImage.None, Window? owner = null)
    {
        _logger.LogDebug("[{Class}.{Method}] Showing custom dialog - Title: {Title}, Buttons: {Buttons}, Icon: {Icon}",
            nameof(DialogService), nameof(Show), title, buttons, icon);

        try
        {
            var customDialog = new CustomDialogView(message, title, buttons, icon);
            // When no owner is passed, the application's main window is used. SizeToContent sizes
            // the window to the dialog within the 300 to 500 width limits.
            var window = new Window
            {
                Content = customDialog,
                Title = title,
                WindowStartupLocation = WindowStartupLocation.CenterOwner,
                Owner = owner ?? Application.Current.MainWindow,
                ResizeMode = ResizeMode.NoResize,
                ShowInTaskbar = false,
                SizeToContent = SizeToContent.WidthAndHeight,
                Width = 420d,
                MaxWidth = 500d,
                MinWidth = 300d,
                WindowStyle = WindowStyle.None,
                AllowsTransparency = true,
                Background = System.Windows.Media.Brushes.Transparent
            };

            // With WindowStyle.None there is no title bar, so the dialog content is given the
            // window to move it by dragging.
            customDialog.EnableDragging(window);
            window.ShowDialog();
            // ShowDialog blocks until the window closes, and the result is read from the dialog
            // view rather than from the window.
            return customDialog.DialogResult;
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "[{Class}.{Method}] Error showing custom dialog", nameof(DialogService), nameof(Show));
            // The fallback uses the same message, title, buttons and icon, so callers still
            // receive a MessageBoxResult.
            return MessageBox.Show(message, title, buttons, icon);
        }
    }

    public void ShowMessage(string title, string message, bool isSuccess)
    {
        _logger.LogDebug("[{Class}.{Method}] Showing message dialog - Title: {Title}, IsSuccess: {IsSuccess}",
            nameof(DialogService), nameof(ShowMessage), title, isSuccess);
        Show(message, title, System.Windows.MessageBoxButton.OK,
            isSuccess ? System.Windows.MessageBoxImage.Information : System.Windows.MessageBoxImage.Error);
    }

    public void CloseWindow(object viewModel)
    {
        _logger.LogDebug("[{Class}.{Method}] Attempting to close window for view model: {ViewModelType}",
            nameof(DialogService), nameof(CloseWindow), viewModel?.GetType().Name ?? "null");

        // The windows are copied to an array first because closing one changes
        // Application.Current.Windows while the loop runs.
        var windows = new Window[Application.Current.Windows.Count];
        Application.Current.Windows.CopyTo(windows, 0);
        foreach (Window window in windows)
        {
            // This is a reference comparison, so a null view model matches a window with no
            // DataContext. The break means only the first match is closed.
            if (window.DataContext == viewModel)
            {
                try
                {
                    _logger.LogDebug("[{Class}.{Method}] Found matching window: {WindowType}, closing...",
                        nameof(DialogService), nameof(CloseWindow), window.GetType().Name);
                    window.DataContext = null;
                    window.Close();
                    if (window is IDisposable disposable)
                    {
                        disposable.Dispose();
                    }
                    _logger.LogInformation("[{Class}.{Method}] Successfully closed window: {WindowType}",
                        nameof(DialogService), nameof(CloseWindow), window.GetType().Name);
                }
                catch (Exception ex)
                {
                    // Errors are only logged and not rethrown, so the caller cannot tell whether
                    // the close succeeded.
                    _logger.LogError(ex, "[{Class}.{Method}] Error closing window: {WindowType}. View model: {ViewModelType}",
                        nameof(DialogService), nameof(CloseWindow), window.GetType().Name, viewModel?.GetType().Name ?? "null");
                }
                break;
            }
        }
    }
}
