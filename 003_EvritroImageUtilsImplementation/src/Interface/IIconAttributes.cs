namespace Evritro.Image.Utils.Interface
{
    public interface IIconAttributes
    {
        int Height { get; set; }
        int Width { get; set; }
        bool IsColor { get; set; }
        string SupportedFormats { get; set; }
        int BitsPerPixel { get; set; }
    }
}
