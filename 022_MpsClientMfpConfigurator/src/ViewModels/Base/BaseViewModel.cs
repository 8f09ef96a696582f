using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Mps.Client.Mfp.Configurator.ViewModels.Base
{
    /// <summary>
    /// Base class for all ViewModels in the application, implementing INotifyPropertyChanged.
    /// Provides the standard mechanism for notifying the UI when data properties change.
    /// </summary>
    public class BaseViewModel : INotifyPropertyChanged
    {
        // Defines the event that notifies subscribers (the UI) when a property changes.
        // This is the core of MVVM data binding.
        public event PropertyChangedEventHandler? PropertyChanged;

        /// <summary>
        /// Triggers the PropertyChanged event for a specific property name.
        /// This is called internally whenever an observable property is modified.
        /// </summary>
        /// <param name="propertyName">The name of the property that changed (auto-detected by compiler).</param>
        protected void OnPropertyChanged([CallerMemberName] string propertyName = "")
        {
            // The event is copied into a local by the null-conditional call, so a handler removed
            // on another thread cannot cause a null call.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #region Helper Method
        /// <summary>
        /// Sets the value of the backing field and notifies if the value has changed. Uses generic types to support any property type.
        /// </summary>
        /// <typeparam name="T">The type of the property.</typeparam>
        /// <param name="viewModelProperty">Reference to the backing field.</param>
        /// <param name="viewModelMValue">The new value to set.</param>
        /// <param name="propertyName">The name of the property, provided automatically by the compiler.</param>
        /// <returns>True if the value was updated, otherwise false.</returns>
        protected bool SetProperty<T>(ref T viewModelProperty, T viewModelMValue, [CallerMemberName] string propertyName = "")
        {
            // Checks if the new value is actually different to prevent unnecessary UI refreshes	
            if (Equals(viewModelProperty, viewModelMValue)) return false;
            // Updates the backing field with the new value
            viewModelProperty = viewModelMValue;
            // Notifies the UI that the property has changed
            OnPropertyChanged(propertyName);
            return true;
        }
        #endregion
    }
}
