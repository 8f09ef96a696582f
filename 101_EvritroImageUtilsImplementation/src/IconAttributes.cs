/*
 * Holds one icon specification: pixel height and width, a colour flag, the accepted formats text
 * and bits per pixel.
 */
using Evritro.Image.Utils.Interface;

namespace Evritro.Image.Utils.Implementation
{
    public class IconAttributes : IIconAttributes
    {
        public int Height { get; set; }
        public int Width { get; set; }
        public bool IsColor { get; set; }
        public string SupportedFormats { get; set; }
        public int BitsPerPixel { get; set; }

    }
}
