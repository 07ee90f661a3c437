namespace Elrolor.Client.Communication.WebDS.SubscriptionService {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="SubscriptionSoap", Namespace="http://services.marketdata.example/Elrolor7Services/Subscription")]
    public class Subscription : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback GetSubscriptionOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSubscription2OperationCompleted;

        public Subscription() {
            this.Url = "http://access.marketdata.example/Elrolor7Services/Subscription.asmx";
        }
        
        public event GetSubscriptionCompletedEventHandler GetSubscriptionCompleted;
        
        public event GetSubscription2CompletedEventHandler GetSubscription2Completed;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.marketdata.example/Elrolor7Services/Subscription/GetSubscription", RequestNamespace="http://services.marketdata.example/Elrolor7Services/Subscription", ResponseNamespace="http://services.marketdata.example/Elrolor7Services/Subscription", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SubscriptionResult GetSubscription(System.DateTime maxIssSubscrDate, int[] groups) {
            object[] results = this.Invoke("GetSubscription", new object[] {
                        maxIssSubscrDate,
                        groups});
            return ((SubscriptionResult)(results[0]));
        }
        
        public System.IAsyncResult BeginGetSubscription(System.DateTime maxIssSubscrDate, int[] groups, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetSubscription", new object[] {
                        maxIssSubscrDate,
                        groups}, callback, asyncState);
        }
        
        public SubscriptionResult EndGetSubscription(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SubscriptionResult)(results[0]));
        }
        
        public void GetSubscriptionAsync(System.DateTime maxIssSubscrDate, int[] groups) {
            this.GetSubscriptionAsync(maxIssSubscrDate, groups, null);
        }
        
        public void GetSubscriptionAsync(System.DateTime maxIssSubscrDate, int[] groups, object userState) {
            if ((this.GetSubscriptionOperationCompleted == null)) {
                this.GetSubscriptionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSubscriptionOperationCompleted);
            }
            this.InvokeAsync("GetSubscription", new object[] {
                        maxIssSubscrDate,
                        groups}, this.GetSubscriptionOperationCompleted, userState);
        }
        
        private void OnGetSubscriptionOperationCompleted(object arg) {
            if ((this.GetSubscriptionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSubscriptionCompleted(this, new GetSubscriptionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.marketdata.example/Elrolor7Services/Subscription/GetSubscription2", RequestNamespace="http://services.marketdata.example/Elrolor7Services/Subscription", ResponseNamespace="http://services.marketdata.example/Elrolor7Services/Subscription", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SubscriptionResult2 GetSubscription2(System.DateTime maxIssSubscrDate, int[] groups) {
            object[] results = this.Invoke("GetSubscription2", new object[] {
                        maxIssSubscrDate,
                        groups});
            return ((SubscriptionResult2)(results[0]));
        }
        
        public System.IAsyncResult BeginGetSubscription2(System.DateTime maxIssSubscrDate, int[] groups, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetSubscription2", new object[] {
                        maxIssSubscrDate,
                        groups}, callback, asyncState);
        }
        
        public SubscriptionResult2 EndGetSubscription2(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SubscriptionResult2)(results[0]));
        }
        
        public void GetSubscription2Async(System.DateTime maxIssSubscrDate, int[] groups) {
            this.GetSubscription2Async(maxIssSubscrDate, groups, null);
        }
        
        public void GetSubscription2Async(System.DateTime maxIssSubscrDate, int[] groups, object userState) {
            if ((this.GetSubscription2OperationCompleted == null)) {
                this.GetSubscription2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSubscription2OperationCompleted);
            }
            this.InvokeAsync("GetSubscription2", new object[] {
                        maxIssSubscrDate,
                        groups}, this.GetSubscription2OperationCompleted, userState);
        }
        
        private void OnGetSubscription2OperationCompleted(object arg) {
            if ((this.GetSubscription2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSubscription2Completed(this, new GetSubscription2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.marketdata.example/Elrolor7Services/Subscription")]
    public class SubscriptionResult : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.DateTime maxIssSubscrDateField;
        
        private SubscriptionDataSet subscriptionField;
        
        private int[] groupsField;

        public System.DateTime MaxIssSubscrDate {
            get {
                return this.maxIssSubscrDateField;
            }
            set {
                this.maxIssSubscrDateField = value;
                this.RaisePropertyChanged("MaxIssSubscrDate");
            }
        }
        
        public SubscriptionDataSet Subscription {
            get {
                return this.subscriptionField;
            }
            set {
                this.subscriptionField = value;
                this.RaisePropertyChanged("Subscription");
            }
        }
        
        public int[] Groups {
            get {
                return this.groupsField;
            }
            set {
                this.groupsField = value;
                this.RaisePropertyChanged("Groups");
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("SubscriptionDataSet")]
    public class SubscriptionDataSet : System.Data.DataSet {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.marketdata.example/Elrolor7Services/Subscription")]
    public class SubscriptionResult2 : object, System.ComponentModel.INotifyPropertyChanged {

        private System.DateTime maxIssSubscrDateField;

        private long[] issIdsField;

        public System.DateTime MaxIssSubscrDate {
            get { return this.maxIssSubscrDateField; }
            set { this.maxIssSubscrDateField = value; this.RaisePropertyChanged("MaxIssSubscrDate"); }
        }

        public long[] IssIds {
            get { return this.issIdsField; }
            set { this.issIdsField = value; this.RaisePropertyChanged("IssIds"); }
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
