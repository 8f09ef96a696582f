using System;
using System.Linq;
using System.Xml;
using ElteLix.Mps.Client.Mfp.Constants;
using ElteLix.Mps.Client.Mfp.Interfaces;

namespace Mps.Client.Mfp.Xerox.Utils.Implementation.XeroxSetting
{
    /// <summary>
    /// Tells from the reboot requirement file whether a model needs a reboot after setup; the file
    /// lists one model per element text.
    /// </summary>
    public class RebootHelper
    {
        private readonly string _filePath;
        private readonly ILogProvider _logger;

        public RebootHelper(string filePath, ILogProvider logger)
        {
            _filePath = filePath;
            _logger = logger;
        }

        /// <summary>
        /// True when an element of the file holds the model name, ignoring case and surrounding
        /// spaces; false for an empty model or a file that cannot be read.
        /// </summary>
        public bool RequiresReboot(string model)
        {
            if (string.IsNullOrWhiteSpace(model))
            {
                return false;
            }

            try
            {
                var document = new XmlDocument();
                document.Load(_filePath);
                return document.SelectNodes("//*[not(*)]").Cast<XmlNode>()
                    .Any(node => string.Equals(node.InnerText.Trim(), model.Trim(), StringComparison.OrdinalIgnoreCase));
            }
            catch (Exception ex)
            {
                _logger.Deployment.LogError(Vendor.Xerox, "[RebootHelper.RequiresReboot] Could not read " + _filePath + ": " + ex.Message);
                return false;
            }
        }
    }
}
