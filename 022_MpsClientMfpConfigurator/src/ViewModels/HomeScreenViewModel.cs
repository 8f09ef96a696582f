using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Xml;
using Microsoft.Extensions.Logging;
using Mps.Client.Mfp.Configurator.Assets.Themes;
using Mps.Client.Mfp.Configurator.Models;
using Mps.Client.Mfp.Configurator.Resources;
using Mps.Client.Mfp.Configurator.Services;
using Mps.Client.Mfp.Configurator.ViewModels.Base;
using Mps.Client.Mfp.Configurator.ViewModels.Commands;

namespace Mps.Client.Mfp.Configurator.ViewModels
{
    /// <summary>
    /// ViewModel for the home screen.
    /// </summary>
    public class HomeScreenViewModel : BaseViewModel
    {
        #region Private Theme Fields

        private readonly INavigationService _navigationService;
        private readonly IThemeProvider _themeprovider;
        private ITheme _theme;

        #endregion Private Theme Fields

        private readonly ICertificateManager _certificateManager;
        private readonly ILogger<HomeScreenViewModel> _logger;
        private readonly IInstallationPathProvider _installationPathProvider;
        private readonly IDialogService _dialogService;
        private readonly IViewModelFactory _viewModelFactory;

        #region Private Constants

        /// <summary>
        /// Path to Certificate Manager.
        /// </summary>
        private const string CertificateManagerCommand = "certlm.msc";

        /// <summary>
        /// XPath expression to locate the FQDN in configuration files.
        /// </summary>
        private const string BaseFqdnPath = "//add[@key='baseFqdn']/@value";

        #endregion Private Constants

        #region Private Fields

        private string? _matchedCertificateStatusMessage;
        private Brush? _statusMessageColor;
        private List<string>? _availableCertificateFiles;
        private string? _certificateStoragePath;
        private Visibility _fixButtonVisibility;
        private DisplayCertificateModel? _DisplayCertificate;
        private bool _isCertificateMatched;
        private bool _isEditingOverride;
        private string? _currentBoundCertificate;
        private string? _fqdnOverride;
        private bool _isRefreshing;
        private string? _refreshButtonText;

        #endregion

        #region Commands

        /// <summary>
        /// Gets the command to handle selecting the Fix Certificate option.
        /// </summary>
        public ICommand FixCommand { get; }

        /// <summary>
        /// Gets the command to navigate back to the previous screen.
        /// </summary>
        public ICommand BackCommand { get; }

        /// <summary>
        /// Gets the command to close the application.
        /// </summary>
        public ICommand CloseCommand { get; }

        /// <summary>
        /// Gets the command to bind a new certificate.
        /// </summary>
        public ICommand BindNewCertificateCommand { get; }

        /// <summary>
        /// Gets the command to create a new certificate.
        /// </summary>
        public ICommand CreateNewCertificateCommand { get; }

        /// <summary>
        /// Gets the command to manage the existing certificate.
        /// </summary>
        public ICommand ManageNewCertificateCommand { get; }

        /// <summary>
        /// Gets the command to save the edited FQDN.
        /// </summary>
        public ICommand SaveEditCommand { get; }

        /// <summary>
        /// Gets the command to cancel editing the FQDN.
        /// </summary>
        public ICommand CancelEditCommand { get; }

        /// <summary>
        /// Gets the command to initiate editing of the FQDN.
        /// </summary>
        public ICommand EditCommand { get; }

        /// <summary>
        /// Gets the command to open detailed certificate information.
        /// </summary>
        public ICommand OpenCertificateCommand { get; }

        /// <summary>
        /// Gets the command to refresh the screen.
        /// </summary>
        public ICommand RefreshCommand { get; }

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="HomeScreenViewModel"/> class
        /// and sets up the available certificate file list.
        /// </summary>
        /// <param name="navigationService">Service used for screen navigation.</param>
        /// <param name="themeprovider">Provider for UI theme assets.</param>
        /// <param name="certificateManager">Service for reading certificates from the file system.</param>
        /// <param name="logger">Service for logging.</param>
        /// <param name="installationPathProvider">Provider for configuration paths.</param>
        /// <param name="dialogService">Service for showing dialogs.</param>
        /// <param name="viewModelFactory">Factory to resolve ViewModels for navigation.</param>
        public HomeScreenViewModel(
            INavigationService navigationService,
            IThemeProvider themeprovider,
            ICertificateManager certificateManager,
            ILogger<HomeScreenViewModel> logger,
            IInstallationPathProvider installationPathProvider,
            IDialogService dialogService,
            IViewModelFactory viewModelFactory)
        {
            _navigationService = navigationService;
            _certificateManager = certificateManager;
            _themeprovider = themeprovider;
            // The theme is read once here, so the brush and image properties below never change
            // for the life of this view model and raise no change notices.
            _theme = _themeprovider.GetTheme();
            _logger = logger;
            _installationPathProvider = installationPathProvider;
            _dialogService = dialogService;
            _viewModelFactory = viewModelFactory;

            // The loading text swaps this at refresh time, so it must hold the idle text before
            // the first refresh finishes and restores it.
            _refreshButtonText = AppResources.RefreshButtonText;

            FixCommand = new RelayCommand(_ => ExecuteFixButton());
            CloseCommand = new RelayCommand(_ => ExecuteCloseButton());
            BindNewCertificateCommand = new RelayCommand(_ => ExecuteBindNewCertificateNavigation());
            CreateNewCertificateCommand = new RelayCommand(_ => ExecuteCreateNewCertificateNavigation());
            ManageNewCertificateCommand = new RelayCommand(_ => ExecuteManageCertificateNavigation());
            SaveEditCommand = new RelayCommand(_ => ExecuteSaveEditButton());
            CancelEditCommand = new RelayCommand(_ => ExecuteCancelEditButton());
            EditCommand = new RelayCommand(_ => ExecuteEditButton());
            OpenCertificateCommand = new RelayCommand(_ => DisplayCertificateInfo());
            // RelayCommand takes an Action, so this lambda becomes async void: the command returns
            // at the first await, and only the catch inside ExecuteRefreshButtonAsync keeps a
            // fault from escaping.
            RefreshCommand = new RelayCommand(async _ => await ExecuteRefreshButtonAsync());

            // Only the FQDN loads at construction; certificate status stays empty until
            // LoadCertificateStatus runs, either from a refresh or from outside this class.
            LoadFqdnFromConfig();
        }

        #endregion

        #region Public View Properties

        public BitmapImage BackgroundImage
        {
            get { return _theme.BackgroundImage; }
        }

        public BitmapImage BackButtonIcon
        {
            get { return _theme.BackButtonIcon; }
        }

        public SolidColorBrush AppTitleTextColor
        {
            get { return _theme.AppTitleTextColor; }
        }

        public BitmapImage CloseButtonIcon
        {
            get { return _theme.CloseButtonIcon; }
        }

        public SolidColorBrush CertificateContentBackgroundColor
        {
            get { return _theme.CertificateContentBackgroundColor; }
        }

        public BitmapImage CertificateIcon
        {
            get { return _theme.CertificateIcon; }
        }

        public SolidColorBrush ButtonBackgroundColor
        {
            get { return _theme.ButtonBackgroundColor; }
        }

        public SolidColorBrush ButtonBorderColor
        {
            get { return _theme.ButtonBorderColor; }
        }

        public SolidColorBrush ButtonTextColor
        {
            get { return _theme.ButtonTextColor; }
        }

        public SolidColorBrush NavigationButtonTextColor
        {
            get { return _theme.NavigationButtonTextColor; }
        }

        public SolidColorBrush ContentTextColor
        {
            get { return _theme.ContentTextColor; }
        }

        public BitmapImage OpenCertificateDetailsIcon
        {
            get { return _theme.OpenCertificateDetailsIcon; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether certificate matches successfully from the directory.
        /// </summary>
        public bool IsCertificateMatched
        {
            get { return _isCertificateMatched; }
            set
            {
                SetProperty(ref _isCertificateMatched, value);
            }
        }

        /// <summary>
        /// Gets a value indicating whether a signed certificate is currently detected on the system.
        /// </summary>
        public bool IsSignedCertificatePresent => DisplayCertificateDetails != null
                                               && !string.IsNullOrEmpty(DisplayCertificateDetails.CertificateThumbprint);

        /// <summary>
        /// Gets or sets a value indicating whether a refresh operation is currently in progress.
        /// </summary>
        public bool IsRefreshing
        {
            get { return _isRefreshing; }
            set
            {
                SetProperty(ref _isRefreshing, value);
            }
        }

        /// <summary>
        /// Gets or sets the text displayed on the refresh button.
        /// </summary>
        public string RefreshButtonText
        {
            get { return _refreshButtonText!; }
            set
            {
                SetProperty(ref _refreshButtonText, value);
            }
        }

        /// <summary>Gets the opacity applied to the refresh button while loading.</summary>
        public double RefreshButtonOpacity => IsRefreshing ? 0.5 : 1.0;

        /// <summary>
        /// Gets or sets the certificate currently bound to port 443 on the host machine.
        /// </summary>
        public string? CurrentBoundCertificate
        {
            get => _currentBoundCertificate;
            set
            {
                SetProperty(ref _currentBoundCertificate, value);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the FQDN address is currently being edited.
        /// </summary>
        public bool IsEditingOverride
        {
            get => _isEditingOverride;
            set
            {
                SetProperty(ref _isEditingOverride, value);
            }
        }

        /// <summary>Gets or sets the status message displayed for certificate matching result.</summary>
        public string? CertificateMatchedStatusText
        {
            get { return _matchedCertificateStatusMessage; }
            set
            {
                SetProperty(ref _matchedCertificateStatusMessage, value);
            }
        }

        public Visibility FixButtonVisibility
        {
            get => _fixButtonVisibility;
            set
            {
                SetProperty(ref _fixButtonVisibility, value);
            }
        }

        public Brush? StatusTextColor
        {
            get { return _statusMessageColor; }
            set
            {
                SetProperty(ref _statusMessageColor, value);
            }
        }

        /// <summary>
        /// Gets or sets the list of certificate files available in the folder.
        /// </summary>
        public List<string>? AvailableCertificates
        {
            get { return _availableCertificateFiles; }
            set
            {
                SetProperty(ref _availableCertificateFiles, value);
            }
        }

        /// <summary>
        /// Gets or sets the folder path containing certificate files.
        /// </summary>
        public string? CertificateFolderPath
        {
            get { return _certificateStoragePath; }
            set
            {
                SetProperty(ref _certificateStoragePath, value);
            }
        }

        /// <summary>Gets the FQDN value to display in view.</summary>
        public string? FqdnDisplay => _fqdnOverride;

        /// <summary>
        /// Gets or sets the reachable server address override used for certificate binding.
        /// </summary>
        public string? FqdnOverride
        {
            get => _fqdnOverride;
            set
            {
                // Sets the field and raises both names without an equality check, because
                // FqdnDisplay reads the same field and would otherwise show a stale value.
                _fqdnOverride = value;
                OnPropertyChanged(nameof(FqdnOverride));
                OnPropertyChanged(nameof(FqdnDisplay));
            }
        }

        /// <summary>
        /// Gets or sets the details of the currently bound certificate.
        /// </summary>
        public DisplayCertificateModel? DisplayCertificateDetails
        {
            get => _DisplayCertificate;
            set
            {
                SetProperty(ref _DisplayCertificate, value);
            }
        }

        private Visibility _loadingOverlayVisibility = Visibility.Collapsed;
        public Visibility LoadingOverlayVisibility
        {
            get => _loadingOverlayVisibility;
            set
            {
                SetProperty(ref _loadingOverlayVisibility, value);
            }
        }

        #endregion

        #region Command Handlers

        /// <summary>
        /// Enables the editing mode for the fully qualified domain name.
        /// </summary>
        private void ExecuteEditButton()
        {
            IsEditingOverride = true;
        }

        /// <summary>
        /// Cancels edit mode and restores the displayed value from the configuration.
        /// </summary>
        private void ExecuteCancelEditButton()
        {
            IsEditingOverride = false;
            // Reloading discards the typed text, because the text box writes straight into
            // FqdnOverride and the old value is not kept anywhere else.
            LoadFqdnFromConfig();
        }

        /// <summary>
        /// Saves the edited Fully Qualified Domain Name (FQDN) to the configuration file.
        /// Updates persistent storage and exits edit mode on success.
        /// </summary>
        private void ExecuteSaveEditButton()
        {
            try
            {
                // The save writes whatever the field holds, including an empty string, with no
                // validation. If the file load or save throws, edit mode stays on so the user
                // keeps the entered text.
                UpdateConfigurationFile(_fqdnOverride!);
                IsEditingOverride = false;
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, $"[{nameof(HomeScreenViewModel)}.{nameof(ExecuteSaveEditButton)}] An error occured saving FQDN");
            }
        }

        /// <summary>
        /// Navigates the user to the fix certificate flow.
        /// </summary>
        private void ExecuteFixButton()
        {
            FixCertificateViewModel fix = _viewModelFactory.Create<FixCertificateViewModel>();
            _navigationService.NavigateTo(fix);
        }

        /// <summary>
        /// Re-checks the certificate status and updates displayed UI state accordingly.
        /// </summary>
        private async Task ExecuteRefreshButtonAsync()
        {
            // Ignores a second click while a refresh is running, because the command itself never
            // disables the button.
            if (IsRefreshing) return;
            try
            {
                IsRefreshing = true;
                RefreshButtonText = AppResources.RefreshButtonLoadingText;
                LoadingOverlayVisibility = Visibility.Visible;
                // RefreshButtonOpacity has no setter, so its change is raised by hand after
                // IsRefreshing flips, both here and in the finally block.
                OnPropertyChanged(nameof(RefreshButtonOpacity));
                _logger.LogInformation($"[{nameof(HomeScreenViewModel)}.{nameof(ExecuteRefreshButtonAsync)}] User requested screen refresh");

                // Introduce a short delay to bring smooth UX.
                await Task.Delay(500);

                // Done intentionally to keep away from UI thread.
                await Task.Run(() => { LoadCertificateStatus(); LoadFqdnFromConfig(); });

                _logger.LogDebug($"[{nameof(HomeScreenViewModel)}.{nameof(ExecuteRefreshButtonAsync)}] Screen refresh completed successfully");
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, $"[{nameof(HomeScreenViewModel)}.{nameof(ExecuteRefreshButtonAsync)}] An error occurred while refreshing the screen");
                _dialogService.Show(AppResources.RefreshErrorMessage, AppResources.RefreshErrorTitle,
                    MessageBoxButton.OK, MessageBoxImage.Warning);
            }
            finally
            {
                // The finally block always resets the busy state, even after the error dialog, so
                // the button can never stay stuck in loading mode.
                IsRefreshing = false;
                RefreshButtonText = AppResources.RefreshButtonText;
                LoadingOverlayVisibility = Visibility.Collapsed;
                OnPropertyChanged(nameof(RefreshButtonOpacity));
            }
        }

        /// <summary>
        /// Closes the application main window.
        /// </summary>
        private void ExecuteCloseButton()
        {

            MessageBoxResult result = _dialogService.Show(AppResources.ConfirmationExitMessage, AppResources.ConfirmationExitTitle,
                MessageBoxButton.YesNo, MessageBoxImage.Question);

            if (result == MessageBoxResult.Yes)
            {
                Application.Current.MainWindow.Close();
            }
        }

        /// <summary>
        /// Navigates to the guided flow that binds a new signed certificate.
        /// </summary>
        private void ExecuteBindNewCertificateNavigation()
        {
            _logger.LogInformation($"[{nameof(HomeScreenViewModel)}.{nameof(ExecuteBindNewCertificateNavigation)}] User selected bind new certificate option");
            BindNewCertificateViewModel bindNewCertificate = _viewModelFactory.Create<BindNewCertificateViewModel>();
            _navigationService.NavigateTo(bindNewCertificate);
        }

        /// <summary>
        /// Navigates to the certificate creation screen. Shows warning before navigation.
        /// </summary>
        private void ExecuteCreateNewCertificateNavigation()
        {
            _logger.LogInformation($"[{nameof(HomeScreenViewModel)}.{nameof(ExecuteCreateNewCertificateNavigation)}] User selected create new certificate option");
            var result = _dialogService.Show(AppResources.CreateCertificateWarningMessage,
                AppResources.WarningTitle, MessageBoxButton.YesNo, MessageBoxImage.Warning);

            // Any answer other than Yes, including closing the dialog, cancels before the creation
            // view model is built.
            if (result != MessageBoxResult.Yes)
            {
                return;
            }

            CreateNewCertificateViewModel createNewCertificate = _viewModelFactory.Create<CreateNewCertificateViewModel>();
            _navigationService.NavigateTo(createNewCertificate);
        }

        /// <summary>
        /// Opens the local machine certificate management console.
        /// </summary>
        private void ExecuteManageCertificateNavigation()
        {
            try
            {
                _logger.LogInformation($"[{nameof(HomeScreenViewModel)}.{nameof(ExecuteManageCertificateNavigation)}] User selected manage certificate option");
                ProcessStartInfo startInfo = new()
                {
                    FileName = CertificateManagerCommand,
                    UseShellExecute = true
                };
                Process.Start(startInfo);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, $"[{nameof(HomeScreenViewModel)}.{nameof(ExecuteManageCertificateNavigation)}] An error occurred while opening certificate manager");
                _dialogService.Show(AppResources.CertificateManagerOpenError + "\n" + ex.Message,
                    AppResources.ErrorTitle, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Updates the newly entered FQDN within the configuration file.
        /// </summary>
        /// <param name="newFqdn">The new fully qualified domain name to be updated in configuration file.</param>
        private void UpdateConfigurationFile(string newFqdn)
        {
            XmlDocument xml = new();
            // The provider result is null-forgiven here; a null path makes Load throw, and the
            // exception reaches the caller's catch.
            xml.Load(_installationPathProvider.GetGeneralSettingsConfigPath()!);

            XmlNode? node = xml.SelectSingleNode(BaseFqdnPath);
            // When the baseFqdn entry is missing, nothing is written and the file is not saved,
            // yet the caller still leaves edit mode as if the save worked.
            if (node != null)
            {
                node.Value = newFqdn ?? string.Empty;
                xml.Save(_installationPathProvider.GetGeneralSettingsConfigPath()!);
            }
        }

        /// <summary>
        /// Reads the current FQDN from the configuration file and sets the FqdnOverride property.
        /// </summary>
        private void LoadFqdnFromConfig()
        {
            try
            {
                XmlDocument xml = new();
                xml.Load(_installationPathProvider.GetGeneralSettingsConfigPath()!);

                XmlNode? fqdnNode = xml.SelectSingleNode(BaseFqdnPath);
                // A missing entry or a missing value attribute both show as an empty string, just
                // as a load failure does in the catch below.
                FqdnOverride = fqdnNode?.Value ?? string.Empty;
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, $"[{nameof(HomeScreenViewModel)}.{nameof(LoadFqdnFromConfig)}] An error occurred to load fqdn from config");
                FqdnOverride = string.Empty;
            }
        }

        /// <summary>
        /// Fetches certificates status along with available certificates to display.
        /// </summary>
        public void LoadCertificateStatus()
        {
            _logger.LogInformation($"[{nameof(HomeScreenViewModel)}.{nameof(LoadCertificateStatus)}] Fetching certificate status");

            CertificateStatusModel certDetails = _certificateManager.CheckCertificateStatus();

            IsCertificateMatched = certDetails.IsCertificateMatched;
            _logger.LogDebug($"[{nameof(HomeScreenViewModel)}.{nameof(LoadCertificateStatus)}] Certificate matched: {certDetails.IsCertificateMatched}");

            if (certDetails.SignedCertificate != null)
            {
                DisplayCertificateDetails = new DisplayCertificateModel
                {
                    CertificateSubject = certDetails.SignedCertificate.Subject,
                    CertificateIssuedToName = certDetails.SignedCertificate.Subject,
                    CertificateIssuedByName = certDetails.SignedCertificate.Issuer,
                    CertificateIssuedOn = certDetails.SignedCertificate.NotBefore.ToString("dd MMM yyyy"),
                    CertificateExpiresOn = certDetails.SignedCertificate.NotAfter.ToString("dd MMM yyyy"),
                    CertificateThumbprint = certDetails.SignedCertificate.Thumbprint
                };
            }
            else
            {
                // The fields are filled with empty strings instead of setting the model to null.
                // This keeps DisplayCertificateInfo past its null check, and
                // IsSignedCertificatePresent goes false through the empty thumbprint.
                DisplayCertificateDetails = new DisplayCertificateModel
                {
                    CertificateSubject = string.Empty,
                    CertificateIssuedToName = string.Empty,
                    CertificateIssuedByName = string.Empty,
                    CertificateIssuedOn = string.Empty,
                    CertificateExpiresOn = string.Empty,
                    CertificateThumbprint = string.Empty
                };
            }

            OnPropertyChanged(nameof(IsSignedCertificatePresent));

            if (certDetails.IsCertificateMatched)
            {
                CertificateMatchedStatusText = AppResources.CertificateMatchedStatusMessage;
                StatusTextColor = Brushes.Green;
                FixButtonVisibility = Visibility.Collapsed;
                _logger.LogInformation($"[{nameof(HomeScreenViewModel)}.{nameof(LoadCertificateStatus)}]  Status: Certificate matched successfully");
            }
            else
            {
                CertificateMatchedStatusText = AppResources.CertificateUnmatchedStatusMessage;
                StatusTextColor = Brushes.Red;
                FixButtonVisibility = Visibility.Visible;
                _logger.LogWarning($"[{nameof(HomeScreenViewModel)}.{nameof(LoadCertificateStatus)}]  Status: Certificate mismatch detected");
            }

            // These come from the same status check, so the folder path and the file list always
            // describe one snapshot.
            CertificateFolderPath = certDetails.CertificateStoragePath;
            AvailableCertificates = certDetails.AvailableCertificates;
            CurrentBoundCertificate = certDetails.CurrentBoundCertificate;
        }

        /// <summary>
        /// Launches the Windows certificate details dialog for the current certificate binding or the certificate found.
        /// </summary>
        private void DisplayCertificateInfo()
        {
            // After the first status load the model is never null, because the else branch above
            // stores an empty one, so this guard only fires before any load.
            if (DisplayCertificateDetails == null)
            {
                _dialogService.Show(AppResources.NoCertificateDetailsMessage,
                    AppResources.WarningTitle, MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }

            try
            {
                // Queries the status again rather than using the cached details, so the dialog
                // shows the current certificate even if the screen is stale.
                CertificateStatusModel statusModel = _certificateManager.CheckCertificateStatus();
                // The order of preference is the signed certificate, then the CA certificate, then
                // the first file listed in the certificate folder.
                if (statusModel.SignedCertificate != null)
                {
                    X509Certificate2UI.DisplayCertificate(statusModel.SignedCertificate);
                    return;
                }

                X509Certificate2? certificate = statusModel.CaCertificate;

                if (certificate != null)
                {
                    X509Certificate2UI.DisplayCertificate(certificate);
                    return;
                }

                List<string>? availableCerts = statusModel.AvailableCertificates;

                if (availableCerts != null && availableCerts.Count > 0)
                {
                    // The path combines the folder path from the last LoadCertificateStatus with a
                    // list from this new check, so the two can come from different snapshots. If
                    // the file is gone, nothing is shown and no message appears.
                    string certPath = Path.Combine(CertificateFolderPath!, availableCerts[0]);
                    if (File.Exists(certPath))
                    {
                        X509Certificate2UI.DisplayCertificate(new X509Certificate2(certPath));
                    }
                }
                else
                {
                    _logger.LogWarning($"[{nameof(HomeScreenViewModel)}.{nameof(DisplayCertificateInfo)}] No certificate details available to display");
                    _dialogService.Show(AppResources.NoCertificateDetailsMessage,
                        AppResources.WarningTitle, MessageBoxButton.OK, MessageBoxImage.Warning);
                }
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, $"[{nameof(HomeScreenViewModel)}.{nameof(DisplayCertificateInfo)}] Error occurred while displaying certificate");
                _dialogService.Show(AppResources.CertificateDisplayErrorMessage + " " + ex.Message,
                    AppResources.ErrorTitle, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        #endregion
    }
}
