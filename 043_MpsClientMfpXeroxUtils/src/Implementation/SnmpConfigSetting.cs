/*
 * Holds one configuration item named by tab and item key, with either a string or an integer
 * value. Type records which constructor set it, and nothing can be changed after construction.
 */
using System;
using Mps.Client.Mfp.Xerox.Utils.Interface;
using Mps.Client.Mfp.Xerox.Utils.Enum;

namespace Mps.Client.Mfp.Xerox.Utils.Implementation
{
    public class SnmpConfigSetting : ISnmpConfigSetting
    {
        private string _tab;
        private string _item;
        private string _stringData;
        private int _intData;
        /// <summary>
        /// Only the data field matching Type is meaningful; the other keeps its default, null or 0.
        /// </summary>
        private SnmpConfigType _type;

        public SnmpConfigSetting(string tab, string item, string data)
        {
            _tab = tab;
            _item = item;
            _type = SnmpConfigType.StringType;
            _stringData = data;
        }

        public SnmpConfigSetting(string tab, string item, int data)
        {
            _tab = tab;
            _item = item;
            _type = SnmpConfigType.IntType;
            _intData = data;
        }

        public string Tab { get { return _tab; } }
        public string Item { get { return _item; } }
        public string StringData { get { return _stringData; } }
        public int IntData { get { return _intData; } }
        public SnmpConfigType Type { get { return _type; } }
    }
}
