namespace ElteLix.Mfp.Utils.Oxpd.Implementation
{
    using System;
    using OXPd;
    using OXPd.Helpers;
    using OXPd.Service.Accessories;

    /// <summary>
    /// Provides methods to manage Accessories.
    /// </summary>
    public class AccessoriesManager : Interface.IAccessoriesManager
    {
        /// <summary>
        /// A <see cref="Device"/> instance based on how the Is instance has been defined.
        /// </summary>
        public Device Device { get; set; }

        /// <summary>
        /// Determines if the the specified <see cref="ownedAccessoryRecord"/> is 
        /// registered, then has the results as an indicator based on implementation.
        /// </summary>
        /// <param name="ownedAccessoryRecord">An instance of <see cref="OXPd.Service.Accessories.OwnedAccessoryRecord"/>.</param>
        /// <param name="isRegistered">A <see cref="bool"/> as indicator on the outcome.</param>
        /// <returns>An instance of <see cref="DeviceManagerResult"/> and <see cref="isRegistered"/>.</returns>
        public DeviceManagerResult IsOwnedAccessoryRegistered(
            OXPd.Service.Accessories.OwnedAccessoryRecord ownedAccessoryRecord, 
            out bool isRegistered)
        {
            // Success is always true here; a false isRegistered means no record matched, not that
            // the check failed. Exceptions from the proxy propagate to the caller.
            DeviceManagerResult deviceManagerResult = new DeviceManagerResult();
            isRegistered = false;
            IAccessoriesProxy accessoriesProxy = DeviceProxy.GetAccessoriesProxy(this.Device);
            OwnedAccessoryRecord[] ownedAccessoryRecordsArray = accessoriesProxy.GetOwnedAccessoryRecords();

            // A record matches only when both productId and vendorId are equal; serialNumber is
            // not compared, so any serial of the same product counts as registered. The loop does
            // not stop at the first match.
            foreach (OwnedAccessoryRecord ownedAccessoryRecordObj in ownedAccessoryRecordsArray)
            {
                if (ownedAccessoryRecordObj.productId.Equals(ownedAccessoryRecord.productId))
                {
                    if (ownedAccessoryRecordObj.vendorId.Equals(ownedAccessoryRecord.vendorId))
                    {
                        isRegistered = true;
                    }
                }
            }

            deviceManagerResult.Success = true;

            return deviceManagerResult;
        }

        /// <summary>
        /// Register the specified <see cref="ownedAccessoryRecord"/> agent to the Device using
        /// the Device specified by <see cref="Device"/>.
        /// </summary>
        /// <param name="ownedAccessoryRecord">An instance of <see cref="OXPd.Service.Accessories.OwnedAccessoryRecord"/>.</param>
        /// <param name="isRegistered">A <see cref="bool"/> as indicator on the outcome.</param>
        /// <returns>An instance of <see cref="DeviceManagerResult"/> and <see cref="isRegistered"/>.</returns>
        public DeviceManagerResult RegisterOwnedAccessory(
            OXPd.Service.Accessories.OwnedAccessoryRecord ownedAccessoryRecord,
            out bool isRegistered)
        {
            isRegistered = false;
            DeviceManagerResult deviceManagerResult;
            IAccessoriesProxy accessoriesProxy = DeviceProxy.GetAccessoriesProxy(this.Device);
            OwnedAccessoryRecord[] ownedAccessoryRecordsArray = accessoriesProxy.GetOwnedAccessoryRecords();

            foreach (OwnedAccessoryRecord ownedAccessoryRecordObj in ownedAccessoryRecordsArray)
            {
                if (ownedAccessoryRecordObj.productId.Equals(ownedAccessoryRecord.productId))
                {
                    if (ownedAccessoryRecordObj.vendorId.Equals(ownedAccessoryRecord.vendorId))
                    {
                        // The unregister call passes the caller's serialNumber, not the one from
                        // the matching device record.
                        accessoriesProxy.UnregisterAccessory(ownedAccessoryRecord.vendorId, ownedAccessoryRecord.productId, ownedAccessoryRecord.serialNumber);

                        // The re-check replaces deviceManagerResult, so the object returned later
                        // comes from this call.
                        deviceManagerResult = this.IsOwnedAccessoryRegistered(ownedAccessoryRecord, out isRegistered);
                        if (isRegistered)
                        {
                            // If the device still lists the accessory after removal, registration
                            // is abandoned rather than stacking a second record.
                            deviceManagerResult.Success = false;
                            return deviceManagerResult;
                        }
                    }
                }
            }

            // Registration happens whether or not a matching record was found, so this also serves
            // as a re-register.
            accessoriesProxy.RegisterOwnedAccessory(ownedAccessoryRecord);

            deviceManagerResult = this.IsOwnedAccessoryRegistered(ownedAccessoryRecord, out isRegistered);
            // Success reflects a fresh read from the device, not the outcome of the register call
            // itself.
            deviceManagerResult.Success = isRegistered;

            return deviceManagerResult;
        }

        /// <summary>
        /// Unregister the specified <see cref="OXPd.Service.Accessories.OwnedAccessoryRecord"/>.
        /// </summary>
        /// <param name="ownedAccessoryRecord">An instance of <see cref="OXPd.Service.Accessories.OwnedAccessoryRecord"/>.</param>
        /// <param name="isRegistered">A <see cref="bool"/> as indicator on the outcome.</param>
        /// <returns>An instance of <see cref="DeviceManagerResult"/> and <see cref="isRegistered"/>.</returns>
        public DeviceManagerResult UnregisterOwnedAccessory(
            OXPd.Service.Accessories.OwnedAccessoryRecord ownedAccessoryRecord,
            out bool isRegistered)
        {
            DeviceManagerResult deviceManagerResult = new DeviceManagerResult();
            isRegistered = false;
            IAccessoriesProxy accessoriesProxy = DeviceProxy.GetAccessoriesProxy(this.Device);
            OwnedAccessoryRecord[] ownedAccessoryRecordsArray = accessoriesProxy.GetOwnedAccessoryRecords();

            foreach (OwnedAccessoryRecord ownedAccessoryRecordObj in ownedAccessoryRecordsArray)
            {
                if (ownedAccessoryRecordObj.productId.Equals(ownedAccessoryRecord.productId))
                {
                    if (ownedAccessoryRecordObj.vendorId.Equals(ownedAccessoryRecord.vendorId))
                    {
                        // Matching uses productId and vendorId, but removal sends the caller's
                        // serialNumber as well.
                        accessoriesProxy.UnregisterAccessory(ownedAccessoryRecord.vendorId, ownedAccessoryRecord.productId, ownedAccessoryRecord.serialNumber);

                        deviceManagerResult = this.IsOwnedAccessoryRegistered(ownedAccessoryRecord, out isRegistered);
                        if (isRegistered)
                        {
                            deviceManagerResult.Success = false;
                            return deviceManagerResult;
                        }
                    }
                }
            }

            // Reaching here with no match also counts as success, so unregistering an absent
            // accessory is not an error.
            deviceManagerResult.Success = true;
            return deviceManagerResult;
        }
    }
}
