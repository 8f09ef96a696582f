namespace Mps.Client.Mfp.Km.Commons.Implementation
{
    using System.Collections.ObjectModel;

    using DRADEVIO.OpenAPISDK.CommonLibrary.Facade.DeviceInfos;
    using DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.DeviceDescriptionNS;
    using DRADEVIO.OpenAPISDK.SequenceSetupLibrary.IF.ApplicationInfoNS;

    using Mps.Client.Mfp.Km.Commons.Enums;
    using Mps.Client.Mfp.Km.Commons.Interface;
    using Mps.Client.Mfp.Service.Commons.Interfaces;

    /// <summary>
    /// The konica device.
    /// </summary>
    public class KmDevice : IKmDevice
    {
        /// <summary>
        /// The ip address.
        /// </summary>
        private string _ipAddress;

        /// <summary>
        /// The IP address resolver.
        /// </summary>
        private readonly IHostIpAddressResolver _ipAddressResolver;

        /// <summary>
        /// The installed applications.
        /// </summary>
        public ApplicationInfoCollection InstalledApplications { get; set; } = new ApplicationInfoCollection();

        /// <summary>
        /// The open api version major.
        /// </summary>
        public int OpenApiVersionMajor { get; set; } = 101; // Set to late version

        /// <summary>
        /// The software support status.
        /// </summary>
        public SupportStatus SoftwareSupportStatus { get; set; } = SupportStatus.Unknown;

        /// <summary>
        /// The supported function versions.
        /// </summary>
        public Collection<FunctionVersion> SupportedFunctionVersions { get; set; } =
            new Collection<FunctionVersion>();

        /// <summary>
        /// The setup function version.
        /// </summary>
        public FunctionVersion SetupFunctionVersion { get; set; } = Constants.SupportedFunctionVersion.Undefined;

        /// <summary>
        /// The auth browser function version.
        /// </summary>
        public FunctionVersion AuthBrowserFunctionVersion { get; set; } =
            Constants.SupportedFunctionVersion.Undefined;

        /// <summary>
        /// The pull print browser function version.
        /// </summary>
        public FunctionVersion PullPrintBrowserFunctionVersion { get; set; } =
            Constants.SupportedFunctionVersion.Undefined;

        /// <summary>
        /// Initializes a new instance of the <see cref="KmDevice"/> class.
        /// </summary>
        /// <param name="ipAddressResolver">
        /// The IP Address Resolver.
        /// </param>
        public KmDevice(IHostIpAddressResolver ipAddressResolver)
        {
            // InstalledApplications and SupportedFunctionVersions start as empty collections.
            // SupportedMediaTypes starts null, and so does HasExtendedMemory, where null is
            // distinct from false. The three function versions start at
            // Constants.SupportedFunctionVersion.Undefined. The IpAddress setter depends on the
            // resolver stored here.
            this._ipAddressResolver = ipAddressResolver;
        }

        /// <summary>
        /// Gets or sets the ip address.
        /// </summary>
        public string IpAddress
        {
            get
            {
                return this._ipAddress;
            }
            set
            {
                // Null, empty or whitespace values are ignored and the previous address is kept,
                // so the setter cannot clear the property.
                if (!string.IsNullOrWhiteSpace(value))
                {
                    // Stores the resolver's result rather than the raw input, so a hostname
                    // assigned here reads back as an IP address. Hostname is left unchanged.
                    this._ipAddress = this._ipAddressResolver.GetIPAddressFromIpOrHostname(value);
                }
            }
        }

        /// <summary>
        /// Gets or sets the hostname.
        /// </summary>
        public string Hostname { get; set; }

        /// <summary>
        /// Gets or sets the ip address of the IWS server, that this device is mapped to in EvritroConsole.
        /// </summary>
        public string ServerIpAddresses { get; set; }

        /// <summary>
        /// Gets or sets the hostname of the IWS server, that this device is mapped to in EvritroConsole.
        /// </summary>
        public string ServerHostname { get; set; }

        /// <summary>
        /// Gets or sets the device description.
        /// </summary>
        public DeviceDescription DeviceDescription { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the device has the extended RAM required for this version of
        /// the application.
        /// </summary>
        public bool? HasExtendedMemory { get; set; }

        /// <summary>
        /// Gets or sets the password.
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// Gets or sets the openapi username.
        /// </summary>
        public string OpenApiUsername { get; set; }

        /// <summary>
        /// Gets or sets the openapi password.
        /// </summary>
        public string OpenApiPassword { get; set; }

        /// <summary>
        /// Gets or sets the openapi version minor.
        /// </summary>
        public int OpenApiVersionMinor { get; set; }

        /// <summary>
        /// Gets or sets the macaddress.
        /// </summary>
        public string MacAddress { get; set; }

        /// <summary>
        /// Gets or sets the model.
        /// </summary>
        public string Model { get; set; }

        /// <summary>
        /// Gets or sets the supported media types.
        /// </summary>
        public Collection<PaperType> SupportedMediaTypes { get; set; }

        /// <summary>
        /// Gets or sets the authentication status.
        /// </summary>
        public AuthStatusValue AuthStatus { get; set; }

        /// <summary>
        /// Gets or sets the internal authentication status.
        /// </summary>
        public InternalAuthStatusValue InternalAuthStatus { get; set; }

        /// <summary>
        /// Gets or sets the screen class.
        /// </summary>
        public ScreenClass ScreenClass { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [is auth installed].
        /// </summary>
        public bool EvritroAuthInstalled { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [is pull print installed].
        /// </summary>
        public bool EvritroPrintInstalled { get; set; }

        /// <summary>
        ///     Gets or sets a reference to the OpenAPI wrapper used for device communication
        /// </summary>
        public DeviceInfo DeviceInfo { get; set; }
    }
}
