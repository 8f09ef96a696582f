namespace Solvimex.Sdk.OmService {
    using System;
    
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(lDAPServiceType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(oDCAServiceType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(directoryServiceType))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.solvimextec.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public abstract class abstractNetworkServiceType : abstractNetworkSettingType {
        
        private bool enableField;

        public abstractNetworkServiceType() {
            this.enableField = false;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool Enable {
            get {
                return this.enableField;
            }
            set {
                this.enableField = value;
                this.RaisePropertyChanged("Enable");
            }
        }
    }
}
