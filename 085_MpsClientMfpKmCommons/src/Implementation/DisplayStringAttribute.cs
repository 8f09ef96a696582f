namespace Mps.Client.Mfp.Km.Commons.Implementation
{
    using System;

    /// <summary>
    ///     Display String Attribute
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class DisplayStringAttribute : Attribute
    {
        #region Fields

        /// <summary>
        ///     The value
        /// </summary>
        private readonly string value;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        ///     Initializes a new instance of the <see cref="DisplayStringAttribute" /> class.
        /// </summary>
        public DisplayStringAttribute()
        {
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="DisplayStringAttribute" /> class.
        /// </summary>
        /// <param name="attributeValue">The attribute value.</param>
        public DisplayStringAttribute(string attributeValue)
        {
            // Value can only be set here. The parameterless constructor leaves it null, so such
            // usages carry only a ResourceKey given as a named argument.
            this.value = attributeValue;
        }

        #endregion

        #region Public Properties

        /// <summary>
        ///     Gets or sets the string resource's key to look up
        /// </summary>
        public string ResourceKey { get; set; }

        /// <summary>
        ///     Gets the value of this attribute message.
        /// </summary>
        /// <value>
        ///     The value of this attribute message
        /// </value>
        public string Value
        {
            get
            {
                // Returns null when the attribute was applied without a value. The attribute can
                // be placed only on fields, such as enum members.
                return this.value;
            }
        }

        #endregion
    }
}
