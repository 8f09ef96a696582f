using System;

namespace ElteLix.Mps.Client.Mfp.Km.Deployment.Commons.Implementation
{
    /// <summary>
    /// Class for custom attributes to display enumeration text
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class DisplayStringAttribute : Attribute
    {
        private readonly string _value;
        /// <summary>
        /// With this constructor Value stays null, so display text has to come from ResourceKey.
        /// </summary>
        public DisplayStringAttribute()
        {
        }
        public DisplayStringAttribute(string attributeValue)
        {
            _value = attributeValue;
        }

        /// <summary>
        /// Used to retrieve the value of a DisplayString attribute from a resource file
        /// </summary>
        public string ResourceKey {get; set;}

        /// <summary>
        /// Used to retrieve the value of a DisplayString attribute directly from code
        /// </summary>
        public string Value
        {
            // Set only through the constructor; there is no setter.
            get { return _value; }
        }
    }
}
