// Stand-in for the printer SDK: converts switches between bool and OpenAPI switch text; ONOFF and OFFON use opposite mappings.
using System;

namespace DRADEVIO.OpenAPISDK.CommonLibrary.Facade
{
    public static class OAPConvert
    {
        public static string ONOFF(bool value)
        {
            return value ? "On" : "Off";
        }

        public static bool ONOFF(string value)
        {
            return string.Equals(value, "On", StringComparison.OrdinalIgnoreCase);
        }

        public static string OFFON(bool value)
        {
            return value ? "Off" : "On";
        }

        public static bool OFFON(string value)
        {
            return string.Equals(value, "Off", StringComparison.OrdinalIgnoreCase);
        }
    }
}
