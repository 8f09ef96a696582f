using System;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ComponentModel;
using System.ServiceModel;

namespace Solvimex.Sdk.EventService
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/EventService")]
    public partial class logEventNotification : object, System.ComponentModel.INotifyPropertyChanged {
        
        private logEventType logEventField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public logEventType LogEvent {
            get {
                return this.logEventField;
            }
            set {
                this.logEventField = value;
                this.RaisePropertyChanged("LogEvent");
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.dalmevo.co.jp/e-STUDIO/EventService")]
    public partial class credentialEventNotification : object, System.ComponentModel.INotifyPropertyChanged {
        
        private credentialEventType credentialEventField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public credentialEventType CredentialEvent {
            get {
                return this.credentialEventField;
            }
            set {
                this.credentialEventField = value;
                this.RaisePropertyChanged("CredentialEvent");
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


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/EventService", ConfigurationName="EventService.EventServicePortTypeCallback")]
    public interface EventServicePortTypeCallback
    {
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://www.dalmevo.co.jp/e-STUDIO/EventService/deviceEventNotification")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Solvimex.Sdk.EventService.basicLogEntryType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Solvimex.Sdk.EventService.abstractLogType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Solvimex.Sdk.EventService.statusDetailType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Solvimex.Sdk.EventService.eventType))]
        void deviceEventNotification(Solvimex.Sdk.EventService.deviceEventNotification1 request);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://www.dalmevo.co.jp/e-STUDIO/EventService/userEventNotification")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Solvimex.Sdk.EventService.basicLogEntryType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Solvimex.Sdk.EventService.abstractLogType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Solvimex.Sdk.EventService.statusDetailType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Solvimex.Sdk.EventService.eventType))]
        void userEventNotification(Solvimex.Sdk.EventService.userEventNotification1 request);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://www.dalmevo.co.jp/e-STUDIO/EventService/workflowEventNotification")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Solvimex.Sdk.EventService.basicLogEntryType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Solvimex.Sdk.EventService.abstractLogType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Solvimex.Sdk.EventService.statusDetailType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Solvimex.Sdk.EventService.eventType))]
        void workflowEventNotification(Solvimex.Sdk.EventService.workflowEventNotification1 request);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://www.dalmevo.co.jp/e-STUDIO/EventService/logEventNotification")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Solvimex.Sdk.EventService.basicLogEntryType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Solvimex.Sdk.EventService.abstractLogType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Solvimex.Sdk.EventService.statusDetailType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Solvimex.Sdk.EventService.eventType))]
        void logEventNotification(Solvimex.Sdk.EventService.logEventNotification1 request);

        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://www.dalmevo.co.jp/e-STUDIO/EventService/credentialEventNotification")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Solvimex.Sdk.EventService.basicLogEntryType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Solvimex.Sdk.EventService.abstractLogType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Solvimex.Sdk.EventService.statusDetailType))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Solvimex.Sdk.EventService.eventType))]
        void credentialEventNotification(Solvimex.Sdk.EventService.credentialEventNotification1 request);
    }


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
    public enum serverTypeNameType {
        
        LOCAL,
        
        WINDOWS,
        
        LDAP,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
    public enum accessTypeNameType {
        
        Panel,
        
        TopAccess,
        
        [System.Xml.Serialization.XmlEnumAttribute("SOAP/XML")]
        SOAPXML,
        
        Application,
        
        Other,
        
        Unknown,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dalmevo.co.jp/e-STUDIO/Common")]
    public enum powerStatusNameType {
        ScanAndPrintWarmingUp,
        
        PrintWarmingUp,
        
        ScanWarmingUp,
        
        Normal,
        
        EnergySave,
        
        Sleep,
    }
}
