namespace Evritro.Image.Utils.Implementation
{
    /// <summary>
    /// Plain data for one control panel's icon. Values come only from the IconAttributeProvider
    /// tables.
    /// </summary>
    public class IconAttributes : Evritro.Image.Utils.Interface.IIconAttributes
    {
        /// <summary>
        /// Height of the icon in pixels
        /// </summary>
        public int Height { get; set; }

        /// <summary>
        /// Width of the icon in pixels
        /// </summary>
        public int Width { get; set; }

        /// <summary>
        /// Is the icon displayed in color
        /// </summary>
        public bool IsColor { get; set; }

        /// <summary>
        /// A comma delimited list of supported image formats
        /// </summary>
        public string SupportedFormats { get; set; }

        /// <summary>
        /// The size of each color in the icon in bits
        /// </summary>
        public int BitsPerPixel { get; set; }
    }
}
