using System.Collections.Generic;
using System.Linq;
using Autofac;
using Mps.Client.Mfp.Service.Commons;
using Mps.Client.Mfp.Service.Commons.Helpers;
using Mps.Client.Mfp.Service.Commons.Web.Interfaces;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Security.Tests.ServiceCommons
{
    /// <summary>
    /// The site's scan defaults as the vendor handlers registered by CommonsAutofacModule hand them to a device.
    /// </summary>
    public class ScanOptionTests
    {
        [Theory]
        [InlineData("Solvimex", "RGB24", "pdf")]
        [InlineData("Xerox", "FullColor", "Pdf")]
        public void Default_scan_options_carry_the_color_mode_and_the_file_type_in_their_own_lists(string vendor, string colorSpace, string fileType)
        {
            var builder = new ContainerBuilder();
            builder.RegisterModule<CommonsAutofacModule>();
            using (var container = builder.Build())
            {
                var handler = container.Resolve<IEnumerable<IVendorSpecificDefaultScanOptionHandler>>().Single(h => h.SupportsVendor(vendor));
                var options = JObject.Parse(handler.GetVendorSpecificDefaultScanOption(new DefaultScanAttributes { FileType = "PDF", ColorMode = "Color" }));

                Assert.Equal(colorSpace, (string)options["colorSpaceList"][0]);
                Assert.Equal(fileType, (string)options["fileTypeList"][0]);
            }
        }
    }
}
