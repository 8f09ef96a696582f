/*
 * Holds what the deployment code gathers about one device: network identity, credentials, OpenAPI
 * and function versions, installed applications, media types and authentication state. Most
 * members are plain properties, but IpAddress sends every non-blank assignment through the
 * injected resolver, so it stores whatever the resolver returns for an address or hostname.
 */
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ApplicationInfoNS;
using DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.SSRESPFinalizeSequenceNS;
using ElteLix.Mps.Client.Mfp.Km.Deployment.Commons.Constants;
using ElteLix.Mps.Client.Mfp.Km.Deployment.Commons.Enums;
using ElteLix.Mps.Client.Mfp.Km.Deployment.Commons.Extensions;
using ElteLix.Mps.Client.Mfp.Km.Deployment.Commons.Interface;
using System;
using System.Collections.ObjectModel;
using Evritro.MpsClientMfpLibCommons.Commons.Interface;
using MediaInfo = DRADEVIO.OpenAPISDK.MessageAuth4_9Library.IF.Common.MediaInfoNS.MediaInfo;
using ElteLix.Mps.Client.Mfp.Km.Deployment.Commons.Commons_App_Resources;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade.DeviceInfos;
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.DeviceDescriptionNS;

namespace ElteLix.Mps.Client.Mfp.Km.Deployment.Commons.Implementation
{
    //Allows passing around device information for Deployment operations.
    public class KmDevice : IKmDevice
    {
        private string _ipAddress;
        /// <summary>
        /// Used only by the IpAddress setter; it must be non-null before any non-blank address is
        /// assigned.
        /// </summary>
        private readonly IHostIpAddressResolver _ipAddressResolver;

        /// <summary>
        /// InstalledApplications and SupportedFunctionVersions start as empty collections, unlike
        /// SupportedMediaTypes, which stays null until assigned.
        /// </summary>
        public ApplicationInfoCollection InstalledApplications { get; set; } = new ApplicationInfoCollection();

        /// <summary>
        /// Starts at 101 while OpenApiVersionMinor starts at 0, until real values are read from the
        /// device.
        /// </summary>
        public int OpenApiVersionMajor { get; set; } = 101;

        public SupportStatus SoftwareSupportStatus { get; set; } = SupportStatus.Unknown;

        public Collection<FunctionVersion> SupportedFunctionVersions { get; set; } = new Collection<FunctionVersion>();

        /// <summary>
        /// The three function version properties start as SupportedFunctionVersion.Undefined so
        /// callers can compare them without null checks.
        /// </summary>
        public FunctionVersion SetupFunctionVersion { get; set; } = SupportedFunctionVersion.Undefined;

        public FunctionVersion AuthBrowserFunctionVersion { get; set; } = SupportedFunctionVersion.Undefined;

        public FunctionVersion PullPrintBrowserFunctionVersion { get; set; } = SupportedFunctionVersion.Undefined;
        public KmDevice(IHostIpAddressResolver ipAddressResolver)
        {
            _ipAddressResolver = ipAddressResolver;
        }

        public string IpAddress
        {
            get { return _ipAddress; }
            set
            {
                // Null, empty or whitespace input is ignored and the previous address kept, so the
                // address cannot be cleared this way; before any valid assignment the getter
                // returns null.
                if (!string.IsNullOrWhiteSpace(value))
                {
                    _ipAddress = _ipAddressResolver.GetIPAddressFromIpOrHostname(value);
                }
            }
        }

        public string Hostname { get; set; }

        public string ServerIpAddresses { get; set; }

        public string ServerHostname { get; set; }

        public DeviceDescription DeviceDescription { get; set; }

        public Boolean? HasExtendedMemory { get; set; }
        public string Password { get; set; }
        public string OpenApiUsername { get; set; }
        public string OpenApiPassword { get; set; }


        public int OpenApiVersionMinor { get; set; }

        public string MacAddress { get; set; }

        public string Model { get; set; }

        public Collection<PaperType> SupportedMediaTypes { get; set; }
        public AuthStatusValue AuthStatus { get; set; }

        public InternalAuthStatusValue InternalAuthStatus { get; set; }

        public ScreenClass ScreenClass { get; set; }

        public bool EvritroAuthInstalled { get; set; }

        public bool EvritroPrintInstalled { get; set; }

        public DeviceInfo DeviceInfo { get; set; }

        public bool ScanToAppBrowserFunctionVersionExists { get; set; }
    }
}
