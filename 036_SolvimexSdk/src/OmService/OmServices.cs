namespace Solvimex.Sdk.OmService {
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.solvimextec.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class dHCPType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private bool obtainDomainServerAddressAutomaticallyField;

        private bool obtainDomainServerAddressAutomaticallyFieldSpecified;

        private bool obtainDomainNameAutomaticallyField;

        private bool obtainDomainNameAutomaticallyFieldSpecified;

        private bool obtainWINSServerAddressAutomaticallyField;

        private bool obtainWINSServerAddressAutomaticallyFieldSpecified;

        private bool obtainSMTPServerAddressAutomaticallyField;

        private bool obtainSMTPServerAddressAutomaticallyFieldSpecified;

        private bool obtainPOP3ServerAddressAutomaticallyField;

        private bool obtainPOP3ServerAddressAutomaticallyFieldSpecified;

        private bool obtainSNTPServerAddressAutomaticallyField;

        private bool obtainSNTPServerAddressAutomaticallyFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool ObtainDomainServerAddressAutomatically {
            get {
                return this.obtainDomainServerAddressAutomaticallyField;
            }
            set {
                this.obtainDomainServerAddressAutomaticallyField = value;
                this.RaisePropertyChanged("ObtainDomainServerAddressAutomatically");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ObtainDomainServerAddressAutomaticallySpecified {
            get {
                return this.obtainDomainServerAddressAutomaticallyFieldSpecified;
            }
            set {
                this.obtainDomainServerAddressAutomaticallyFieldSpecified = value;
                this.RaisePropertyChanged("ObtainDomainServerAddressAutomaticallySpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool ObtainDomainNameAutomatically {
            get {
                return this.obtainDomainNameAutomaticallyField;
            }
            set {
                this.obtainDomainNameAutomaticallyField = value;
                this.RaisePropertyChanged("ObtainDomainNameAutomatically");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ObtainDomainNameAutomaticallySpecified {
            get {
                return this.obtainDomainNameAutomaticallyFieldSpecified;
            }
            set {
                this.obtainDomainNameAutomaticallyFieldSpecified = value;
                this.RaisePropertyChanged("ObtainDomainNameAutomaticallySpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool ObtainWINSServerAddressAutomatically {
            get {
                return this.obtainWINSServerAddressAutomaticallyField;
            }
            set {
                this.obtainWINSServerAddressAutomaticallyField = value;
                this.RaisePropertyChanged("ObtainWINSServerAddressAutomatically");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ObtainWINSServerAddressAutomaticallySpecified {
            get {
                return this.obtainWINSServerAddressAutomaticallyFieldSpecified;
            }
            set {
                this.obtainWINSServerAddressAutomaticallyFieldSpecified = value;
                this.RaisePropertyChanged("ObtainWINSServerAddressAutomaticallySpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool ObtainSMTPServerAddressAutomatically {
            get {
                return this.obtainSMTPServerAddressAutomaticallyField;
            }
            set {
                this.obtainSMTPServerAddressAutomaticallyField = value;
                this.RaisePropertyChanged("ObtainSMTPServerAddressAutomatically");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ObtainSMTPServerAddressAutomaticallySpecified {
            get {
                return this.obtainSMTPServerAddressAutomaticallyFieldSpecified;
            }
            set {
                this.obtainSMTPServerAddressAutomaticallyFieldSpecified = value;
                this.RaisePropertyChanged("ObtainSMTPServerAddressAutomaticallySpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public bool ObtainPOP3ServerAddressAutomatically {
            get {
                return this.obtainPOP3ServerAddressAutomaticallyField;
            }
            set {
                this.obtainPOP3ServerAddressAutomaticallyField = value;
                this.RaisePropertyChanged("ObtainPOP3ServerAddressAutomatically");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ObtainPOP3ServerAddressAutomaticallySpecified {
            get {
                return this.obtainPOP3ServerAddressAutomaticallyFieldSpecified;
            }
            set {
                this.obtainPOP3ServerAddressAutomaticallyFieldSpecified = value;
                this.RaisePropertyChanged("ObtainPOP3ServerAddressAutomaticallySpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool ObtainSNTPServerAddressAutomatically {
            get {
                return this.obtainSNTPServerAddressAutomaticallyField;
            }
            set {
                this.obtainSNTPServerAddressAutomaticallyField = value;
                this.RaisePropertyChanged("ObtainSNTPServerAddressAutomatically");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ObtainSNTPServerAddressAutomaticallySpecified {
            get {
                return this.obtainSNTPServerAddressAutomaticallyFieldSpecified;
            }
            set {
                this.obtainSNTPServerAddressAutomaticallyFieldSpecified = value;
                this.RaisePropertyChanged("ObtainSNTPServerAddressAutomaticallySpecified");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="SSL-TLSSettingsType", Namespace="http://www.solvimextec.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class SSLTLSSettingsType : abstractNetworkProtocolType {
        
        private TLSVersionType tLSVersionField;

        private CipherType cipherSuiteTLS12SettingsField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public TLSVersionType TLSVersion {
            get {
                return this.tLSVersionField;
            }
            set {
                this.tLSVersionField = value;
                this.RaisePropertyChanged("TLSVersion");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CipherSuiteTLS1-2Settings", Order=1)]
        public CipherType CipherSuiteTLS12Settings {
            get {
                return this.cipherSuiteTLS12SettingsField;
            }
            set {
                this.cipherSuiteTLS12SettingsField = value;
                this.RaisePropertyChanged("CipherSuiteTLS12Settings");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.solvimextec.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class TLSVersionType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private bool tLS12Field;

        private bool tLS13Field;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("TLS1-2", Order=0)]
        public bool TLS12 {
            get {
                return this.tLS12Field;
            }
            set {
                this.tLS12Field = value;
                this.RaisePropertyChanged("TLS12");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("TLS1-3", Order=1)]
        public bool TLS13 {
            get {
                return this.tLS13Field;
            }
            set {
                this.tLS13Field = value;
                this.RaisePropertyChanged("TLS13");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.solvimextec.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class CipherType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private KeyExchangeType keyExchangesField;

        private EncryptionAlgorithmType encryptionAlgorithmField;

        private HashAlgorithmType hashAlgorithmField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public KeyExchangeType KeyExchanges {
            get {
                return this.keyExchangesField;
            }
            set {
                this.keyExchangesField = value;
                this.RaisePropertyChanged("KeyExchanges");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public EncryptionAlgorithmType EncryptionAlgorithm {
            get {
                return this.encryptionAlgorithmField;
            }
            set {
                this.encryptionAlgorithmField = value;
                this.RaisePropertyChanged("EncryptionAlgorithm");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public HashAlgorithmType HashAlgorithm {
            get {
                return this.hashAlgorithmField;
            }
            set {
                this.hashAlgorithmField = value;
                this.RaisePropertyChanged("HashAlgorithm");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.solvimextec.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class KeyExchangeType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private bool eCDHEField;

        private bool dHEField;

        private bool rSAField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool ECDHE {
            get {
                return this.eCDHEField;
            }
            set {
                this.eCDHEField = value;
                this.RaisePropertyChanged("ECDHE");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool DHE {
            get {
                return this.dHEField;
            }
            set {
                this.dHEField = value;
                this.RaisePropertyChanged("DHE");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool RSA {
            get {
                return this.rSAField;
            }
            set {
                this.rSAField = value;
                this.RaisePropertyChanged("RSA");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.solvimextec.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class EncryptionAlgorithmType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private bool aES256GCMField;

        private bool aES128GCMField;

        private bool aES256Field;

        private bool aES128Field;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AES256-GCM", Order=0)]
        public bool AES256GCM {
            get {
                return this.aES256GCMField;
            }
            set {
                this.aES256GCMField = value;
                this.RaisePropertyChanged("AES256GCM");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AES128-GCM", Order=1)]
        public bool AES128GCM {
            get {
                return this.aES128GCMField;
            }
            set {
                this.aES128GCMField = value;
                this.RaisePropertyChanged("AES128GCM");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool AES256 {
            get {
                return this.aES256Field;
            }
            set {
                this.aES256Field = value;
                this.RaisePropertyChanged("AES256");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool AES128 {
            get {
                return this.aES128Field;
            }
            set {
                this.aES128Field = value;
                this.RaisePropertyChanged("AES128");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.solvimextec.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class HashAlgorithmType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private bool sHA384Field;

        private bool sHA256Field;

        private bool sHAField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool SHA384 {
            get {
                return this.sHA384Field;
            }
            set {
                this.sHA384Field = value;
                this.RaisePropertyChanged("SHA384");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool SHA256 {
            get {
                return this.sHA256Field;
            }
            set {
                this.sHA256Field = value;
                this.RaisePropertyChanged("SHA256");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool SHA {
            get {
                return this.sHAField;
            }
            set {
                this.sHAField = value;
                this.RaisePropertyChanged("SHA");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.solvimextec.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class syslogProtocolType : abstractNetworkProtocolType {
        
        private string iPAddressField;

        private int portNumberField;

        private bool portNumberFieldSpecified;

        private SeverityType severityField;

        private FacilityType facilityField;

        private string protocolTypeField;

        private string enableSSLField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string IPAddress {
            get {
                return this.iPAddressField;
            }
            set {
                this.iPAddressField = value;
                this.RaisePropertyChanged("IPAddress");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int PortNumber {
            get {
                return this.portNumberField;
            }
            set {
                this.portNumberField = value;
                this.RaisePropertyChanged("PortNumber");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PortNumberSpecified {
            get {
                return this.portNumberFieldSpecified;
            }
            set {
                this.portNumberFieldSpecified = value;
                this.RaisePropertyChanged("PortNumberSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public SeverityType Severity {
            get {
                return this.severityField;
            }
            set {
                this.severityField = value;
                this.RaisePropertyChanged("Severity");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public FacilityType Facility {
            get {
                return this.facilityField;
            }
            set {
                this.facilityField = value;
                this.RaisePropertyChanged("Facility");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string ProtocolType {
            get {
                return this.protocolTypeField;
            }
            set {
                this.protocolTypeField = value;
                this.RaisePropertyChanged("ProtocolType");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string EnableSSL {
            get {
                return this.enableSSLField;
            }
            set {
                this.enableSSLField = value;
                this.RaisePropertyChanged("EnableSSL");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.solvimextec.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class SeverityType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private bool errorField;

        private bool warningField;

        private bool informationalField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool Error {
            get {
                return this.errorField;
            }
            set {
                this.errorField = value;
                this.RaisePropertyChanged("Error");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool Warning {
            get {
                return this.warningField;
            }
            set {
                this.warningField = value;
                this.RaisePropertyChanged("Warning");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool Informational {
            get {
                return this.informationalField;
            }
            set {
                this.informationalField = value;
                this.RaisePropertyChanged("Informational");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.solvimextec.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class FacilityType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private bool authorizationField;

        private bool localUseField;

        private bool localUse1Field;

        private bool localUse1FieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool Authorization {
            get {
                return this.authorizationField;
            }
            set {
                this.authorizationField = value;
                this.RaisePropertyChanged("Authorization");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool LocalUse {
            get {
                return this.localUseField;
            }
            set {
                this.localUseField = value;
                this.RaisePropertyChanged("LocalUse");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool LocalUse1 {
            get {
                return this.localUse1Field;
            }
            set {
                this.localUse1Field = value;
                this.RaisePropertyChanged("LocalUse1");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LocalUse1Specified {
            get {
                return this.localUse1FieldSpecified;
            }
            set {
                this.localUse1FieldSpecified = value;
                this.RaisePropertyChanged("LocalUse1Specified");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.solvimextec.co.jp/e-STUDIO/DeviceService/DeviceConfiguration")]
    public class dPWSProtocolType : abstractNetworkProtocolType {
        
        private bool enableSSLField;

        private bool enableSSLFieldSpecified;

        private string friendlyNameField;

        private bool printServiceStatusField;

        private bool printServiceStatusFieldSpecified;

        private string printerNameField;

        private string printerInformationField;

        private bool scanServiceStatusField;

        private bool scanServiceStatusFieldSpecified;

        private string scannerNameField;

        private string scannerInformationField;

        private string jobExecutionModeField;

        private int scannerPortNumberField;

        private bool scannerPortNumberFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool EnableSSL {
            get {
                return this.enableSSLField;
            }
            set {
                this.enableSSLField = value;
                this.RaisePropertyChanged("EnableSSL");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EnableSSLSpecified {
            get {
                return this.enableSSLFieldSpecified;
            }
            set {
                this.enableSSLFieldSpecified = value;
                this.RaisePropertyChanged("EnableSSLSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string FriendlyName {
            get {
                return this.friendlyNameField;
            }
            set {
                this.friendlyNameField = value;
                this.RaisePropertyChanged("FriendlyName");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool PrintServiceStatus {
            get {
                return this.printServiceStatusField;
            }
            set {
                this.printServiceStatusField = value;
                this.RaisePropertyChanged("PrintServiceStatus");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PrintServiceStatusSpecified {
            get {
                return this.printServiceStatusFieldSpecified;
            }
            set {
                this.printServiceStatusFieldSpecified = value;
                this.RaisePropertyChanged("PrintServiceStatusSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string PrinterName {
            get {
                return this.printerNameField;
            }
            set {
                this.printerNameField = value;
                this.RaisePropertyChanged("PrinterName");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string PrinterInformation {
            get {
                return this.printerInformationField;
            }
            set {
                this.printerInformationField = value;
                this.RaisePropertyChanged("PrinterInformation");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public bool ScanServiceStatus {
            get {
                return this.scanServiceStatusField;
            }
            set {
                this.scanServiceStatusField = value;
                this.RaisePropertyChanged("ScanServiceStatus");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ScanServiceStatusSpecified {
            get {
                return this.scanServiceStatusFieldSpecified;
            }
            set {
                this.scanServiceStatusFieldSpecified = value;
                this.RaisePropertyChanged("ScanServiceStatusSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string ScannerName {
            get {
                return this.scannerNameField;
            }
            set {
                this.scannerNameField = value;
                this.RaisePropertyChanged("ScannerName");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string ScannerInformation {
            get {
                return this.scannerInformationField;
            }
            set {
                this.scannerInformationField = value;
                this.RaisePropertyChanged("ScannerInformation");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string JobExecutionMode {
            get {
                return this.jobExecutionModeField;
            }
            set {
                this.jobExecutionModeField = value;
                this.RaisePropertyChanged("JobExecutionMode");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public int ScannerPortNumber {
            get {
                return this.scannerPortNumberField;
            }
            set {
                this.scannerPortNumberField = value;
                this.RaisePropertyChanged("ScannerPortNumber");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ScannerPortNumberSpecified {
            get {
                return this.scannerPortNumberFieldSpecified;
            }
            set {
                this.scannerPortNumberFieldSpecified = value;
                this.RaisePropertyChanged("ScannerPortNumberSpecified");
            }
        }
    }
}
