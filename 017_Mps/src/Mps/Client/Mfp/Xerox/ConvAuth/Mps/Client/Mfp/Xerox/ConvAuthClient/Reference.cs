/*
 * Holds XmlSerializer data classes for the smart_auth SOAP namespace: a forced-logout request, an
 * empty interface-version request and a three-part version. Each property setter stores its value
 * and then raises PropertyChanged with the property's name, so listeners see every assignment,
 * even one that stores an equal value. XmlElement Order fixes the sequence of child elements on
 * the wire. A Specified flag decides whether the value-typed AllowCurrentJobToComplete is written
 * at all.
 */
namespace Mps.Client.Mfp.Xerox.ConvAuth.Mps.Client.Mfp.Xerox.ConvAuthClient {
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3394.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.xerox.com/webservices/office/smart_auth/1")]
    public class ForceLogoutRequest : object, System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// SessionID is the first element written. By default XmlSerializer omits a string element
        /// whose value is null.
        /// </summary>
        private string sessionIDField;
        
        /// <summary>
        /// Defaults to false, and its value is written only when
        /// allowCurrentJobToCompleteFieldSpecified is true.
        /// </summary>
        private bool allowCurrentJobToCompleteField;
        
        /// <summary>
        /// XmlSerializer pairs this flag with AllowCurrentJobToComplete by the Specified name
        /// suffix, and the XmlIgnore on its property keeps the flag itself off the wire.
        /// </summary>
        private bool allowCurrentJobToCompleteFieldSpecified;
        
        private string messageToUserField;
        
        private string residualTextField;
        
        private string loggedReasonField;
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string SessionID {
            get {
                return this.sessionIDField;
            }
            set {
                this.sessionIDField = value;
                // The event fires after the store, so a handler that reads SessionID sees the new
                // value.
                this.RaisePropertyChanged("SessionID");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool AllowCurrentJobToComplete {
            get {
                return this.allowCurrentJobToCompleteField;
            }
            set {
                this.allowCurrentJobToCompleteField = value;
                this.RaisePropertyChanged("AllowCurrentJobToComplete");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AllowCurrentJobToCompleteSpecified {
            get {
                return this.allowCurrentJobToCompleteFieldSpecified;
            }
            set {
                // Setting AllowCurrentJobToComplete does not set this flag. For example,
                // AllowCurrentJobToComplete = true while this flag stays false writes no
                // AllowCurrentJobToComplete element.
                this.allowCurrentJobToCompleteFieldSpecified = value;
                this.RaisePropertyChanged("AllowCurrentJobToCompleteSpecified");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string MessageToUser {
            get {
                return this.messageToUserField;
            }
            set {
                this.messageToUserField = value;
                this.RaisePropertyChanged("MessageToUser");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string ResidualText {
            get {
                return this.residualTextField;
            }
            set {
                this.residualTextField = value;
                this.RaisePropertyChanged("ResidualText");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string LoggedReason {
            get {
                return this.loggedReasonField;
            }
            set {
                this.loggedReasonField = value;
                this.RaisePropertyChanged("LoggedReason");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Copies the delegate to a local before the null check, so a handler removed on another
        /// thread between check and call cannot cause a NullReferenceException. With no subscribers
        /// nothing happens.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3394.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.xerox.com/webservices/office/smart_auth/1")]
    public class GetInterfaceVersionRequest : object, System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// The request has no fields, so it serializes as an empty element, and none of its own
        /// members raise this event.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3394.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.xerox.com/webservices/office/smart_auth/1")]
    public class InterfaceVersion : object, System.ComponentModel.INotifyPropertyChanged {
        
        /// <summary>
        /// Each version part is a short, so the range is -32768 to 32767.
        /// </summary>
        private short majorVersionField;
        
        private short minorVersionField;
        
        private short revisionField;
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public short MajorVersion {
            get {
                return this.majorVersionField;
            }
            set {
                // The setter does no validation, so zero or negative parts are stored and
                // announced exactly as given.
                this.majorVersionField = value;
                this.RaisePropertyChanged("MajorVersion");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public short MinorVersion {
            get {
                return this.minorVersionField;
            }
            set {
                this.minorVersionField = value;
                this.RaisePropertyChanged("MinorVersion");
            }
        }
        
        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public short Revision {
            get {
                return this.revisionField;
            }
            set {
                this.revisionField = value;
                this.RaisePropertyChanged("Revision");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Same copy-then-invoke pattern as in ForceLogoutRequest, raised from each of the three
        /// version setters.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
