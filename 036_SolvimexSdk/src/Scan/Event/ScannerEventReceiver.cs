/*
 * Keeps a map from operation ID to IP address. Adding an ID that is already present does nothing,
 * so the first address stored for it is kept. Removing an unknown ID also does nothing, and
 * neither method throws for a missing or duplicate ID.
 */
using System.Collections.Generic;

namespace Solvimex.Sdk.Scan.Event
{
    public class ScannerEventReceiver
    {
        #region Member Vars
        private const string EventIdElementName = "Identifier";

        private Dictionary<string, string> _scannerEventDictionary = new Dictionary<string, string>();

        #endregion

        #region events

        public void RemoveScannerEvent(string operationId)
        {
            if (_scannerEventDictionary.ContainsKey(operationId)) _scannerEventDictionary.Remove(operationId);
        }

        public void AddScannerEvent(string ipAddress, string operationId)
        {
            if (!_scannerEventDictionary.ContainsKey(operationId)) _scannerEventDictionary.Add(operationId, ipAddress);
        }
        #endregion
    }
}
