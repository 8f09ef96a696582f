using Newtonsoft.Json.Converters;
using System;

namespace Evritro.Mfp.Services.Lib.Session.SessionSerialization
{
    /// <summary>
    /// This converter can be used to specify an implementation of an interface
    /// that is to be used when deserializing that interface from a json string.
    /// </summary>
    public class InterfaceCreationConverter<TInterface, TImplementation>
        : CustomCreationConverter<TInterface>
        where TImplementation : TInterface, new()
    {
        /// <summary>
        /// Json.NET calls this to get an object to fill in. TImplementation needs a public
        /// parameterless constructor.
        /// </summary>
        public override TInterface Create(Type objectType)
        {
            return new TImplementation();
        }
    }
}
