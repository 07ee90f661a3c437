using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services.Protocols;

namespace Elrolor.Client.Communication.WebDS.BondCalculatorService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetBondInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal GetBondInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public GetBondInfoResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((GetBondInfoResponse)(this.results[0]));
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class CalculateBondCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal CalculateBondCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public CalculateBondResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((CalculateBondResponse)(this.results[0]));
            }
        }
    }
}
