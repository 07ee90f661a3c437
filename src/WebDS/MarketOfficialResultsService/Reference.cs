namespace Elrolor.Client.Communication.WebDS.MarketOfficialResultsService {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="MarketOfficialResultsSoap", Namespace="http://api.example/Elrolor7Services/MarketOfficialResults")]
    public class MarketOfficialResults : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback GetQuotesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetHeaderInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetHeaderInfo2OperationCompleted;
        
        private System.Threading.SendOrPostCallback GetQuotesByIssOperationCompleted;
        
        private System.Threading.SendOrPostCallback PreviousSessionDateOperationCompleted;
        
        /// <remarks/>
        public MarketOfficialResults() {
            this.Url = "http://localhost:56743/Elrolor7Services/MarketOfficialResults.asmx";
        }
        
        /// <remarks/>
        public event GetQuotesCompletedEventHandler GetQuotesCompleted;
        
        /// <remarks/>
        public event GetHeaderInfoCompletedEventHandler GetHeaderInfoCompleted;
        
        /// <remarks/>
        public event GetHeaderInfo2CompletedEventHandler GetHeaderInfo2Completed;
        
        /// <remarks/>
        public event GetQuotesByIssCompletedEventHandler GetQuotesByIssCompleted;
        
        /// <remarks/>
        public event PreviousSessionDateCompletedEventHandler PreviousSessionDateCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://api.example/Elrolor7Services/MarketOfficialResults/GetQuotes", RequestNamespace="http://api.example/Elrolor7Services/MarketOfficialResults", ResponseNamespace="http://api.example/Elrolor7Services/MarketOfficialResults", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetQuotes(MarketsEnum market, string boardId, string[] fields, System.DateTime fromDate, System.DateTime toDate, bool dealsOnly, bool sumResult, bool useSymbolNameType, int symbolNameType) {
            object[] results = this.Invoke("GetQuotes", new object[] {
                        market,
                        boardId,
                        fields,
                        fromDate,
                        toDate,
                        dealsOnly,
                        sumResult,
                        useSymbolNameType,
                        symbolNameType});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetQuotesAsync(MarketsEnum market, string boardId, string[] fields, System.DateTime fromDate, System.DateTime toDate, bool dealsOnly, bool sumResult, bool useSymbolNameType, int symbolNameType, object userState) {
            if ((this.GetQuotesOperationCompleted == null)) {
                this.GetQuotesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetQuotesOperationCompleted);
            }
            this.InvokeAsync("GetQuotes", new object[] {
                        market,
                        boardId,
                        fields,
                        fromDate,
                        toDate,
                        dealsOnly,
                        sumResult,
                        useSymbolNameType,
                        symbolNameType}, this.GetQuotesOperationCompleted, userState);
        }
        
        private void OnGetQuotesOperationCompleted(object arg) {
            if ((this.GetQuotesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetQuotesCompleted(this, new GetQuotesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://api.example/Elrolor7Services/MarketOfficialResults/GetHeaderInfo", RequestNamespace="http://api.example/Elrolor7Services/MarketOfficialResults", ResponseNamespace="http://api.example/Elrolor7Services/MarketOfficialResults", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public HeaderInfo GetHeaderInfo() {
            object[] results = this.Invoke("GetHeaderInfo", new object[0]);
            return ((HeaderInfo)(results[0]));
        }
        
        /// <remarks/>
        public void GetHeaderInfoAsync(object userState) {
            if ((this.GetHeaderInfoOperationCompleted == null)) {
                this.GetHeaderInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetHeaderInfoOperationCompleted);
            }
            this.InvokeAsync("GetHeaderInfo", new object[0], this.GetHeaderInfoOperationCompleted, userState);
        }
        
        private void OnGetHeaderInfoOperationCompleted(object arg) {
            if ((this.GetHeaderInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetHeaderInfoCompleted(this, new GetHeaderInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://api.example/Elrolor7Services/MarketOfficialResults/GetHeaderInfo2", RequestNamespace="http://api.example/Elrolor7Services/MarketOfficialResults", ResponseNamespace="http://api.example/Elrolor7Services/MarketOfficialResults", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public HeaderInfo GetHeaderInfo2(string dbVer) {
            object[] results = this.Invoke("GetHeaderInfo2", new object[] {
                        dbVer});
            return ((HeaderInfo)(results[0]));
        }
        
        /// <remarks/>
        public void GetHeaderInfo2Async(string dbVer, object userState) {
            if ((this.GetHeaderInfo2OperationCompleted == null)) {
                this.GetHeaderInfo2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetHeaderInfo2OperationCompleted);
            }
            this.InvokeAsync("GetHeaderInfo2", new object[] {
                        dbVer}, this.GetHeaderInfo2OperationCompleted, userState);
        }
        
        private void OnGetHeaderInfo2OperationCompleted(object arg) {
            if ((this.GetHeaderInfo2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetHeaderInfo2Completed(this, new GetHeaderInfo2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://api.example/Elrolor7Services/MarketOfficialResults/GetQuotesByIss", RequestNamespace="http://api.example/Elrolor7Services/MarketOfficialResults", ResponseNamespace="http://api.example/Elrolor7Services/MarketOfficialResults", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetQuotesByIss(long[] issArray, string[] fields, System.DateTime fromDate, System.DateTime toDate, bool sumResult, bool useSymbolNameType, int symbolNameType) {
            object[] results = this.Invoke("GetQuotesByIss", new object[] {
                        issArray,
                        fields,
                        fromDate,
                        toDate,
                        sumResult,
                        useSymbolNameType,
                        symbolNameType});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetQuotesByIssAsync(long[] issArray, string[] fields, System.DateTime fromDate, System.DateTime toDate, bool sumResult, bool useSymbolNameType, int symbolNameType, object userState) {
            if ((this.GetQuotesByIssOperationCompleted == null)) {
                this.GetQuotesByIssOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetQuotesByIssOperationCompleted);
            }
            this.InvokeAsync("GetQuotesByIss", new object[] {
                        issArray,
                        fields,
                        fromDate,
                        toDate,
                        sumResult,
                        useSymbolNameType,
                        symbolNameType}, this.GetQuotesByIssOperationCompleted, userState);
        }
        
        private void OnGetQuotesByIssOperationCompleted(object arg) {
            if ((this.GetQuotesByIssCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetQuotesByIssCompleted(this, new GetQuotesByIssCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://api.example/Elrolor7Services/MarketOfficialResults/PreviousSessionDate", RequestNamespace="http://api.example/Elrolor7Services/MarketOfficialResults", ResponseNamespace="http://api.example/Elrolor7Services/MarketOfficialResults", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.DateTime PreviousSessionDate(MarketsEnum market, string boardId, System.DateTime date) {
            object[] results = this.Invoke("PreviousSessionDate", new object[] {
                        market,
                        boardId,
                        date});
            return ((System.DateTime)(results[0]));
        }
        
        /// <remarks/>
        public void PreviousSessionDateAsync(MarketsEnum market, string boardId, System.DateTime date, object userState) {
            if ((this.PreviousSessionDateOperationCompleted == null)) {
                this.PreviousSessionDateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPreviousSessionDateOperationCompleted);
            }
            this.InvokeAsync("PreviousSessionDate", new object[] {
                        market,
                        boardId,
                        date}, this.PreviousSessionDateOperationCompleted, userState);
        }
        
        private void OnPreviousSessionDateOperationCompleted(object arg) {
            if ((this.PreviousSessionDateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PreviousSessionDateCompleted(this, new PreviousSessionDateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.example/Elrolor7Services/MarketOfficialResults")]
    public partial class HeaderInfo : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string versionField;
        
        private System.DateTime lastUpdateField;
        
        /// <remarks/>
        public string Version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
                this.RaisePropertyChanged("Version");
            }
        }
        
        /// <remarks/>
        public System.DateTime LastUpdate {
            get {
                return this.lastUpdateField;
            }
            set {
                this.lastUpdateField = value;
                this.RaisePropertyChanged("LastUpdate");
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetQuotesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetQuotesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public System.Data.DataTable Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Data.DataTable)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetHeaderInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetHeaderInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public HeaderInfo Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((HeaderInfo)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetHeaderInfo2CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetHeaderInfo2CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public HeaderInfo Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((HeaderInfo)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetQuotesByIssCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetQuotesByIssCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public System.Data.DataTable Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Data.DataTable)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PreviousSessionDateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal PreviousSessionDateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public System.DateTime Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.DateTime)(this.results[0]));
            }
        }
    }
}
