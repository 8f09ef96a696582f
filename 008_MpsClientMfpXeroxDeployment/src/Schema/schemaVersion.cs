namespace Mps.Client.Mfp.Xerox.Deployment.Schema {
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xerox.com/webservices/office/accessconfig/1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.xerox.com/webservices/office/accessconfig/1", IsNullable=false)]
    public class schemaVersion {
        
        private short majorVersionField;
        
        private short minorVersionField;
        
        private short revisionField;
        
        /// <remarks/>
        public schemaVersion() {
            this.majorVersionField = ((short)(1));
            this.minorVersionField = ((short)(6));
            this.revisionField = ((short)(0));
        }

        /// <remarks/>
        public short MajorVersion {
            get {
                return this.majorVersionField;
            }
            set {
                this.majorVersionField = value;
            }
        }

        /// <remarks/>
        public short MinorVersion {
            get {
                return this.minorVersionField;
            }
            set {
                this.minorVersionField = value;
            }
        }

        /// <remarks/>
        public short Revision {
            get {
                return this.revisionField;
            }
            set {
                this.revisionField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xerox.com/webservices/office/accessconfig/1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.xerox.com/webservices/office/accessconfig/1", IsNullable=false)]
    public class JobLimitsSettings {
        
        private string jobLimitsMethodSelectedField;
        
        private AuthorizationType authorizationTypeField;
        
        private AdditionalAuthorizationType[] additionalAuthorizationTypesField;
        
        private string serverURLField;
        
        private ushort timeoutField;
        
        private bool timeoutFieldSpecified;
        
        private string printErrorHandlingField;
        
        /// <remarks/>
        public JobLimitsSettings() {
            this.printErrorHandlingField = "Print";
        }

        /// <remarks/>
        public string JobLimitsMethodSelected {
            get {
                return this.jobLimitsMethodSelectedField;
            }
            set {
                this.jobLimitsMethodSelectedField = value;
            }
        }

        /// <remarks/>
        public AuthorizationType AuthorizationType {
            get {
                return this.authorizationTypeField;
            }
            set {
                this.authorizationTypeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("AdditionalAuthorizationType", IsNullable=false)]
        public AdditionalAuthorizationType[] AdditionalAuthorizationTypes {
            get {
                return this.additionalAuthorizationTypesField;
            }
            set {
                this.additionalAuthorizationTypesField = value;
            }
        }

        /// <remarks/>
        public string ServerURL {
            get {
                return this.serverURLField;
            }
            set {
                this.serverURLField = value;
            }
        }

        /// <remarks/>
        public ushort Timeout {
            get {
                return this.timeoutField;
            }
            set {
                this.timeoutField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TimeoutSpecified {
            get {
                return this.timeoutFieldSpecified;
            }
            set {
                this.timeoutFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string PrintErrorHandling {
            get {
                return this.printErrorHandlingField;
            }
            set {
                this.printErrorHandlingField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xerox.com/webservices/office/accessconfig/1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.xerox.com/webservices/office/accessconfig/1", IsNullable=false)]
    public class JBAPromptDetails {
        
        private bool displayPromptField;
        
        private bool displayPromptFieldSpecified;
        
        private string labelField;
        
        private string defaultValueField;
        
        private bool maskEntriesField;
        
        private bool maskEntriesFieldSpecified;
        
        private short promptIndexField;
        
        private bool promptIndexFieldSpecified;

        /// <remarks/>
        public bool DisplayPrompt {
            get {
                return this.displayPromptField;
            }
            set {
                this.displayPromptField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DisplayPromptSpecified {
            get {
                return this.displayPromptFieldSpecified;
            }
            set {
                this.displayPromptFieldSpecified = value;
            }
        }

        /// <remarks/>
        public string Label {
            get {
                return this.labelField;
            }
            set {
                this.labelField = value;
            }
        }

        /// <remarks/>
        public string DefaultValue {
            get {
                return this.defaultValueField;
            }
            set {
                this.defaultValueField = value;
            }
        }

        /// <remarks/>
        public bool MaskEntries {
            get {
                return this.maskEntriesField;
            }
            set {
                this.maskEntriesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MaskEntriesSpecified {
            get {
                return this.maskEntriesFieldSpecified;
            }
            set {
                this.maskEntriesFieldSpecified = value;
            }
        }

        /// <remarks/>
        public short PromptIndex {
            get {
                return this.promptIndexField;
            }
            set {
                this.promptIndexField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PromptIndexSpecified {
            get {
                return this.promptIndexFieldSpecified;
            }
            set {
                this.promptIndexFieldSpecified = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xerox.com/webservices/office/accessconfig/1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.xerox.com/webservices/office/accessconfig/1", IsNullable=false)]
    public class JBA {
        
        private bool accountingMethodEnabledField;
        
        private bool accountingMethodEnabledFieldSpecified;
        
        private AccountingMethodInfoType accountingMethodInfoReadOnlyField;
        
        private bool validationField;
        
        private bool validationFieldSpecified;
        
        private JBAPromptDetails[] jBAPromptDetailsField;
        
        private JBAByService jBAByServiceField;

        /// <remarks/>
        public bool AccountingMethodEnabled {
            get {
                return this.accountingMethodEnabledField;
            }
            set {
                this.accountingMethodEnabledField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AccountingMethodEnabledSpecified {
            get {
                return this.accountingMethodEnabledFieldSpecified;
            }
            set {
                this.accountingMethodEnabledFieldSpecified = value;
            }
        }

        /// <remarks/>
        public AccountingMethodInfoType AccountingMethodInfoReadOnly {
            get {
                return this.accountingMethodInfoReadOnlyField;
            }
            set {
                this.accountingMethodInfoReadOnlyField = value;
            }
        }

        /// <remarks/>
        public bool Validation {
            get {
                return this.validationField;
            }
            set {
                this.validationField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ValidationSpecified {
            get {
                return this.validationFieldSpecified;
            }
            set {
                this.validationFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("JBAPromptDetails")]
        public JBAPromptDetails[] JBAPromptDetails {
            get {
                return this.jBAPromptDetailsField;
            }
            set {
                this.jBAPromptDetailsField = value;
            }
        }

        /// <remarks/>
        public JBAByService JBAByService {
            get {
                return this.jBAByServiceField;
            }
            set {
                this.jBAByServiceField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.xerox.com/webservices/office/accessconfig/1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.xerox.com/webservices/office/accessconfig/1", IsNullable=false)]
    public class XSA {
        
        private bool accountingMethodEnabledField;
        
        private bool accountingMethodEnabledFieldSpecified;
        
        private AccountingMethodInfoType accountingMethodInfoReadOnlyField;
        
        private bool showCustomerAccountNumberField;
        
        private bool showCustomerAccountNumberFieldSpecified;

        /// <remarks/>
        public bool AccountingMethodEnabled {
            get {
                return this.accountingMethodEnabledField;
            }
            set {
                this.accountingMethodEnabledField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AccountingMethodEnabledSpecified {
            get {
                return this.accountingMethodEnabledFieldSpecified;
            }
            set {
                this.accountingMethodEnabledFieldSpecified = value;
            }
        }

        /// <remarks/>
        public AccountingMethodInfoType AccountingMethodInfoReadOnly {
            get {
                return this.accountingMethodInfoReadOnlyField;
            }
            set {
                this.accountingMethodInfoReadOnlyField = value;
            }
        }

        /// <remarks/>
        public bool ShowCustomerAccountNumber {
            get {
                return this.showCustomerAccountNumberField;
            }
            set {
                this.showCustomerAccountNumberField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ShowCustomerAccountNumberSpecified {
            get {
                return this.showCustomerAccountNumberFieldSpecified;
            }
            set {
                this.showCustomerAccountNumberFieldSpecified = value;
            }
        }
    }
}
