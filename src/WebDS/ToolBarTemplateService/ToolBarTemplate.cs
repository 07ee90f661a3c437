namespace Elrolor.Client.Communication.WebDS.ToolBarTemplateService {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ToolBarTemplateSoap", Namespace="http://services.quotes.example/Elrolor7Services/ToolBarTemplate")]
    public partial class ToolBarTemplate : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback GetTemplateOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMainMenuOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMainMenu2OperationCompleted;
        
        public ToolBarTemplate() {
            this.Url = "http://access.quotes.example/Elrolor7Services/ToolBarTemplate.asmx";
        }
        
        /// <remarks/>
        public event GetTemplateCompletedEventHandler GetTemplateCompleted;
        
        /// <remarks/>
        public event GetMainMenuCompletedEventHandler GetMainMenuCompleted;
        
        /// <remarks/>
        public event GetMainMenu2CompletedEventHandler GetMainMenu2Completed;


        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.quotes.example/Elrolor7Services/ToolBarTemplate/GetTemplate", RequestNamespace="http://services.quotes.example/Elrolor7Services/ToolBarTemplate", ResponseNamespace="http://services.quotes.example/Elrolor7Services/ToolBarTemplate", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Xml.XmlNode GetTemplate() {
            object[] results = this.Invoke("GetTemplate", new object[0]);
            return ((System.Xml.XmlNode)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetTemplate(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetTemplate", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public System.Xml.XmlNode EndGetTemplate(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Xml.XmlNode)(results[0]));
        }
        
        /// <remarks/>
        public void GetTemplateAsync() {
            this.GetTemplateAsync(null);
        }
        
        /// <remarks/>
        public void GetTemplateAsync(object userState) {
            if ((this.GetTemplateOperationCompleted == null)) {
                this.GetTemplateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTemplateOperationCompleted);
            }
            this.InvokeAsync("GetTemplate", new object[0], this.GetTemplateOperationCompleted, userState);
        }
        
        private void OnGetTemplateOperationCompleted(object arg) {
            if ((this.GetTemplateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetTemplateCompleted(this, new GetTemplateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.quotes.example/Elrolor7Services/ToolBarTemplate/GetMainMenu", RequestNamespace="http://services.quotes.example/Elrolor7Services/ToolBarTemplate", ResponseNamespace="http://services.quotes.example/Elrolor7Services/ToolBarTemplate", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Xml.XmlNode GetMainMenu() {
            object[] results = this.Invoke("GetMainMenu", new object[0]);
            return ((System.Xml.XmlNode)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetMainMenu(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetMainMenu", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public System.Xml.XmlNode EndGetMainMenu(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Xml.XmlNode)(results[0]));
        }
        
        /// <remarks/>
        public void GetMainMenuAsync() {
            this.GetMainMenuAsync(null);
        }
        
        /// <remarks/>
        public void GetMainMenuAsync(object userState) {
            if ((this.GetMainMenuOperationCompleted == null)) {
                this.GetMainMenuOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMainMenuOperationCompleted);
            }
            this.InvokeAsync("GetMainMenu", new object[0], this.GetMainMenuOperationCompleted, userState);
        }
        
        private void OnGetMainMenuOperationCompleted(object arg) {
            if ((this.GetMainMenuCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetMainMenuCompleted(this, new GetMainMenuCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.quotes.example/Elrolor7Services/ToolBarTemplate/GetMainMenu2", RequestNamespace="http://services.quotes.example/Elrolor7Services/ToolBarTemplate", ResponseNamespace="http://services.quotes.example/Elrolor7Services/ToolBarTemplate", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Xml.XmlNode GetMainMenu2(string clientAssemblyVersion) {
            object[] results = this.Invoke("GetMainMenu2", new object[] {
                        clientAssemblyVersion});
            return ((System.Xml.XmlNode)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetMainMenu2(string clientAssemblyVersion, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetMainMenu2", new object[] {
                        clientAssemblyVersion}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Xml.XmlNode EndGetMainMenu2(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Xml.XmlNode)(results[0]));
        }
        
        /// <remarks/>
        public void GetMainMenu2Async(string clientAssemblyVersion) {
            this.GetMainMenu2Async(clientAssemblyVersion, null);
        }
        
        /// <remarks/>
        public void GetMainMenu2Async(string clientAssemblyVersion, object userState) {
            if ((this.GetMainMenu2OperationCompleted == null)) {
                this.GetMainMenu2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMainMenu2OperationCompleted);
            }
            this.InvokeAsync("GetMainMenu2", new object[] {
                        clientAssemblyVersion}, this.GetMainMenu2OperationCompleted, userState);
        }
        
        private void OnGetMainMenu2OperationCompleted(object arg) {
            if ((this.GetMainMenu2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetMainMenu2Completed(this, new GetMainMenu2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
}
