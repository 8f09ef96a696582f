namespace Evritro.Image.Utils.App_GlobalResources
{
    public static class GlobalResource
    {
        public static string ERROR_GETTING_BYTE_ARRAY => "Error getting the image as a byte array.";

        public static string ERROR_NO_ICON_FOR_WJ40 => "There is no icon for the Wj40 UI profile.";

        public static string ERROR_INVALID_UI_PROFILE => "Invalid UI profile for the requested image usage.";

        public static string IMAGE_PATH_NOT_PROVIDED => "The image path was not provided.";
    }
}
