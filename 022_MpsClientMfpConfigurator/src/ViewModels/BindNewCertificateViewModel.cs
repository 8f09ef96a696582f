/*
 * Lets the user pick a certificate, either from a file or from the Windows Personal store, shows
 * its details, and binds it to port 4321. File loads first try the loader without prompting and
 * ask for a password only when that attempt fails with a CryptographicException; store picks come
 * from the Windows selection dialog. SelectedCertificate, _certificateFilePath,
 * SelectedCertificatePath and DisplayCertificateDetails are shared state, set together by
 * SetSelectedCertificate and reset together by ClearCertificateSelection. BindCertificateCommand
 * runs a synchronous bind and BindCommand an asynchronous one. Both find the CA in the chain,
 * require it in the Trusted Root store, add the certificate to the Personal store, bind its
 * thumbprint, save the CA and KM files, then navigate home. IsBindingInProgress disables
 * BindCommand and IsUIEnabled while a bind runs.
 */
using System.Security;
using System.Security.Cryptography.X509Certificates;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using Microsoft.Extensions.Logging;
using Microsoft.Win32;
using Mps.Client.Mfp.Configurator.Assets.Themes;
using Mps.Client.Mfp.Configurator.Models;
using Mps.Client.Mfp.Configurator.Resources;
using Mps.Client.Mfp.Configurator.Services;
using Mps.Client.Mfp.Configurator.ViewModels.Base;
using Mps.Client.Mfp.Configurator.ViewModels.Commands;
using Mps.Client.Mfp.Configurator.Views;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Security;

namespace Mps.Client.Mfp.Configurator.ViewModels;

public class BindNewCertificateViewModel : BaseViewModel
{
    /// <summary>
    /// Both bind flows pass this port, together with the selected certificate's thumbprint, to the
    /// binding service.
    /// </summary>
    private const int DefaultPort = 4321;
    /// <summary>
    /// Each filter entry is a display text and a semicolon-separated list of patterns, joined by
    /// '|'. The first entry is the default and covers every extension the later entries list.
    /// </summary>
    private const string CertificateFileFilter =
        "All Certificate Files|*.pfx;*.p12;*.cer;*.crt;*.pem;*.der" +
        "|PKCS#12 Certificates (*.pfx;*.p12)|*.pfx;*.p12" +
        "|X.509 Certificates (*.cer;*.crt;*.der)|*.cer;*.crt;*.der" +
        "|PEM Certificates (*.pem)|*.pem" +
        "|All Files (*.*)|*.*";
    /// <summary>
    /// Prefix for the CA file name written by SaveCertificatesToFile. For example, a selected file
    /// "server.pfx" produces "CA_Certificate_server.cer".
    /// </summary>
    public const string InitialCaCertificateName = "CA_Certificate";
    public const string AltNames = "";

    /// <summary>
    /// Read by DisplayedCertificatePath. It holds the file path after a file load but the
    /// certificate subject after a store pick, so it is not always a path.
    /// </summary>
    string? _selectedCertificatePath;
    /// <summary>
    /// Set through ToggleWarningCommand. Its setter also drives BindButtonOpacity.
    /// </summary>
    bool _isWarningVisible;
    X509Certificate2?
        _selectedCertificate;
    /// <summary>
    /// Stays null after a store pick. DisplayedCertificateFileName and
    /// PopulateDisplayCertificateDetailsFromSelected prefer it over the subject whenever it is set.
    /// </summary>
    string? _certificateFilePath; // Backing field to store the raw path of the certificate file part required for binding.
    public ICommand NavigateHomeCommand { get; }
    public ICommand SelectCertificateCommand { get; }
    public ICommand BindCertificateCommand { get; }
    public ICommand ToggleWarningCommand { get; }
    public ICommand OpenStoreCommand { get; }
    public ICommand CloseCommand { get; }
    public ICommand OpenCertificateCommand { get; }
    public ICommand BindCommand { get; }

    /// <summary>
    /// Starts as an empty model so bindings have an object before any selection. It becomes null
    /// after a clear or a back press with a selection.
    /// </summary>
    DisplayCertificateModel _displayCertificate = new();

    readonly INavigationService _navigationService; // Service to handle navigation.
    readonly ICertificateBindingService _bindingService; // Service to handle certificate binding.
    readonly ICertificateManager _certificateManager; // Service to manage certificates.
    readonly ICertificateActionService
        _certificateActionService; // Service to perform certificate actions such as deleting.
    readonly ICertificateRetrievalService
        _certificateRetrievalService; // Service to retrieve certificates from local certificate store.

    readonly ICertificateStoreService
        _certificateStoreService; // Service to manage certificates that are in the certificate store.
    readonly IThemeProvider _themeprovider;
    readonly IViewModelFactory _viewModelFactory;
    /// <summary>
    /// Read once in the constructor. The theme-forwarding properties raise no change notifications,
    /// so bindings see the theme captured at construction.
    /// </summary>
    ITheme _theme;
    readonly ILogger<BindNewCertificateViewModel> _logger;
    readonly IInstallationPathProvider _installationPathProvider;
    readonly IDialogService _dialogService;

    /// <summary>
    /// Starts dimmed at 0.5, matching the initial IsWarningVisible value of false.
    /// </summary>
    private double _bindButtonOpacity = 0.5;
    private string _bindHeaderText = AppResources.BindNewCertificateAppTitle;
    private bool _isBindingInProgress;

    /// <summary>
    /// Used only by the Thread.Sleep at the end of the background block in
    /// ExecuteBindCertificateAsync. It runs on the worker thread and delays the success dialog by
    /// this many milliseconds.
    /// </summary>
    private const int
        _FileSystemFlushDelayInMs =
            300; // Delay to ensure file system has flushed after async writes before service reads certificate

    public BindNewCertificateViewModel(
        ICertificateBindingService certificateBindingService,
        INavigationService navigationService,
        IViewModelFactory viewModelFactory,
        ILogger<BindNewCertificateViewModel> logger,
        IThemeProvider themeprovider,
        IInstallationPathProvider installationPathProvider,
        ICertificateStoreService certificateStoreService,
        ICertificateManager certificateManager,
        ICertificateActionService certificateActionService,
        ICertificateRetrievalService certificateRetrievalService,
        IDialogService dialogService)
    {
        _themeprovider = themeprovider;
        // The theme is fetched here, before any binding can read the theme-backed properties
        // below, which dereference _theme.
        _theme = _themeprovider.GetTheme();
        _bindingService = certificateBindingService;
        _navigationService = navigationService;
        _viewModelFactory = viewModelFactory;
        _installationPathProvider = installationPathProvider;
        _certificateStoreService = certificateStoreService;
        _certificateManager = certificateManager;
        _certificateActionService = certificateActionService;
        _certificateRetrievalService = certificateRetrievalService;
        _logger = logger;
        _dialogService = dialogService;


        // Each command wraps one private handler. Only OpenCertificateCommand and BindCommand
        // supply a can-execute predicate.
        SelectCertificateCommand = new RelayCommand(_ => ExecuteSelectCertificate());
        BindCertificateCommand = new RelayCommand(_ => ExecuteBindCertificate());
        CloseCommand = new RelayCommand(_ => ExecuteCloseButton());
        // The view must pass a boolean as the command parameter. A null or non-bool parameter
        // makes this unboxing cast throw.
        ToggleWarningCommand = new RelayCommand(param => IsWarningVisible = (bool)param);
        OpenStoreCommand = new RelayCommand(_ => ExecuteOpenCertificateStore());
        NavigateHomeCommand = new RelayCommand(_ => ExecuteNavigateHome());
        // Enabled only while a certificate is selected, so DisplayCertificateInfo normally has a
        // certificate to show.
        OpenCertificateCommand = new RelayCommand(_ => DisplayCertificateInfo(), _ => SelectedCertificate != null);
        // The async lambda awaits the whole bind. The can-execute predicate turns false once
        // IsBindingInProgress is set, which blocks a second run while the first is awaiting
        // background work.
        BindCommand = new RelayCommand(async _ => await ExecuteBindCertificateAsync(), _ => !IsBindingInProgress);
    }

    /// <summary>
    /// These properties forward straight to the theme object captured in the constructor.
    /// </summary>
    public BitmapImage BackgroundImage => _theme.BackgroundImage;
    public BitmapImage BackButtonIcon => _theme.BackButtonIcon;
    public SolidColorBrush AppTitleTextColor => _theme.AppTitleTextColor;
    public BitmapImage CloseButtonIcon => _theme.CloseButtonIcon;
    public SolidColorBrush CertificateContentBackgroundColor => _theme.CertificateContentBackgroundColor;
    public BitmapImage CertificateIcon => _theme.CertificateIcon;
    public SolidColorBrush ButtonBackgroundColor => _theme.ButtonBackgroundColor;
    public SolidColorBrush ButtonTextColor => _theme.ButtonTextColor;
    public SolidColorBrush NavigationButtonTextColor => _theme.NavigationButtonTextColor;
    public SolidColorBrush ContentTextColor => _theme.ContentTextColor;
    public BitmapImage OpenCertificateDetailsIcon => _theme.OpenCertificateDetailsIcon;

    /// <summary>
    /// Depends only on SelectedCertificate, not on the path, so a path without a certificate still
    /// counts as not selected.
    /// </summary>
    public bool IsCertificateSelected => SelectedCertificate != null;
    public bool IsUIEnabled => !IsBindingInProgress;
    /// <summary>
    /// Shows "None" with no certificate. After a store pick it shows the subject, because
    /// SelectedCertificatePath holds the subject in that case.
    /// </summary>
    public string DisplayedCertificatePath => !IsCertificateSelected ? "None" : SelectedCertificatePath;

    public double BindButtonOpacity
    {
        get => _bindButtonOpacity;
        set => SetProperty(ref _bindButtonOpacity, value);
    }

    public string BindHeaderText
    {
        get => _bindHeaderText;
        set => SetProperty(ref _bindHeaderText, value);
    }

    public bool IsBindingInProgress
    {
        get => _isBindingInProgress;
        set
        {
            // The change is raised for IsUIEnabled on every set, even when the value did not
            // change, because that property is computed and has no setter of its own.
            SetProperty(ref _isBindingInProgress, value);
            OnPropertyChanged(nameof(IsUIEnabled));
        }
    }

    public string DisplayedCertificateFileName
    {
        get
        {
            // Checked in priority order: the loaded file's name, then the subject for store picks,
            // then the no-certificate text. For example, "C:\certs\server.pfx" yields
            // "server.pfx".
            if (_certificateFilePath != null) return Path.GetFileName(_certificateFilePath);
            if (SelectedCertificate != null) return SelectedCertificate.Subject;
            return AppResources.NoCertificateMessage;
        }
    }

    public X509Certificate2? SelectedCertificate
    {
        get => _selectedCertificate;
        set
        {
            // The dependent notifications and the details refresh run only when SetProperty
            // reports a change, so assigning the same certificate again does nothing.
            if (SetProperty(ref _selectedCertificate, value))
            {
                OnPropertyChanged(nameof(IsCertificateSelected));
                OnPropertyChanged(nameof(DisplayedCertificateFileName));
                // This runs before SetSelectedCertificate updates _certificateFilePath. The
                // details may briefly carry the previous path, or the subject, until the later
                // refresh corrects them.
                PopulateDisplayCertificateDetailsFromSelected();
            }
        }
    }

    public string? SelectedCertificatePath
    {
        get => _selectedCertificatePath;
        set
        {
            // Three computed properties read this value, so each one is re-announced when it
            // changes.
            if (SetProperty(ref _selectedCertificatePath, value))
            {
                OnPropertyChanged(nameof(IsCertificateSelected));
                OnPropertyChanged(nameof(DisplayedCertificatePath));
                OnPropertyChanged(nameof(DisplayedCertificateFileName));
            }
        }
    }

    public bool IsWarningVisible
    {
        get => _isWarningVisible;
        set
        {
            SetProperty(ref _isWarningVisible, value);
            // Runs on every set, even without a change. A visible warning gives a fully opaque
            // button (1.0); a hidden warning dims it to 0.5.
            BindButtonOpacity = value ? 1.0 : 0.5;
        }
    }

    public DisplayCertificateModel DisplayCertificateDetails
    {
        get => _displayCertificate;
        set => SetProperty(ref _displayCertificate, value);
    }

    private void ExecuteNavigateHome()
    {
        if (SelectedCertificate != null)
        {
            SelectedCertificate = null;
            SelectedCertificatePath = null;
            _certificateFilePath = null;
            // With a selection, the first back press only clears the four shared values and stays
            // on this screen. A second press, with nothing selected, navigates home.
            DisplayCertificateDetails = null;
        }
        else
        {
            var homeViewModel = _viewModelFactory.Create<HomeScreenViewModel>();
            _navigationService.NavigateTo(homeViewModel);
            // LoadCertificateStatus is called after NavigateTo so the new home screen refreshes
            // its certificate status once it is shown.
            homeViewModel.LoadCertificateStatus();
        }
    }

    private void ExecuteSelectCertificate()
    {
        var openFileDialog = new OpenFileDialog
        {
            Filter = CertificateFileFilter
        };
        // ShowDialog returns a nullable bool. Only true continues; a cancelled dialog leaves the
        // current selection as it was.
        if (openFileDialog.ShowDialog() == true)
        {
            TryLoadCertificate(openFileDialog.FileName);
            // After a failed load the selection has been cleared, so this call sets the details to
            // null. After a successful load it rebuilds them once more.
            PopulateDisplayCertificateDetailsFromSelected();
        }
    }

    /// <summary>
    /// Outcomes: the certificate loads without a prompt; it loads after the password prompt; the
    /// user cancels the prompt, which returns null and leaves the previous selection untouched; or
    /// an exception clears the selection and shows a message chosen by its type.
    /// </summary>
    void TryLoadCertificate(string fileName)
    {
        try
        {
            _logger.LogInformation(
                $"[CreateNewCertificateViewModel.{nameof(ExecuteBindCertificateAsync)}]: Attempting to load certificate from file: {fileName}",
                nameof(BindNewCertificateViewModel),
                nameof(TryLoadCertificate),
                fileName);

            // The password prompt appears only when the first attempt returned null, which happens
            // only when it swallowed a CryptographicException.
            var cert = TryLoadCertificateWithoutPassword(fileName)
                       ?? TryLoadCertificateWithPassword(fileName);

            if (cert != null)
            {
                SetSelectedCertificate(cert, fileName);
            }
        }
        catch (System.Security.Cryptography.CryptographicException ex)
        {
            _logger.LogError(ex,
                $"[{nameof(BindNewCertificateViewModel)}.{nameof(TryLoadCertificate)}]: CryptographicException while loading certificate from file: {fileName}");
            // The first attempt handles its own CryptographicException, so one that reaches this
            // handler comes from the password attempt. That is why the incorrect-password message
            // is shown.
            ShowIncorrectPasswordMessage();
            ClearCertificateSelection();
        }
        catch (Exception ex)
        {
            // Non-cryptographic failures from either attempt are rethrown to this handler and get
            // the generic loading error.
            _logger.LogError(ex,
                $"[{nameof(BindNewCertificateViewModel)}.{nameof(TryLoadCertificate)}]: Exception while loading certificate from file: {fileName}");
            ShowErrorLoadingCertificateMessage();
            ClearCertificateSelection();
        }
    }

    /// <summary>
    /// A CryptographicException is read as "a password is needed" and returns null. Any other
    /// exception is logged and rethrown, so TryLoadCertificate shows the generic error without
    /// prompting.
    /// </summary>
    X509Certificate2? TryLoadCertificateWithoutPassword(string fileName)
    {
        try
        {
            _logger.LogInformation(
                $"[{nameof(BindNewCertificateViewModel)}.{nameof(TryLoadCertificateWithoutPassword)}]: Loading certificate: {Path.GetExtension(fileName)}");
            return _certificateManager.LoadCertificateFromFile(fileName, "");
        }
        catch (System.Security.Cryptography.CryptographicException)
        {
            _logger.LogInformation(
                $"[{nameof(BindNewCertificateViewModel)}.{nameof(TryLoadCertificateWithoutPassword)}]: Certificate requires password: {fileName}");
            return null;
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex,
                $"[{nameof(BindNewCertificateViewModel)}.{nameof(TryLoadCertificateWithoutPassword)}]: Error loading certificate: {fileName}");
            throw;
        }
    }

    X509Certificate2? TryLoadCertificateWithPassword(string fileName)
    {
        // A null SecureString means the dialog was cancelled. The method then returns null without
        // calling the loader.
        var password = PromptForPassword();
        if (password == null)
        {
            return null;
        }

        char[]? passwordChars = null;
        string? passwordString = null;
        try
        {
            passwordChars = new char[password.Length];
            // The SecureString is copied to an unmanaged UTF-16 buffer with two bytes per
            // character. For a length of 5, the loop reads offsets 0, 2, 4, 6 and 8 into
            // passwordChars.
            nint passwordPtr = System.Runtime.InteropServices.Marshal.SecureStringToGlobalAllocUnicode(
                password);
            try
            {
                for (int i = 0; i < password.Length; i++)
                {
                    passwordChars[i] = (char)
                        System.Runtime.InteropServices.Marshal.ReadInt16(passwordPtr, i * 2);
                }

                passwordString = new string(passwordChars);
            }
            finally
            {
                // Runs even if reading fails, so the unmanaged copy is zeroed and freed before the
                // loader runs or an exception leaves.
                System.Runtime.InteropServices.Marshal.ZeroFreeGlobalAllocUnicode(passwordPtr);
            }

            return _certificateManager.LoadCertificateFromFile(fileName, passwordString);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex,
                $"[{nameof(BindNewCertificateViewModel)}.{nameof(TryLoadCertificateWithPassword)}]: Incorrect password or error loading certificate: {fileName}");
            // Rethrown so that TryLoadCertificate picks the message by exception type. A wrong
            // password normally surfaces as a CryptographicException.
            throw;
        }
        finally
        {
            if (passwordChars != null)
            {
                // The managed char buffer is zeroed whether loading succeeded or threw.
                Array.Clear(passwordChars, 0, passwordChars.Length);
            }

            passwordString = null;
        }
    }

    /// <summary>
    /// The order matters. Assigning SelectedCertificate first fires its own details refresh while
    /// _certificateFilePath still holds the old value. For example, after loading A and then B, the
    /// details briefly show A's path until the field is updated and the explicit refresh below
    /// runs.
    /// </summary>
    void SetSelectedCertificate(X509Certificate2 certificate, string fileName)
    {
        SelectedCertificate = certificate;
        _certificateFilePath = fileName;
        SelectedCertificatePath = _certificateFilePath;
        PopulateDisplayCertificateDetailsFromSelected();
        // Raised explicitly as well, so dependent bindings refresh even when a setter saw no
        // change, such as reloading the same path.
        OnPropertyChanged(nameof(IsCertificateSelected));
        OnPropertyChanged(nameof(DisplayedCertificateFileName));
        OnPropertyChanged(nameof(DisplayedCertificatePath));
    }

    /// <summary>
    /// Resets the certificate, the raw path, the displayed path and the details model. Because
    /// DisplayCertificateDetails becomes null, views bound to it must accept null.
    /// </summary>
    void ClearCertificateSelection()
    {
        SelectedCertificate = null;
        _certificateFilePath = null;
        SelectedCertificatePath = null;
        DisplayCertificateDetails = null;
        OnPropertyChanged(nameof(IsCertificateSelected));
        OnPropertyChanged(nameof(DisplayedCertificateFileName));
        OnPropertyChanged(nameof(DisplayedCertificatePath));
    }

    void ShowIncorrectPasswordMessage()
    {
        _logger.LogWarning(
            $"[{nameof(BindNewCertificateViewModel)}.{nameof(ShowIncorrectPasswordMessage)}]: Incorrect password entered for certificate");

        // Shown only for a CryptographicException from the password attempt. The selection is
        // cleared right afterwards.
        _dialogService.Show(
            AppResources.IncorrectPasswordDescription,
            AppResources.IncorrectPasswordTitle,
            MessageBoxButton.OK,
            MessageBoxImage.Error
        );
    }

    void ShowErrorLoadingCertificateMessage()
    {
        _logger.LogError(
            $"[{nameof(BindNewCertificateViewModel)}.{nameof(ShowErrorLoadingCertificateMessage)}]: Error loading certificate.");
        _dialogService.Show(
            AppResources.ErrorLoadingCertificateDescription,
            AppResources.CertificateErrorTitle,
            MessageBoxButton.OK,
            MessageBoxImage.Error
        );
    }

    void ExecuteCloseButton()
    {
        _logger.LogInformation(
            $"[{nameof(BindNewCertificateViewModel)}.{nameof(ExecuteCloseButton)}]: Prompting user for application close confirmation");

        // Only an explicit Yes closes the main window. No, or dismissing the dialog, just logs the
        // cancellation.
        var result = _dialogService.Show(
            AppResources.ConfirmationExitMessage,
            AppResources.ConfirmationExitTitle,
            MessageBoxButton.YesNo,
            MessageBoxImage.Question
        );

        if (result == MessageBoxResult.Yes)
        {
            _logger.LogInformation(
                $"[{nameof(BindNewCertificateViewModel)}.{nameof(ExecuteCloseButton)}]: User confirmed application close");
            Application.Current.MainWindow.Close();
        }
        else
        {
            _logger.LogInformation(
                $"[{nameof(BindNewCertificateViewModel)}.{nameof(ExecuteCloseButton)}]: User cancelled application close");
        }
    }

    void ExecuteOpenCertificateStore()
    {
        try
        {
            _logger.LogInformation(
                $"[{nameof(BindNewCertificateViewModel)}.{nameof(ExecuteOpenCertificateStore)}] Opening certificate store for selection");

            // Get certificates with private keys from the Personal store
            var certs = _certificateRetrievalService.GetCertificatesWithPrivateKeys();

            // An empty list shows a warning and returns before the selection dialog opens, so the
            // current selection is kept.
            if (certs.Count == 0)
            {
                _logger.LogWarning(
                    $"[{nameof(BindNewCertificateViewModel)}.{nameof(ExecuteOpenCertificateStore)}] No certificates with private keys found in Personal store");

                _dialogService.Show(
                    AppResources.NoCertificateInPersonalStore,
                    AppResources.FileMissingTitle,
                    MessageBoxButton.OK,
                    MessageBoxImage.Warning
                );
                return;
            }

            // Show the certificate selection dialog
            var selectedCerts = X509Certificate2UI.SelectFromCollection(
                certs,
                AppResources.CertDialogTitle,
                AppResources.CertDialogMessage,
                X509SelectionFlag.SingleSelection);

            // A cancelled or empty selection returns an empty collection, which leaves the current
            // selection unchanged.
            if (selectedCerts.Count > 0)
            {
                var selectedCert = selectedCerts[0];

                // HasPrivateKey is checked again on the chosen certificate before it replaces the
                // current selection.
                if (!selectedCert.HasPrivateKey)
                {
                    _logger.LogWarning(
                        $"[{nameof(BindNewCertificateViewModel)}.{nameof(ExecuteOpenCertificateStore)}] Selected certificate does not have a private key");

                    _dialogService.Show(
                        AppResources.NoPrivateKeyMessage,
                        AppResources.FileMissingTitle,
                        MessageBoxButton.OK,
                        MessageBoxImage.Warning
                    );
                    return;
                }

                // Cleared first so a raw path left over from an earlier file load cannot appear
                // beside a store certificate.
                ClearCertificateSelection();

                SelectedCertificate = selectedCert;
                _certificateFilePath = null;
                // The subject stands in for the path here. DisplayedCertificatePath and the
                // details model therefore show the subject for store picks.
                SelectedCertificatePath = selectedCert.Subject;

                PopulateDisplayCertificateDetailsFromSelected();

                OnPropertyChanged(nameof(IsCertificateSelected));
                OnPropertyChanged(nameof(DisplayedCertificateFileName));
                OnPropertyChanged(nameof(DisplayedCertificatePath));


                _logger.LogDebug(
                    $"[{nameof(BindNewCertificateViewModel)}.{nameof(ExecuteOpenCertificateStore)}] Selected certificate: {selectedCert.Subject}");
            }
        }
        catch (Exception ex)
        {
            _logger.LogError(ex,
                $"[{nameof(BindNewCertificateViewModel)}.{nameof(ExecuteOpenCertificateStore)}] Error opening certificate store");

            // The exception message is inserted into the resource text with string.Format, so the
            // resource needs a matching placeholder.
            _dialogService.Show(
                string.Format(AppResources.CertStoreOpenError, ex.Message),
                AppResources.ErrorTitle,
                MessageBoxButton.OK,
                MessageBoxImage.Error
            );
        }
    }

    /// <summary>
    /// This is the synchronous bind flow. All checks, the binding and the file saves run on the UI
    /// thread, and the certificate is added to the personal store before it is bound.
    /// </summary>
    void ExecuteBindCertificate()
    {
        _logger.LogInformation(
            $"[{nameof(BindNewCertificateViewModel)}.{nameof(ExecuteBindCertificate)}]: Starting certificate binding process");

        // The checks run in this order: a selection exists, it has a private key, and the user
        // confirms. All three happen before IsBindingInProgress is set, so an abort here leaves
        // the UI untouched.
        if (!ValidateCertificateSelected())
        {
            _logger.LogWarning(
                $"[{nameof(BindNewCertificateViewModel)}.{nameof(ExecuteBindCertificate)}]: Certificate binding aborted - no certificate selected");
            return;
        }

        // This must follow the selection check, because ValidateSelectedCertificateHasPrivateKey
        // dereferences SelectedCertificate without a null check.
        if (!ValidateSelectedCertificateHasPrivateKey())
        {
            _logger.LogWarning(
                $"[{nameof(BindNewCertificateViewModel)}.{nameof(ExecuteBindCertificate)}]: Certificate binding aborted - selected certificate lacks private key");
            return;
        }

        if (!ConfirmBindingAction())
        {
            _logger.LogInformation(
                $"[{nameof(BindNewCertificateViewModel)}.{nameof(ExecuteBindCertificate)}]: Certificate binding cancelled by user");
            return;
        }

        try
        {
            // Set inside the try, so the finally block resets it on the early returns below as
            // well as on exceptions.
            IsBindingInProgress = true;
            var caCertificate = GetCaCertificateFromChain();
            if (caCertificate == null)
            {
                _logger.LogError(
                    $"[{nameof(BindNewCertificateViewModel)}.{nameof(ExecuteBindCertificate)}]: Certificate binding aborted - failed to retrieve CA certificate from chain");
                // GetCaCertificateFromChain has already shown its own message, so this return only
                // logs.
                return;
            }

            if (!ValidateCaCertificateInRootStore(caCertificate))
            {
                _logger.LogError(
                    $"[{nameof(BindNewCertificateViewModel)}.{nameof(ExecuteBindCertificate)}]: Certificate binding aborted - CA certificate validation failed");
                return;
            }

            _logger.LogInformation(
                $"[{nameof(BindNewCertificateViewModel)}.{nameof(ExecuteBindCertificate)}]: All validations passed, proceeding with certificate binding to port {DefaultPort}");

            // An exception from either the store add or the bind goes to the catch below. That
            // skips the file saves, the success dialog and the navigation.
            _certificateStoreService.AddToMyStoreWithExportablePrivateKey(SelectedCertificate);
            _bindingService.BindCertificate(SelectedCertificate.Thumbprint, DefaultPort);
            _logger.LogDebug(
                $"[{nameof(BindNewCertificateViewModel)}.{nameof(ExecuteBindCertificate)}]: Certificate successfully bound to port {DefaultPort}");

            // The file saves report failure by returning false. A failure here only logs a
            // warning, and the success dialog still follows.
            if (!_certificateManager.StoreCaCertificate(caCertificate))
            {
                _logger.LogWarning(
                    $"[{nameof(BindNewCertificateViewModel)}.{nameof(ExecuteBindCertificate)}]: Failed to store CA certificate, but binding was successful");
            }

            if (!_certificateManager.StoreSignedCertificateAsKmP12(SelectedCertificate))
            {
                _logger.LogWarning(
                    $"[{nameof(BindNewCertificateViewModel)}.{nameof(ExecuteBindCertificate)}]: Failed to store signed certificate as KM P12, but binding was successful");
            }

            _logger.LogInformation(
                $"[{nameof(BindNewCertificateViewModel)}.{nameof(ExecuteBindCertificate)}]: Certificate binding completed successfully");

            _dialogService.Show(
                AppResources.BindSuccessMessage,
                AppResources.SuccessTitle,
                MessageBoxButton.OK,
                MessageBoxImage.Information
            );

            // The home screen is shown and refreshed only on this success path. On failure the
            // user stays here.
            var homeViewModel = _viewModelFactory.Create<HomeScreenViewModel>();
            _navigationService.NavigateTo(homeViewModel);
            homeViewModel.LoadCertificateStatus();
        }
        catch (Exception ex)
        {
            _logger.LogError(ex,
                $"[{nameof(BindNewCertificateViewModel)}.{nameof(ExecuteBindCertificate)}]: Error occurred while binding certificate");

            _dialogService.Show(
                AppResources.ErrorBindingDescription,
                AppResources.BindErrorTitle,
                MessageBoxButton.OK,
                MessageBoxImage.Error
            );
        }
        finally
        {
            IsBindingInProgress = false;
            BindHeaderText = AppResources.BindNewCertificateAppTitle;
        }
    }

    async Task ExecuteBindCertificateAsync()
    {
        try
        {
            // Unlike the synchronous flow, this starts directly with the confirmation. Anything
            // other than Yes returns, and the finally block still runs.
            if (_dialogService.Show(
                    AppResources.BindWarningMessage,
                    AppResources.WarningTitle,
                    MessageBoxButton.YesNo,
                    MessageBoxImage.Warning
                ) != MessageBoxResult.Yes) return;

            // The flag disables BindCommand and IsUIEnabled, and the header switches to the
            // loading text.
            IsBindingInProgress = true;
            BindHeaderText = AppResources.BindCertificateLoadText;

            // Awaiting an empty dispatcher action at Render priority lets pending rendering run,
            // so the loading text and disabled state appear before the work starts.
            await Application.Current.Dispatcher.InvokeAsync(() => { }, DispatcherPriority.Render);

            // The chain lookup runs on the thread pool. The await resumes on the UI thread, so the
            // property sets and dialogs that follow stay on that thread.
            var caCertificate = await Task.Run(() =>
                _certificateRetrievalService.GetCaCertificateFromChain(SelectedCertificate));
            if (caCertificate == null)
            {
                _logger.LogWarning(
                    $"[{nameof(BindNewCertificateViewModel)}.{nameof(ExecuteBindCertificateAsync)}]: No CA certificate found in chain");
                // The flag and header are reset before the modal warning, so the screen is not
                // left showing the loading state behind it. The finally block resets them again.
                IsBindingInProgress = false;
                BindHeaderText = AppResources.BindNewCertificateAppTitle;
                _dialogService.Show(
                    AppResources.NoCertificateInsideRoot,
                    AppResources.FileMissingTitle,
                    MessageBoxButton.OK,
                    MessageBoxImage.Warning
                );
                return;
            }

            // The root-store check also runs on the thread pool. A false result gets the same
            // reset-then-warn handling as a missing CA.
            var isInRootStore = await Task.Run(() => _certificateRetrievalService.IsCertificateInRootStore(caCertificate));
            if (!isInRootStore)
            {
                _logger.LogWarning(
                    $"[{nameof(BindNewCertificateViewModel)}.{nameof(ExecuteBindCertificateAsync)}]: CA certificate not found in Trusted Root store");
                IsBindingInProgress = false;
                BindHeaderText = AppResources.BindNewCertificateAppTitle;
                _dialogService.Show(
                    AppResources.CaCertNotInTrustedRootStore,
                    AppResources.FileMissingTitle,
                    MessageBoxButton.OK,
                    MessageBoxImage.Warning
                );
                return;
            }

            // One background block adds the certificate to the store, binds it, and saves both
            // files. Store or bind exceptions escape the Task.Run to the outer catch; save
            // failures are caught inside and only logged.
            await Task.Run(() =>
            {
                _certificateStoreService.AddToMyStoreWithExportablePrivateKey(SelectedCertificate);
                _logger.LogDebug(
                    $"[{nameof(BindNewCertificateViewModel)}.{nameof(ExecuteBindCertificateAsync)}]: Certificate added to Personal store with exportable private key");

                _bindingService.BindCertificate(SelectedCertificate.Thumbprint, DefaultPort);
                _logger.LogDebug(
                    $"[{nameof(BindNewCertificateViewModel)}.{nameof(ExecuteBindCertificateAsync)}]: Certificate bound to port {DefaultPort}");

                try
                {
                    // The boolean returned by StoreCaCertificate is ignored here, so only an
                    // exception is treated as a failure.
                    _certificateManager.StoreCaCertificate(caCertificate);
                    _logger.LogDebug(
                        $"[{nameof(BindNewCertificateViewModel)}.{nameof(ExecuteBindCertificateAsync)}]: CA certificate saved to Certificates folder");
                }
                catch (Exception ex)
                {
                    _logger.LogWarning(ex,
                        $"[{nameof(BindNewCertificateViewModel)}.{nameof(ExecuteBindCertificateAsync)}]: Failed to store CA certificate after binding");
                }

                var signedCertInKmSuccess = false;
                try
                {
                    // Stays false if the call throws, which skips the path update below.
                    signedCertInKmSuccess = _certificateManager.StoreSignedCertificateAsKmP12(SelectedCertificate);
                }
                catch (Exception ex)
                {
                    _logger.LogWarning(ex,
                        $"[{nameof(BindNewCertificateViewModel)}.{nameof(ExecuteBindCertificateAsync)}]: Failed to store signed certificate as KM P12");
                }

                // The displayed path is switched to the saved KM file only when the save succeeded
                // and a details model exists.
                if (signedCertInKmSuccess && DisplayCertificateDetails != null)
                {
                    var kmFilePath = Path.Combine(_installationPathProvider.GetKmCertificatesPath(), "KMCertificate.p12");
                    // This code runs on a pool thread, so the bound model is updated through the
                    // dispatcher. Invoke blocks this worker until the UI thread, which is free
                    // while awaiting, has run it.
                    Application.Current.Dispatcher.Invoke(() =>
                    {
                        DisplayCertificateDetails.CertificatePath = kmFilePath;
                    });
                    _logger.LogDebug(
                        $"[{nameof(BindNewCertificateViewModel)}.{nameof(ExecuteBindCertificateAsync)}]: KM P12 certificate saved");
                }

                Thread.Sleep(_FileSystemFlushDelayInMs);
            });

            // Reset before the success dialog so the screen is enabled behind it.
            IsBindingInProgress = false;
            BindHeaderText = AppResources.BindNewCertificateAppTitle;

            _dialogService.Show(
                AppResources.BindSuccessMessage,
                AppResources.SuccessTitle,
                MessageBoxButton.OK,
                MessageBoxImage.Information
            );

            var homeViewModel = _viewModelFactory.Create<HomeScreenViewModel>();
            _navigationService.NavigateTo(homeViewModel);
            _logger.LogInformation(
                $"[{nameof(BindNewCertificateViewModel)}.{nameof(ExecuteBindCertificateAsync)}]: Navigated to home screen after binding");
        }
        catch (Exception ex)
        {
            _logger.LogError(ex,
                $"[{nameof(BindNewCertificateViewModel)}.{nameof(ExecuteBindCertificateAsync)}]: Error binding certificate");
            // The exception message is appended on a new line below the resource text.
            _dialogService.Show(
                AppResources.BindingErrorMessage + "\n" + ex.Message,
                AppResources.BindErrorTitle,
                MessageBoxButton.OK,
                MessageBoxImage.Error
            );
        }
        finally
        {
            // Covers every exit, including cancellation, the early returns and exceptions.
            IsBindingInProgress = false;
            BindHeaderText = AppResources.BindNewCertificateAppTitle;
        }
    }

    void DisplayCertificateInfo()
    {
        // Does nothing without a selection. Failures of the Windows certificate dialog are logged
        // and shown with the exception message.
        if (SelectedCertificate != null)
        {
            try
            {
                X509Certificate2UI.DisplayCertificate(SelectedCertificate);
                _logger.LogDebug(
                    $"[{nameof(BindNewCertificateViewModel)}.{nameof(DisplayCertificateInfo)}] Successfully displayed certificate details");
            }
            catch (Exception ex)
            {
                _logger.LogError(ex,
                    $"[{nameof(BindNewCertificateViewModel)}.{nameof(DisplayCertificateInfo)}]: Error displaying certificate");

                _dialogService.Show(
                    string.Format(AppResources.CertDisplayError, ex.Message),
                    AppResources.ErrorTitle,
                    MessageBoxButton.OK,
                    MessageBoxImage.Error
                );
            }
        }
    }

    void PopulateDisplayCertificateDetailsFromSelected()
    {
        if (SelectedCertificate != null)
        {
            // A new model is built on every call. The path falls back to the subject when no file
            // path is stored. Both the subject and the issued-to name get the full subject string.
            // The dates use two-digit day, abbreviated month and four-digit year in the current
            // culture.
            DisplayCertificateDetails = new DisplayCertificateModel
            {
                CertificatePath = _certificateFilePath ?? SelectedCertificate.Subject,
                CertificateSubject = SelectedCertificate.Subject,
                CertificateIssuedToName = SelectedCertificate.Subject,
                CertificateIssuedByName = SelectedCertificate.Issuer,
                CertificateIssuedOn = SelectedCertificate.NotBefore.ToString("dd MMM yyyy"),
                CertificateExpiresOn = SelectedCertificate.NotAfter.ToString("dd MMM yyyy"),
                CertificateThumbprint = SelectedCertificate.Thumbprint
            };
            // Raised explicitly after the setter, so listeners also hear of it when the setter
            // reported no change.
            OnPropertyChanged(nameof(DisplayCertificateDetails));
        }
        else
        {
            // Without a selection the details become null. Bindings on DisplayCertificateDetails
            // must handle that.
            DisplayCertificateDetails = null;
            OnPropertyChanged(nameof(DisplayCertificateDetails));
        }
    }


    bool ValidateCertificateSelected()
    {
        // A failed check shows the file-missing warning itself, so callers only log and return.
        if (SelectedCertificate == null)
        {
            _logger.LogWarning(
                $"[{nameof(BindNewCertificateViewModel)}.{nameof(ValidateCertificateSelected)}]: No certificate selected.");

            _dialogService.Show(
                AppResources.FileMissingMessage,
                AppResources.FileMissingTitle,
                MessageBoxButton.OK,
                MessageBoxImage.Warning
            );
            return false;
        }

        return true;
    }

    bool ValidateSelectedCertificateHasPrivateKey()
    {
        // Precondition: SelectedCertificate is non-null, which ValidateCertificateSelected checks
        // before this is called.
        if (!SelectedCertificate.HasPrivateKey)
        {
            _logger.LogWarning(
                $"[{nameof(BindNewCertificateViewModel)}.{nameof(ValidateSelectedCertificateHasPrivateKey)}]: Selected certificate does not have a private key");

            _dialogService.Show(
                AppResources.NoPrivateKeyMessage,
                AppResources.FileMissingTitle,
                MessageBoxButton.OK,
                MessageBoxImage.Warning
            );
            return false;
        }

        return true;
    }

    X509Certificate2? GetCaCertificateFromChain()
    {
        try
        {
            var caCertificate = _certificateRetrievalService.GetCaCertificateFromChain(SelectedCertificate);

            // A null result and an exception both return null, but with different messages:
            // NoCertificateInsideRoot for null and NoCertificateAuthorityPresent for an exception.
            // Callers see only the null.
            if (caCertificate == null)
            {
                _logger.LogWarning(
                    $"[{nameof(BindNewCertificateViewModel)}.{nameof(GetCaCertificateFromChain)}]: Unable to build certificate chain or find CA certificate");

                _dialogService.Show(
                    AppResources.NoCertificateInsideRoot,
                    AppResources.FileMissingTitle,
                    MessageBoxButton.OK,
                    MessageBoxImage.Warning
                );
                return null;
            }

            _logger.LogDebug(
                $"[{nameof(BindNewCertificateViewModel)}.{nameof(GetCaCertificateFromChain)}]: Successfully found CA certificate: {caCertificate.Subject}");
            return caCertificate;
        }
        catch (Exception exception)
        {
            _logger.LogError(exception,
                $"[{nameof(BindNewCertificateViewModel)}.{nameof(GetCaCertificateFromChain)}]: Error building certificate chain");

            _dialogService.Show(
                AppResources.NoCertificateAuthorityPresent,
                AppResources.FileMissingTitle,
                MessageBoxButton.OK,
                MessageBoxImage.Warning
            );
            return null;
        }
    }

    bool ValidateCaCertificateInRootStore(X509Certificate2 caCertificate)
    {
        try
        {
            // Three outcomes collapse into one bool: true when the CA is present; false with a
            // warning when it is absent; false with an error when the lookup throws.
            if (!_certificateRetrievalService.IsCertificateInRootStore(caCertificate))
            {
                _logger.LogWarning(
                    $"[{nameof(BindNewCertificateViewModel)}.{nameof(ValidateCaCertificateInRootStore)}]: CA certificate not found in Trusted Root Certificate Authorities store");

                _dialogService.Show(
                    AppResources.CaCertNotInTrustedRootStore,
                    AppResources.FileMissingTitle,
                    MessageBoxButton.OK,
                    MessageBoxImage.Warning
                );
                return false;
            }

            _logger.LogDebug(
                $"[{nameof(BindNewCertificateViewModel)}.{nameof(ValidateCaCertificateInRootStore)}]: CA certificate found in Trusted Root store");
            return true;
        }
        catch (Exception exception)
        {
            _logger.LogError(exception,
                $"[{nameof(BindNewCertificateViewModel)}.{nameof(ValidateCaCertificateInRootStore)}]: Error validating CA certificate in root store");

            _dialogService.Show(
                AppResources.CaCertRootStoreValidationError,
                AppResources.BindErrorTitle,
                MessageBoxButton.OK,
                MessageBoxImage.Error
            );
            return false;
        }
    }

    bool ValidateCaCertificateHasPrivateKey(X509Certificate2 caCertificate)
    {
        // The check passes for names ending in ".pfx" or ".p12", matched case-sensitively, or when
        // the CA holds a private key. "server.PFX" does not match, so it falls back to the CA's
        // HasPrivateKey.
        if (!DisplayedCertificateFileName.EndsWith(".pfx")
            && !DisplayedCertificateFileName.EndsWith(".p12")
            && !caCertificate.HasPrivateKey)
        {
            _logger.LogWarning(
                $"[{nameof(BindNewCertificateViewModel)}.{nameof(ValidateCaCertificateHasPrivateKey)}]: CA certificate does not have a private key");

            _dialogService.Show(
                AppResources.NoPrivateKeyMessage,
                AppResources.FileMissingTitle,
                MessageBoxButton.OK,
                MessageBoxImage.Warning
            );
            return false;
        }

        return true;
    }

    bool ConfirmBindingAction()
    {
        _logger.LogInformation(
            $"[{nameof(BindNewCertificateViewModel)}.{nameof(ConfirmBindingAction)}]: Prompting user for certificate binding confirmation");

        // Only an explicit Yes returns true. No, or closing the dialog, returns false.
        var result = _dialogService.Show(
            AppResources.BindWarningMessage,
            AppResources.WarningTitle,
            MessageBoxButton.YesNo,
            MessageBoxImage.Warning
        );

        if (result == MessageBoxResult.Yes)
        {
            _logger.LogInformation(
                $"[{nameof(BindNewCertificateViewModel)}.{nameof(ConfirmBindingAction)}]: User confirmed certificate binding");
            return true;
        }

        _logger.LogInformation(
            $"[{nameof(BindNewCertificateViewModel)}.{nameof(ConfirmBindingAction)}]: User cancelled certificate binding");
        return false;
    }

    X509Certificate2? GetCaCertificateOrShowError()
    {
        // Gets the CA through GetCACertificateFromP12 rather than by building the chain. A null
        // result shows NoCertificateAuthorityPresent.
        var caCertificate = _certificateRetrievalService.GetCACertificateFromP12(SelectedCertificate);

        if (caCertificate == null)
        {
            _logger.LogWarning(
                $"[{nameof(BindNewCertificateViewModel)}.{nameof(GetCaCertificateOrShowError)}]: No CA certificate present.");

            _dialogService.Show(
                AppResources.NoCertificateAuthorityPresent,
                AppResources.FileMissingTitle,
                MessageBoxButton.OK,
                MessageBoxImage.Warning
            );
            return null;
        }

        return caCertificate;
    }

    AsymmetricCipherKeyPair? GetPrivateKeyPairIfNeeded(
        X509Certificate2 caCertificate)
    {
        // A key pair is produced only when the displayed name ends in ".pfx" or ".p12". Other
        // names, including subjects from store picks, return null with no message, and so do the
        // failures below after their dialogs.
        if (DisplayedCertificateFileName.EndsWith(".pfx") ||
            DisplayedCertificateFileName.EndsWith(".p12"))
        {
            try
            {
                if (!SelectedCertificate.HasPrivateKey)
                {
                    _logger.LogWarning(
                        $"[{nameof(BindNewCertificateViewModel)}.{nameof(GetPrivateKeyPairIfNeeded)}]: Selected certificate does not have a private key");

                    _dialogService.Show(
                        AppResources.NoPrivateKeyMessage,
                        AppResources.FileMissingTitle,
                        MessageBoxButton.OK,
                        MessageBoxImage.None
                    );
                    return null;
                }

                // GetRSAPrivateKey returns null for a non-RSA key, which takes the not-accessible
                // branch. The using disposes the RSA object after its parameters are exported.
                using var key = SelectedCertificate.GetRSAPrivateKey();
                if (key == null)
                {
                    _logger.LogError(
                        $"[{nameof(BindNewCertificateViewModel)}.{nameof(GetPrivateKeyPairIfNeeded)}]: Private key not accessible for selected certificate");

                    _dialogService.Show(
                        AppResources.KeyNotAccessibleDescription,
                        AppResources.BindErrorTitle,
                        MessageBoxButton.OK,
                        MessageBoxImage.Error
                    );
                    return null;
                }

                // ExportParameters(true) includes the private parts and throws a
                // CryptographicException if the key cannot be exported; that is handled below.
                // DotNetUtilities converts the parameters into a BouncyCastle key pair.
                return DotNetUtilities.GetRsaKeyPair(key.ExportParameters(true));
            }
            catch (System.Security.Cryptography.CryptographicException ex)
            {
                _logger.LogError(ex,
                    $"[{nameof(BindNewCertificateViewModel)}.{nameof(GetPrivateKeyPairIfNeeded)}]: Key not accessible for certificate");

                _dialogService.Show(
                    AppResources.KeyNotAccessibleDescription,
                    AppResources.BindErrorTitle,
                    MessageBoxButton.OK,
                    MessageBoxImage.Error
                );
                return null;
            }
        }

        return null;
    }

    void SaveCertificatesToFile(X509Certificate2 caCertificate)
    {
        // The base name comes from DisplayedCertificateFileName without its extension. After a
        // store pick that is the subject text, which then becomes part of the CA file name.
        var certName =
            $"{Path.GetFileNameWithoutExtension(DisplayedCertificateFileName ?? "DefaultCertificate.cer")}";
        var caFileName = $"{InitialCaCertificateName}_{certName}.cer";
        var kmFileName = "KMCertificate.p12";

        var caFilePath = Path.Combine(_installationPathProvider.GetCertificatesPath(), caFileName);
        var kmFilePath = Path.Combine(_installationPathProvider.GetKmCertificatesPath(), kmFileName);

        string kmPassword = "";
        // The PFX is exported before the delete, so an export failure leaves existing certificate
        // files in place.
        var kmPfxData = caCertificate.Export(X509ContentType.Pfx, kmPassword);

        // Existing certificates are deleted before both writes. If a write throws afterwards, the
        // deleted files are not restored.
        _certificateActionService.DeleteCertificates(false);

        // X509ContentType.Cert exports only the public certificate in DER form. The KM file
        // receives the PFX export.
        File.WriteAllBytes(caFilePath, caCertificate.Export(X509ContentType.Cert));
        File.WriteAllBytes(kmFilePath, kmPfxData);


        _logger.LogInformation(
            $"[{nameof(BindNewCertificateViewModel)}.{nameof(SaveCertificatesToFile)}]: Successfully saved certificate files");
    }


    SecureString? PromptForPassword()
    {
        // Returns the dialog's SecureString. TryLoadCertificateWithPassword treats null as a
        // cancelled prompt.
        return PasswordDialogView.ShowPasswordDialog(null);
    }
}
