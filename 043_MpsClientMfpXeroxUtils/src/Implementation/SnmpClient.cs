/*
 * Reads and writes device configuration items, each named by a tab and an item key, through an
 * SNMP helper made by the supplied factory. The constructor proves the device can be reached by
 * reading the language index and throws if that read fails. Most getters and setters pass the
 * helper's bool through log, which writes a success or failure line tagged with the calling
 * method's name and returns the same bool. Enable flags are sent as 1 for on and 2 for off, and
 * access flags as "non-secure" or "secure". Many setters send a password-carrying batch in the EIP
 * tab, and some then fall back to writing the item directly.
 */
using System.Collections.Generic;
using System;
using Mps.Client.Mfp.Xerox.Utils.Interface;
using ElteLix.Mps.Client.Mfp.Interfaces;
using ElteLix.Mps.Client.Mfp.Constants;
using System.Diagnostics;

namespace Mps.Client.Mfp.Xerox.Utils.Implementation
{
    public class SnmpClient : ISnmpClient
    {

        /// <summary>
        /// Tab names are handed to the helper together with an item key to locate a setting;
        /// GetOidFromMaster turns the same pair into an OID for the batch path.
        /// </summary>
        const string CONV_AUTH_TAB = @"ConvenienceAuth";
        const string EIP_TAB = @"EIP";
        const string SETTINGS_TAB = @"Settings";
        const string MISC_TAB = @"Misc";

        private ILogProvider _logger;

        readonly ISnmpHelper _snmpHelper;
        /// <summary>
        /// Kept after construction because every EIP batch write carries it as the ServicesPassword
        /// entry; the same value is also given to the helper factory.
        /// </summary>
        readonly string _password;

        /// <summary>
        /// Order matters: the helper and the logger must be assigned before TestConnection runs. A
        /// failed read of the language index throws, so an instance exists only if that first read
        /// succeeded.
        /// </summary>
        public SnmpClient(ILogProvider logger, string ipAddress, string password, Func<string, string, ISnmpHelper> snmpHelperFactory)
        {
            _snmpHelper = snmpHelperFactory(ipAddress, password);
            _password = password;
            _logger = logger;
            if (!TestConnection())
            {
                logger.Deployment.LogError(Vendor.Xerox, "[SnmpClient.SnmpClient] Failed to create snmpclient connection.");
                throw new Exception("Failed to create snmpclient connection");
            }
        }

        /// <summary>
        /// Frame 1 of the stack trace is the direct caller, so each line is tagged with that
        /// method's name, e.g. "[SnmpClient.getSSLEnabled] Success: ". Returning tf unchanged lets
        /// a helper call be wrapped in one expression. Because the tag comes from the call frame,
        /// log must be called directly from the method that should be named.
        /// </summary>
        private bool log(string message, bool tf)
        {
            StackTrace stackTrace = new StackTrace();
            _logger.Deployment.Log(Vendor.Xerox, "[SnmpClient." + stackTrace.GetFrame(1).GetMethod().Name + "]" + (tf ? " Success: " : " Failed: ") + message);
            return tf;
        }

        #region Settings
        public bool getSSLEnabled(out int res)
        {
            return log("",_snmpHelper.GetConfigValueInt(SETTINGS_TAB, "SSLEnabled", out res));
        }

        /// <summary>
        /// Sends the integer 4 to the Reset item in the Misc tab. Only the success of that set is
        /// reported.
        /// </summary>
        public bool rebootDevice()
        {
            return log("",_snmpHelper.SetConfigValue(new SnmpConfigSetting(MISC_TAB, "Reset", 4)));
        }

        public bool getHttpPortNumber(out int res)
        {
            return log("",_snmpHelper.GetConfigValueInt(SETTINGS_TAB, "WebUIPort", out res));
        }

        public bool getHttpsPortNumber(out int res)
        {
            return log("",_snmpHelper.GetConfigValueInt(SETTINGS_TAB, "SSLPort", out res));
        }
        #endregion Settings

        #region Convenience Auth MIB
        public bool getPreventDeviceUseWithoutCardReader(out int res)
        {
            return log("",_snmpHelper.GetConfigValueInt(CONV_AUTH_TAB, "PreventDeviceUseWithoutCardReader", out res));
        }

        /// <summary>
        /// Goes only through the EIP batch built by constructSnmpIntSettings, so true becomes OV=1
        /// and false OV=2. There is no direct-write fallback here or in
        /// setEmbeddedCardReaderEnabled.
        /// </summary>
        public bool setPreventDeviceUseWithoutCardReader(bool enable)
        {
            var paramList = constructSnmpIntSettings(CONV_AUTH_TAB, "PreventDeviceUseWithoutCardReader", enable);
            return log("",_snmpHelper.SetConfigValues(paramList));
        }

        public bool getEmbeddedCardReaderEnabled(out int res)
        {
            return log("",_snmpHelper.GetConfigValueInt(CONV_AUTH_TAB, "EmbeddedCardReaderDriver", out res));
        }

        public bool setEmbeddedCardReaderEnabled(bool enable)
        {
            var paramList = constructSnmpIntSettings(CONV_AUTH_TAB, "EmbeddedCardReaderDriver", enable);
            return log("",_snmpHelper.SetConfigValues(paramList));
        }

        public bool getConvAuthEnabled(out string res)
        {
            return log("",_snmpHelper.GetConfigValueString(CONV_AUTH_TAB, "Enabled", out res));
        }

        public bool setConvAuthEnabled(bool enabled)
        {
            var ret = false;
            // isEnabledString reports only whether Enabled can be read as a string. A successful
            // string read selects the text values; otherwise the integer coding 1 or 2 is used.
            if (isEnabledString())
            {
                if (enabled)
                {
                    // "convenience" is tried first, and "secure" only if that write fails.
                    ret = _snmpHelper.SetConfigValue(new SnmpConfigSetting(CONV_AUTH_TAB, "Enabled", "convenience"));
                    log("convenience", ret);
                    if (!ret)
                    {
                        ret = _snmpHelper.SetConfigValue(new SnmpConfigSetting(CONV_AUTH_TAB, "Enabled", "secure"));
                        log("secure", ret);
                    }
                }
                else
                {
                    // Disabling writes "none", with no other text value tried before the final
                    // fallback.
                    ret = _snmpHelper.SetConfigValue(new SnmpConfigSetting(CONV_AUTH_TAB, "Enabled", "none"));
                    log("", ret);
                }
            }
            else
            {
                var convAuthValue = enabled ? 1 : 2;
                ret = _snmpHelper.SetConfigValue(new SnmpConfigSetting(CONV_AUTH_TAB, "Enabled", convAuthValue));
                log(enabled ? "enable" : "disable:", ret);
            }
            // Any failed path, whether enabling or disabling, ends with one attempt to write
            // "local", and the result of that attempt becomes the return value.
            if (!ret)
            {
                ret = _snmpHelper.SetConfigValue(new SnmpConfigSetting(CONV_AUTH_TAB, "Enabled", "local")); 
                log("local", ret);
            }
            return ret;
        }

        public bool getHostname(out string res)
        {
            return log("",_snmpHelper.GetConfigValueString(CONV_AUTH_TAB, "Hostname", out res));
        }

        public bool setHostname(string host, string port)
        {
            // The && skips the IP write when the Hostname write fails. The IP item gets "0.0.0.0."
            // with the port appended, e.g. port "443" gives "0.0.0.0.443".
            return log("",_snmpHelper.SetConfigValue(new SnmpConfigSetting(CONV_AUTH_TAB, "Hostname", host))) && log("",_snmpHelper.SetConfigValue(new SnmpConfigSetting(CONV_AUTH_TAB, "IP", "0.0.0.0." + port)));
            
        }

        public bool getIPAddress(out string res)
        {
            return log("",_snmpHelper.GetConfigValueString(CONV_AUTH_TAB, "IP", out res));
        }

        public bool setIP(string ip, string port)
        {
            // Address and port are joined with a dot, so "a.b.c.d" and "8080" give "a.b.c.d.8080".
            // Neither part is checked.
            return log("",_snmpHelper.SetConfigValue(new SnmpConfigSetting(CONV_AUTH_TAB, "IP", ip + "."+ port)));
        }

        public bool getServerPath(out string res)
        {
            return log("",_snmpHelper.GetConfigValueString(CONV_AUTH_TAB, "ServerPath", out res));
        }

        public bool setServerPath(string path)
        {
            return log("",_snmpHelper.SetConfigValue(new SnmpConfigSetting(CONV_AUTH_TAB, "ServerPath", path)));
        }

        public bool getTitle(out string res)
        {
            return log("",_snmpHelper.GetConfigValueString(CONV_AUTH_TAB, "Title", out res));
        }

        public bool setTitle(string title)
        {
            // On failure a note is logged in addition to the normal failed line, but false is
            // still returned to the caller; setPrompt behaves the same way.
            var tf = _snmpHelper.SetConfigValue(new SnmpConfigSetting(CONV_AUTH_TAB, "Title", title));
            log(title, tf);
            if (!tf)
                _logger.Deployment.Log(Vendor.Xerox, "VersaLink MFPs don't support setting title - ignoring failure.");
            return tf;
        }

        public bool getPrompt(out string res)
        {
            return log("",_snmpHelper.GetConfigValueString(CONV_AUTH_TAB, "Prompt", out res));
        }

        public bool setPrompt(string prompt)
        {
            var tf = _snmpHelper.SetConfigValue(new SnmpConfigSetting(CONV_AUTH_TAB, "Prompt", prompt));
            log(prompt, tf);
            if (!tf)
                _logger.Deployment.Log(Vendor.Xerox, "VersaLink MFPs don't support setting prompt - ignoring failure.");
            return tf;
        }
        #endregion Convenience Auth MIB

        #region XLS Administration
        /// <summary>
        /// Reads Enabled as a string and discards the value. Only whether the read succeeded is
        /// returned, which setConvAuthEnabled uses to choose between text and integer values.
        /// </summary>
        private bool isEnabledString()
        {
            string res;
            return log("SNMP", _snmpHelper.GetConfigValueString(CONV_AUTH_TAB, "Enabled", out res));
        }

        public bool getLocalLogin(out string res)
        {
            return log("SNMP",_snmpHelper.GetConfigValueString(CONV_AUTH_TAB, "LocalLogin", out res));
        }

        /// <summary>
        /// Tries up to three writes and stops at the first that succeeds. The first is a batch with
        /// a service string, the second is the same item through constructSnmpIntSettings using its
        /// OID from the master data, and the last is a direct integer write of 1 or 2.
        /// </summary>
        public bool setLocalLogin(bool enable)
        {
            List<SnmpConfigSetting> list = new List<SnmpConfigSetting>();
            // bool.ToString gives "True" or "False", lowered here, so enabling produces
            // "SA=LocalLogon:VL=true:".
            string set = "SA=LocalLogon:VL=" + enable.ToString().ToLower() + ":";
            list.Add(new SnmpConfigSetting(EIP_TAB, "ServicesOperation", 2225));
            list.Add(new SnmpConfigSetting(EIP_TAB, "ServicesSet", set));
            list.Add(new SnmpConfigSetting(EIP_TAB, "ServicesPassword", _password));
            var tf = log("SNMP",_snmpHelper.SetConfigValues(list));
            if (!tf)
            {
                list = constructSnmpIntSettings(CONV_AUTH_TAB, "LocalLogin", enable);
                tf = log("WC4265/VersaLink", _snmpHelper.SetConfigValues(list));
            }
            if (!tf)
            {
                var val = enable ? 1 : 2;
                tf = log("SNMP", _snmpHelper.SetConfigValue(new SnmpConfigSetting(CONV_AUTH_TAB, "LocalLogin", val)));
            }
            return tf;
        }

        public bool getAllowAuthCodeSetting(out string res)
        {
            return log("",_snmpHelper.GetConfigValueString(CONV_AUTH_TAB, "AllowAuthCodeSetting", out res));
        }

        /// <summary>
        /// Follows the same three-step sequence as setLocalLogin, with GetAccountingCodesFromServer
        /// as the service action.
        /// </summary>
        public bool setAllowAuthCodeSetting(bool enable)
        {
            List<SnmpConfigSetting> list = new List<SnmpConfigSetting>();
            string set = "SA=GetAccountingCodesFromServer:VL=" + enable.ToString().ToLower() + ":";
            list.Add(new SnmpConfigSetting(EIP_TAB, "ServicesOperation", 2225));
            list.Add(new SnmpConfigSetting(EIP_TAB, "ServicesSet", set));
            list.Add(new SnmpConfigSetting(EIP_TAB, "ServicesPassword", _password));
            var tf = log("SNMP", _snmpHelper.SetConfigValues(list));
            if (!tf)
            {
                list = constructSnmpIntSettings(CONV_AUTH_TAB, "AllowAuthCodeSetting", enable);
                tf = log("WC4265/VersaLink", _snmpHelper.SetConfigValues(list));
            }
            if (!tf)
            {
                var val = enable ? 1 : 2;
                tf = log("SNMP", _snmpHelper.SetConfigValue(new SnmpConfigSetting(CONV_AUTH_TAB, "AllowAuthCodeSetting", val)));
            }
            return tf;
        }

        /// <summary>
        /// Unlike most getters, this returns the helper's result without a log line;
        /// getMachineStatusAccess and getUIConfigurationServiceEnabled do the same.
        /// </summary>
        public bool getFeatureAccess(out string res)
        {
            return _snmpHelper.GetConfigValueString(CONV_AUTH_TAB, "FeatureAccess", out res);
        }

        /// <summary>
        /// allow maps to "non-secure" and deny to "secure". The batch from
        /// constructSnmpStringSettings is tried first, then a direct string write of the same
        /// value. The log text joins "SNMP" and the status with no space, e.g. "SNMPsecure".
        /// </summary>
        public bool setFeatureAccess(bool allow)
        {
            var tf = false;
            var convAuthStatus= allow ? "non-secure" : "secure";
            var list = constructSnmpStringSettings(CONV_AUTH_TAB, "FeatureAccess", allow);
            tf = log("SNMP"+convAuthStatus, _snmpHelper.SetConfigValues(list));
            if (!tf)
            {
                tf = log("SNMP"+convAuthStatus, _snmpHelper.SetConfigValue(new SnmpConfigSetting(CONV_AUTH_TAB, "FeatureAccess", convAuthStatus)));
            }

            return tf;
        }

        public bool getJobStatusAccess(out string res)
        {
            return log("",_snmpHelper.GetConfigValueString(CONV_AUTH_TAB, "JobStatusAccess", out res));
        }

        /// <summary>
        /// Batch write only; a failure is returned without a retry.
        /// </summary>
        public bool setJobStatusAccess(bool allow)
        {
            var list = constructSnmpStringSettings(CONV_AUTH_TAB, "JobStatusAccess", allow);
            return log("",_snmpHelper.SetConfigValues(list));
        }

        public bool getMachineStatusAccess(out string res)
        {
            return _snmpHelper.GetConfigValueString(CONV_AUTH_TAB, "MachineStatusAccess", out res);
        }

        public bool setMachineStatusAccess(bool allow)
        {
            var list = constructSnmpStringSettings(CONV_AUTH_TAB, "MachineStatusAccess", allow);
            return log("",_snmpHelper.SetConfigValues(list));
        }

        /// <summary>
        /// The service access getters from here on all read string items from the ConvenienceAuth
        /// tab and have no matching setters in this class.
        /// </summary>
        public bool getCopyServiceAccess(out string res)
        {
            return log("",_snmpHelper.GetConfigValueString(CONV_AUTH_TAB, "CopyServiceAccess", out res));
        }

        public bool getScanToFileServiceAccess(out string res)
        {
            return log("",_snmpHelper.GetConfigValueString(CONV_AUTH_TAB, "ScanToFileServiceAccess", out res));
        }

        public bool getScanToEmailServiceAccess(out string res)
        {
            return log("",_snmpHelper.GetConfigValueString(CONV_AUTH_TAB, "ScanToEmailServiceAccess", out res));
        }

        public bool getServerFaxServiceAccess(out string res)
        {
            return log("",_snmpHelper.GetConfigValueString(CONV_AUTH_TAB, "ServerFaxServiceAccess", out res));
        }

        public bool getInternetFaxServiceAccess(out string res)
        {
            return log("",_snmpHelper.GetConfigValueString(CONV_AUTH_TAB, "InternetFaxServiceAccess", out res));
        }

        public bool getEmbeddedFaxServiceAccess(out string res)
        {
            return log("",_snmpHelper.GetConfigValueString(CONV_AUTH_TAB, "EmbeddedFaxServiceAccess", out res));
        }

        public bool getScanToHomeServiceAccess(out string res)
        {
            return log("",_snmpHelper.GetConfigValueString(CONV_AUTH_TAB, "ScanToHomeServiceAccess", out res));
        }

        public bool getSaveJobReprintServiceAccess(out string res)
        {
            return log("",_snmpHelper.GetConfigValueString(CONV_AUTH_TAB, "SaveJobReprintServiceAccess", out res));
        }

        public bool getReprintSavedJobServiceAccess(out string res)
        {
            return log("",_snmpHelper.GetConfigValueString(CONV_AUTH_TAB, "ReprintSavedJobServiceAccess", out res));
        }

        public bool getCustomServicesAccess(out string res)
        {
            return log("",_snmpHelper.GetConfigValueString(CONV_AUTH_TAB, "CustomServicesAccess", out res));
        }

        public bool getStoredProgrammingAccess(out string res)
        {
            return log("",_snmpHelper.GetConfigValueString(CONV_AUTH_TAB, "StoredProgrammingAccess", out res));
        }

        public bool getJobFlowSheetsAccess(out string res)
        {
            return log("",_snmpHelper.GetConfigValueString(CONV_AUTH_TAB, "JobFlowSheetsAccess", out res));
        }

        public bool getIDCardCopyAccess(out string res)
        {
            return log("",_snmpHelper.GetConfigValueString(CONV_AUTH_TAB, "IDCardCopyAccess", out res));
        }

        public bool getColorCopyAccess(out string res)
        {
            return log("",_snmpHelper.GetConfigValueString(CONV_AUTH_TAB, "ColorCopyAccess", out res));
        }

        public bool getRegistrationServiceEnabled(out int res)
        {
            return log("",_snmpHelper.GetConfigValueInt(EIP_TAB, "ExtensibleServiceRegistration", out res));
        }

        /// <summary>
        /// The set methods for EIP service items share this shape: a batch with OV=1 or OV=2, then
        /// a direct integer write of the same 1 or 2 if the batch fails.
        /// </summary>
        public bool setRegistrationServiceEnabled(bool enable)
        {
            var tf = false;
            var paramList = constructSnmpIntSettings(EIP_TAB, "ExtensibleServiceRegistration", enable);
            tf = log("SNMP", _snmpHelper.SetConfigValues(paramList));
            if (!tf)
            {
                var val = enable ? 1 : 2;
                tf = log("SNMP", _snmpHelper.SetConfigValue(new SnmpConfigSetting(EIP_TAB, "ExtensibleServiceRegistration", val)));
            }
            return tf;
        }

        public bool getDeviceConfigurationServiceEnabled(out int res)
        {
            return log("",_snmpHelper.GetConfigValueInt(EIP_TAB, "DeviceConfiguration", out res));
        }

        public bool setDeviceConfigurationServiceEnabled(bool enable)
        {
            var tf = false;
            var paramList = constructSnmpIntSettings(EIP_TAB, "DeviceConfiguration", enable);
            tf = log("SNMP", _snmpHelper.SetConfigValues(paramList));
            if (!tf)
            {
                var val = enable ? 1 : 2;
                tf = log("SNMP", _snmpHelper.SetConfigValue(new SnmpConfigSetting(EIP_TAB, "DeviceConfiguration", val)));
            }
            return tf;
        }

        public bool getSecurityConfigServiceEnabled(out int res)
        {
            return log("",_snmpHelper.GetConfigValueInt(EIP_TAB, "SecurityConfiguration", out res));
        }

        public bool setSecurityConfigServiceEnabled(bool enable)
        {
            var tf = false;
            var paramList = constructSnmpIntSettings(EIP_TAB, "SecurityConfiguration", enable);
            tf = log("SNMP", _snmpHelper.SetConfigValues(paramList));
            if (!tf)
            {
                var val = enable ? 1 : 2;
                tf = log("SNMP", _snmpHelper.SetConfigValue(new SnmpConfigSetting(EIP_TAB, "SecurityConfiguration", val)));
            }
            return tf;
        }

        public bool getUIConfigurationServiceEnabled(out int res)
        {
            return _snmpHelper.GetConfigValueInt(EIP_TAB, "UIConfiguration", out res);
        }

        public bool setUIConfigurationServiceEnabled(bool enable)
        {
            var tf = false;
            var paramList = constructSnmpIntSettings(EIP_TAB, "UIConfiguration", enable);
            tf = log("SNMP",_snmpHelper.SetConfigValues(paramList));
            if (!tf)
            {
                var val = enable ? 1 : 2;
                tf = log("SNMP", _snmpHelper.SetConfigValue(new SnmpConfigSetting(EIP_TAB, "UIConfiguration", val)));
            }
            return tf;
        }

        public bool getXeroxSecureAccessServiceEnabled(out int res)
        {
            return log("",_snmpHelper.GetConfigValueInt(EIP_TAB, "XeroxSecureAccess", out res));
        }

        public bool setXeroxSecureAccessServiceEnabled(bool enable)
        {
            var tf = false;
            var paramList = constructSnmpIntSettings(EIP_TAB, "XeroxSecureAccess", enable);
            tf = log("SNMP",_snmpHelper.SetConfigValues(paramList));
            if (!tf)
            {
                var val = enable ? 1 : 2;
                tf = log("SNMP", _snmpHelper.SetConfigValue(new SnmpConfigSetting(EIP_TAB, "XeroxSecureAccess", val)));
            }
            return tf;
        }

        public bool getAccessConfigServiceEnabled(out int res)
        {
            return log("",_snmpHelper.GetConfigValueInt(EIP_TAB, "AccessConfiguration", out res));
        }

        public bool setAccessConfigServiceEnabled(bool enable)
        {
            var tf = false;
            var paramList = constructSnmpIntSettings(EIP_TAB, "AccessConfiguration", enable);
            tf = log("SNMP",_snmpHelper.SetConfigValues(paramList));
            if (!tf)
            {
                var val = enable ? 1 : 2;
                tf = log("SNMP", _snmpHelper.SetConfigValue(new SnmpConfigSetting(EIP_TAB, "AccessConfiguration", val)));
            }
            return tf;
        }

        public bool getNetworkConfigServiceEnabled(out int res)
        {
            return log("",_snmpHelper.GetConfigValueInt(EIP_TAB, "NetworkConfiguration", out res));
        }

        public bool setNetworkConfigServiceEnabled(bool enable)
        {
            var tf = false;
            var paramList = constructSnmpIntSettings(EIP_TAB, "NetworkConfiguration", enable);
            tf = log("SNMP",_snmpHelper.SetConfigValues(paramList));
            if (!tf)
            {
                var val = enable ? 1 : 2;
                tf = log("SNMP", _snmpHelper.SetConfigValue(new SnmpConfigSetting(EIP_TAB, "NetworkConfiguration", val)));
            }
            return tf;
        }

        public bool getJobLimitsServiceEnabled(out int res)
        {
            return log("",_snmpHelper.GetConfigValueInt(EIP_TAB, "JobLimits", out res));
        }

        public bool setJobLimitsServiceEnabled(bool enable)
        {
            var tf = false;
            var paramList = constructSnmpIntSettings(EIP_TAB, "JobLimits", enable);
            tf = log("SNMP",_snmpHelper.SetConfigValues(paramList));
            if (!tf)
            {
                var val = enable ? 1 : 2;
                tf = log("SNMP", _snmpHelper.SetConfigValue(new SnmpConfigSetting(EIP_TAB, "JobLimits", val)));
            }
            return tf;
        }
        #endregion XLS Administration

        #region Readers
        /// <summary>
        /// Reads a language index, then appends it to two OIDs to fetch a language code and a
        /// country code. For example, index 3 with "en" and "US" gives "en-US".
        /// </summary>
        public bool getDeviceLanguage(out string language)
        {
            _logger.Deployment.Log(Vendor.Xerox, "[SnmpClient.getDeviceLanguage] Requesting current device language.");

            string lang = "";
            string country = "";
            language = "";

            //retrieve language index
            bool success = log("LanguageIndex", _snmpHelper.GetConfigValueInt(SETTINGS_TAB, "DeviceLanguageIndex", out int langIndex));

            // Both OID reads depend on the index, so they are skipped when the index read fails.
            if (success)
            {
                //retrieve language
                var langOid = $"1.3.6.1.2.1.43.7.1.1.2.1.{langIndex}";
                success = log("Language", _snmpHelper.GetConfigValueString(langOid, out lang));

                //retrieve country
                var countryOid = $"1.3.6.1.2.1.43.7.1.1.3.1.{langIndex}";
                // success is reassigned here, so the returned flag reflects the country read; the
                // language read only reaches the log.
                success = log("Country", _snmpHelper.GetConfigValueString(countryOid, out country));

                language = $"{lang}-{country}";
            }


            // Reached only when the index read failed, because otherwise the string always
            // contains the hyphen. In that case language is "en-US" and false is returned.
            if (string.IsNullOrEmpty(language))
            {
                language = "en-US";
            }

            return success;
        }

        /// <summary>
        /// Reads the system date as raw octets and converts it to UTC. If the read or the parse
        /// fails, dateTime is default(DateTime) and false is returned.
        /// </summary>
        public bool getDateTime(out DateTime dateTime)
        {
            string deviceDateTimeOID = "1.3.6.1.2.1.25.1.2.0"; // HrSystemDate.0 in Host Resources MIB

            if (!_snmpHelper.GetConfigValueOctets(deviceDateTimeOID, out var octets))
            {
                _logger.Deployment.Log(Vendor.Xerox, "[SnmpClient.getDateTime] Unable to retrieve current datetime from the engine.");
                dateTime = default(DateTime);
                return false;
            }

            if (!parseOctetDateTime(octets, out dateTime))
            {
                _logger.Deployment.Log(Vendor.Xerox, "[SnmpClient.getDateTime] Unable to parse datetime string from the engine.");
                dateTime = default(DateTime);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Expects exactly 11 bytes: a two-byte big-endian year, month, day, hour, minute, second,
        /// tenths of a second, a '+' or '-' sign byte, and offset hours and minutes. Any other
        /// length, an out-of-range field or an unknown sign yields false with default(DateTime).
        /// </summary>
        private bool parseOctetDateTime(byte[] octetString, out DateTime dateTime)
        {
            dateTime = default(DateTime);

            if (octetString.Length != 11) { return false; }

            // The year is the first byte times 256 plus the second byte.
            int yyyy = octetString[0] << 8 | octetString[1];  // YEAR
            byte mm = octetString[2];  // MONTH
            if (mm < 1 || mm > 12) { return false; }
            byte dd = octetString[3];  // DAY
            if (dd < 1 || dd > 31) { return false; }
            byte hh = octetString[4];  // HOUR
            if (hh < 0 || hh > 23) { return false; }
            byte mn = octetString[5];  // MINUTE
            if (mn < 0 || mn > 59) { return false; }
            byte ss = octetString[6];  // SECOND
            if (ss < 0 || ss > 60) { return false; }
            byte ms = octetString[7];  // DECI-SECOND
            if (ms < 0 || ms > 9) { return false; }

            // The fields are first taken as UTC, with tenths scaled to milliseconds (5 becomes 500
            // ms). The offset below then corrects the value.
            dateTime = new DateTime(yyyy, mm, dd, hh, mn, ss, ms * 100, DateTimeKind.Utc);

            //Time difference between UTC and Device local time
            bool addTimeDiff;
            if (octetString[8] == '+') { addTimeDiff = true; }
            else if (octetString[8] == '-') { addTimeDiff = false; }
            else { return false; }
            byte hoTimeDiff = octetString[9];  // TIME DIFF - hours
            if (hoTimeDiff < 0 || hoTimeDiff > 13) { return false; }
            byte miTimeDiff = octetString[10];  // TIME DIFF - minutes
            if (miTimeDiff < 0 || miTimeDiff > 59) { return false; }
            var timeDiff = new TimeSpan(hoTimeDiff, miTimeDiff, 0);

            // A '+' offset means the device clock is ahead of UTC, so the offset is subtracted.
            // For example, 14:30 with +02:00 becomes 12:30 UTC, and 14:30 with -05:00 becomes
            // 19:30 UTC.
            if (addTimeDiff)
            {
                dateTime = dateTime - timeDiff;
            }
            else
            {
                dateTime = dateTime + timeDiff;
            }

            return true;
        }

        /// <summary>
        /// Performs the same read as the first step of getDeviceLanguage. Any successful read
        /// counts, and the value is discarded.
        /// </summary>
        public bool TestConnection()
        {
            return _snmpHelper.GetConfigValueInt(SETTINGS_TAB, "DeviceLanguageIndex", out int ret);
        }
        #endregion Readers

        #region Helpers
        /// <summary>
        /// Resolves the item's OID from the helper's master data and encodes 1 for enable or 2 for
        /// disable, e.g. "OI=&lt;oid&gt;:OV=1:", then wraps it in the three-entry EIP batch.
        /// </summary>
        private List<SnmpConfigSetting> constructSnmpIntSettings(string tab, string item, bool enable)
        {
            var oid = _snmpHelper.GetOidFromMaster(tab, item);
            var val = enable ? 1 : 2;
            var param = string.Format("OI={0}:OV={1}:",oid,val);
            return constructSnmpConfigSettings(param);
        }

        /// <summary>
        /// Uses the same encoding, with "non-secure" for enable and "secure" for disable.
        /// </summary>
        private List<SnmpConfigSetting> constructSnmpStringSettings(string tab, string item, bool enable)
        {
            var oid = _snmpHelper.GetOidFromMaster(tab, item);
            var val = enable? "non-secure" : "secure";
            var param = "OI=" + oid + ":OV=" + val + ":";
            return constructSnmpConfigSettings(param);
        }

        /// <summary>
        /// Builds the batch from the operation code 2225, the OI/OV service string and the stored
        /// password, in the same order setLocalLogin builds by hand.
        /// </summary>
        private List<SnmpConfigSetting> constructSnmpConfigSettings(string param)
        {
            return new List<SnmpConfigSetting>() {
                new SnmpConfigSetting(EIP_TAB, "ServicesOperation", 2225),
                new SnmpConfigSetting(EIP_TAB, "ServicesSet", param),
                new SnmpConfigSetting(EIP_TAB, "ServicesPassword", _password)
            };
        }
        #endregion Helpers
    }
}
