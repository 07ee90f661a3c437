using System.CodeDom.Compiler;

namespace Elrolor.Client.Communication.WebDS.SymbolsService
{
    [GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    public delegate void LoadSymbolInfoCompletedEventHandler(object sender, LoadSymbolInfoCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    public delegate void LoadSymbolInfoWithAdditionalItemsCompletedEventHandler(object sender, LoadSymbolInfoWithAdditionalItemsCompletedEventArgs e);

    [GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class LoadSymbolInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal LoadSymbolInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public InfoItemTree Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((InfoItemTree)(this.results[0]));
            }
        }
    }

    [GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class LoadSymbolInfoWithAdditionalItemsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal LoadSymbolInfoWithAdditionalItemsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public InfoItemTree Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((InfoItemTree)(this.results[0]));
            }
        }
    }
}
