/*
 * Code-behind for the main window: it keeps a rounded clip in step with the window size and lets a
 * left-button press drag the window.
 */
using Mps.Client.Mfp.Configurator.ViewModels;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;

namespace Mps.Client.Mfp.Configurator
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
            Loaded += OnMainWindowLoaded;
            SizeChanged += OnMainWindowSizeChanged;
            // App replaces this instance through its object initializer, which runs after this
            // constructor.
            DataContext = new MainViewModel();
        }

        private void OnMainWindowLoaded(object sender, RoutedEventArgs routedEventArgs) => UpdateClipGeometry();

        private void OnMainWindowSizeChanged(object sender, SizeChangedEventArgs e) => UpdateClipGeometry();

        /// <summary>
        /// Rebuilt on load and on each resize because the clip uses the actual size; corners have a
        /// 6-unit radius.
        /// </summary>
        private void UpdateClipGeometry()
        {
            var geometry = new RectangleGeometry(
                new Rect(0, 0, ActualWidth, ActualHeight),
                6, 6
            );
            Clip = geometry;
        }

        private void OnWindowMouseLeftButtonDown(object sender, MouseButtonEventArgs mouseButtonEventArgs)
        {
            // Dragging the grip bar with left mouse button down.
            if (mouseButtonEventArgs.ButtonState == MouseButtonState.Pressed)
                DragMove();
        }
    }
}
