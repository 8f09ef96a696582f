// Stand-in for the printer SDK's OutputManagementService network-setting contracts: the base of every network setting the device reads and writes, and the ODCA/directory service settings.
namespace Solvimex.Sdk.OmService
{
    using System.ComponentModel;
    using System.Xml.Serialization;

    [XmlInclude(typeof(abstractNetworkServiceType))]
    public abstract class abstractNetworkSettingType : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    public class oDCAServiceType : abstractNetworkServiceType
    {
        [XmlElement(Order = 0)]
        public string SupportVersion { get; set; }

        [XmlElement(Order = 1)]
        public bool EnableSSLPort { get; set; }

        [XmlElement(Order = 2)]
        public string ODCAVersion { get; set; }
    }

    public class directoryServiceType : abstractNetworkServiceType
    {
    }

    public enum lDAPSearchMethodNameType
    {
        PartialMatch,
    }
}
