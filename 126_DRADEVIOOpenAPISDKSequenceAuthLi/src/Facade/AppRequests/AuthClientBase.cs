/*
 * Base client that keeps one device's connection, authentication, version and log settings and
 * sends authentication and user-property requests to that device through a MainControlManager. The
 * public setters and the Init methods write into private setting objects and raise a dirty flag.
 * Each request method then calls UpdateMainControlManagerSetting, which pushes the log setting and
 * the communication setting to the manager only when something differs. After the manager call,
 * CheckConnectionResult turns a non-success StatusInfo into an SDK exception. SetClientProtocol
 * either reads the port and versions from the device's description or takes them from the caller's
 * protocol object.
 */
using System;
using System.Net;
using DRADEVIO.OpenAPISDK.CommonLibrary;
using DRADEVIO.OpenAPISDK.CommonLibrary.Facade;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.DeviceLoginSettingNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.Common.FunctionVersionNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.DeviceCommunicationSettingNS;
using SslProtocolType = DRADEVIO.OpenAPISDK.CommonLibrary.Facade.SslProtocolType;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.CommonLibrarySettingNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqChangeAuthenticationSettingNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqCloseCostCenterResetScreenNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqChangeScreenNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqClearUserPropertiesNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqConfirmNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqGetUserPropertiesNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqLoginNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqLogoutNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqLogoutUserNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ReqResetCostCenterNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResConfirmNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.ResGetUserPropertiesNS;
using DRADEVIO.OpenAPISDK.SequenceAuthLibrary.IF.StatusInfoNS;
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.DeviceDescriptionSettingNS;
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.DeviceDescriptionNS;
using DRADEVIO.OpenAPISDK.SequenceCommonLibrary.IF.ResultStatusNS;
using FunctionVersion = DRADEVIO.OpenAPISDK.CommonLibrary.Facade.FunctionVersion;


namespace DRADEVIO.OpenAPISDK.SequenceAuthLibrary.Facade.AppRequests
{
  /// <summary>
  /// Subclasses supply the application type; the manager field is protected so they can send their
  /// own requests, but they should call UpdateMainControlManagerSetting first, as every request
  /// method here except LogoutAdmin does.
  /// </summary>
  internal abstract class AuthClientBase : IOpenAPIClient
  {
    #region Private Fields

    /// <summary>
    /// Fixed at construction; the FunctionVersion setter rejects any value with a different
    /// application type.
    /// </summary>
    private ApplicationType m_ApplicationType;
    /// <summary>
    /// Created from the IP address in the constructor and never replaced, so IPAddress always
    /// reports the address this client was built with.
    /// </summary>
    protected MainControlManager m_MainControlManager;
    /// <summary>
    /// Live communication setting handed to the manager; Port, Ssl, timeout, certificate, SSL
    /// protocol type and proxy address are written straight into it, while versions, authentication
    /// and proxy credentials are copied in only by UpdateMainControlManagerSetting.
    /// </summary>
    private DeviceCommunicationSetting m_RequestSetting;
    /// <summary>
    /// Log setting mirrored from SDKServicePointManager.Log and re-sent only when that global log
    /// setting changes.
    /// </summary>
    private CommonLibrarySetting m_LogSetting;

    /// <summary>
    /// Dirty flag set by setters and Init methods when a value changes; only
    /// UpdateMainControlManagerSetting clears it, after it has re-sent the communication setting.
    /// </summary>
    private bool m_UpdatedSetting;

    /// <summary>
    /// Staging copies of values that m_RequestSetting stores as strings or inside nested objects;
    /// UpdateMainControlManagerSetting converts and copies them across.
    /// </summary>
    private FunctionVersion m_FunctionVersion;
    private OpenAPIAuthenticationSetting m_OpenAPIAuthentication;
    private OpenAPIVersionSetting m_OpenAPIVersion;
    private System.Net.NetworkCredential m_ProxyCredentials;

    #endregion

    #region Private Functions

    /// <summary>
    /// Detects changes the dirty flag can miss, such as a caller mutating the object returned by
    /// OpenAPIAuthentication or OpenAPIVersion in place. Port, Ssl, timeout, certificate and proxy
    /// values are not compared here, so their setters must raise m_UpdatedSetting themselves.
    /// </summary>
    private bool CheckSettingUpdated()
    {
      if (m_RequestSetting.SendSetting.OpenAPIAuthentication.UserName != m_OpenAPIAuthentication.LoginName)
        return true;

      if (m_RequestSetting.SendSetting.OpenAPIAuthentication.Password != m_OpenAPIAuthentication.Password)
        return true;

      // Versions are held as ints in the staging objects but as strings in the request setting, so
      // they are compared through ToString, e.g. a Major of 2 matches only the string "2".
      if (m_RequestSetting.SendSetting.OpenAPIVersion.ProtocolVersion.Major != m_OpenAPIVersion.Major.ToString())
        return true;

      if (m_RequestSetting.SendSetting.OpenAPIVersion.ProtocolVersion.Minor != m_OpenAPIVersion.Minor.ToString())
        return true;

      if (m_RequestSetting.FunctionVersionSetting.FunctionVersion.Major != m_FunctionVersion.Major.ToString())
        return true;

      if (m_RequestSetting.FunctionVersionSetting.FunctionVersion.Minor != m_FunctionVersion.Minor.ToString())
        return true;

      if (m_RequestSetting.FunctionVersionSetting.FunctionVersion.Special != m_FunctionVersion.Special)
        return true;

      return false;
    }

    /// <summary>
    /// Compares the last log setting sent against the current global SDK log configuration; the log
    /// level is compared by its int value.
    /// </summary>
    private bool CheckLogSettingUpdated()
    {
      if (m_LogSetting.LogInfo.OutputType != (int)SDKServicePointManager.Log.LogLevel)
        return true;

      if (m_LogSetting.LogInfo.OutputFolder != SDKServicePointManager.Log.OutputDirectory)
        return true;

      if (m_LogSetting.LogInfo.MaxSize != SDKServicePointManager.Log.MaxFileSize)
        return true;

      return false;
    }

    /// <summary>
    /// Must run before each manager call so that pending changes reach the manager. The log block
    /// also runs when the manager has no CommonLibrarySetting yet, which covers the first call.
    /// </summary>
    protected void UpdateMainControlManagerSetting()
    {
      if (CheckLogSettingUpdated() || m_MainControlManager.CommonLibrarySetting == null)
      {
        m_LogSetting.LogInfo.OutputType = (int)SDKServicePointManager.Log.LogLevel;
        m_LogSetting.LogInfo.OutputFolder = SDKServicePointManager.Log.OutputDirectory;
        m_LogSetting.LogInfo.MaxSize = SDKServicePointManager.Log.MaxFileSize;

        m_MainControlManager.InitCommonLibrarySetting(m_LogSetting);
      }

      // Both sources are checked: the flag covers fields that CheckSettingUpdated does not
      // compare, and the comparison covers in-place edits that never went through a setter.
      if (m_UpdatedSetting || CheckSettingUpdated())
      {
        m_RequestSetting.FunctionVersionSetting.FunctionVersion.Major = m_FunctionVersion.Major.ToString();
        m_RequestSetting.FunctionVersionSetting.FunctionVersion.Minor = m_FunctionVersion.Minor.ToString();
        m_RequestSetting.FunctionVersionSetting.FunctionVersion.Special = m_FunctionVersion.Special;

        m_RequestSetting.SendSetting.OpenAPIAuthentication.UserName = m_OpenAPIAuthentication.LoginName;
        m_RequestSetting.SendSetting.OpenAPIAuthentication.Password = m_OpenAPIAuthentication.Password;
        m_RequestSetting.SendSetting.OpenAPIVersion.ProtocolVersion.Major = m_OpenAPIVersion.Major.ToString();
        m_RequestSetting.SendSetting.OpenAPIVersion.ProtocolVersion.Minor = m_OpenAPIVersion.Minor.ToString();
        // Proxy credentials reach the request setting here, so a ProxyCredentials change takes
        // effect only on the next request or Init call.
        m_RequestSetting.SendSetting.ProxySetting.Credentials = m_ProxyCredentials;

        m_MainControlManager.InitDeviceCommunicationSetting(m_RequestSetting);

        // Cleared only after InitDeviceCommunicationSetting returns; if that call throws, the flag
        // stays set and the next request pushes again.
        m_UpdatedSetting = false;
      }
    }

    /// <summary>
    /// A TotalStatus of "1" returns at once. Otherwise the first entry in ErrorInfoList is turned
    /// into an exception: StatusID "1" gives a NACK exception with the process name and error code,
    /// any other StatusID gives a fault exception built from the SOAP-style fault fields. Because
    /// both branches throw, later entries are never examined, and an empty list returns without
    /// throwing.
    /// </summary>
    protected static void CheckConnectionResult(StatusInfo statusInfo)
    {
      if (statusInfo.TotalStatus == "1")
        return;

      foreach (StatusErrorInfo e in statusInfo.ErrorInfoList.StatusErrorInfo)
      {
        if (e.StatusID == "1")
        {
          throw new SDKLibraryNackException(e.ProcessName, e.Result.ErrorInfo.Code, e.Result.ErrorInfo.Description);
        }
        else
        {
          throw new SDKLibraryFaultException(e.Fault.faultcode, e.Fault.faultstring, new FaultDetail(e.Fault.detail.Result.FaultRequest, e.Fault.detail.Result.ErrorDetails, e.Fault.detail.Result.ErrorDescription));
        }
      }
    }

    #endregion

    #region Internal Functions

    /// <summary>
    /// Applies a caller's protocol object to this client. With UseDeviceDescription, the port, SSL
    /// flag and versions come from the device and are written back into the protocol object so the
    /// caller can see them. Otherwise they are taken from the protocol. Timeout, proxy,
    /// authentication, certificate and SSL protocol type are always taken from the protocol.
    /// </summary>
    internal void SetClientProtocol(OpenAPIClientProtocol protocol)
    {
      // A failed description fetch throws instead of falling back to the protocol's values, so the
      // client is never left half-configured from two sources.
      if (protocol.UseDeviceDescription == true)
      {
        if (InitSettingWithDeviceDescription() == true)
        {
          protocol.Port = Port;
          protocol.Ssl = Ssl;
          protocol.OpenAPIVersion.Major = OpenAPIVersion.Major;
          protocol.OpenAPIVersion.Minor = OpenAPIVersion.Minor;
          protocol.FunctionVersion.ApplicationType = FunctionVersion.ApplicationType;
          protocol.FunctionVersion.Major = FunctionVersion.Major;
          protocol.FunctionVersion.Minor = FunctionVersion.Minor;
          protocol.FunctionVersion.Special = FunctionVersion.Special;
        }
        else
        {
          throw new SDKLibraryException("Failed to get Device Description from MFP.");
        }
      }
      else
      {
        // These go through the property setters, which raise the dirty flag; the FunctionVersion
        // setter throws if the protocol's application type differs from this client's, and the
        // version setters throw on null.
        Port = protocol.Port;
        Ssl = protocol.Ssl;
        OpenAPIVersion = protocol.OpenAPIVersion;
        FunctionVersion = protocol.FunctionVersion;
      }

      // The timeout is always taken from the protocol, even when the device description supplied
      // the port and versions.
      RequestTimeout = protocol.RequestTimeout;

      ProxyUri = protocol.ProxyUri;
      // A null ProxyUri disables the proxy through the setter and skips the credentials, so any
      // earlier credentials stay in m_ProxyCredentials.
      if (ProxyUri != null)
      {
        // A null credential from the protocol becomes an empty-name, empty-password credential, so
        // m_ProxyCredentials is not null after this step.
        ProxyCredentials = protocol.ProxyCredentials ?? new System.Net.NetworkCredential(string.Empty, string.Empty);
        if (ProxyCredentials != null)
        {
          // Only a credential with both a user name and a password is written directly into the
          // request setting here; in every case the next UpdateMainControlManagerSetting copies
          // m_ProxyCredentials over it anyway.
          if (string.IsNullOrEmpty(ProxyCredentials.UserName) == false && string.IsNullOrEmpty(ProxyCredentials.Password) == false)
          {
            m_RequestSetting.SendSetting.ProxySetting.Credentials = ProxyCredentials;
          }
        }
      }

      OpenAPIAuthentication = protocol.OpenAPIAuthentication;

      // A null certificate path is stored as an empty string.
      if (protocol.CertificateFile != null)
      {
        CertificateFile = protocol.CertificateFile;
      }
      else
      {
        CertificateFile = string.Empty;
      }

      SslProtocolType = protocol.SslProtocolType;
    }

    #endregion

    #region Public Constructors

    /// <summary>
    /// Builds every nested setting object up front so the rest of the class can dereference them
    /// without null checks, then loads the global defaults. The constructor already pushes settings
    /// to the manager, so it can throw if that push fails.
    /// </summary>
    public AuthClientBase(string ipAddress, ApplicationType applicationType)
    {
      m_ApplicationType = applicationType;

      // Only the IP address is given to the manager here; everything else arrives later through
      // the Init calls.
      m_MainControlManager = new MainControlManager(ipAddress);

      m_OpenAPIAuthentication = new OpenAPIAuthenticationSetting();
      m_OpenAPIVersion = new OpenAPIVersionSetting();
      m_FunctionVersion = new FunctionVersion();
      m_FunctionVersion.ApplicationType = m_ApplicationType;

      m_LogSetting = new CommonLibrarySetting();
      m_LogSetting.LogInfo = new IF.CommonLibrarySettingNS.LogInfo();

      // The FunctionVersion inside the request setting stores the application type as the decimal
      // string of the enum's int value.
      m_RequestSetting = new DeviceCommunicationSetting();

      m_RequestSetting.ReceiveSetting = new IF.DeviceCommunicationSettingNS.ReceiveSetting();

      m_RequestSetting.FunctionVersionSetting = new FunctionVersionSetting();
      m_RequestSetting.FunctionVersionSetting.FunctionVersion = new IF.Common.FunctionVersionNS.FunctionVersion();
      m_RequestSetting.FunctionVersionSetting.FunctionVersion.ApplicationType = ((int)m_ApplicationType).ToString();
      m_RequestSetting.FunctionVersionSetting.FunctionVersion.Special = string.Empty;

      m_RequestSetting.SendSetting = new SendSetting();
      m_RequestSetting.SendSetting.OpenAPIAuthentication = new OpenAPIAuthentication();
      m_RequestSetting.SendSetting.OpenAPIVersion = new OpenAPIVersion();
      m_RequestSetting.SendSetting.OpenAPIVersion.ProtocolVersion = new IF.DeviceCommunicationSettingNS.ProtocolVersion();
      m_RequestSetting.SendSetting.OpenAPIVersion.ImplementVersion = new IF.DeviceCommunicationSettingNS.ImplementVersion();
      m_RequestSetting.SendSetting.OpenAPIVersion.ImplementVersion.DeviceCustomize = string.Empty;
      m_RequestSetting.SendSetting.OpenAPIVersion.ImplementVersion.Core = string.Empty;
      m_RequestSetting.SendSetting.ProxySetting = new IF.DeviceCommunicationSettingNS.ProxySetting();
      m_RequestSetting.SendSetting.ProxySetting.Credentials = new System.Net.NetworkCredential(string.Empty, string.Empty);

      // Operator credentials used for device login; LoginAdmin and the overloads that take an
      // admin password replace UserPassword and raise the dirty flag only when it differs.
      m_RequestSetting.DeviceLoginSetting = new DeviceLoginSetting();
      m_RequestSetting.DeviceLoginSetting.DeviceLock = "1";
      m_RequestSetting.DeviceLoginSetting.OperatorInfo = new IF.Common.DeviceLoginSettingNS.OperatorInfo();
      m_RequestSetting.DeviceLoginSetting.OperatorInfo.UserName = "Admin";
      m_RequestSetting.DeviceLoginSetting.OperatorInfo.UserPassword = "12345678";

      // Starts as an empty credential rather than null, so the null branches of the
      // ProxyCredentials setter are not hit by default.
      m_ProxyCredentials = new System.Net.NetworkCredential(string.Empty, string.Empty);

      // Runs last because it reads the objects created above and pushes the result to the manager.
      InitSettingWithDefault();
    }

    #endregion

    #region Public Functions

    /// <summary>
    /// Resets every setting from the global SDKServicePointManager configuration and sends it to
    /// the manager at once. It does not reset the proxy when the global ProxyUri is null, so a
    /// proxy set earlier stays enabled.
    /// </summary>
    public void InitSettingWithDefault()
    {
      m_LogSetting.LogInfo.OutputType = (int)SDKServicePointManager.Log.LogLevel;
      m_LogSetting.LogInfo.OutputFolder = SDKServicePointManager.Log.OutputDirectory;
      m_LogSetting.LogInfo.MaxSize = SDKServicePointManager.Log.MaxFileSize;

      // Receive settings, for the server side, are written directly and are not watched by any
      // setter; only the forced push at the end delivers them.
      m_RequestSetting.ReceiveSetting.Port = SDKServicePointManager.Server.Port;
      m_RequestSetting.ReceiveSetting.Ssl = SDKServicePointManager.Server.Ssl;
      m_RequestSetting.ReceiveSetting.Timeout = SDKServicePointManager.Server.ReceiveTimeout;
      m_RequestSetting.ReceiveSetting.KeepAliveTimeout = SDKServicePointManager.Server.KeepAliveTimeout;
      m_RequestSetting.ReceiveSetting.CertificateFilePath = SDKServicePointManager.Server.CertificateFilePath;
      m_RequestSetting.ReceiveSetting.ClientCertificateRequired = SDKServicePointManager.Server.ClientCertificateRequired;
      m_RequestSetting.ReceiveSetting.SslProtocolType = SDKServicePointManager.Server.SslProtocolType;

      m_OpenAPIAuthentication.LoginName = SDKServicePointManager.OpenAPIAuthentication.LoginName;
      m_OpenAPIAuthentication.Password = SDKServicePointManager.OpenAPIAuthentication.Password;

      m_RequestSetting.SendSetting.Port = SDKServicePointManager.Client.Port;
      m_RequestSetting.SendSetting.Ssl = SDKServicePointManager.Client.Ssl;
      m_RequestSetting.SendSetting.CertificateFile = SDKServicePointManager.Client.CertificateFile;
      m_RequestSetting.SendSetting.SslProtocolType = SDKServicePointManager.Client.SslProtocolType;
      m_RequestSetting.SendSetting.Timeout = SDKServicePointManager.Client.RequestTimeout;

      m_OpenAPIVersion.Major = SDKServicePointManager.OpenAPIVersion.Major;
      m_OpenAPIVersion.Minor = SDKServicePointManager.OpenAPIVersion.Minor;

      // The global proxy credentials are copied field by field into a new credential, so later
      // changes to the global object do not reach this client.
      if (SDKServicePointManager.Client.ProxyUri != null)
      {
        ProxyUri = SDKServicePointManager.Client.ProxyUri;
        ProxyCredentials = new System.Net.NetworkCredential(string.Empty, string.Empty);
        ProxyCredentials.UserName = SDKServicePointManager.Client.ProxyCredentials.UserName;
        ProxyCredentials.Password = SDKServicePointManager.Client.ProxyCredentials.Password;
      }

      // Scans every known function version except Undefine and keeps the one whose application
      // type matches this client. If several match, the last one in enum order wins because each
      // match overwrites the previous one. If none match, the current FunctionVersion values stay.
      foreach (FunctionVersionManager.EnumVersion version in Enum.GetValues(typeof(FunctionVersionManager.EnumVersion)))
      {
        if (version != FunctionVersionManager.EnumVersion.Undefine)
        {
          IF.Common.FunctionVersionNS.FunctionVersion functionVersion = FunctionVersionManager.ToFunctionVersion(version);
          if (functionVersion.ApplicationType == ((int)m_ApplicationType).ToString())
          {
            m_FunctionVersion.Major = int.Parse(functionVersion.Major);
            m_FunctionVersion.Minor = int.Parse(functionVersion.Minor);
            m_FunctionVersion.Special = functionVersion.Special;
          }
        }
      }

      // Forces a push even when the comparisons would find no difference, because the receive
      // settings written above are never compared.
      m_UpdatedSetting = true;

      UpdateMainControlManagerSetting();
    }

    /// <summary>
    /// Reads the device description over the network through the current proxy settings, then
    /// chooses the port, SSL flag, highest OpenAPI version and highest supported function version
    /// for this application type. Returns false when the fetch reports status "2" or gives no
    /// description. Missing sections are skipped and leave the earlier values in place.
    /// </summary>
    public bool InitSettingWithDeviceDescription()
    {
      DeviceDescriptionSetting setting = new DeviceDescriptionSetting();
      // Uses the proxy address and credentials already stored on this client, so any proxy must be
      // set before this call.
      setting.IPAddress = m_MainControlManager.AddressInfo.IPAddress;

      setting.ProxySetting = new SequenceCommonLibrary.IF.DeviceDescriptionSettingNS.ProxySetting();
      setting.ProxySetting.Enable = m_RequestSetting.SendSetting.ProxySetting.Enable;
      setting.ProxySetting.ProxyAddress = m_RequestSetting.SendSetting.ProxySetting.ProxyAddress;
      setting.ProxySetting.Credentials = new System.Net.NetworkCredential(string.Empty, string.Empty);
      setting.ProxySetting.Credentials.UserName = m_ProxyCredentials.UserName;
      setting.ProxySetting.Credentials.Password = m_ProxyCredentials.Password;

      SequenceCommonLibrary.DeviceDescriptionManager ddManager = new SequenceCommonLibrary.DeviceDescriptionManager();

      DeviceDescription deviceDescription = new DeviceDescription();

      // The description comes back through the ref argument, and the manager may replace it with
      // null, which is checked next.
      ResultStatus resultStatus = ddManager.GetDeviceDescription(setting, ref deviceDescription);
      if (resultStatus.ResultStatusInfo == "2")
      {
        return false;
      }

      // A null description is treated like a failed fetch.
      if (deviceDescription == null)
      {
        return false;
      }

      if (deviceDescription.Configuration != null)
      {
        if (deviceDescription.Configuration.OpenApiConfiguration != null)
        {
          m_RequestSetting.SendSetting.Port = deviceDescription.Configuration.OpenApiConfiguration.PortNo;
          m_RequestSetting.SendSetting.Ssl = deviceDescription.Configuration.OpenApiConfiguration.Ssl;

          if (deviceDescription.Configuration.SupportVersionList != null)
          {
            if (deviceDescription.Configuration.SupportVersionList.SupportVersion != null)
            {
              // Picks the highest protocol version: the higher Major wins, and on equal Major the
              // higher Minor wins. For supported versions 1.5, 2.0 and 2.3 the result is 2.3. On
              // an exact tie the first one listed is kept.
              OpenApiVersion targetOpenApiVersion = null;
              foreach (SupportVersion supportItem in deviceDescription.Configuration.SupportVersionList.SupportVersion)
              {
                if (targetOpenApiVersion == null)
                {
                  targetOpenApiVersion = supportItem.OpenApiVersion;
                }
                else
                {
                  if (targetOpenApiVersion.ProtocolVersion.Major < supportItem.OpenApiVersion.ProtocolVersion.Major)
                  {
                    targetOpenApiVersion = supportItem.OpenApiVersion;
                  }
                  else if (targetOpenApiVersion.ProtocolVersion.Major == supportItem.OpenApiVersion.ProtocolVersion.Major && targetOpenApiVersion.ProtocolVersion.Minor < supportItem.OpenApiVersion.ProtocolVersion.Minor)
                  {
                    targetOpenApiVersion = supportItem.OpenApiVersion;
                  }
                }
              }
              // The implement version, core and device customize, is written straight into the
              // request setting; the protocol version goes into m_OpenAPIVersion and is copied
              // across by UpdateMainControlManagerSetting.
              if (targetOpenApiVersion != null)
              {
                m_OpenAPIVersion.Major = (int)targetOpenApiVersion.ProtocolVersion.Major;
                m_OpenAPIVersion.Minor = (int)targetOpenApiVersion.ProtocolVersion.Minor;

                if (targetOpenApiVersion.ImplementVersion != null)
                {
                  m_RequestSetting.SendSetting.OpenAPIVersion.ImplementVersion.Core = targetOpenApiVersion.ImplementVersion.Core;
                  m_RequestSetting.SendSetting.OpenAPIVersion.ImplementVersion.DeviceCustomize = targetOpenApiVersion.ImplementVersion.DeviceCustomize;
                }
              }
            }
          }
        }
      }

      // Only function entries whose numeric Type equals this client's application type and that
      // FunctionVersionManager reports as supported are considered.
      if (deviceDescription.External != null)
      {
        if (deviceDescription.External.FunctionInfoList.FunctionInfo != null)
        {
          FunctionInfo targetFunctionInfo = null;
          foreach (FunctionInfo functionInfo in deviceDescription.External.FunctionInfoList.FunctionInfo)
          {
            if (((int)m_ApplicationType).ToString() == functionInfo.Type.ToString() && FunctionVersionManager.IsSupportedFunctionVersion(functionInfo))
            {
              if (targetFunctionInfo == null)
              {
                targetFunctionInfo = functionInfo;
              }
              else
              {
                // Same rule as for the OpenAPI version: the highest Major wins, then the highest
                // Minor, and the first one listed wins ties.
                if (targetFunctionInfo.FunctionVersion.Major < functionInfo.FunctionVersion.Major)
                {
                  targetFunctionInfo = functionInfo;
                }
                else if (functionInfo.FunctionVersion.Major == targetFunctionInfo.FunctionVersion.Major && targetFunctionInfo.FunctionVersion.Minor < functionInfo.FunctionVersion.Minor)
                {
                  targetFunctionInfo = functionInfo;
                }
              }
            }
          }

          if (targetFunctionInfo != null)
          {
            m_FunctionVersion.Major = (int)targetFunctionInfo.FunctionVersion.Major;
            m_FunctionVersion.Minor = (int)targetFunctionInfo.FunctionVersion.Minor;
            // A function version taken from the device always gets an empty Special part.
            m_FunctionVersion.Special = "";
          }
        }
      }

      // Forces the push because the port, SSL flag and implement version were written directly,
      // bypassing the setters.
      m_UpdatedSetting = true;

      UpdateMainControlManagerSetting();

      return true;
    }

    /// <summary>
    /// Sends a status confirm request and returns false on any exception. That includes failures to
    /// push settings as well as NACK and fault results from CheckConnectionResult.
    /// </summary>
    public bool IsDeviceAlive()
    {
      try
      {
        ConfirmDeviceStatusRequest request = new ConfirmDeviceStatusRequest();
        ConfirmStatus(request);

        return true;
      }
      catch
      {
        return false;
      }
    }

    /// <summary>
    /// A request that already carries a BaseObject is sent as it is; otherwise the request converts
    /// itself into the protocol object. The same pattern is used by every request method below.
    /// </summary>
    public void DeleteUserProperties(DeleteUserPropertiesRequest request)
    {
      UpdateMainControlManagerSetting();

      StatusInfo statusInfo;

      if (request.BaseObject != null)
      {
        statusInfo = m_MainControlManager.ClearUserProperties(request.BaseObject);
      }
      else
      {
        statusInfo = m_MainControlManager.ClearUserProperties(request.ToReqClearUserProperties());
      }

      CheckConnectionResult(statusInfo);
    }

    /// <summary>
    /// The admin password is compared with the stored operator password so that the settings are
    /// re-sent only when it actually changes. The new password then stays in effect for all later
    /// requests.
    /// </summary>
    public void DeleteUserProperties(DeleteUserPropertiesRequest request, string adminPassword)
    {
      if (m_RequestSetting.DeviceLoginSetting.OperatorInfo.UserPassword != adminPassword)
      {
        m_RequestSetting.DeviceLoginSetting.OperatorInfo.UserPassword = adminPassword;
        m_UpdatedSetting = true;
      }

      UpdateMainControlManagerSetting();

      StatusInfo statusInfo;

      if (request.BaseObject != null)
      {
        statusInfo = m_MainControlManager.ClearUserProperties(request.BaseObject);
      }
      else
      {
        statusInfo = m_MainControlManager.ClearUserProperties(request.ToReqClearUserProperties());
      }

      CheckConnectionResult(statusInfo);
    }

    /// <summary>
    /// Goes through the manager's ClearUserProperties operation, the same one DeleteUserProperties
    /// uses; only the request's conversion method decides what is cleared.
    /// </summary>
    public void DeleteUserBox(DeleteUserBoxRequest request)
    {
      UpdateMainControlManagerSetting();

      StatusInfo statusInfo;

      if (request.BaseObject != null)
      {
        statusInfo = m_MainControlManager.ClearUserProperties(request.BaseObject);
      }
      else
      {
        statusInfo = m_MainControlManager.ClearUserProperties(request.ToReqClearUserProperties());
      }

      CheckConnectionResult(statusInfo);
    }

    public void DeleteUserBox(DeleteUserBoxRequest request, string adminPassword)
    {
      if (m_RequestSetting.DeviceLoginSetting.OperatorInfo.UserPassword != adminPassword)
      {
        m_RequestSetting.DeviceLoginSetting.OperatorInfo.UserPassword = adminPassword;
        m_UpdatedSetting = true;
      }

      UpdateMainControlManagerSetting();

      StatusInfo statusInfo;

      if (request.BaseObject != null)
      {
        statusInfo = m_MainControlManager.ClearUserProperties(request.BaseObject);
      }
      else
      {
        statusInfo = m_MainControlManager.ClearUserProperties(request.ToReqClearUserProperties());
      }

      CheckConnectionResult(statusInfo);
    }

    /// <summary>
    /// The manager fills the ref response object, and the request converts it into the returned
    /// info object only after CheckConnectionResult has passed, so a failed call never returns
    /// partial data.
    /// </summary>
    public UserAcquisitionInfo GetUserProperties(GetUserPropertiesRequest request, string adminPassword)
    {
      ResGetUserProperties res = new ResGetUserProperties();

      if (m_RequestSetting.DeviceLoginSetting.OperatorInfo.UserPassword != adminPassword)
      {
        m_RequestSetting.DeviceLoginSetting.OperatorInfo.UserPassword = adminPassword;
        m_UpdatedSetting = true;
      }

      UpdateMainControlManagerSetting();

      StatusInfo statusInfo;

      if (request.BaseObject != null)
      {
        statusInfo = m_MainControlManager.GetUserProperties(request.BaseObject, ref res);
      }
      else
      {
        statusInfo = m_MainControlManager.GetUserProperties(request.ToReqGetUserProperties(), ref res);
      }

      CheckConnectionResult(statusInfo);

      return request.ToUserAcquisitionInfo(res);
    }

    /// <summary>
    /// Uses the same GetUserProperties device operation as GetUserProperties but builds the query
    /// with ToEachAttributeAcquisitionDetail and converts the response with ToUserAttributesInfo.
    /// </summary>
    public UserAttributeAcquisitionInfo GetUserAttributes(GetUserAttributeRequest request, string adminPassword)
    {
      ResGetUserProperties res = new ResGetUserProperties();

      if (m_RequestSetting.DeviceLoginSetting.OperatorInfo.UserPassword != adminPassword)
      {
        m_RequestSetting.DeviceLoginSetting.OperatorInfo.UserPassword = adminPassword;
        m_UpdatedSetting = true;
      }

      UpdateMainControlManagerSetting();

      StatusInfo statusInfo;

      if (request.BaseObject != null)
      {
        statusInfo = m_MainControlManager.GetUserProperties(request.BaseObject, ref res);
      }
      else
      {
        statusInfo = m_MainControlManager.GetUserProperties(request.ToEachAttributeAcquisitionDetail(), ref res);
      }

      CheckConnectionResult(statusInfo);

      return request.ToUserAttributesInfo(res);
    }

    /// <summary>
    /// The filled confirm response is not returned; only the success or failure of the call
    /// matters, which IsDeviceAlive relies on.
    /// </summary>
    public void ConfirmStatus(ConfirmStatusRequest request)
    {
      UpdateMainControlManagerSetting();

      ResConfirm resConfirm = new ResConfirm();

      StatusInfo statusInfo;

      if (request.BaseObject != null)
      {
        statusInfo = m_MainControlManager.Confirm(request.BaseObject, ref resConfirm);
      }
      else
      {
        statusInfo = m_MainControlManager.Confirm(request.ToReqConfirm(), ref resConfirm);
      }

      CheckConnectionResult(statusInfo);
    }

    /// <summary>
    /// Sends a panel screen change.
    /// </summary>
    public void ChangePanelScreen(ChangePanelScreenRequest request)
    {
      UpdateMainControlManagerSetting();

      StatusInfo statusInfo;
      if (request.BaseObject != null)
      {
        statusInfo = m_MainControlManager.ChangeScreen(request.BaseObject);
      }
      else
      {
        statusInfo = m_MainControlManager.ChangeScreen(request.ToReqChangeScreen());
      }

      CheckConnectionResult(statusInfo);
    }

    /// <summary>
    /// Changing the authentication setting uses the operator password given here, which replaces
    /// the stored one if it differs.
    /// </summary>
    public void ChangeAuthenticationSetting(ChangeAuthenticationSettingRequest request, string adminPassword)
    {
      if (m_RequestSetting.DeviceLoginSetting.OperatorInfo.UserPassword != adminPassword)
      {
        m_RequestSetting.DeviceLoginSetting.OperatorInfo.UserPassword = adminPassword;
        m_UpdatedSetting = true;
      }

      UpdateMainControlManagerSetting();

      StatusInfo statusInfo;

      if (request.BaseObject != null)
      {
        statusInfo = m_MainControlManager.ChangeAuthenticationSetting(request.BaseObject);
      }
      else
      {
        statusInfo = m_MainControlManager.ChangeAuthenticationSetting(request.ToReqChangeAuthenticationSetting());
      }

      CheckConnectionResult(statusInfo);
    }

    /// <summary>
    /// Like the other request methods, it throws through CheckConnectionResult when the device does
    /// not report success.
    /// </summary>
    public void CloseCostCenterResetScreen(CloseCostCenterResetScreenRequest request)
    {
      UpdateMainControlManagerSetting();

      StatusInfo statusInfo;

      if (request.BaseObject != null)
      {
        statusInfo = m_MainControlManager.CloseCostCenterResetScreen(request.BaseObject);
      }
      else
      {
        statusInfo = m_MainControlManager.CloseCostCenterResetScreen(request.ToReqCloseCostCenterResetScreen());
      }

      CheckConnectionResult(statusInfo);
    }

    /// <summary>
    /// Calls the manager's ResetCostCenter operation with the request's converted object.
    /// </summary>
    public void CostCenterReset(CostCenterResetRequest request)
    {
      UpdateMainControlManagerSetting();

      StatusInfo statusInfo;

      if (request.BaseObject != null)
      {
        statusInfo = m_MainControlManager.ResetCostCenter(request.BaseObject);
      }
      else
      {
        statusInfo = m_MainControlManager.ResetCostCenter(request.ToReqResetCostCenter());
      }

      CheckConnectionResult(statusInfo);
    }

    /// <summary>
    /// Logs out a device user.
    /// </summary>
    public void LogoutUser(LogoutUserRequest request)
    {
      UpdateMainControlManagerSetting();

      StatusInfo statusInfo;

      if (request.BaseObject != null)
      {
        statusInfo = m_MainControlManager.UserLogout(request.BaseObject);
      }
      else
      {
        statusInfo = m_MainControlManager.UserLogout(request.ToReqLogoutRequest());
      }

      CheckConnectionResult(statusInfo);
    }

    /// <summary>
    /// Logs in as the device operator with the given password; the manager takes the operator
    /// credentials from the setting pushed just before.
    /// </summary>
    public void LoginAdmin(string adminPassword)
    {
      if (m_RequestSetting.DeviceLoginSetting.OperatorInfo.UserPassword != adminPassword)
      {
        m_RequestSetting.DeviceLoginSetting.OperatorInfo.UserPassword = adminPassword;
        m_UpdatedSetting = true;
      }

      UpdateMainControlManagerSetting();

      StatusInfo statusInfo = m_MainControlManager.Login();

      CheckConnectionResult(statusInfo);
    }

    /// <summary>
    /// Does not call UpdateMainControlManagerSetting, so it uses whatever setting the manager last
    /// received, normally the one from LoginAdmin.
    /// </summary>
    public void LogoutAdmin()
    {
      StatusInfo statusInfo = m_MainControlManager.Logout();

      CheckConnectionResult(statusInfo);
    }
    #endregion

    #region Public Properties

    /// <summary>
    /// Read-only; it is set once through the constructor.
    /// </summary>
    public string IPAddress
    {
      get { return m_MainControlManager.AddressInfo.IPAddress; }
    }

    /// <summary>
    /// Each of these setters raises the dirty flag only when the value differs, then always stores
    /// the value in the live request setting.
    /// </summary>
    public int Port
    {
      get { return m_RequestSetting.SendSetting.Port; }
      set 
      { 
        if ( m_RequestSetting.SendSetting.Port != value )
        {
          m_UpdatedSetting = true;
        }

        m_RequestSetting.SendSetting.Port = value;
      }
    }

    public bool Ssl
    {
      get { return m_RequestSetting.SendSetting.Ssl; }
      set 
      {
        if (m_RequestSetting.SendSetting.Ssl != value)
        {
          m_UpdatedSetting = true;
        }

        m_RequestSetting.SendSetting.Ssl = value; 
      }
    }

    public int RequestTimeout
    {
      get { return m_RequestSetting.SendSetting.Timeout; }
      set 
      { 
        if (m_RequestSetting.SendSetting.Timeout != value)
        {
          m_UpdatedSetting = true;
        }

        m_RequestSetting.SendSetting.Timeout = value; 
      }
    }

    public string CertificateFile
    {
      get { return m_RequestSetting.SendSetting.CertificateFile; }
      set
      {
        if (m_RequestSetting.SendSetting.CertificateFile != value)
        {
          m_UpdatedSetting = true;
        }

        m_RequestSetting.SendSetting.CertificateFile = value;
      }
    }

    public SslProtocolType SslProtocolType
    {
      get { return m_RequestSetting.SendSetting.SslProtocolType; }
      set
      {
        if (m_RequestSetting.SendSetting.SslProtocolType != value)
        {
          m_UpdatedSetting = true;
        }

        m_RequestSetting.SendSetting.SslProtocolType = value;
      }
    }

    /// <summary>
    /// The proxy is represented by the Enable flag and an address string rather than a stored Uri.
    /// </summary>
    public System.Uri ProxyUri
    {
      get
      {
        if (m_RequestSetting.SendSetting.ProxySetting.Enable == true)
        {
          // A new Uri is built from the stored string on every read.
          return new System.Uri(m_RequestSetting.SendSetting.ProxySetting.ProxyAddress);
        }

        return null;
      }
      set
      {
        // Dirty when turning an enabled proxy off, when turning the proxy on, or when the address
        // changes. Setting null on a proxy that is already disabled changes nothing.
        if (value == null)
        {
          if (m_RequestSetting.SendSetting.ProxySetting.Enable == true)
          {
            m_UpdatedSetting = true;
          }
        }
        else
        {
          if (m_RequestSetting.SendSetting.ProxySetting.Enable == true)
          {
            if (m_RequestSetting.SendSetting.ProxySetting.ProxyAddress != value.AbsoluteUri)
            {
              m_UpdatedSetting = true;
            }
          }
          else
          {
            m_UpdatedSetting = true;
          }
        }

        // The address is stored as AbsoluteUri, the normalized form, which is also the form
        // compared on the next set.
        if (value == null)
        {
          m_RequestSetting.SendSetting.ProxySetting.Enable = false;
          m_RequestSetting.SendSetting.ProxySetting.ProxyAddress = null;
        }
        else
        {
          m_RequestSetting.SendSetting.ProxySetting.Enable = true;
          m_RequestSetting.SendSetting.ProxySetting.ProxyAddress = value.AbsoluteUri;
        }
      }
    }

    /// <summary>
    /// The getter always returns true and the setter discards its value.
    /// </summary>
    public bool Validate
    {
      get { return true; }
      set { }
    }

    /// <summary>
    /// A null value or one for another application type throws, and nothing is changed. Otherwise
    /// the given object replaces the stored one.
    /// </summary>
    public FunctionVersion FunctionVersion
    {
      get { return m_FunctionVersion; }
      set
      {
        if (value == null)
        {
          throw new System.ArgumentNullException("value");
        }

        if (m_ApplicationType != value.ApplicationType)
        {
          throw new System.ArgumentException("value.s_ApplicationType");
        }

        if (m_FunctionVersion.Major != value.Major)
        {
          m_UpdatedSetting = true;
        }

        if (m_FunctionVersion.Minor != value.Minor)
        {
          m_UpdatedSetting = true;
        }

        if (m_FunctionVersion.Special != value.Special)
        {
          m_UpdatedSetting = true;
        }

        m_FunctionVersion = value;
      }
    }

    /// <summary>
    /// A null value throws ArgumentNullException. The dirty flag is raised when the login name or
    /// password differs. In-place edits to the returned object are caught by CheckSettingUpdated
    /// instead.
    /// </summary>
    public OpenAPIAuthenticationSetting OpenAPIAuthentication
    {
      get { return m_OpenAPIAuthentication; }
      set
      {
        if (value == null)
        {
          throw new System.ArgumentNullException("value");
        }

        if (m_OpenAPIAuthentication.LoginName != value.LoginName)
        {
          m_UpdatedSetting = true;
        }

        if (m_OpenAPIAuthentication.Password != value.Password)
        {
          m_UpdatedSetting = true;
        }

        m_OpenAPIAuthentication = value;
      }
    }

    /// <summary>
    /// A null value throws ArgumentNullException, and only Major and Minor are compared for the
    /// dirty flag.
    /// </summary>
    public OpenAPIVersionSetting OpenAPIVersion
    {
      get { return m_OpenAPIVersion; }
      set
      {
        if (value == null)
        {
          throw new System.ArgumentNullException("value");
        }

        if (m_OpenAPIVersion.Major != value.Major)
        {
          m_UpdatedSetting = true;
        }

        if (m_OpenAPIVersion.Minor != value.Minor)
        {
          m_UpdatedSetting = true;
        }

        m_OpenAPIVersion = value;
      }
    }

    /// <summary>
    /// Unlike the other setters, null is accepted here. Changing between null and non-null marks
    /// the setting dirty. Between two non-null credentials, only the user name and password are
    /// compared.
    /// </summary>
    public System.Net.NetworkCredential ProxyCredentials
    {
      get { return m_ProxyCredentials; }
      set
      {
        if (value == null)
        {
          if (m_ProxyCredentials == null)
          {
            return;
          }
          else
          {
            m_UpdatedSetting = true;
            m_ProxyCredentials = value;
            return;
          }
        }
        else
        {
          if (m_ProxyCredentials == null)
          {
            m_UpdatedSetting = true;
            m_ProxyCredentials = value;
            return;
          }
        }

        // Reached only when both the stored and the new credential are non-null.
        if (m_ProxyCredentials.UserName != value.UserName)
        {
          m_UpdatedSetting = true;
        }

        if (m_ProxyCredentials.Password != value.Password)
        {
          m_UpdatedSetting = true;
        }

        m_ProxyCredentials = value;
      }
    }
    #endregion
  }
}
