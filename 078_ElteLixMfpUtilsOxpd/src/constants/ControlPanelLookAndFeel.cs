/*
 * Static table that maps lowercase control panel ids to DeviceUserInterface values.
 */
using System.Collections.Generic;
using ElteLix.Mfp.Utils.Oxpd.Enum;

namespace ElteLix.Mfp.Utils.Oxpd.constants
{
    public class ControlPanelLookAndFeel
    {
        /// <summary>
        /// Mapping table from device controlPanelID to HP look and feel.
        /// </summary>
        public static readonly Dictionary<string, DeviceUserInterface> LookAndFeelDictionary = new Dictionary<string, DeviceUserInterface>()
            {
                // Windjammer Ones
                { "orianikb", DeviceUserInterface.Wj15 },
                { "photonr", DeviceUserInterface.Wj15 },
                { "photonrkb", DeviceUserInterface.Wj15 },
                { "evritro", DeviceUserInterface.Wj15 },
                { "pharoskb", DeviceUserInterface.Wj15 },
                { "pulsar", DeviceUserInterface.Wj15 },
                { "pulsarkb", DeviceUserInterface.Wj15 },
                { "phantom", DeviceUserInterface.Wj15 },
                { "phantomkb", DeviceUserInterface.Wj15 },
                { "aurora", DeviceUserInterface.Wj15 },
                { "aurorakb", DeviceUserInterface.Wj15 },
                { "equinox", DeviceUserInterface.Wj26 },
                { "stp", DeviceUserInterface.Wj27 },
                { "quasar", DeviceUserInterface.Wj27 },
                { "quantum", DeviceUserInterface.Wj27 },
                { "ripken", DeviceUserInterface.Wj27 },
                
                // Osiris CCPIxx Ones
                { "ccpi27", DeviceUserInterface.Wj40 },
                { "ccpi", DeviceUserInterface.Wj40 }
            };
    }
}
