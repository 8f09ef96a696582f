/*
 * Wraps a single ScanAttributesConfiguration, which stays null until assigned.
 */
using System.Web;
using System.Xml.Serialization;

namespace Solvimex.Sdk.Model
{
   public class ScanConfiguration
    {
       #region Properties

        public ScanAttributesConfiguration ScanAttributes { get; set; }
        #endregion
    }
}
