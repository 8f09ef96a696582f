/*
 * Shows a password prompt whose masked box can be swapped for a plain-text box, and returns the
 * password as a SecureString. ShowPasswordDialog hosts the control in a fixed-size modal window.
 * OK, or Enter in either box, copies any shown text into the masked box, refuses an empty password
 * with a warning, and sets the window result so ShowDialog reports true. Cancel and every other
 * way of closing make the method return null. Theme brushes and the background image come from
 * services resolved through App.ServiceProvider and bind through a DataContext set to the control
 * itself.
 */
using Microsoft.Extensions.DependencyInjection;
using Mps.Client.Mfp.Configurator.Assets.Themes;
using Mps.Client.Mfp.Configurator.Resources;
using Mps.Client.Mfp.Configurator.Services;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Mps.Client.Mfp.Configurator.Views;

public partial class PasswordDialogView : UserControl, System.ComponentModel.INotifyPropertyChanged
{
    private readonly IThemeProvider _themeProvider;
    private readonly IDialogService _dialogService;
    private ITheme _theme;
    /// <summary>
    /// Reads the PasswordBox directly. While the password is shown as plain text, edits go to
    /// PasswordTextBox and reach this value when the box is unchecked or OK is confirmed.
    /// </summary>
    public SecureString Password => PasswordBox.SecurePassword;
    /// <summary>
    /// Copied into the host window's DialogResult by CloseDialog, and only on confirmation; Cancel
    /// leaves it false.
    /// </summary>
    public bool DialogResult { get; private set; }

    public BitmapImage BackgroundImage => _theme?.BackgroundImage;
    public SolidColorBrush ButtonBackgroundColor => _theme?.ButtonBackgroundColor;
    public SolidColorBrush ButtonTextColor => _theme?.ButtonTextColor;
    public SolidColorBrush ContentTextColor => _theme?.ContentTextColor;
    public SolidColorBrush CertificateContentBackgroundColor => _theme?.CertificateContentBackgroundColor;

    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

    public PasswordDialogView()
    {
        // Services are fetched from the static provider, so each may be null. In that case the
        // theme properties return null and the empty-password warning is not shown.
        _themeProvider = App.ServiceProvider?.GetService<IThemeProvider>();
        _dialogService = App.ServiceProvider?.GetService<IDialogService>();
        _theme = _themeProvider?.GetTheme();

        InitializeComponent();
        DataContext = this;

        OkButton.Click += OkButtonClick;
        CancelButton.Click += CancelButtonClick;

        PasswordBox.Focus();

        // Enter in either box acts like OK, so the copy from the text box and the empty check
        // apply here as well.
        PasswordBox.KeyDown += (sender, e) =>
        {
            if (e.Key == System.Windows.Input.Key.Enter)
            {
                OkButtonClick(sender, e);
            }
        };

        PasswordTextBox.KeyDown += (sender, e) =>
        {
            if (e.Key == System.Windows.Input.Key.Enter)
            {
                OkButtonClick(sender, e);
            }
        };
    }

    protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
        PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

    private void OkButtonClick(object sender, System.Windows.RoutedEventArgs routedEventArgs)
    {
        // Text typed while the password is shown is copied into PasswordBox before the check.
        if (PasswordTextBox.Visibility == System.Windows.Visibility.Visible)
        {
            PasswordBox.Password = PasswordTextBox.Text;
        }

        // An empty password keeps the dialog open: the warning appears and focus goes back to the
        // masked box.
        if (PasswordBox.SecurePassword.Length == 0)
        {
            _dialogService?.Show(AppResources.PasswordDescription,
                AppResources.PasswordRequiredTitle, MessageBoxButton.OK, MessageBoxImage.Warning, null);
            PasswordBox.Focus();
            return;
        }

        DialogResult = true;
        CloseDialog();
    }

    private void CancelButtonClick(object sender, System.Windows.RoutedEventArgs routedEventArgs)
    {
        DialogResult = false;
        // Closing without setting Window.DialogResult makes ShowDialog return false, so
        // ShowPasswordDialog returns null.
        CloseWindowButtonClick(sender, routedEventArgs);
    }

    private void CloseWindowButtonClick(object sender, System.Windows.RoutedEventArgs routedEventArgs)
    {
        var window = Window.GetWindow(this);
        window?.Close();
    }

    private void ShowPasswordCheckBoxChecked(object sender, System.Windows.RoutedEventArgs routedEventArgs)
    {
        // Copies the current password into the plain-text box so that showing it keeps what was
        // already typed.
        PasswordTextBox.Text = ConvertSecureStringToString(PasswordBox.SecurePassword);
        PasswordBox.Visibility = System.Windows.Visibility.Collapsed;
        PasswordTextBox.Visibility = System.Windows.Visibility.Visible;
        PasswordTextBox.Focus();
    }

    private void ShowPasswordCheckBoxUnchecked(object sender, System.Windows.RoutedEventArgs routedEventArgs)
    {
        // Copies edits made while the text was shown back into the masked box before it reappears.
        PasswordBox.Password = PasswordTextBox.Text;
        PasswordTextBox.Visibility = System.Windows.Visibility.Collapsed;
        PasswordBox.Visibility = System.Windows.Visibility.Visible;
        PasswordBox.Focus();
    }

    /// <summary>
    /// Copies the SecureString into an unmanaged BSTR, builds a managed string from it, then zeroes
    /// and frees the BSTR in finally, even if the conversion throws. A null input gives an empty
    /// string.
    /// </summary>
    private string ConvertSecureStringToString(SecureString secureString)
    {
        if (secureString == null)
        {
            return string.Empty;
        }

        var ptr = Marshal.SecureStringToBSTR(secureString);
        try
        {
            return Marshal.PtrToStringBSTR(ptr);
        }
        finally
        {
            Marshal.ZeroFreeBSTR(ptr);
        }
    }

    private void CloseDialog()
    {
        var window = Window.GetWindow(this);
        if (window != null)
        {
            // Setting the hosting window's DialogResult is what makes ShowDialog return true in
            // ShowPasswordDialog.
            window.DialogResult = DialogResult;
            window.Close();
        }
    }

    /// <summary>
    /// The owner defaults to the application's main window so CenterOwner has a window to center
    /// on. Returns the masked box's SecureString when the user confirms, otherwise null.
    /// </summary>
    public static SecureString ShowPasswordDialog(System.Windows.Window owner = null)
    {
        var passwordDialog = new PasswordDialogView();

        var window = new System.Windows.Window
        {
            Title = AppResources.CertificatePasswordTitle,
            Content = passwordDialog,
            Width = 400,
            Height = 280,
            WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner,
            Owner = owner ?? System.Windows.Application.Current.MainWindow,
            ResizeMode = System.Windows.ResizeMode.NoResize,
            ShowInTaskbar = false
        };

        var dialogResult = window.ShowDialog();
        return dialogResult == true ? passwordDialog.Password : null;
    }
}
