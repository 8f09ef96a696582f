namespace Solvimex.Sdk.OmService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.solvimextec.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class lDAPServiceType : abstractNetworkServiceType {
        
        private lDAPSearchMethodNameType searchMethodField;
        
        private int[] assignListField;
        
        public lDAPServiceType() {
            this.searchMethodField = lDAPSearchMethodNameType.PartialMatch;
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public lDAPSearchMethodNameType SearchMethod {
            get {
                return this.searchMethodField;
            }
            set {
                this.searchMethodField = value;
                this.RaisePropertyChanged("SearchMethod");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("ID", IsNullable=false)]
        public int[] AssignList {
            get {
                return this.assignListField;
            }
            set {
                this.assignListField = value;
                this.RaisePropertyChanged("AssignList");
            }
        }
    }
}
