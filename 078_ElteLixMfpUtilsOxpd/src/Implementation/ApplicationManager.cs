namespace ElteLix.Mfp.Utils.Oxpd.Implementation
{
    using System;
    using System.Linq;
    using OXPd;
    using OXPd.Helpers;
    using OXPd.Service.UIConfiguration;
    
    /// <summary>
    /// Provides methods to manage Applications.
    /// </summary>
    public class ApplicationManager : Interface.IApplicationManager
    {
        /// <summary>
        /// A <see cref="Device"/> instance based on how the Is instance has been defined.
        /// </summary>
        public Device Device { get; set; }

        /// <summary>
        /// Determines if the specified <see cref="TopLevelButtonRecord"/> application is 
        /// installed, then has the results as an indicator based on implementation.
        /// </summary>
        /// <param name="record">An instance of <see cref="TopLevelButtonRecord" />.</param>
        /// <param name="isInstalled">A <see cref="bool"/> as indicator on the outcome.</param>
        /// <returns>An instance of <see cref="DeviceManagerResult"/> and <see cref="isInstalled"/>.</returns>
        public DeviceManagerResult IsApplicationInstalled(
            TopLevelButtonRecord record,
            out bool isInstalled)
        {
            // Success is always true; isInstalled alone tells whether a top-level button with the
            // same id exists. Only the id is compared, not the rest of the record.
            DeviceManagerResult deviceManagerResult = new DeviceManagerResult();
            isInstalled = false;

            IUIConfigurationProxy uiConfigurationProxy = DeviceProxy.GetUiConfigurationProxy(this.Device);

            UserInterfaceHelper userInterfaceHelper = new UserInterfaceHelper();
            TopLevelButtonRecord[] topLevelButtonRecordArray = uiConfigurationProxy.GetTopLevelButtonRecords();

            isInstalled = topLevelButtonRecordArray.Any(topLevelButtonRecord => record.id.Equals(topLevelButtonRecord.id));

            deviceManagerResult.Success = true;
            return deviceManagerResult;
        }

        /// <summary>
        /// Install the specified <see cref="TopLevelButtonRecord"/> application 
        /// using the specified <see cref="Device"/>.
        /// </summary>
        /// <param name="record">An instance of <see cref="TopLevelButtonRecord" />.</param>
        /// <param name="isInstalled">A <see cref="bool"/> as indicator on the outcome.</param>
        /// <param name="enableKioskMode">A <see cref="bool"/> value that indicates whether to run the specified application in Kiosk mode.</param>
        /// <returns>An instance of <see cref="DeviceManagerResult"/> and <see cref="isInstalled"/>.</returns>
        public DeviceManagerResult InstallApplication(
            TopLevelButtonRecord record,
            out bool isInstalled,
            bool enableKioskMode = false)
        {
            DeviceManagerResult deviceManagerResult = new DeviceManagerResult();
            isInstalled = false;

            IUIConfigurationProxy uiConfigurationProxy = DeviceProxy.GetUiConfigurationProxy(this.Device);

            UserInterfaceHelper userInterfaceHelper = new UserInterfaceHelper();
            TopLevelButtonRecord[] topLevelButtonRecordArray = uiConfigurationProxy.GetTopLevelButtonRecords();

            // An existing button with the same id is removed first so the new record fully
            // replaces it.
            if (topLevelButtonRecordArray.Any(topLevelButtonRecord => record.id.Equals(topLevelButtonRecord.id)))
            {
                uiConfigurationProxy.UnregisterTopLevelButton(record.id);
            }

            uiConfigurationProxy.RegisterTopLevelButton(record);

            topLevelButtonRecordArray = uiConfigurationProxy.GetTopLevelButtonRecords();
            // The button list is read again so isInstalled reflects what the device reports after
            // registration.
            isInstalled = topLevelButtonRecordArray.Any(topLevelButtonRecord => record.id.Equals(topLevelButtonRecord.id));

            deviceManagerResult.Success = isInstalled;

            // Kiosk mode is attempted only after a confirmed install. A failure to set the default
            // application is swallowed and does not change Success.
            if (deviceManagerResult.Success && enableKioskMode)
            {
                try
                {
                    uiConfigurationProxy.SetDefaultApplication(record.id);
                }
                catch
                {
                    // Don't choke and die
                }
            }

            return deviceManagerResult;
        }

        /// <summary>
        /// Uninstall the specified <see cref="TopLevelButtonRecord"/> application 
        /// using the specified <see cref="Device"/>.
        /// </summary>
        /// <param name="record">An instance of <see cref="TopLevelButtonRecord" />.</param>
        /// <param name="isInstalled">A <see cref="bool"/> as indicator on the outcome.</param>
        /// <returns>An instance of <see cref="DeviceManagerResult"/> and <see cref="isInstalled"/>.</returns>
        public DeviceManagerResult UninstallApplication(
            TopLevelButtonRecord record,
            out bool isInstalled)
        {
            DeviceManagerResult deviceManagerResult = new DeviceManagerResult();
            isInstalled = false;

            IUIConfigurationProxy uiConfigurationProxy = DeviceProxy.GetUiConfigurationProxy(this.Device);

            UserInterfaceHelper userInterfaceHelper = new UserInterfaceHelper();
            TopLevelButtonRecord[] topLevelButtonRecordArray = uiConfigurationProxy.GetTopLevelButtonRecords();

            // A button that is absent is not an error; the method goes straight to the final check
            // and reports success.
            if (topLevelButtonRecordArray.Any(topLevelButtonRecord => record.id.Equals(topLevelButtonRecord.id)))
            {
                try
                {
                    // The default application is cleared only when it is this button, so another
                    // application's kiosk setting is left alone. Any failure here is ignored so
                    // the button is still unregistered.
                    if (uiConfigurationProxy.GetDefaultApplication().Equals(record.id))
                    {
                        // Disable Kiosk mode
                        uiConfigurationProxy.SetDefaultApplication(null);
                    }
                }
                catch
                {
                    // Don't choke and die
                }
                uiConfigurationProxy.UnregisterTopLevelButton(record.id);
            }

            topLevelButtonRecordArray = uiConfigurationProxy.GetTopLevelButtonRecords();
            isInstalled = topLevelButtonRecordArray.Any(applicationRecord => record.id.Equals(applicationRecord.id));

            // Success means the id is no longer listed after the call, whether or not it was
            // present before.
            deviceManagerResult.Success = !isInstalled;
            return deviceManagerResult;
        }
    }
}
