namespace Mps.Client.Mfp.Xerox.Deployment.NetworkConfigServiceProxy {
    using Microsoft.Web.Services3;
    using System;
    using System.Diagnostics;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.4084.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Web.Services.WebServiceBindingAttribute(Name="XConfigNetworkBinding", Namespace="http://xml.namespaces.xerox.com/enterprise/XConfig-Network/1")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EndpointReferenceType))]
    public class XConfigNetwork : Microsoft.Web.Services3.WebServicesClientProtocol {
        
        private SecurityHeaderType securityField;
        
        private ToType toField;
        
        private ActionType actionField;
        
        private MessageIdType messageIDField;
        
        private Relationship relatesToField;
        
        private System.Threading.SendOrPostCallback GetProxyOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetProxyOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNetworkConfigOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetNetworkConfigOperationCompleted;
        
        private ReplyToType replyToField;
        
        private System.Threading.SendOrPostCallback GetInterfaceVersionOperationCompleted;

        public XConfigNetwork() {
            this.Url = "http://localhost:61100/XConfig-Network/";
        }
        
        public SecurityHeaderType Security {
            get {
                return this.securityField;
            }
            set {
                this.securityField = value;
            }
        }
        
        public ToType To {
            get {
                return this.toField;
            }
            set {
                this.toField = value;
            }
        }
        
        public ActionType Action {
            get {
                return this.actionField;
            }
            set {
                this.actionField = value;
            }
        }
        
        public MessageIdType MessageID {
            get {
                return this.messageIDField;
            }
            set {
                this.messageIDField = value;
            }
        }
        
        public Relationship RelatesTo {
            get {
                return this.relatesToField;
            }
            set {
                this.relatesToField = value;
            }
        }

        public ReplyToType ReplyTo {
            get {
                return this.replyToField;
            }
            set {
                this.replyToField = value;
            }
        }
        
        public event GetProxyCompletedEventHandler GetProxyCompleted;
        
        public event SetProxyCompletedEventHandler SetProxyCompleted;
        
        public event GetNetworkConfigCompletedEventHandler GetNetworkConfigCompleted;
        
        public event SetNetworkConfigCompletedEventHandler SetNetworkConfigCompleted;
        
        public event GetInterfaceVersionCompletedEventHandler GetInterfaceVersionCompleted;
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("Action", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("Security")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("To", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RelatesTo", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("MessageID", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.namespaces.xerox.com/enterprise/XConfig-Network/1/GetProxy", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetProxyResponse", Namespace="http://xml.namespaces.xerox.com/enterprise/XConfig-Network/1")]
        public GetProxyResponseType GetProxy([System.Xml.Serialization.XmlElementAttribute(Namespace="http://xml.namespaces.xerox.com/enterprise/XConfig-Network/1")] GetProxyRequestType GetProxyRequest) {
            object[] results = this.Invoke("GetProxy", new object[] {
                        GetProxyRequest});
            return ((GetProxyResponseType)(results[0]));
        }
        
        public System.IAsyncResult BeginGetProxy(GetProxyRequestType GetProxyRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetProxy", new object[] {
                        GetProxyRequest}, callback, asyncState);
        }
        
        public GetProxyResponseType EndGetProxy(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((GetProxyResponseType)(results[0]));
        }
        
        public void GetProxyAsync(GetProxyRequestType GetProxyRequest) {
            this.GetProxyAsync(GetProxyRequest, null);
        }
        
        public void GetProxyAsync(GetProxyRequestType GetProxyRequest, object userState) {
            if ((this.GetProxyOperationCompleted == null)) {
                this.GetProxyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetProxyOperationCompleted);
            }
            this.InvokeAsync("GetProxy", new object[] {
                        GetProxyRequest}, this.GetProxyOperationCompleted, userState);
        }
        
        private void OnGetProxyOperationCompleted(object arg) {
            if ((this.GetProxyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetProxyCompleted(this, new GetProxyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("Action", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("Security")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("To", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RelatesTo", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("MessageID", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.namespaces.xerox.com/enterprise/XConfig-Network/1/SetProxyEnabled", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("SetProxyResponse", Namespace="http://xml.namespaces.xerox.com/enterprise/XConfig-Network/1")]
        public SetProxyResponseType SetProxy([System.Xml.Serialization.XmlElementAttribute(Namespace="http://xml.namespaces.xerox.com/enterprise/XConfig-Network/1")] SetProxyRequestType SetProxyRequest) {
            object[] results = this.Invoke("SetProxy", new object[] {
                        SetProxyRequest});
            return ((SetProxyResponseType)(results[0]));
        }
        
        public System.IAsyncResult BeginSetProxy(SetProxyRequestType SetProxyRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SetProxy", new object[] {
                        SetProxyRequest}, callback, asyncState);
        }
        
        public SetProxyResponseType EndSetProxy(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SetProxyResponseType)(results[0]));
        }
        
        public void SetProxyAsync(SetProxyRequestType SetProxyRequest) {
            this.SetProxyAsync(SetProxyRequest, null);
        }
        
        public void SetProxyAsync(SetProxyRequestType SetProxyRequest, object userState) {
            if ((this.SetProxyOperationCompleted == null)) {
                this.SetProxyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetProxyOperationCompleted);
            }
            this.InvokeAsync("SetProxy", new object[] {
                        SetProxyRequest}, this.SetProxyOperationCompleted, userState);
        }
        
        private void OnSetProxyOperationCompleted(object arg) {
            if ((this.SetProxyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetProxyCompleted(this, new SetProxyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("Action", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("To", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RelatesTo", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("MessageID", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.namespaces.xerox.com/enterprise/XConfig-Network/1/GetNetworkConfig", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetNetworkConfigResponse", Namespace="http://xml.namespaces.xerox.com/enterprise/XConfig-Network/1")]
        public CTNetworkConfigResponseMsgType GetNetworkConfig([System.Xml.Serialization.XmlArrayAttribute(Namespace="http://xml.namespaces.xerox.com/enterprise/XConfig-Network/1")] [System.Xml.Serialization.XmlArrayItemAttribute("Protocol", IsNullable=false)] string[] GetNetworkConfigRequest) {
            object[] results = this.Invoke("GetNetworkConfig", new object[] {
                        GetNetworkConfigRequest});
            return ((CTNetworkConfigResponseMsgType)(results[0]));
        }
        
        public System.IAsyncResult BeginGetNetworkConfig(string[] GetNetworkConfigRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetNetworkConfig", new object[] {
                        GetNetworkConfigRequest}, callback, asyncState);
        }
        
        public CTNetworkConfigResponseMsgType EndGetNetworkConfig(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CTNetworkConfigResponseMsgType)(results[0]));
        }
        
        public void GetNetworkConfigAsync(string[] GetNetworkConfigRequest) {
            this.GetNetworkConfigAsync(GetNetworkConfigRequest, null);
        }
        
        public void GetNetworkConfigAsync(string[] GetNetworkConfigRequest, object userState) {
            if ((this.GetNetworkConfigOperationCompleted == null)) {
                this.GetNetworkConfigOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNetworkConfigOperationCompleted);
            }
            this.InvokeAsync("GetNetworkConfig", new object[] {
                        GetNetworkConfigRequest}, this.GetNetworkConfigOperationCompleted, userState);
        }
        
        private void OnGetNetworkConfigOperationCompleted(object arg) {
            if ((this.GetNetworkConfigCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetNetworkConfigCompleted(this, new GetNetworkConfigCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("Action", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("Security")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("To", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RelatesTo", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("MessageID", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.namespaces.xerox.com/enterprise/XConfig-Network/1/SetNetworkConfig", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("SetNetworkConfigResponse", Namespace="http://xml.namespaces.xerox.com/enterprise/XConfig-Network/1")]
        public CTNetworkConfigResponseMsgType SetNetworkConfig([System.Xml.Serialization.XmlElementAttribute(Namespace="http://xml.namespaces.xerox.com/enterprise/XConfig-Network/1")] CTNetworkConfigSetRequestMsgType SetNetworkConfigRequest) {
            object[] results = this.Invoke("SetNetworkConfig", new object[] {
                        SetNetworkConfigRequest});
            return ((CTNetworkConfigResponseMsgType)(results[0]));
        }
        
        public System.IAsyncResult BeginSetNetworkConfig(CTNetworkConfigSetRequestMsgType SetNetworkConfigRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SetNetworkConfig", new object[] {
                        SetNetworkConfigRequest}, callback, asyncState);
        }
        
        public CTNetworkConfigResponseMsgType EndSetNetworkConfig(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CTNetworkConfigResponseMsgType)(results[0]));
        }
        
        public void SetNetworkConfigAsync(CTNetworkConfigSetRequestMsgType SetNetworkConfigRequest) {
            this.SetNetworkConfigAsync(SetNetworkConfigRequest, null);
        }
        
        public void SetNetworkConfigAsync(CTNetworkConfigSetRequestMsgType SetNetworkConfigRequest, object userState) {
            if ((this.SetNetworkConfigOperationCompleted == null)) {
                this.SetNetworkConfigOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetNetworkConfigOperationCompleted);
            }
            this.InvokeAsync("SetNetworkConfig", new object[] {
                        SetNetworkConfigRequest}, this.SetNetworkConfigOperationCompleted, userState);
        }
        
        private void OnSetNetworkConfigOperationCompleted(object arg) {
            if ((this.SetNetworkConfigCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetNetworkConfigCompleted(this, new SetNetworkConfigCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("Action", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("ReplyTo")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("To", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("RelatesTo", Direction=System.Web.Services.Protocols.SoapHeaderDirection.Out)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("MessageID", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://xml.namespaces.xerox.com/enterprise/XConfig-Network/1/GetInteraceVersion", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("GetInterfaceVersionResponse", Namespace="http://xml.namespaces.xerox.com/enterprise/XConfig-Network/1")]
        public GetInterfaceVersionResponseType GetInterfaceVersion([System.Xml.Serialization.XmlElementAttribute(Namespace="http://xml.namespaces.xerox.com/enterprise/XConfig-Network/1")] GetInterfaceVersionRequestType GetInterfaceVersionRequest) {
            object[] results = this.Invoke("GetInterfaceVersion", new object[] {
                        GetInterfaceVersionRequest});
            return ((GetInterfaceVersionResponseType)(results[0]));
        }
        
        public System.IAsyncResult BeginGetInterfaceVersion(GetInterfaceVersionRequestType GetInterfaceVersionRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetInterfaceVersion", new object[] {
                        GetInterfaceVersionRequest}, callback, asyncState);
        }
        
        public GetInterfaceVersionResponseType EndGetInterfaceVersion(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((GetInterfaceVersionResponseType)(results[0]));
        }
        
        public void GetInterfaceVersionAsync(GetInterfaceVersionRequestType GetInterfaceVersionRequest) {
            this.GetInterfaceVersionAsync(GetInterfaceVersionRequest, null);
        }
        
        public void GetInterfaceVersionAsync(GetInterfaceVersionRequestType GetInterfaceVersionRequest, object userState) {
            if ((this.GetInterfaceVersionOperationCompleted == null)) {
                this.GetInterfaceVersionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetInterfaceVersionOperationCompleted);
            }
            this.InvokeAsync("GetInterfaceVersion", new object[] {
                        GetInterfaceVersionRequest}, this.GetInterfaceVersionOperationCompleted, userState);
        }
        
        private void OnGetInterfaceVersionOperationCompleted(object arg) {
            if ((this.GetInterfaceVersionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetInterfaceVersionCompleted(this, new GetInterfaceVersionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.xmlsoap.org/ws/2004/08/addressing")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ActionType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ToType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MessageIdType))]
    public class AttributedURI : System.Web.Services.Protocols.SoapHeader {
        private System.Xml.XmlAttribute[] anyAttrField;
        
        private string valueField;

        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr {
            get {
                return this.anyAttrField;
            }
            set {
                this.anyAttrField = value;
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute(DataType="anyURI")]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.namespaces.xerox.com/enterprise/XConfig-Network/1")]
    public class InterfaceVersionType {
        
        private short majorVersionField;
        
        private short minorVersionField;
        
        private short revisionField;
        
        public short MajorVersion {
            get {
                return this.majorVersionField;
            }
            set {
                this.majorVersionField = value;
            }
        }
        
        public short MinorVersion {
            get {
                return this.minorVersionField;
            }
            set {
                this.minorVersionField = value;
            }
        }
        
        public short Revision {
            get {
                return this.revisionField;
            }
            set {
                this.revisionField = value;
            }
        }
    }
}
