using Evritro.Image.Utils.Enums;
using Evritro.Image.Utils.Implementation;

namespace Evritro.Image.Utils.Interface
{
    public interface IBase64EncodedImageProvider
    {
        GenericResult GetHomeScreenIconAsByteArray(OXPd.Common.KeyValuePair[] uiAttributes, out byte[] imageAsByteArray, bool scaleDown = false);

        GenericResult GetImageAsByteArray(UiProfile uiProfile, UiPresentation uiPresentation, ImageUsage imageUsage, out byte[] imageAsByteArray, bool scaleDown = false);

        GenericResult GetHomeScreenIconByTypeAsByteArray(OXPd.Common.KeyValuePair[] uiAttributes, out byte[] imageAsByteArray);

        GenericResult GetImageAsByteArray(string filePath, out byte[] imageAsByteArray);
    }
}
