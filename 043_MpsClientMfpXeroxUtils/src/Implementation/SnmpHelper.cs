/*
 * Supplies the network side of SnmpHelperBase through SharpSnmpLib. GetOID issues an SNMP v2 get
 * with the read community and returns the first variable that comes back, and SetOID issues a v2
 * set with the write community. During construction the device table is walked once to record the
 * row indexes of the processor, scanner and printer and of every finisher.
 */
using System;
using System.Collections.Generic;

using Lextm.SharpSnmpLib;
using Lextm.SharpSnmpLib.Messaging;
using ElteLix.Mps.Client.Mfp.Interfaces;

namespace Mps.Client.Mfp.Xerox.Utils.Implementation
{
    public class SnmpHelper : SnmpHelperBase
    {
        protected readonly OctetString _getCommunity;
        protected readonly OctetString _setCommunity;

        public SnmpHelper(ILogProvider logger, string address, int timeout, string snmpGetCommunityName, string snmpSetCommunityName, string masterConfigFile) : base(logger, address, masterConfigFile)
        {
            // _timeout must be set before SetDeviceData, which uses it for the table walk.
            _timeout = timeout;
            _getCommunity = new OctetString(snmpGetCommunityName);
            _setCommunity = new OctetString(snmpSetCommunityName);

            SetDeviceData();
        }

        protected override Variable GetOID(List<Variable> list)
        {
            try
            {
                // Any exception, including a timeout, becomes null, so callers see a failed read
                // rather than a throw. Only the first variable is returned, even when the list
                // held several.
                var res = Messenger.Get(VersionCode.V2, _ipEndpoint, _getCommunity, list, _timeout);
                return res[0];
            }
            catch (Exception ex)
            {
                var error = ex.Message;
                return null;
            }
            
        }

        /// <summary>
        /// Returns true once Messenger.Set completes without throwing, and false on any exception.
        /// </summary>
        protected override bool SetOID(List<Variable> list)
        {
            try
            {
                Messenger.Set(VersionCode.V2, _ipEndpoint, _setCommunity, list, _timeout);
                return true;
            }
            catch (Exception ex)
            {
                var error = ex.Message;
            }
            return false;
        }        
        protected void SetDeviceData()
            {
                // Any failure during the walk is swallowed, so construction never fails here and
                // indexes not yet reached keep their prior values.
                try
                {
                    var pageSize = 3; 
                    // This walk uses version 1, unlike GetOID and SetOID.
                    var deviceData = Messenger.GetTable(VersionCode.V1, _ipEndpoint, _getCommunity, new ObjectIdentifier(DEVICETABLEOID), _timeout, pageSize);
                    if (deviceData.Length > 0)
                    {
                        for (int rows = 0; rows < deviceData.GetLength(0); rows++)
                        {
                            // Column 1 holds a type OID compared with the known kinds. The
                            // processor, scanner and printer take their index from column 0, and a
                            // later matching row overwrites an earlier one.
                            if (deviceData[rows, 1].Data.ToString() == PROCESSOROID)
                            {
                                _processorIndex = deviceData[rows, 0].Data.ToString();
                            }
                            else if (deviceData[rows, 1].Data.ToString() == SCANNEROID)
                            {
                                _scannerIndex = deviceData[rows, 0].Data.ToString();
                            }
                            else if (deviceData[rows, 1].Data.ToString() == PRINTEROID)
                            {
                                _printerIndex = deviceData[rows, 0].Data.ToString();
                            }
                            else if (deviceData[rows, 1].Data.ToString() == FINISHEROID)
                            {
                                // Finishers take column 2 and are appended, so every matching row
                                // is kept.
                                _finisherIndexes.Add(deviceData[rows, 2].Data.ToString());
                            }
                        }
                    }
                }
                catch
                {
                }
            }
        }
}
