namespace Elrolor.Client.Communication.WebDS.BondCalculatorService {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="BondCalculatorServiceSoap", Namespace="http://services.example/Services7/BondCalculatorService")]
    public partial class BondCalculatorService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback GetBondInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback CalculateBondOperationCompleted;
        
        /// <remarks/>
        public BondCalculatorService() {
            this.Url = "http://test.example/Services7/BondCalculatorService.asmx";
        }
        
        /// <remarks/>
        public event GetBondInfoCompletedEventHandler GetBondInfoCompleted;
        
        /// <remarks/>
        public event CalculateBondCompletedEventHandler CalculateBondCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/Services7/BondCalculatorService/GetBondInfo", RequestNamespace="http://services.example/Services7/BondCalculatorService", ResponseNamespace="http://services.example/Services7/BondCalculatorService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetBondInfoResponse GetBondInfo(GetBondInfo request) {
            object[] results = this.Invoke("GetBondInfo", new object[] {
                        request});
            return ((GetBondInfoResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetBondInfo(GetBondInfo request, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetBondInfo", new object[] {
                        request}, callback, asyncState);
        }
        
        /// <remarks/>
        public GetBondInfoResponse EndGetBondInfo(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((GetBondInfoResponse)(results[0]));
        }
        
        /// <remarks/>
        public void GetBondInfoAsync(GetBondInfo request) {
            this.GetBondInfoAsync(request, null);
        }
        
        /// <remarks/>
        public void GetBondInfoAsync(GetBondInfo request, object userState) {
            if ((this.GetBondInfoOperationCompleted == null)) {
                this.GetBondInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetBondInfoOperationCompleted);
            }
            this.InvokeAsync("GetBondInfo", new object[] {
                        request}, this.GetBondInfoOperationCompleted, userState);
        }
        
        private void OnGetBondInfoOperationCompleted(object arg) {
            if ((this.GetBondInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetBondInfoCompleted(this, new GetBondInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/Services7/BondCalculatorService/CalculateBond", RequestNamespace="http://services.example/Services7/BondCalculatorService", ResponseNamespace="http://services.example/Services7/BondCalculatorService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CalculateBondResponse CalculateBond(CalculateBond request) {
            object[] results = this.Invoke("CalculateBond", new object[] {
                        request});
            return ((CalculateBondResponse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCalculateBond(CalculateBond request, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CalculateBond", new object[] {
                        request}, callback, asyncState);
        }
        
        /// <remarks/>
        public CalculateBondResponse EndCalculateBond(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CalculateBondResponse)(results[0]));
        }
        
        /// <remarks/>
        public void CalculateBondAsync(CalculateBond request) {
            this.CalculateBondAsync(request, null);
        }
        
        /// <remarks/>
        public void CalculateBondAsync(CalculateBond request, object userState) {
            if ((this.CalculateBondOperationCompleted == null)) {
                this.CalculateBondOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCalculateBondOperationCompleted);
            }
            this.InvokeAsync("CalculateBond", new object[] {
                        request}, this.CalculateBondOperationCompleted, userState);
        }
        
        private void OnCalculateBondOperationCompleted(object arg) {
            if ((this.CalculateBondCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CalculateBondCompleted(this, new CalculateBondCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
    
    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.example/Services7/BondCalculatorService")]
    public partial class GetBondInfo : object, System.ComponentModel.INotifyPropertyChanged {
        
        private long idIssField;
        
        /// <remarks/>
        public long IdIss {
            get {
                return this.idIssField;
            }
            set {
                this.idIssField = value;
                this.RaisePropertyChanged("IdIss");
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
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.example/Services7/BondCalculatorService")]
    public partial class CalculateBond : object, System.ComponentModel.INotifyPropertyChanged {

        private long idIssField;

        private decimal priceField;

        /// <remarks/>
        public long IdIss {
            get { return this.idIssField; }
            set { this.idIssField = value; this.RaisePropertyChanged("IdIss"); }
        }

        /// <remarks/>
        public decimal Price {
            get { return this.priceField; }
            set { this.priceField = value; this.RaisePropertyChanged("Price"); }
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
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.example/Elrolor7Services/BondCalculatorService")]
    public partial class ResponseStatus : object, System.ComponentModel.INotifyPropertyChanged {

        private string errorCodeField;

        private string messageField;

        /// <remarks/>
        public string ErrorCode {
            get { return this.errorCodeField; }
            set { this.errorCodeField = value; this.RaisePropertyChanged("ErrorCode"); }
        }

        /// <remarks/>
        public string Message {
            get { return this.messageField; }
            set { this.messageField = value; this.RaisePropertyChanged("Message"); }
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
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.example/Elrolor7Services/BondCalculatorService")]
    public partial class CouponInfo : object, System.ComponentModel.INotifyPropertyChanged {

        private System.DateTime dateField;

        private decimal valueField;

        /// <remarks/>
        public System.DateTime Date {
            get { return this.dateField; }
            set { this.dateField = value; this.RaisePropertyChanged("Date"); }
        }

        /// <remarks/>
        public decimal Value {
            get { return this.valueField; }
            set { this.valueField = value; this.RaisePropertyChanged("Value"); }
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
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.example/Elrolor7Services/BondCalculatorService")]
    public partial class AmortizationInfo : object, System.ComponentModel.INotifyPropertyChanged {

        private System.DateTime dateField;

        private decimal valueField;

        /// <remarks/>
        public System.DateTime Date {
            get { return this.dateField; }
            set { this.dateField = value; this.RaisePropertyChanged("Date"); }
        }

        /// <remarks/>
        public decimal Value {
            get { return this.valueField; }
            set { this.valueField = value; this.RaisePropertyChanged("Value"); }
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
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://api.example/Elrolor7Services/BondCalculatorService")]
    public partial class OfferInfo : object, System.ComponentModel.INotifyPropertyChanged {

        private int idField;

        private System.DateTime dateField;

        /// <remarks/>
        public int Id {
            get { return this.idField; }
            set { this.idField = value; this.RaisePropertyChanged("Id"); }
        }

        /// <remarks/>
        public System.DateTime Date {
            get { return this.dateField; }
            set { this.dateField = value; this.RaisePropertyChanged("Date"); }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
