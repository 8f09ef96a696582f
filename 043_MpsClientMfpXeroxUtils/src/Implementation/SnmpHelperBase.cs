/*
 * Reads and writes device settings over SNMP by tab and item name rather than by raw OID. Each
 * name is looked up in an XML master configuration file, and that entry's OID templates are filled
 * in and probed on the device until one answers. The getters and setters all resolve their
 * location this way through GetLocation and GetNodeFromMaster, then hand the variables to the
 * abstract GetOID and SetOID, which a subclass implements for the actual SNMP exchange. Templates
 * are expanded from _processorIndex, so the subclass must fill it before any lookup. The master
 * file is reloaded from disk on every lookup.
 */
using Lextm.SharpSnmpLib;
using Mps.Client.Mfp.Xerox.Utils.Enum;
using Mps.Client.Mfp.Xerox.Utils.Interface;
using System;
using System.Collections.Generic;
using System.Net;
using System.Xml;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;

namespace Mps.Client.Mfp.Xerox.Utils.Implementation
{
    public abstract class SnmpHelperBase: ISnmpHelper
    {
        /// <summary>
        /// Device table of the standard HOST-RESOURCES-MIB; the subclass walks it to find the rows
        /// whose type values match the constants below.
        /// </summary>
        protected static readonly string DEVICETABLEOID = "1.3.6.1.2.1.25.3.2";
        protected static readonly string PROCESSOROID = "1.3.6.1.2.1.25.3.1.3";
        /// <summary>
        /// Compared against type values returned by the device table walk to locate the scanner,
        /// printer and finisher rows.
        /// </summary>
        protected static readonly string SCANNEROID = "1.3.6.1.4.1.253.8.52.2.102";
        protected static readonly string PRINTEROID = "1.3.6.1.4.1.253.8.52.2.55";
        protected static readonly string FINISHEROID = "1.3.6.1.4.1.253.8.52.2.106";

        /// <summary>
        /// Set to 30 here, then overwritten by the subclass constructor after this base constructor
        /// has run. The value is passed to SharpSnmpLib's GetResponse, which takes milliseconds.
        /// </summary>
        protected int _timeout;
        /// <summary>
        /// Stays null if the address is neither a valid IP nor resolvable by DNS, or if DNS returns
        /// no addresses.
        /// </summary>
        protected IPEndPoint _ipEndpoint;
        /// <summary>
        /// Substituted for every "P" character in master-file OID templates; empty until the
        /// subclass reads it from the device.
        /// </summary>
        protected string _processorIndex = "";
        protected string _scannerIndex = "";
        protected string _printerIndex = "";
        /// <summary>
        /// One entry per finisher row found in the device table walk; empty if none are found.
        /// </summary>
        protected List<string> _finisherIndexes = new List<string>();
        protected string _masterConfigFile;
        protected ILogProvider _logger;

        /// <summary>
        /// SetIpEndpoint runs last because it logs through _logger, which must already be assigned.
        /// </summary>
        protected SnmpHelperBase(ILogProvider logger, string address, string masterConfigFile)
        {
            _logger = logger;
            _timeout = 30;
            _masterConfigFile = masterConfigFile;
            SetIpEndpoint(address);
        }

        /// <summary>
        /// A literal IP is used directly; otherwise the first DNS address is taken. Port 161 is the
        /// standard SNMP agent port. A DNS exception is logged and swallowed, so construction
        /// continues with a null endpoint.
        /// </summary>
        private void SetIpEndpoint(string address)
        {
            _logger.Deployment.Log(Vendor.XeroxFreeFlow, "[SnmpHelperBase.SetIpEndpoint] Attempting to resolve " + address + " to an IP address.");     
            IPAddress ip;
            if (!IPAddress.TryParse(address, out ip))
            {
                _logger.Deployment.Log(Vendor.XeroxFreeFlow, "[SnmpHelperBase.SetIpEndpoint] Address parameter was not an IP address. Attempting to use DNS to resolve an IP address.");    
                try
                {
                    IPHostEntry host = Dns.GetHostEntry(address);
                    if (host.AddressList.Length != 0)
                    {
                        ip = host.AddressList[0];
                        _logger.Deployment.Log(Vendor.XeroxFreeFlow, string.Format("[{0}.{1}] Resolved {2} to {3}", "SnmpHelperBase", "SetIpEndpoint", address, ip));
                        _ipEndpoint = new IPEndPoint(ip, 161);
                    }
                }
                catch (Exception ex)
                {
                    _logger.Deployment.LogError(Vendor.XeroxFreeFlow, "[SnmpHelperBase.SetIpEndpoint] Unable to resolve hostname " + address + " to an IP address.", ex);     
                }
            }
            else
            {
                _logger.Deployment.Log(Vendor.XeroxFreeFlow, string.Format("[{0}.{1}] Resolved {2} to {3}", "SnmpHelperBase", "SetIpEndpoint", address, ip));    
                _ipEndpoint = new IPEndPoint(ip, 161);
            }
        }

        /// <summary>
        /// Returns the value's text form. Returns false with "" when the name is not in the master
        /// file or the device query gives null.
        /// </summary>
        public bool GetConfigValueString(string tab, string item, out string res)
        {
            Variable var = GetOID(tab, item);
            if (var != null)
            {
                res = var.Data.ToString();
                return true;
            }
            res = "";
            return false;
        }

        /// <summary>
        /// Takes a raw OID and bypasses the master file entirely.
        /// </summary>
        public bool GetConfigValueString(string oid, out string res)
        {
            List<Variable> vList = new List<Variable>();
            vList.Add(new Variable(new ObjectIdentifier(oid)));
            Variable var = GetOID(vList);
            if (var != null)
            {
                res = var.Data.ToString();
                return true;
            }
            res = "";
            return false;
        }

        /// <summary>
        /// Succeeds only when the returned value is an OctetString; any other type yields null and
        /// false.
        /// </summary>
        public bool GetConfigValueOctets(string oid, out byte[] res)
        {
            List<Variable> vList = new List<Variable>();
            vList.Add(new Variable(new ObjectIdentifier(oid)));
            Variable var = GetOID(vList);
            if (var != null && var.Data.TypeCode == SnmpType.OctetString)
            {
                var data = var.Data as OctetString;
                if (data != null)
                {
                    res = data.GetRaw();
                    return true;
                }
            }
            res = null;
            return false;
        }

        /// <summary>
        /// For example, an Integer32 value whose text is "42" gives res = 42 and true. A
        /// non-numeric value logs both the query and the value and returns false.
        /// </summary>
        public bool GetConfigValueInt(string tab, string item, out int res)
        {
            Variable var = GetOID(tab, item);
            if (var != null)
            {
                string num = var.Data.ToString();
                // When parsing fails, TryParse leaves res at 0, so the non-number case returns 0
                // rather than the -1 used when no value came back.
                if (int.TryParse(var.Data.ToString(), out res))
                {
                    return true;
                }
                _logger.Deployment.Log(Vendor.XeroxFreeFlow, "[SnmpHelperBase.GetConfigValueInt] SNMP query tab (" + tab + ") with item (" + item + ") failed.");
                _logger.Deployment.Log(Vendor.XeroxFreeFlow, "[SnmpHelperBase.GetConfigValueInt] SNMP query value (" + num + ") is not a number. Returning false.");
                return false;
            }
            res = -1;
            return false;
        }

        public bool SetConfigValue(SnmpConfigSetting setting)
        {
            var list = new List<SnmpConfigSetting>();
            list.Add(setting);
            return (SetConfigValues(list));
        }

        /// <summary>
        /// Settings whose tab and item don't resolve are skipped silently. If none resolve, false
        /// is returned without contacting the device; otherwise all resolved settings go out in one
        /// SetOID request.
        /// </summary>
        public bool SetConfigValues(List<SnmpConfigSetting> settings)
        {
            List<Variable> list = new List<Variable>();

            foreach (SnmpConfigSetting setting in settings)
            {
                AddSetting(list, setting);
            }

            if ((list.Count > 0))
                return SetOID(list);
            return false;
        }

        /// <summary>
        /// IntType becomes an Integer32 value and every other type an OctetString. Nothing is added
        /// when the location can't be resolved or the list is null.
        /// </summary>
        protected void AddSetting(List<Variable> variableList, SnmpConfigSetting setting)
        {
            Variable location = GetLocation(setting.Tab, setting.Item);
            if (variableList != null && location != null)
            {
                if (setting.Type == SnmpConfigType.IntType)
                    variableList.Add(new Variable(location.Id, new Integer32(setting.IntData)));
                else
                    variableList.Add(new Variable(location.Id, new OctetString(setting.StringData)));
            }
        }

        /// <summary>
        /// The returned variable carries only an Id, so it can be used as a GET request entry or as
        /// the target Id for a SET.
        /// </summary>
        protected Variable GetLocation(string tab, string item)
        {
            string strOid = GetNodeFromMaster(tab, item);
            if (strOid.Length > 0)
            {
                return new Variable(new ObjectIdentifier(strOid));
            }
            return null;
        }

        /// <summary>
        /// The XPath tab//item selects the first element named item anywhere under the tab element.
        /// Each child of that element is a candidate OID template, expanded with the processor
        /// index and the child's "index" attribute. Candidates cost one device GET each, tried in
        /// document order.
        /// </summary>
        protected string GetNodeFromMaster(string tab, string item)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(_masterConfigFile);   
            XmlNode masterNode = xmlDoc.DocumentElement.SelectSingleNode(tab + "//" + item);
            string result = "";
            if (masterNode != null)
            {
                foreach (XmlNode child in masterNode.ChildNodes)
                {                    
                    // If no candidate answers, result stays an empty string. It is set only by a
                    // successful match.
                    string candidate = ReplaceVariablesInOID(child.InnerText, child.Attributes["index"]);
                    Variable var = GetOID(new List<Variable> { new Variable(new ObjectIdentifier(candidate)) });
                    if (var != null)
                    {
                        result = var.Id.ToString();//vendor's response gives us the OID to use, we just need to save it
                        break;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Resolves the Info/Description entry through the master file and returns the device's
        /// answer as text.
        /// </summary>
        protected bool GetDescription(out string res)
        {
            var vars = new List<Variable>();
            vars.Add(GetLocation("Info", "Description"));
            Variable output = GetOID(vars);

            if (output != null)
            {
                res = output.Data.ToString();
                return true;
            }

            res = "";
            return false;
        }

        /// <summary>
        /// Returns null without querying the device when the master file gives no location.
        /// </summary>
        protected Variable GetOID(string tab, string item)
        {
            List<Variable> vList = new List<Variable>();
            Variable loc = GetLocation(tab, item);
            if (loc == null)
                return null;
            vList.Add(loc);

            return GetOID(vList);
        }

        /// <summary>
        /// Reads the master file only, with no device query. It returns the text of the first child
        /// of InternetTypes whose element name equals type, compared case-sensitively, or "" when
        /// there is none.
        /// </summary>
        protected string GetOIDFromInternetType(string type)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(_masterConfigFile);  
            XmlNode networkNode = xmlDoc.DocumentElement.SelectSingleNode("InternetTypes");
            if (networkNode != null)
            {
                foreach (XmlNode child in networkNode.ChildNodes)
                {
                    if (child.Name == type)
                    {
                        return child.InnerText;
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// Replaces every "P" and "X" character, not just whole OID components. For example,
        /// "9.P.X" with processor index "1" and index attribute "4" becomes "9.1.4". With no
        /// attribute, any X is left as is.
        /// </summary>
        protected string ReplaceVariablesInOID(string original, XmlAttribute attribute)
        {
            string output = original;
            if (output.Contains("P")) { output = output.Replace("P", _processorIndex); }
            if (output.Contains("X") && attribute != null) { output = output.Replace("X", attribute.InnerText); }
            return output;
        }

        /// <summary>
        /// Unlike GetNodeFromMaster, this does not probe the device. It returns the text of the
        /// first child named "default", compared case-insensitively, or "" when there is none.
        /// </summary>
        public string GetOidFromMaster(string tab, string item)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(_masterConfigFile);
            XmlNode masterNode = xmlDoc.DocumentElement.SelectSingleNode(tab + "//" + item);
            string result = "";
            if (masterNode != null)
            {
                foreach (XmlNode child in masterNode.ChildNodes)
                {
                    if (child.Name.ToLower().Equals("default"))
                    {
                        result = child.InnerText;
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Callers treat null as failure; only the returned variable's Id and Data are used.
        /// </summary>
        protected abstract Variable GetOID(List<Variable> list);
        protected abstract bool SetOID(List<Variable> list);
    }
}
