namespace Elrolor.Client.Communication.WebDS.SubscriptionService
{
    using System.CodeDom.Compiler;

    [GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    public delegate void GetSubscription2CompletedEventHandler(object sender, GetSubscription2CompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    public delegate void GetSubscriptionCompletedEventHandler(object sender, GetSubscriptionCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetSubscriptionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal GetSubscriptionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public SubscriptionResult Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((SubscriptionResult)(this.results[0]));
            }
        }
    }

    [GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetSubscription2CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal GetSubscription2CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public SubscriptionResult2 Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((SubscriptionResult2)(this.results[0]));
            }
        }
    }
}
