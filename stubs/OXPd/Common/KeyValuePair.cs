// Stand-in for the HP OXPd SDK: the key/value pair a device reports its UI attributes in.
namespace OXPd.Common
{
    public class KeyValuePair
    {
        public string key { get; set; }

        public string valueString { get; set; }
    }
}
