/*
 * Runs a certificate fix as soon as the view model is built, locks the screen's buttons while it
 * runs, reports the outcome, then always returns to the home screen. The constructor calls
 * StartFixProcessAsync without awaiting it. Everything before that method's first await runs
 * inside the constructor, so the buttons are already disabled when construction returns. Success,
 * a reported failure and a thrown exception each end the same way: show a dialog, navigate to a
 * new HomeScreenViewModel, then queue that model's LoadCertificateStatus on the dispatcher from a
 * thread-pool task. IsFixInProgress blocks all three commands, and each enabled flag drives a
 * matching opacity property.
 */
using Mps.Client.Mfp.Configurator.Assets.Themes;
using Mps.Client.Mfp.Configurator.Resources;
using Mps.Client.Mfp.Configurator.Services;
using Mps.Client.Mfp.Configurator.ViewModels.Base;
using Mps.Client.Mfp.Configurator.ViewModels.Commands;
using Mps.Client.Mfp.Configurator.Models;
using Microsoft.Extensions.Logging;
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using ILogger = Microsoft.Extensions.Logging.ILogger;

namespace Mps.Client.Mfp.Configurator.ViewModels
{
    /// <summary>
    /// View model for the fix screen; its work starts in the constructor, so each new instance
    /// starts one fix attempt.
    /// </summary>
    public class FixCertificateViewModel : BaseViewModel
    {
        private readonly INavigationService _navigationService;
        private readonly IFixCertificateService _fixCertificateService;
        private readonly IThemeProvider _themeprovider;
        private readonly IViewModelFactory _viewModelFactory;
        /// <summary>
        /// Assigned once in the constructor; the theme-bound properties below read from this single
        /// instance.
        /// </summary>
        private ITheme _theme;
        private readonly ILogger<FixCertificateViewModel> _logger;
        private readonly IDialogService _dialogService;
        
        // Fix status properties
        private string _fixHeaderText;
        /// <summary>
        /// While true, the Back, Cancel and Close commands return without doing anything,
        /// independently of the enabled flags.
        /// </summary>
        private bool _isFixInProgress;
        
        // Button state properties
        private bool _isBackButtonEnabled = true;
        private bool _isCancelButtonEnabled = true;
        private bool _isCloseButtonEnabled = true;
        
        // File system flush delay constant
        private const int _FileSystemFlushDelayInMs = 500;

        // Command properties
        public System.Windows.Input.ICommand BackCommand { get; }
        /// <summary>
        /// Cancel and Close run the same exit-confirmation logic.
        /// </summary>
        public System.Windows.Input.ICommand CloseCommand { get; }
        public System.Windows.Input.ICommand CancelCommand { get; }

        /// <summary>
        /// All dependencies must be non-null. The theme is read and the fix is started here, so
        /// constructing the view model has side effects.
        /// </summary>
        public  FixCertificateViewModel(INavigationService navigationService,
            IThemeProvider themeprovider,
            IFixCertificateService fixCertificateService,
            ILogger<FixCertificateViewModel> logger,
            IDialogService dialogService,
            IViewModelFactory viewModelFactory)
        {
            // Initialize default texts
            FixHeaderText = AppResources.FixProcessingMessage;
            _themeprovider = themeprovider;
            // Theme values are read once here; the theme properties raise no change notifications,
            // so a later theme change does not reach this screen.
            _theme = _themeprovider.GetTheme();
            _navigationService = navigationService;
            _fixCertificateService = fixCertificateService;
            _logger = logger;
            _dialogService = dialogService;
            _viewModelFactory = viewModelFactory;
            
            // Initialize commands
            CloseCommand = new RelayCommand(_ => ExecuteCloseButton());
            BackCommand = new RelayCommand(_ => ExecuteBackButton());
            // The commands are created without a can-execute check; availability is handled by
            // IsFixInProgress inside each handler and by the enabled/opacity bindings.
            CancelCommand = new RelayCommand(_ => ExecuteCancelButton());
            
            // Start fix process
            _ = StartFixProcessAsync();
        }

        /// <summary>
        /// These theme pass-through properties read _theme on each get.
        /// </summary>
        public System.Windows.Media.Imaging.BitmapImage BackgroundImage => _theme.BackgroundImage;
        public System.Windows.Media.Imaging.BitmapImage BackButtonIcon => _theme.BackButtonIcon;
        public System.Windows.Media.SolidColorBrush AppTitleTextColor => _theme.AppTitleTextColor;
        public System.Windows.Media.Imaging.BitmapImage CloseButtonIcon => _theme.CloseButtonIcon;

        public System.Windows.Media.SolidColorBrush CertificateContentBackgroundColor => _theme.CertificateContentBackgroundColor;
        public System.Windows.Media.Imaging.BitmapImage CertificateIcon => _theme.CertificateIcon;


        public System.Windows.Media.SolidColorBrush ButtonBackgroundColor => _theme.ButtonBackgroundColor;
        public System.Windows.Media.SolidColorBrush ButtonTextColor => _theme.ButtonTextColor;
        public System.Windows.Media.SolidColorBrush NavigationButtonTextColor => _theme.NavigationButtonTextColor;

        public System.Windows.Media.SolidColorBrush ContentTextColor => _theme.ContentTextColor;


        // Opacity properties for buttons
        public double CancelButtonOpacity => IsCancelButtonEnabled ? 1.0 : 0.2;
        /// <summary>
        /// A disabled button is dimmed to 0.2 opacity instead of being hidden; an enabled one is
        /// fully opaque at 1.0.
        /// </summary>
        public double BackButtonOpacity => IsBackButtonEnabled ? 1.0 : 0.2;
        public double CloseButtonOpacity => IsCloseButtonEnabled ? 1.0 : 0.2;


        public string FixHeaderText
        {
            get => _fixHeaderText;
            // Uses the base SetProperty, unlike the button flags below, which always notify.
            set => SetProperty(ref _fixHeaderText, value);
        }

        // Button enabled/disabled properties
        public bool IsBackButtonEnabled
        {
            get => _isBackButtonEnabled;
            // Raises change notifications even when the value is unchanged, and also notifies
            // BackButtonOpacity so the bound opacity follows the flag.
            set
            {
                _isBackButtonEnabled = value;
                OnPropertyChanged(nameof(IsBackButtonEnabled));
                OnPropertyChanged(nameof(BackButtonOpacity));
            }
        }

        public bool IsCancelButtonEnabled
        {
            get => _isCancelButtonEnabled;
            set
            {
                _isCancelButtonEnabled = value;
                OnPropertyChanged(nameof(IsCancelButtonEnabled));
                OnPropertyChanged(nameof(CancelButtonOpacity));
            }
        }

        public bool IsCloseButtonEnabled
        {
            get => _isCloseButtonEnabled;
            set
            {
                _isCloseButtonEnabled = value;
                OnPropertyChanged(nameof(IsCloseButtonEnabled));
                OnPropertyChanged(nameof(CloseButtonOpacity));
            }
        }

        // Fix state properties
        public bool IsFixInProgress
        {
            get => _isFixInProgress;
            set => SetProperty(ref _isFixInProgress, value);
        }

        /// <summary>
        /// Returns to home without the confirmation dialog used by Cancel and Close.
        /// </summary>
        private void ExecuteBackButton()
        {
            // Does nothing while the fix is running, even if the button is clicked.
            if (!IsFixInProgress)
            {
                // Navigate back to home screen
                var homeViewModel = _viewModelFactory.Create<HomeScreenViewModel>();
                // Navigates first so the home screen shows before its status is filled in.
                _navigationService.NavigateTo(homeViewModel);
                
                // Load certificate status on a background thread to avoid UI freeze
                _ = Task.Run(() =>
                {
                    // LoadCertificateStatus runs here on a thread-pool thread, not through the
                    // dispatcher as in StartFixProcessAsync. Any exception is only logged.
                    try
                    {
                        homeViewModel.LoadCertificateStatus();
                    }
                    catch (Exception ex)
                    {
                        _logger.LogError(ex, "[FixCertificateViewModel.ExecuteBackButton] Error loading certificate status");
                    }
                });
            }
        }

        /// <summary>
        /// Asks for confirmation and closes the main window only on Yes; No, or a call made while
        /// the fix runs, leaves the screen as it is.
        /// </summary>
        private void ExecuteCancelButton()
        {
            if (!IsFixInProgress)
            {
                // Exit application directly without navigation
                var result = _dialogService.Show(AppResources.ConfirmationExitMessage, AppResources.ConfirmationExitTitle, MessageBoxButton.YesNo, MessageBoxImage.Question);

                if (result == MessageBoxResult.Yes)
                {
                    // Closing the main window is how the exit is performed here.
                    System.Windows.Application.Current.MainWindow.Close();
                }
            }
        }

        /// <summary>
        /// Same behaviour as ExecuteCancelButton.
        /// </summary>
        private void ExecuteCloseButton()
        {
            if (!IsFixInProgress)
            {
                // Exit application directly without navigation
                var result = _dialogService.Show(AppResources.ConfirmationExitMessage, AppResources.ConfirmationExitTitle, MessageBoxButton.YesNo, MessageBoxImage.Question);

                if (result == MessageBoxResult.Yes)
                {
                    System.Windows.Application.Current.MainWindow.Close();
                }
            }
        }

        /// <summary>
        /// Sequence: lock the UI, pause briefly, await the service result, unlock, then branch on
        /// IsSuccess. Any exception raised inside the try block goes to the catch, which unlocks
        /// the UI and follows the same dialog-then-navigate path.
        /// </summary>
        private async Task StartFixProcessAsync()
        {
            try
            {
                _logger.LogInformation("[FixCertificateViewModel.StartFixProcessAsync] Starting certificate fix process");
                
                // Disable back button and cancel button during fix process
                IsFixInProgress = true;
                // Resets the header even though the constructor already set the same text.
                FixHeaderText = AppResources.FixProcessingMessage;
                IsBackButtonEnabled = false;
                IsCancelButtonEnabled = false;
                // The 150 ms delay that follows is the first await, so the constructor returns at
                // that point and the rest runs as a continuation.
                IsCloseButtonEnabled = false;
                
                // Short pause before starting the fix
                await Task.Delay(150);
                
                // Perform the actual fix
                var result = await _fixCertificateService.FixCertificateAsync();
                
                // Update UI based on result
                IsFixInProgress = false;
                // The buttons are unlocked before the result dialog is shown, whether the fix
                // succeeded or not.
                IsBackButtonEnabled = true;
                IsCancelButtonEnabled = true;
                IsCloseButtonEnabled = true;
                
                // The result object supplies both IsSuccess and ErrorMessage; only the failure
                // branch reads ErrorMessage.
                if (result.IsSuccess)
                {
                    FixHeaderText = AppResources.FixSuccessMessage;
                    // The success dialog that follows repeats FixSuccessMessage, the text just
                    // placed in the header.
                    _logger.LogInformation("[FixCertificateViewModel.StartFixProcessAsync] Certificate fixed successfully");

                    // Show success MessageBox after file operations complete
                    _dialogService.Show(AppResources.FixSuccessMessage, AppResources.SuccessTitle, MessageBoxButton.OK, MessageBoxImage.Information);
                    
                    // Navigate to home screen FIRST before status check
                    var homeViewModel = _viewModelFactory.Create<HomeScreenViewModel>();
                    // Navigation happens only after the dialog Show call returns.
                    _navigationService.NavigateTo(homeViewModel);
                    
                    // Load certificate status on a background thread to avoid UI freeze
                    _ = Task.Run(async () =>
                    {
                        // The outer try logs failures of the 500 ms wait or of the dispatch. The
                        // inner try logs exceptions thrown by LoadCertificateStatus itself.
                        try
                        {
                            // Small delay to allow file system to flush
                            await Task.Delay(_FileSystemFlushDelayInMs);
                            
                            // Ensure we're on the UI thread when updating UI elements
                            var dispatcher = System.Windows.Application.Current.Dispatcher;
                            // Awaiting the dispatcher operation finishes this task only after the
                            // delegate has run at Background priority, behind pending input and
                            // rendering work.
                            await dispatcher.BeginInvoke(new Action(() =>
                            {
                                try
                                {
                                    // Runs on the UI thread, so the home view model can update
                                    // bound properties directly.
                                    homeViewModel.LoadCertificateStatus();
                                    _logger.LogDebug("[FixCertificateViewModel.StartFixProcessAsync] Certificate status loaded successfully");
                                }
                                catch (Exception ex)
                                {
                                    _logger.LogError(ex, "[FixCertificateViewModel.StartFixProcessAsync] Error loading certificate status");
                                }
                            }), System.Windows.Threading.DispatcherPriority.Background);
                        }
                        catch (Exception ex)
                        {
                            _logger.LogError(ex, "[FixCertificateViewModel.StartFixProcessAsync] Error in status loading task");
                        }
                    });
                }
                else
                {
                    FixHeaderText = AppResources.FixFailureMessage;
                    // ErrorMessage is written into the log as it stands; an empty or null value
                    // gives an empty reason.
                    _logger.LogWarning($"[{nameof(FixCertificateViewModel)}.{nameof(StartFixProcessAsync)}] Certificate fix failed: {result.ErrorMessage}");
                    
                    // Show error MessageBox with specific error message and action instruction
                    var errorMessage = $"{result.ErrorMessage}{Environment.NewLine}{Environment.NewLine}{AppResources.FailureTryOtherOptionsMessage}";
                    // The dialog text is the service's error message, a blank line, then the
                    // instruction. For example, "Access denied" becomes "Access denied", an empty
                    // line, and then FailureTryOtherOptionsMessage.
                    _dialogService.Show(errorMessage, AppResources.ErrorTitle, MessageBoxButton.OK, MessageBoxImage.Error);
                    
                    // Navigate to home screen FIRST before status check
                    var homeViewModel = _viewModelFactory.Create<HomeScreenViewModel>();
                    // Uses the same navigate-then-load order as the success branch.
                    _navigationService.NavigateTo(homeViewModel);
                    
                    // Load certificate status on a background thread to avoid UI freeze
                    _ = Task.Run(async () =>
                    {
                        // Same structure as the success branch; only the log text differs.
                        try
                        {
                            // Small delay to allow file system to flush after failure scenarios
                            await Task.Delay(_FileSystemFlushDelayInMs);
                            
                            // Ensure we're on the UI thread when updating UI elements
                            var dispatcher = System.Windows.Application.Current.Dispatcher;
                            await dispatcher.BeginInvoke(new Action(() =>
                            {
                                try
                                {
                                    homeViewModel.LoadCertificateStatus();
                                    _logger.LogDebug("[FixCertificateViewModel.StartFixProcessAsync] Certificate status loaded after failure");
                                }
                                catch (Exception ex)
                                {
                                    _logger.LogError(ex, "[FixCertificateViewModel.StartFixProcessAsync] Error loading certificate status");
                                }
                            }), System.Windows.Threading.DispatcherPriority.Background);
                        }
                        catch (Exception ex)
                        {
                            _logger.LogError(ex, "[FixCertificateViewModel.StartFixProcessAsync] Error in status loading task");
                        }
                    });
                }
            }
            catch (Exception ex)
            {
                // Reached for exceptions thrown by the service or by any later step in the try
                // block, including the dialog or navigation calls.
                _logger.LogError(ex, "[FixCertificateViewModel.StartFixProcessAsync] Error occurred during certificate fix process");
                
                // Update UI to show error state
                IsFixInProgress = false;
                // Restores the same unlocked state as the normal path, so the user is never left
                // with disabled buttons after an exception in the try block.
                IsBackButtonEnabled = true;
                IsCancelButtonEnabled = true;
                IsCloseButtonEnabled = true;
                // Shows the same header as a reported failure; only the dialog text differs.
                FixHeaderText = AppResources.FixFailureMessage;
                
                // Show generic error MessageBox for unexpected exceptions
                _dialogService.Show(AppResources.FixCertUnexpectedError + "\n\n" + AppResources.FailureTryOtherOptionsMessage, AppResources.ErrorTitle, MessageBoxButton.OK, MessageBoxImage.Error);
                
                // Navigate to home screen FIRST before status check
                var homeViewModel = _viewModelFactory.Create<HomeScreenViewModel>();
                // A new home view model is created here, separate from any one the try block may
                // already have created.
                _navigationService.NavigateTo(homeViewModel);
                
                // Load certificate status on a background thread to avoid UI freeze
                _ = Task.Run(async () =>
                {
                    // Unlike the other two paths, this one goes straight to the dispatcher without
                    // the 500 ms wait.
                    try
                    {
                        
                        // Ensure we're on the UI thread when updating UI elements
                        var dispatcher = System.Windows.Application.Current.Dispatcher;
                        await dispatcher.BeginInvoke(new Action(() =>
                        {
                            try
                            {
                                // Exceptions here are logged under their own message, so they can
                                // be told apart from the normal-path failures.
                                homeViewModel.LoadCertificateStatus();
                            }
                            catch (Exception statusEx)
                            {
                                _logger.LogError(statusEx, "[FixCertificateViewModel.StartFixProcessAsync] Error loading certificate status after exception");
                            }
                        }), System.Windows.Threading.DispatcherPriority.Background);
                    }
                    catch (Exception statusEx)
                    {
                        _logger.LogError(statusEx, "[FixCertificateViewModel.StartFixProcessAsync] Error in exception handler status loading task");
                    }
                });
            }
        }
    }
}
