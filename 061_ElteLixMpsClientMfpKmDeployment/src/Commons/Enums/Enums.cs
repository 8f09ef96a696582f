/*
 * Defines the enums for device provisioning: prerequisites, function version kinds, authentication
 * status, support status and screen size class. SupportStatus and ScreenClass values carry a
 * DisplayString attribute that holds the readable text for each value.
 */
using System;

namespace ElteLix.Mps.Client.Mfp.Km.Deployment.Commons.Enums {
    /// <summary>
    /// None comes first, so a default-initialized value (0) means None.
    /// </summary>
    public enum ProvisioningPrerequisite {
        None,
        DeviceIsLocked,
        Ssl,
        Credentials,
        SetupFunctionVersion,
        AuthBrowserFuctionVersion,
        PullPrintBrowserFuctionVersion,
        ExtendedMemory,
        ExistingAuthAppInstalled,
        InternalAuthEnabled
    }

    public enum FunctionVersionType {
        Setup,
        Authentication,
        PullPrint,
        AuthenticationWithBrowser,
        GeneralBrowser,
        PullPrintBrowser,
        ScanToAppBrowser,
        Unknown
    }

    /// <summary>
    /// Unknown comes first, so a status that is never set reads as Unknown rather than On or Off.
    /// </summary>
    public enum AuthStatusValue {
        Unknown,
        On,
        Off
    }

    public enum InternalAuthStatusValue {
        Unknown,
        On,
        Off
    }

    /// <summary>
    /// Unlike the others, Supported is value 0 here, so a default SupportStatus reads as "Yes".
    /// </summary>
    public enum SupportStatus {
        [Implementation.DisplayString("Yes")]
        Supported,
        [Implementation.DisplayString("No - iOption Extended Memory missing")]
        NoExtendedMemory,
        [Implementation.DisplayString("No - wrong Function Versions")]
        RequiredFunctionVersionNotSupported,
        [Implementation.DisplayString("Unknown")]
        Unknown
    }

    public enum ScreenClass {
        [Implementation.DisplayString("Unknown")]
        Unknown,
        [Implementation.DisplayString("Large")]
        Large,
        [Implementation.DisplayString("Small")]
        Small
    }
}
