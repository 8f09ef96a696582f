/*
 * Builds the body of a message-box-style dialog. The constructor stores the title and message for
 * binding, looks up named XAML elements, then shows one icon group and the button set for the
 * requested choice. Title-bar dragging works only after a host window is passed to EnableDragging,
 * and presses on buttons are kept from starting a drag. Each button click stores a
 * MessageBoxResult in DialogResult and closes the window holding the control, so the caller reads
 * DialogResult after the window closes.
 */
using Microsoft.Extensions.Logging;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace Mps.Client.Mfp.Configurator.Views;

public partial class CustomDialogView : UserControl
{
    private readonly ILogger<CustomDialogView> _logger;
    /// <summary>
    /// Stays null until EnableDragging runs, and the drag handler does nothing while it is null.
    /// </summary>
    private Window _parentWindow;
    private Button _okButton;
    private Button _yesButton;
    private Button _noButton;
    private Button _cancelButton;
    private Button _closeButton;
    private Grid _iconContainer;
    private FrameworkElement _infoIcon;
    private FrameworkElement _infoText;
    private FrameworkElement _warningIcon;
    private FrameworkElement _warningText;
    private FrameworkElement _errorIcon;
    private FrameworkElement _errorPath;
    private FrameworkElement _questionIcon;
    private FrameworkElement _questionText;
    private FrameworkElement _titleBar;

    /// <summary>
    /// Keeps its default, MessageBoxResult.None, until a click handler below sets it, for example
    /// if the window closes without any of them running.
    /// </summary>
    public MessageBoxResult DialogResult { get; private set; }
    public string Title { get; }
    public string Message { get; }

    public CustomDialogView(string message, string title, MessageBoxButton buttons, MessageBoxImage icon, ILogger<CustomDialogView> logger = null)
    {
        // Without an injected logger a no-op logger is used, so the logging call in the drag
        // handler needs no null check.
        _logger = logger ?? Microsoft.Extensions.Logging.Abstractions.NullLogger<CustomDialogView>.Instance;

        // InitializeComponent must run first, because FindName in InitializeControlReferences only
        // finds elements once the XAML is loaded.
        InitializeComponent();

        Title = title;
        Message = message;
        // The control is its own DataContext so the XAML can bind to Title and Message.
        DataContext = this;

        // Icon and button setup both use the references gathered here, so this call must come
        // before them.
        InitializeControlReferences();

        SetupIcon(icon);
        SetupButtons(buttons);
    }

    /// <summary>
    /// Each lookup gives null if the XAML has no element of that name or the element is of another
    /// type. Every later use checks for null, so a missing element is simply skipped.
    /// </summary>
    private void InitializeControlReferences()
    {
        _okButton = FindName("OkButton") as Button;
        _yesButton = FindName("YesButton") as Button;
        _noButton = FindName("NoButton") as Button;
        _cancelButton = FindName("CancelButton") as Button;
        _closeButton = FindName("CloseButton") as Button;

        _iconContainer = FindName("IconContainer") as Grid;
        _infoIcon = FindName("InfoIcon") as FrameworkElement;
        _infoText = FindName("InfoText") as FrameworkElement;
        _warningIcon = FindName("WarningIcon") as FrameworkElement;
        _warningText = FindName("WarningText") as FrameworkElement;
        _errorIcon = FindName("ErrorIcon") as FrameworkElement;
        _errorPath = FindName("ErrorPath") as FrameworkElement;
        _questionIcon = FindName("QuestionIcon") as FrameworkElement;
        _questionText = FindName("QuestionText") as FrameworkElement;
        _titleBar = FindName("TitleBar") as FrameworkElement;
    }

    /// <summary>
    /// Stores the host window for DragMove, lets the title bar start drags and stops presses on the
    /// buttons from doing so.
    /// </summary>
    public void EnableDragging(Window window)
    {
        _parentWindow = window;

        if (_titleBar != null)
        {
            _titleBar.MouseLeftButtonDown += Dialog_MouseLeftButtonDown;
            _titleBar.Cursor = Cursors.Arrow;
        }

        SetupButtonDragBehavior();
    }

    /// <summary>
    /// Marking presses as handled on each button keeps a press on a button inside the title bar
    /// from reaching the title bar's drag handler.
    /// </summary>
    private void SetupButtonDragBehavior()
    {
        if (_okButton != null)
        {
            _okButton.MouseLeftButtonDown += Button_MouseLeftButtonDown;
            _okButton.Cursor = Cursors.Hand;
        }
        if (_yesButton != null)
        {
            _yesButton.MouseLeftButtonDown += Button_MouseLeftButtonDown;
            _yesButton.Cursor = Cursors.Hand;
        }
        if (_noButton != null)
        {
            _noButton.MouseLeftButtonDown += Button_MouseLeftButtonDown;
            _noButton.Cursor = Cursors.Hand;
        }
        if (_cancelButton != null)
        {
            _cancelButton.MouseLeftButtonDown += Button_MouseLeftButtonDown;
            _cancelButton.Cursor = Cursors.Hand;
        }
        if (_closeButton != null)
        {
            _closeButton.MouseLeftButtonDown += Button_MouseLeftButtonDown;
            _closeButton.Cursor = Cursors.Hand;
        }
    }

    /// <summary>
    /// Setting Handled ends the bubbling of the press here, so ancestor handlers such as
    /// Dialog_MouseLeftButtonDown never see it.
    /// </summary>
    private void Button_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
        e.Handled = true;
    }

    private void Dialog_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
        // DragMove needs the left button to still be down. This check and the catch below both
        // cover a release that happens before the call.
        if (e.ButtonState == MouseButtonState.Pressed && _parentWindow != null)
        {
            try
            {
                // Walks up from the element that was clicked, so a press on any part of a button,
                // such as its text, does not start a drag.
                if (!IsClickOnInteractiveElement(e.OriginalSource))
                {
                    _parentWindow.DragMove();
                }
            }
            catch (InvalidOperationException ex)
            {
                // DragMove throws InvalidOperationException when the left button is no longer
                // pressed. The exception is logged at Information level and otherwise ignored.
                _logger.LogInformation(ex, "[{Class}.{Method}] DragMove failed due to timing issue - this is harmless.", nameof(CustomDialogView), nameof(Dialog_MouseLeftButtonDown));
            }
        }
    }

    /// <summary>
    /// Returns true if the source or any visual ancestor is a Button. A source that is not a
    /// DependencyObject gives false at once.
    /// </summary>
    private bool IsClickOnInteractiveElement(object source)
    {
        var element = source as DependencyObject;
        while (element != null)
        {
            if (element is Button)
            {
                return true;
            }
            element = VisualTreeHelper.GetParent(element);
        }
        return false;
    }

    /// <summary>
    /// Hides all four icon groups first, then shows the pair for the requested image.
    /// MessageBoxImage has aliases, so Stop and Hand show the error pair, Exclamation the warning
    /// pair and Asterisk the information pair. Any other value, such as None, collapses the whole
    /// icon container; otherwise the container is left as the XAML sets it.
    /// </summary>
    private void SetupIcon(MessageBoxImage icon)
    {
        if (_infoIcon != null) _infoIcon.Visibility = Visibility.Collapsed;
        if (_infoText != null) _infoText.Visibility = Visibility.Collapsed;

        if (_warningIcon != null) _warningIcon.Visibility = Visibility.Collapsed;
        if (_warningText != null) _warningText.Visibility = Visibility.Collapsed;

        if (_errorIcon != null) _errorIcon.Visibility = Visibility.Collapsed;
        if (_errorPath != null) _errorPath.Visibility = Visibility.Collapsed;

        if (_questionIcon != null) _questionIcon.Visibility = Visibility.Collapsed;
        if (_questionText != null) _questionText.Visibility = Visibility.Collapsed;

        switch (icon)
        {
            case MessageBoxImage.Warning:
                if (_warningIcon != null) _warningIcon.Visibility = Visibility.Visible;
                if (_warningText != null) _warningText.Visibility = Visibility.Visible;
                break;
            case MessageBoxImage.Question:
                if (_questionIcon != null) _questionIcon.Visibility = Visibility.Visible;
                if (_questionText != null) _questionText.Visibility = Visibility.Visible;
                break;
            case MessageBoxImage.Information:
                if (_infoIcon != null) _infoIcon.Visibility = Visibility.Visible;
                if (_infoText != null) _infoText.Visibility = Visibility.Visible;
                break;
            case MessageBoxImage.Error:
                if (_errorIcon != null) _errorIcon.Visibility = Visibility.Visible;
                if (_errorPath != null) _errorPath.Visibility = Visibility.Visible;
                break;
            default:
                if (_iconContainer != null) _iconContainer.Visibility = Visibility.Collapsed;
                break;
        }
    }

    /// <summary>
    /// Collapses the four result buttons, then shows the set for the requested choice and gives
    /// focus to the first one, OK or Yes. The close button is not changed here, and a value outside
    /// the four cases leaves all four collapsed.
    /// </summary>
    private void SetupButtons(MessageBoxButton buttons)
    {
        if (_okButton != null) _okButton.Visibility = Visibility.Collapsed;
        if (_yesButton != null) _yesButton.Visibility = Visibility.Collapsed;
        if (_noButton != null) _noButton.Visibility = Visibility.Collapsed;
        if (_cancelButton != null) _cancelButton.Visibility = Visibility.Collapsed;

        switch (buttons)
        {
            case MessageBoxButton.OK:
                if (_okButton != null)
                {
                    _okButton.Visibility = Visibility.Visible;
                    _okButton.Focus();
                }
                break;

            case MessageBoxButton.YesNo:
                if (_yesButton != null) _yesButton.Visibility = Visibility.Visible;
                if (_noButton != null) _noButton.Visibility = Visibility.Visible;
                if (_yesButton != null)
                {
                    _yesButton.Focus();
                }
                break;

            case MessageBoxButton.YesNoCancel:
                if (_yesButton != null) _yesButton.Visibility = Visibility.Visible;
                if (_noButton != null) _noButton.Visibility = Visibility.Visible;
                if (_cancelButton != null) _cancelButton.Visibility = Visibility.Visible;
                if (_yesButton != null)
                {
                    _yesButton.Focus();
                }
                break;

            case MessageBoxButton.OKCancel:
                if (_okButton != null) _okButton.Visibility = Visibility.Visible;
                if (_cancelButton != null) _cancelButton.Visibility = Visibility.Visible;
                if (_okButton != null) _okButton.Focus();
                break;
        }
    }

    /// <summary>
    /// Closes whatever window hosts this control, if any. DialogResult must be set beforehand
    /// because the caller reads it after the window closes.
    /// </summary>
    private void CloseDialog()
    {
        var window = Window.GetWindow(this);
        window?.Close();
    }

    /// <summary>
    /// Maps the close button to the dismissal the visible buttons offer: Cancel when Cancel is
    /// shown, otherwise No when No is shown, otherwise Cancel. For example, YesNo gives No, while
    /// OK and YesNoCancel give Cancel.
    /// </summary>
    private void CloseButton_Click(object sender, RoutedEventArgs e)
    {
        if (_cancelButton?.Visibility == Visibility.Visible)
        {
            DialogResult = MessageBoxResult.Cancel;
        }
        else if (_noButton?.Visibility == Visibility.Visible)
        {
            DialogResult = MessageBoxResult.No;
        }
        else
        {
            DialogResult = MessageBoxResult.Cancel;
        }
        CloseDialog();
    }

    private void OkButton_Click(object sender, RoutedEventArgs e)
    {
        DialogResult = MessageBoxResult.OK;
        CloseDialog();
    }

    private void YesButton_Click(object sender, RoutedEventArgs e)
    {
        DialogResult = MessageBoxResult.Yes;
        CloseDialog();
    }

    private void NoButton_Click(object sender, RoutedEventArgs e)
    {
        DialogResult = MessageBoxResult.No;
        CloseDialog();
    }

    private void CancelButton_Click(object sender, RoutedEventArgs e)
    {
        DialogResult = MessageBoxResult.Cancel;
        CloseDialog();
    }
}
