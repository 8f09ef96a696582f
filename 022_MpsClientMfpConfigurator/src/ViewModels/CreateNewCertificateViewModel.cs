using Microsoft.Extensions.Logging;
using Mps.Client.Mfp.Configurator.Assets.Themes;
using Mps.Client.Mfp.Configurator.Models;
using Mps.Client.Mfp.Configurator.Resources;
using Mps.Client.Mfp.Configurator.Services;
using Mps.Client.Mfp.Configurator.ViewModels.Base;
using Mps.Client.Mfp.Configurator.ViewModels.Commands;
using System;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using ApplicationResources= Mps.Client.Mfp.Configurator.Resources.AppResources;

namespace Mps.Client.Mfp.Configurator.ViewModels
{
    /// <summary>
    /// View model for the CreateNewCertificateView.
    /// </summary>
    public class CreateNewCertificateViewModel : BaseViewModel
    {
        #region Readonly Fields
 
        private readonly INavigationService _navigationService;
        private readonly ICertificateManager _CertificateManager;
        private readonly ICertificateBindingService _certificateBindingService;
        private readonly IThemeProvider _themeprovider;
        private readonly IInstallationPathProvider _installationPathProvider;
        private readonly IViewModelFactory _viewModelFactory;
        private ITheme _theme;
        private readonly ILogger<CreateNewCertificateViewModel> _logger;
        private readonly IDialogService _dialogService;
        private bool _isGenerated;
        private bool _isButtonEnabled;
        private bool _isBindingInProgress;
        #endregion

        #region Constants

        /// <summary>
        /// The fixed local port the signed certificate is bound to.
        /// </summary>
        private const int DefaultPort = 4321;
        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the CreateNewCertificateViewModel class.
        /// </summary>
        /// <param name="navigationService">The Navigation service used for view lifecycle management.</param>
        /// <param name="themeprovider">The theme provider used for retrieving UI theme assets.</param>
        /// <param name="certificateManager">Service for accessing and managing certificates.</param>
        /// <param name="certificateBindingService">Service for binding generated certificates to a port.</param>
        /// <param name="logger">Instance of ILogger.</param>
        /// <param name="installationPathProvider">Service for providing the installation path.</param>
        /// <param name="dialogService">Service for showing dialogs.</param>
        /// <param name="viewModelFactory">Factory for creating view models.</param>
        public CreateNewCertificateViewModel(
            INavigationService navigationService,
            IThemeProvider themeprovider,
            ICertificateManager certificateManager,
            ICertificateBindingService certificateBindingService,
            ILogger<CreateNewCertificateViewModel> logger,
            IInstallationPathProvider installationPathProvider,
            IDialogService dialogService,
            IViewModelFactory viewModelFactory)
        {
            _navigationService = navigationService;
            _CertificateManager = certificateManager;
            this._certificateBindingService = certificateBindingService;
            _themeprovider = themeprovider;
            _installationPathProvider = installationPathProvider;
            // The theme is read once at construction. The theme-derived properties below never
            // raise change notifications, so a later theme switch is not reflected on this screen.
            _theme = _themeprovider.GetTheme();
            _logger = logger;
            _dialogService = dialogService;
            _viewModelFactory = viewModelFactory;
            CloseCommand = new RelayCommand(_ => this.ExecuteCloseButton());
            BackCommand = new RelayCommand(_ => this.ExecuteBackButton());
            CancelCommand = new RelayCommand(_ => this.ExecuteCancelButton());
            // The bind command is enabled only while IsWarningVisible is true and no bind is
            // running. This blocks a second click from starting a parallel bind. How often the
            // enablement is re-queried depends on RelayCommand.
            BindCommand = new RelayCommand(async _ => await this.ExecuteBindCertificateAsync(), _ => this.IsWarningVisible && !this.IsBindingInProgress);
            // Opening the viewer stays disabled until a certificate has been generated and its
            // display model assigned.
            OpenCertificateCommand = new RelayCommand(_ => this.DisplayCertificateInfo(), _ => this.DisplayCertificateDetails != null);
        }
        #endregion

        #region Properties

        private bool _isWarningVisible;
        private string _signedThumbprint;
        private DisplayCertificateModel _displayCertificate;
        private GeneratedCertificatesModel _certificateDetails;
        /// <summary>
        /// Gets the command to bind the signed certificate.
        /// </summary>
        public ICommand BindCommand { get; }

        /// <summary>
        /// Gets the command to navigate back to the home screen.
        /// </summary>
        public ICommand BackCommand { get; }

        /// <summary>
        /// Gets the command to close the application.
        /// </summary>
        public ICommand CloseCommand { get; }

        /// <summary>
        /// Gets the command to cancel the certificate creation process.
        /// </summary>
        public ICommand CancelCommand { get; }

        /// <summary>
        /// Gets the command to display the certificate details.
        /// </summary>
        public ICommand OpenCertificateCommand { get; }

        /// <summary>
        /// Gets the background image from the current theme.
        /// </summary>
        public BitmapImage BackgroundImage => _theme.BackgroundImage;

        /// <summary>
        /// Gets the back button icon from the current theme.
        /// </summary>
        public BitmapImage BackButtonIcon => _theme.BackButtonIcon;

        /// <summary>
        /// Gets the application title text color from the current theme.
        /// </summary>
        public SolidColorBrush AppTitleTextColor => _theme.AppTitleTextColor;

        /// <summary>
        /// Gets the close button icon from the current theme.
        /// </summary>
        public BitmapImage CloseButtonIcon => _theme.CloseButtonIcon;

        /// <summary>
        /// Gets the certificate content background color from the current theme.
        /// </summary>
        public SolidColorBrush CertificateContentBackgroundColor => _theme.CertificateContentBackgroundColor;

        /// <summary>
        /// Gets the certificate icon from the current theme.
        /// </summary>
        public BitmapImage CertificateIcon => _theme.CertificateIcon;

        /// <summary>
        /// Gets the button background color from the current theme.
        /// </summary>
        public SolidColorBrush ButtonBackgroundColor => _theme.ButtonBackgroundColor;

        /// <summary>
        /// Gets the button text color from the current theme.
        /// </summary>
        public SolidColorBrush ButtonTextColor => _theme.ButtonTextColor;

        /// <summary>
        /// Gets the navigation button text color from the current theme.
        /// </summary>
        public SolidColorBrush NavigationButtonTextColor => _theme.NavigationButtonTextColor;

        /// <summary>
        /// Gets the content text color from the current theme.
        /// </summary>
        public SolidColorBrush ContentTextColor => _theme.ContentTextColor;

        /// <summary>
        /// Gets the open certificate details icon from the current theme.
        /// </summary>
        public BitmapImage OpenCertificateDetailsIcon => _theme.OpenCertificateDetailsIcon;
        /// <summary>
        /// Gets the opacity value for disabled buttons based on the IsButtonEnabled state.
        /// Returns 0.2 when button is disabled, 1.0 when enabled.
        /// </summary>
        public double DisabledButtonOpacity => IsButtonEnabled ? 1.0 : 0.2;

        /// <summary>
        /// Drives the bind command's CanExecute and the busy state in the view. It is true only
        /// while ExecuteBindCertificateAsync is between confirmation and completion.
        /// </summary>
        public bool IsBindingInProgress
        {
            get => _isBindingInProgress;
            set
            {
                this.SetProperty(ref _isBindingInProgress, value);
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the details of the generated certificate to be displayed.
        /// </summary>
        public DisplayCertificateModel DisplayCertificateDetails
        {
            get => _displayCertificate;
            set
            {
                this.SetProperty(ref _displayCertificate, value);
            }
        }

        /// <summary>
        /// Gets a value indicating whether the close button is enabled.
        /// </summary>
        public bool IsButtonEnabled
        {
            get => this._isButtonEnabled;
            set
            {
                // This setter does not compare values first, unlike the SetProperty-based setters.
                // It also raises DisabledButtonOpacity, because that property is computed from
                // this one and has no notification of its own.
                this._isButtonEnabled = value;
                this.OnPropertyChanged(nameof(IsButtonEnabled));
                this.OnPropertyChanged(nameof(DisabledButtonOpacity));
            }
        }

        /// <summary>
        /// Gets a value indicating whether the certificate and CSR have been generated.
        /// </summary>
        public bool IsGenerated
        {
            get => _isGenerated;
            set
            {
                this.SetProperty(ref _isGenerated, value);
            }
        }

        private string _certificatePath;

        /// <summary>
        /// Gets or sets the path where the certificate is stored.
        /// </summary>
        public string CertificatePath
        {
            get => _certificatePath;
            set
            {

                this.SetProperty(ref _certificatePath, value);
            }
        }

        private string _certificateSubject;

        /// <summary>
        /// Gets or sets the subject of the generated certificate.
        /// </summary>
        public string CertificateSubject
        {
            get => _certificateSubject;
            set
            {
                this.SetProperty(ref _certificateSubject, value);
            }
        }

        private string _createCertificateHeaderText;

        /// <summary>
        /// Gets or sets the header text of the certificate generation screen.
        /// </summary>
        public string CreateCertificateHeaderText
        {
            get => _createCertificateHeaderText;
            set
            {
                this.SetProperty(ref _createCertificateHeaderText, value);
            }
        }

        /// <summary>
        /// Gets a value indicating whether the warning message is visible.
        /// </summary>
        public bool IsWarningVisible
        {
            get => _isWarningVisible;
            set
            {
                this.SetProperty(ref _isWarningVisible, value);
            }
        }

        /// <summary>
        /// Gets or sets the thumbprint of the signed certificate.
        /// </summary>
        public string SignedThumbprint
        {
            get => _signedThumbprint;
            set
            {
                
                this.SetProperty(ref _signedThumbprint, value);
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Executes the close button command to close the application.
        /// </summary>
        private void ExecuteCloseButton()
        {
            var result = _dialogService.Show(ApplicationResources.ConfirmationExitMessage, ApplicationResources.ConfirmationExitTitle, MessageBoxButton.YesNo, MessageBoxImage.Question);

            if (result == MessageBoxResult.Yes)
            {
                Application.Current.MainWindow.Close();
            }
        }

        /// <summary>
        /// Executes the back button command to navigate to the home screen.
        /// </summary>
        private void ExecuteBackButton()
        {            
            // The home view model is created fresh on every navigation.
            var homeViewModel = this._viewModelFactory.Create<HomeScreenViewModel>();
            this._navigationService.NavigateTo(homeViewModel);

            // Refresh the home screen data after navigation to prevent UI blocking
            homeViewModel.LoadCertificateStatus();
        }

        /// <summary>
        /// Executes the cancel command to close the application after confirmation.
        /// </summary>
        private void ExecuteCancelButton()
        {
            var result = _dialogService.Show(ApplicationResources.ConfirmationExitMessage, ApplicationResources.ConfirmationExitTitle, MessageBoxButton.YesNo, MessageBoxImage.Question);

            if (result == MessageBoxResult.Yes)
            {
                Application.Current.MainWindow.Close();
            }
        }

        /// <summary>
        /// Displays the certificate details in a secure certificate viewer.
        /// </summary>
        private void DisplayCertificateInfo()
        {
            this._logger.LogInformation($"[{nameof(CreateNewCertificateViewModel)}.{nameof(DisplayCertificateInfo)}] Attempting to display certificate details");

            // Null-conditional check: covers both the case where generation never ran and the case
            // where it produced no signed certificate.
            if (this._certificateDetails?.SignedCertificate != null)
            {
                try
                {
                    // Opens the system certificate dialog modally on the UI thread. Exceptions are
                    // caught so a display failure shows an error instead of ending the
                    // application.
                    X509Certificate2UI.DisplayCertificate(this._certificateDetails.SignedCertificate);
                    this._logger.LogDebug($"[{nameof(CreateNewCertificateViewModel)}.{nameof(DisplayCertificateInfo)}] Successfully displayed signed certificate details");
                }
                catch (Exception ex)
                {
                    this._logger.LogError(ex, $"[{nameof(CreateNewCertificateViewModel)}.{nameof(DisplayCertificateInfo)}] Error displaying certificate");
                    // The raw exception message is appended to the localized text so the user sees
                    // the cause.
                    this._dialogService.Show($"{ApplicationResources.CertificateDisplayErrorMessage} {ex.Message}", ApplicationResources.ErrorTitle, MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
            else
            {
                this._logger.LogWarning($"[{nameof(CreateNewCertificateViewModel)}.{nameof(DisplayCertificateInfo)}] No certificate details available to display");
                this._dialogService.Show(ApplicationResources.NoCertificateDetailsMessage, ApplicationResources.WarningTitle, MessageBoxButton.OK, MessageBoxImage.Warning);
            }
        }

        private const int _FileSystemFlushDelayInMs = 500;
        /// <summary>
        /// Executes the bind certificate command to bind selected certificate to a port.
        /// </summary>
        private async Task ExecuteBindCertificateAsync()
        {
            this._logger.LogInformation($"[{nameof(CreateNewCertificateViewModel)}.{nameof(ExecuteBindCertificateAsync)}] Binding newly generated certificate to a port");

            // Only the thumbprint is checked. _certificateDetails is set in the same successful
            // generation pass, so a non-null thumbprint implies generation completed.
            if (this.SignedThumbprint == null)
            {
                this._logger.LogDebug($"[{nameof(CreateNewCertificateViewModel)}.{nameof(ExecuteBindCertificateAsync)}] No certificate selected or file doesn't exist.");
                this._dialogService.Show(ApplicationResources.FileMissingMessage, ApplicationResources.FileMissingTitle, MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }

            // Binding does not go ahead without an explicit Yes. Closing the dialog or choosing No
            // both return with nothing changed.
            var result = this._dialogService.Show(ApplicationResources.BindWarningMessage, ApplicationResources.WarningTitle, MessageBoxButton.YesNo, MessageBoxImage.Warning);

            if (result != MessageBoxResult.Yes)
            {
                this._logger.LogDebug($"[{nameof(CreateNewCertificateViewModel)}.{nameof(ExecuteBindCertificateAsync)}] User chose not to continue to bind certificate to a port");
                return;
            }

            try
            {
                this.IsBindingInProgress = true;
                // Yielding to the dispatcher at Render priority lets the UI draw the busy state
                // before the blocking bind work is queued; without it, the progress indicator may
                // not appear until the work is already done.
                await Application.Current.Dispatcher.InvokeAsync(() => { }, DispatcherPriority.Render);
                // Any exception from the bind or the store comes back through this await and is
                // handled by the outer catch, which shows the binding error dialog. Navigation is
                // then skipped and the user stays on this screen.
                string certificatePath = await Task.Run(() =>
                {
                    // Runs on a thread-pool thread, so it must not touch UI-bound objects. The
                    // order is fixed: the certificate is bound first, and only then stored, so a
                    // failed bind saves nothing to disk.
                    this._certificateBindingService.BindCertificate(this.SignedThumbprint, DefaultPort);
                    this._logger.LogDebug($"[{nameof(CreateNewCertificateViewModel)}.{nameof(ExecuteBindCertificateAsync)}] Certificate successfully bound to a port");
                    // A null or empty path here means the files were not saved. This is logged as
                    // a warning rather than thrown, so the user still sees the bind as successful.
                    var certificatePath = this._CertificateManager.StoreBoundCertificates(this._certificateDetails);
                    if (!string.IsNullOrEmpty(certificatePath))
                    {
                        this._logger.LogDebug($"[{nameof(CreateNewCertificateViewModel)}.{nameof(ExecuteBindCertificateAsync)}] Certificates successfully saved to disk at: {certificatePath}");
                    }
                    else
                    {
                        this._logger.LogWarning($"[{nameof(CreateNewCertificateViewModel)}.{nameof(ExecuteBindCertificateAsync)}] Certificate binding successful but failed to save certificates to disk");
                    }

                    return certificatePath;
                });

                // Update the display model with the certificate path if available.
                if (!string.IsNullOrEmpty(certificatePath) && this.DisplayCertificateDetails != null)
                {
                    // DisplayCertificateModel is changed in place, so raising the change for the
                    // whole property is what makes bindings re-read the new path.
                    this.DisplayCertificateDetails.CertificatePath = certificatePath;
                    this.OnPropertyChanged(nameof(DisplayCertificateDetails));
                }

                // Cleared before the modal success dialog so the busy state does not stay up
                // behind it. The finally block clears it again on every path, which is harmless.
                this.IsBindingInProgress = false;
                this._dialogService.Show(ApplicationResources.BindSuccessMessage, ApplicationResources.SuccessTitle, MessageBoxButton.OK, MessageBoxImage.Information);
                // A fresh home view model is created and navigated to first. Its certificate
                // status is refreshed afterwards by the delayed task below.
                var homeViewModel = this._viewModelFactory.Create<HomeScreenViewModel>();
                this._navigationService.NavigateTo(homeViewModel);
                
                // Fire-and-forget pattern with proper UI synchronization for file system operations
                _ = Task.Run(async () =>
                {
                    try
                    {
                        // Waits _FileSystemFlushDelayInMs (500 ms) before the home screen reads
                        // certificate status, so the files written by StoreBoundCertificates are
                        // in place by then.
                        await Task.Delay(_FileSystemFlushDelayInMs);
                        
                        // Ensure UI updates happen on the main thread after delay
                        await Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Background, () =>
                        {
                            try
                            {
                                homeViewModel.LoadCertificateStatus();
                                this._logger.LogDebug($"[{nameof(CreateNewCertificateViewModel)}.{nameof(ExecuteBindCertificateAsync)}] Certificate status loaded successfully");
                            }
                            catch (Exception ex)
                            {
                                // Failures here are only logged. The bind has already succeeded
                                // and the user has already left this screen, so no dialog is
                                // shown.
                                this._logger.LogError(ex, $"[{nameof(CreateNewCertificateViewModel)}.{nameof(ExecuteBindCertificateAsync)}] Error loading certificate status");
                            }
                        });
                    }
                    catch (Exception ex)
                    {
                        // This task is never awaited, so this catch is the only place its
                        // exceptions are observed.
                        this._logger.LogError(ex, $"[{nameof(CreateNewCertificateViewModel)}.{nameof(ExecuteBindCertificateAsync)}] Error in status loading task");
                    }
                });

                this._logger.LogDebug($"[{nameof(CreateNewCertificateViewModel)}.{nameof(ExecuteBindCertificateAsync)}] Navigated to home screen");
            }
            catch (Exception ex)
            {
                this._logger.LogError(ex, $"[{nameof(CreateNewCertificateViewModel)}.{nameof(ExecuteBindCertificateAsync)}] An error occurred while binding the certificate");
                this._dialogService.Show($"{ApplicationResources.BindingErrorMessage}\n{ex.Message}", ApplicationResources.BindErrorTitle, MessageBoxButton.OK, MessageBoxImage.Error);
            }
            finally
            {
                this.IsBindingInProgress = false;
            }
        }

        /// <summary>
        /// Initializes the view model and starts certificate generation.
        /// </summary>
        /// <returns>A task representing the asynchronous initialization operation.</returns>
        public async Task InitializeAsync()
        {
            try
            {
                // The manager comes from the constructor with no null check there, so this is
                // where a missing manager is caught. Buttons keep their default disabled state on
                // this path.
                if (this._CertificateManager == null)
                {
                    this._logger.LogError($"[{nameof(CreateNewCertificateViewModel)}.{nameof(InitializeAsync)}] Certificate manager is null");
                    this.CreateCertificateHeaderText = ApplicationResources.CertificateGeneratingErrorMessage;
                    return;
                }

                await this.GenerateCertificateAsync();
                this._logger.LogInformation($"[{nameof(CreateNewCertificateViewModel)}.{nameof(InitializeAsync)}] Certificate generation process completed successfully");
            }
            catch (Exception ex)
            {
                this._logger.LogError(ex, $"[{nameof(CreateNewCertificateViewModel)}.{nameof(InitializeAsync)}] Error during certificate generation initialization");
                // Unexpected failures re-enable the buttons so the user can leave the screen.
                // IsGenerated stays false so the generated-only content stays hidden.
                this.CreateCertificateHeaderText = ApplicationResources.CertificateGeneratingErrorMessage;
                this.IsGenerated = false;
                this.IsButtonEnabled = true;
            }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Generates a new certificate in the background and updates the displayed details.
        /// </summary>
        /// <returns>Task called while calling certificate generation method.</returns>
        private async Task GenerateCertificateAsync()
        {
            this._logger.LogInformation($"[{nameof(CreateNewCertificateViewModel)}.{nameof(GenerateCertificateAsync)}] Generating new certificate (async, background)");

            // Buttons are disabled while generation runs, so the user cannot leave or close
            // mid-generation.
            this.IsGenerated = false;
            this.IsButtonEnabled = false;
            GeneratedCertificatesModel generatedCertificate = null;

            try
            {
                // Lets the disabled, generating state render before the background generation
                // starts.
                await Application.Current.Dispatcher.InvokeAsync(() => { }, DispatcherPriority.Render);

                generatedCertificate = await Task.Run(() =>
                {
                    // Certificate generation runs on a thread-pool thread so the UI stays
                    // responsive.
                    return this._CertificateManager.GenerateCertificate();
                });
            }
            catch (Exception ex)
            {
                this._logger.LogError(ex, $"[{nameof(CreateNewCertificateViewModel)}.{nameof(GenerateCertificateAsync)}] Exception during generation");
                // Exceptions are folded into the null result so both failure kinds go through the
                // single error path below.
                generatedCertificate = null;
            }

            if (generatedCertificate == null)
            {
                this.CreateCertificateHeaderText = ApplicationResources.CertificateGeneratingErrorMessage;
                this.IsButtonEnabled = true;
                this.IsGenerated = false;
                return;
            }

            // Store the generated certificate for later use in binding
            this._certificateDetails = generatedCertificate;

            // The displayed path is the certificates folder from the installation provider. It is
            // replaced by the actual saved path once binding stores the files.
            var certDisplayPath = this._installationPathProvider.GetCertificatesPath();
            this.DisplayCertificateDetails = new DisplayCertificateModel
            {
                CertificatePath = certDisplayPath,
                CertificateSubject = generatedCertificate.SignedCertificate.Subject,
                CertificateIssuedToName = generatedCertificate.SignedCertificate.Subject,
                CertificateIssuedByName = generatedCertificate.SignedCertificate.Issuer,
                CertificateIssuedOn = generatedCertificate.SignedCertificate.NotBefore.ToString("dd MMM yyyy"),
                CertificateExpiresOn = generatedCertificate.SignedCertificate.NotAfter.ToString("dd MMM yyyy"),
                CertificateThumbprint = generatedCertificate.SignedCertificate.Thumbprint
            };

            // Set after the display model, and before IsGenerated turns true, so the bind path
            // always finds a thumbprint once the screen shows the certificate as generated.
            this.SignedThumbprint = generatedCertificate.SignedCertificate.Thumbprint;
            this.CreateCertificateHeaderText = ApplicationResources.NewCertificateGeneratedText;
            this.IsGenerated = true;
            this.IsButtonEnabled = true;
            this._logger.LogInformation($"[{nameof(CreateNewCertificateViewModel)}.{nameof(GenerateCertificateAsync)}] Certificate generated successfully");
        }
        #endregion
    }
}
