namespace Elrolor.Client.Communication.WebDS.SymbolsService {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="SymbolsSoap", Namespace="http://services.marketdata.example/Elrolor7Services/Symbols")]
    public class Symbols : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback LoadSymbolInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback LoadSymbolInfoWithAdditionalItemsOperationCompleted;
        
        public Symbols() {
            this.Url = "http://access.marketdata.example/Elrolor7Services/Symbols.asmx";
        }
        
        public event LoadSymbolInfoCompletedEventHandler LoadSymbolInfoCompleted;
        
        public event LoadSymbolInfoWithAdditionalItemsCompletedEventHandler LoadSymbolInfoWithAdditionalItemsCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.marketdata.example/Elrolor7Services/Symbols/LoadSymbolInfo", RequestNamespace="http://services.marketdata.example/Elrolor7Services/Symbols", ResponseNamespace="http://services.marketdata.example/Elrolor7Services/Symbols", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public InfoItemTree LoadSymbolInfo(int symbolId) {
            object[] results = this.Invoke("LoadSymbolInfo", new object[] {
                        symbolId});
            return ((InfoItemTree)(results[0]));
        }
        
        public System.IAsyncResult BeginLoadSymbolInfo(int symbolId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("LoadSymbolInfo", new object[] {
                        symbolId}, callback, asyncState);
        }
        
        public InfoItemTree EndLoadSymbolInfo(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((InfoItemTree)(results[0]));
        }
        
        public void LoadSymbolInfoAsync(int symbolId) {
            this.LoadSymbolInfoAsync(symbolId, null);
        }
        
        public void LoadSymbolInfoAsync(int symbolId, object userState) {
            if ((this.LoadSymbolInfoOperationCompleted == null)) {
                this.LoadSymbolInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLoadSymbolInfoOperationCompleted);
            }
            this.InvokeAsync("LoadSymbolInfo", new object[] {
                        symbolId}, this.LoadSymbolInfoOperationCompleted, userState);
        }
        
        private void OnLoadSymbolInfoOperationCompleted(object arg) {
            if ((this.LoadSymbolInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LoadSymbolInfoCompleted(this, new LoadSymbolInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.marketdata.example/Elrolor7Services/Symbols/LoadSymbolInfoWithAdditionalItems", RequestNamespace="http://services.marketdata.example/Elrolor7Services/Symbols", ResponseNamespace="http://services.marketdata.example/Elrolor7Services/Symbols", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public InfoItemTree LoadSymbolInfoWithAdditionalItems(int symbolId, string ticker) {
            object[] results = this.Invoke("LoadSymbolInfoWithAdditionalItems", new object[] {
                        symbolId,
                        ticker});
            return ((InfoItemTree)(results[0]));
        }
        
        public System.IAsyncResult BeginLoadSymbolInfoWithAdditionalItems(int symbolId, string ticker, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("LoadSymbolInfoWithAdditionalItems", new object[] {
                        symbolId,
                        ticker}, callback, asyncState);
        }
        
        public InfoItemTree EndLoadSymbolInfoWithAdditionalItems(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((InfoItemTree)(results[0]));
        }
        
        public void LoadSymbolInfoWithAdditionalItemsAsync(int symbolId, string ticker) {
            this.LoadSymbolInfoWithAdditionalItemsAsync(symbolId, ticker, null);
        }
        
        public void LoadSymbolInfoWithAdditionalItemsAsync(int symbolId, string ticker, object userState) {
            if ((this.LoadSymbolInfoWithAdditionalItemsOperationCompleted == null)) {
                this.LoadSymbolInfoWithAdditionalItemsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLoadSymbolInfoWithAdditionalItemsOperationCompleted);
            }
            this.InvokeAsync("LoadSymbolInfoWithAdditionalItems", new object[] {
                        symbolId,
                        ticker}, this.LoadSymbolInfoWithAdditionalItemsOperationCompleted, userState);
        }
        
        private void OnLoadSymbolInfoWithAdditionalItemsOperationCompleted(object arg) {
            if ((this.LoadSymbolInfoWithAdditionalItemsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LoadSymbolInfoWithAdditionalItemsCompleted(this, new LoadSymbolInfoWithAdditionalItemsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
}
