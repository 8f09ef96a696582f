namespace Solvimex.Sdk.ScanService {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.solvimextec.co.jp/e-STUDIO/wdp/scan/ExtType")]
    [System.Xml.Serialization.XmlRootAttribute("ZENLAVOScannerExtension", Namespace="http://www.solvimextec.co.jp/e-STUDIO/wdp/scan/ExtType", IsNullable=false)]
    public class ZENLAVOScannerExtensionType {
        
        private EmbeddedOCRType embeddedOCRField;
        
        private System.Xml.XmlElement[] anyField;
        
        public EmbeddedOCRType EmbeddedOCR {
            get {
                return this.embeddedOCRField;
            }
            set {
                this.embeddedOCRField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }
    }
}
