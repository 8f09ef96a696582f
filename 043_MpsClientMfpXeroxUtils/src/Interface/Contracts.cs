using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Evritro.Mps.SecurePullPrint.iMFP.DataService.Models;
using Mps.Client.Mfp.Xerox.Utils.Implementation;

namespace Mps.Client.Mfp.Xerox.Utils.Interface
{
    /// <summary>
    /// Xerox files and folders from the service environment.
    /// </summary>
    public interface IXeroxEnvironment
    {
        string MasterConfigFilePath { get; }

        string DefaultJbaConfigFilePath { get; }

        string RequireRebootDeviceFilePath { get; }
    }

    /// <summary>
    /// Xerox service addresses and the device data (SNMPv3, ports) in use for the current device.
    /// </summary>
    public interface IXeroxSetting
    {
        XeroxExtraData XeroxExtraData { get; }

        string AccountingServiceAddress { get; }

        string ConvAuthServiceAddress { get; }

        string ConvAuthServicePath { get; }

        bool UsePasswordDigest { get; }

        void PopulateXeroxSettings(Guid customerId, Guid assetId, XeroxExtraData xeroxData);
    }

    public enum SnmpConfigType
    {
        StringType,
        IntType
    }

    public interface ISnmpConfigSetting
    {
        string Tab { get; }
        string Item { get; }
        string StringData { get; }
        int IntData { get; }
        SnmpConfigType Type { get; }
    }

    /// <summary>
    /// Reads and writes device settings by master-config tab/item or by OID.
    /// </summary>
    public interface ISnmpHelper
    {
        bool GetConfigValueString(string tab, string item, out string res);
        bool GetConfigValueString(string oid, out string res);
        bool GetConfigValueOctets(string oid, out byte[] res);
        bool GetConfigValueInt(string tab, string item, out int res);
        bool SetConfigValue(SnmpConfigSetting setting);
        bool SetConfigValues(List<SnmpConfigSetting> settings);
        string GetOidFromMaster(string tab, string item);
    }

    /// <summary>
    /// The device settings the deployment reads and changes over SNMP.
    /// </summary>
    public interface ISnmpClient
    {
        bool TestConnection();
        bool rebootDevice();
        bool getSSLEnabled(out int res);
        bool getHttpPortNumber(out int res);
        bool getHttpsPortNumber(out int res);
        bool getPreventDeviceUseWithoutCardReader(out int res);
        bool setPreventDeviceUseWithoutCardReader(bool enable);
        bool getEmbeddedCardReaderEnabled(out int res);
        bool setEmbeddedCardReaderEnabled(bool enable);
        bool setConvAuthEnabled(bool enabled);
        bool setHostname(string host, string port);
        bool setIP(string ip, string port);
        bool setServerPath(string path);
        bool setTitle(string title);
        bool setPrompt(string prompt);
        bool getLocalLogin(out string res);
        bool setLocalLogin(bool enable);
        bool getAllowAuthCodeSetting(out string res);
        bool setAllowAuthCodeSetting(bool enable);
        bool getRegistrationServiceEnabled(out int res);
        bool setRegistrationServiceEnabled(bool enable);
        bool getDeviceConfigurationServiceEnabled(out int res);
        bool setDeviceConfigurationServiceEnabled(bool enable);
        bool getSecurityConfigServiceEnabled(out int res);
        bool setSecurityConfigServiceEnabled(bool enable);
        bool getUIConfigurationServiceEnabled(out int res);
        bool setUIConfigurationServiceEnabled(bool enable);
        bool getXeroxSecureAccessServiceEnabled(out int res);
        bool setXeroxSecureAccessServiceEnabled(bool enable);
        bool getAccessConfigServiceEnabled(out int res);
        bool setAccessConfigServiceEnabled(bool enable);
        bool getNetworkConfigServiceEnabled(out int res);
        bool setNetworkConfigServiceEnabled(bool enable);
        bool getJobLimitsServiceEnabled(out int res);
        bool setJobLimitsServiceEnabled(bool enable);
        bool getDeviceLanguage(out string language);
        bool getDateTime(out DateTime dateTime);
    }

    public interface IJbaParser
    {
        List<XeroxJobEvent> ParseJbaRecord(string jbaRecord);
    }

    /// <summary>
    /// Job based accounting on one device: fetch, parse and purge its accounting log.
    /// </summary>
    public interface IJbaClient
    {
        bool IsConnected { get; }
        bool Connect();
        string Purge();
        bool HasUnhandledJobs();
        List<XeroxJobEvent> GetJobs();
        bool GetAcct(out string jbaData);
        bool SetConfig(byte[] bytes);
    }

    public interface IBeaconConversionHelper
    {
        XeroxCopyJob TranslateToBeaconCopyJob(Guid assetId, XeroxJobEvent jobEvent);
        XeroxScanJob TranslateToBeaconScanJob(Guid assetId, XeroxJobEvent jobEvent);
    }

    public interface ICopyJob
    {
        Guid AssetId { get; set; }
        string Username { get; set; }
        string PaperSize { get; set; }
        bool Duplex { get; set; }
        List<string> Finishing { get; set; }
        DocumentTransactionCounts CopyJobCounts { get; set; }
    }

    public interface IXeroxCredentialDetails
    {
        string DeviceUsername { get; set; }
        string DevicePassword { get; set; }
        string DeviceAddress { get; set; }
        string DeviceId { get; set; }
        string CustomerId { get; set; }
    }

    public interface IAdminCredentialValidationResult
    {
        string ValidAdminUsername { get; set; }
        string ValidAdminPassword { get; set; }
        bool IsValid { get; set; }
        string Error { get; set; }
    }
}
