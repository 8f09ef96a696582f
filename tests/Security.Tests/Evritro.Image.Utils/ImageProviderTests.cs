using System;
using System.IO;
using Evritro.Image.Utils.Constants;
using Evritro.Image.Utils.Enums;
using Evritro.Image.Utils.Implementation;
using Xunit;
using KeyValuePair = OXPd.Common.KeyValuePair;

namespace Security.Tests.ImageUtils
{
    public class IconAttributeProviderTests
    {
        [Fact]
        public void Panel_lookup_ignores_case_and_any_theme_but_windjammer_reads_the_opus_table()
        {
            var windjammer = IconAttributeProvider.GetIconAttributes("WindJammer", "PULSAR");
            var opus = IconAttributeProvider.GetIconAttributes("somethingelse", "pulsar");

            Assert.Equal(new[] { 66, 66, 24 }, new[] { windjammer.Height, windjammer.Width, windjammer.BitsPerPixel });
            Assert.Equal(new[] { 140, 140, 24 }, new[] { opus.Height, opus.Width, opus.BitsPerPixel });
            Assert.Null(IconAttributeProvider.GetIconAttributes("opus", "unknownpanel"));
            Assert.Throws<NullReferenceException>(() => IconAttributeProvider.GetIconAttributes(null, "pulsar"));
        }
    }

    public class Base64EncodedImageProviderTests
    {
        private static KeyValuePair[] Attributes(params string[] pairs)
        {
            var result = new KeyValuePair[pairs.Length / 2];
            for (int i = 0; i < result.Length; i++)
                result[i] = new KeyValuePair { key = pairs[2 * i], valueString = pairs[2 * i + 1] };
            return result;
        }

        [Fact]
        public void Home_screen_icon_is_keyed_by_brand_size_and_depth_and_falls_back_to_the_opus_default()
        {
            var provider = new Base64EncodedImageProvider(null, Brand.HewlettPackard);

            var found = provider.GetHomeScreenIconAsByteArray(Attributes("ThemeId", "windjammer", "ControlPanelId", "Quasar"), out var icon);
            Assert.True(found.Success);
            Assert.Same(Base64EncodedIcons.WindjammerBase64EncodedIcons["hp_46x46_24"], icon);

            // Without attributes the defaults (opus, photonr) apply.
            provider.GetHomeScreenIconAsByteArray(new KeyValuePair[0], out var defaults);
            Assert.Same(Base64EncodedIcons.OpusBase64EncodedIcons["hp_140x140_16"], defaults);

            var missing = provider.GetHomeScreenIconAsByteArray(Attributes("themeid", "opus", "controlpanelid", "nosuchpanel"), out var fallback);
            Assert.False(missing.Success);
            Assert.IsType<NullReferenceException>(missing.Exception);
            // The message names the key built before the failure, still the Evritro default.
            Assert.Contains("evritro_default", missing.Error);
            Assert.Same(Base64EncodedIcons.OpusBase64EncodedIcons["hp_default"], fallback);

            // Without an attribute array the HP default still comes back.
            provider.GetHomeScreenIconAsByteArray(null, out var noAttributes);
            Assert.Same(Base64EncodedIcons.OpusBase64EncodedIcons["hp_default"], noAttributes);
            provider.GetHomeScreenIconByTypeAsByteArray(null, out var noAttributesByType);
            Assert.Same(Base64EncodedIcons.HPBase64EncodedIcons["hp_default"], noAttributesByType);
        }

        [Fact]
        public void Icon_by_type_uses_the_brand_table_on_omni_the_fixed_icon_on_windjammer_and_the_default_for_unknown_panels()
        {
            var provider = new Base64EncodedImageProvider();

            Assert.True(provider.GetHomeScreenIconByTypeAsByteArray(Attributes("themeid", "opus", "controlpanelid", "aurora", "userinterfaceid", "Omni"), out var omni).Success);
            Assert.Same(Base64EncodedIcons.EvritroBase64EncodedIcons["evritro_179x179"], omni);

            Assert.True(provider.GetHomeScreenIconByTypeAsByteArray(Attributes("controlpanelid", "aurora"), out var windjammer).Success);
            Assert.Equal(Convert.FromBase64String(SecureReleaseIcon.WjAll), windjammer);

            Assert.True(provider.GetHomeScreenIconByTypeAsByteArray(Attributes("controlpanelid", "nosuchpanel", "userinterfaceid", "Omni"), out var unknown).Success);
            Assert.Same(Base64EncodedIcons.EvritroBase64EncodedIcons["evritro_default"], unknown);

            Assert.True(provider.GetHomeScreenIconByTypeAsByteArray(null, out var noAttributes).Success);
            Assert.Same(Base64EncodedIcons.EvritroBase64EncodedIcons["evritro_default"], noAttributes);
        }

        [Fact]
        public void Button_icon_depends_on_profile_usage_and_brand()
        {
            var hp = new Base64EncodedImageProvider(null, Brand.HewlettPackard);

            Assert.True(hp.GetImageAsByteArray(UiProfile.Wj15, UiPresentation.Omni, ImageUsage.UserButton, out var big).Success);
            Assert.Equal(Convert.FromBase64String(HpSecurePrintIcon.Omni140X140), big);
            hp.GetImageAsByteArray(UiProfile.Wj15, UiPresentation.Omni, ImageUsage.UserButton, out var scaled, scaleDown: true);
            Assert.Equal(Convert.FromBase64String(HpSecurePrintIcon.Omni90X90), scaled);

            var wj40 = hp.GetImageAsByteArray(UiProfile.Wj40, UiPresentation.Omni, ImageUsage.UserButton, out var none);
            Assert.False(wj40.Success);
            Assert.Null(none);
            Assert.NotNull(wj40.Error);

            // Windjammer ignores the profile.
            Assert.True(new Base64EncodedImageProvider().GetImageAsByteArray(UiProfile.Wj40, UiPresentation.Windjammer, ImageUsage.UserButton, out var wj).Success);
            Assert.Equal(Convert.FromBase64String(SecureReleaseIcon.WjAll), wj);
        }

        [Fact]
        public void Image_file_is_reencoded_as_gif_and_a_missing_path_or_file_is_a_failure()
        {
            var provider = new Base64EncodedImageProvider();
            Assert.False(provider.GetImageAsByteArray("", out var nothing).Success);
            Assert.Null(nothing);

            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".png");
            File.WriteAllBytes(path, Convert.FromBase64String(SecureReleaseIcon.Omni64PxPumpkin));
            try
            {
                Assert.True(provider.GetImageAsByteArray(path, out var gif).Success);
                Assert.Equal("GIF8", System.Text.Encoding.ASCII.GetString(gif, 0, 4));
            }
            finally
            {
                File.Delete(path);
            }

            var missing = provider.GetImageAsByteArray(path, out _);
            Assert.False(missing.Success);
            Assert.EndsWith(" - File: " + path, missing.Error);
        }
    }
}
