namespace Elrolor.Client.Communication.WebDS.RatingService {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    using Elrolor.Busines.Model.Rating;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.33440")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="RatingServiceSoap", Namespace="http://services.example/Elrolor7Services/RatingService")]
    public class RatingService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback GetRatingListForEmitentsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRatingListForInstrumentsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRatingListForEmitentsExtendedOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRatingListForInstrumentsExtendedOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRatingDataForEmitentsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRatingDataForEmitentsExtendedOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRatingDataForInstrumentsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRatingDataForInstrumentsExtendedOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRatingsAllowedToExportOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRatingsAllowedToExportExtendedOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetHistoryRatingsAllowedToExportOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetHistoryRatingsAllowedToExportExtendedOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRatingHistoryForInstrumentOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRatingHistoryForInstrumentExOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRatingHistoryForInstrumentExtendedOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRatingHistoryForEmitentOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRatingHistoryForEmitentExtendedOperationCompleted;
        
        private System.Threading.SendOrPostCallback LogRatingHistoryExportForEmitentOperationCompleted;

        private System.Threading.SendOrPostCallback LogRatingHistoryExportForInstrumentOperationCompleted;

        public RatingService() {
            this.Url = "http://localhost:56743/Elrolor7Services/RatingService.asmx";
        }

        public event GetRatingListForEmitentsCompletedEventHandler GetRatingListForEmitentsCompleted;
        
        public event GetRatingListForInstrumentsCompletedEventHandler GetRatingListForInstrumentsCompleted;
        
        public event GetRatingListForEmitentsExtendedCompletedEventHandler GetRatingListForEmitentsExtendedCompleted;
        
        public event GetRatingListForInstrumentsExtendedCompletedEventHandler GetRatingListForInstrumentsExtendedCompleted;
        
        public event GetRatingDataForEmitentsCompletedEventHandler GetRatingDataForEmitentsCompleted;
        
        public event GetRatingDataForEmitentsExtendedCompletedEventHandler GetRatingDataForEmitentsExtendedCompleted;
        
        public event GetRatingDataForInstrumentsCompletedEventHandler GetRatingDataForInstrumentsCompleted;
        
        public event GetRatingDataForInstrumentsExtendedCompletedEventHandler GetRatingDataForInstrumentsExtendedCompleted;
        
        public event GetRatingsAllowedToExportCompletedEventHandler GetRatingsAllowedToExportCompleted;
        
        public event GetRatingsAllowedToExportExtendedCompletedEventHandler GetRatingsAllowedToExportExtendedCompleted;
        
        public event GetHistoryRatingsAllowedToExportCompletedEventHandler GetHistoryRatingsAllowedToExportCompleted;
        
        public event GetHistoryRatingsAllowedToExportExtendedCompletedEventHandler GetHistoryRatingsAllowedToExportExtendedCompleted;
        
        public event GetRatingHistoryForInstrumentCompletedEventHandler GetRatingHistoryForInstrumentCompleted;
        
        public event GetRatingHistoryForInstrumentExCompletedEventHandler GetRatingHistoryForInstrumentExCompleted;
        
        public event GetRatingHistoryForInstrumentExtendedCompletedEventHandler GetRatingHistoryForInstrumentExtendedCompleted;
        
        public event GetRatingHistoryForEmitentCompletedEventHandler GetRatingHistoryForEmitentCompleted;
        
        public event GetRatingHistoryForEmitentExtendedCompletedEventHandler GetRatingHistoryForEmitentExtendedCompleted;
        
        public event LogRatingHistoryExportForEmitentCompletedEventHandler LogRatingHistoryExportForEmitentCompleted;

        public event LogRatingHistoryExportForInstrumentCompletedEventHandler LogRatingHistoryExportForInstrumentCompleted;

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/Elrolor7Services/RatingService/GetRatingListForEmitents", RequestNamespace="http://services.example/Elrolor7Services/RatingService", ResponseNamespace="http://services.example/Elrolor7Services/RatingService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RatingDescription[] GetRatingListForEmitents() {
            object[] results = this.Invoke("GetRatingListForEmitents", new object[0]);
            return ((RatingDescription[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetRatingListForEmitents(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetRatingListForEmitents", new object[0], callback, asyncState);
        }
        
        public RatingDescription[] EndGetRatingListForEmitents(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((RatingDescription[])(results[0]));
        }
        
        public void GetRatingListForEmitentsAsync() {
            this.GetRatingListForEmitentsAsync(null);
        }

        public void GetRatingListForEmitentsAsync(object userState) {
            if ((this.GetRatingListForEmitentsOperationCompleted == null)) {
                this.GetRatingListForEmitentsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRatingListForEmitentsOperationCompleted);
            }
            this.InvokeAsync("GetRatingListForEmitents", new object[0], this.GetRatingListForEmitentsOperationCompleted, userState);
        }

        private void OnGetRatingListForEmitentsOperationCompleted(object arg) {
            if ((this.GetRatingListForEmitentsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRatingListForEmitentsCompleted(this, new GetRatingListForEmitentsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/Elrolor7Services/RatingService/GetRatingListForInstruments", RequestNamespace="http://services.example/Elrolor7Services/RatingService", ResponseNamespace="http://services.example/Elrolor7Services/RatingService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RatingDescription[] GetRatingListForInstruments() {
            object[] results = this.Invoke("GetRatingListForInstruments", new object[0]);
            return ((RatingDescription[])(results[0]));
        }

        public System.IAsyncResult BeginGetRatingListForInstruments(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetRatingListForInstruments", new object[0], callback, asyncState);
        }

        public RatingDescription[] EndGetRatingListForInstruments(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((RatingDescription[])(results[0]));
        }

        public void GetRatingListForInstrumentsAsync() {
            this.GetRatingListForInstrumentsAsync(null);
        }

        public void GetRatingListForInstrumentsAsync(object userState) {
            if ((this.GetRatingListForInstrumentsOperationCompleted == null)) {
                this.GetRatingListForInstrumentsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRatingListForInstrumentsOperationCompleted);
            }
            this.InvokeAsync("GetRatingListForInstruments", new object[0], this.GetRatingListForInstrumentsOperationCompleted, userState);
        }

        private void OnGetRatingListForInstrumentsOperationCompleted(object arg) {
            if ((this.GetRatingListForInstrumentsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRatingListForInstrumentsCompleted(this, new GetRatingListForInstrumentsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/Elrolor7Services/RatingService/GetRatingListForEmitents" +
            "Extended", RequestNamespace="http://services.example/Elrolor7Services/RatingService", ResponseNamespace="http://services.example/Elrolor7Services/RatingService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RatingDescriptionExtended[] GetRatingListForEmitentsExtended() {
            object[] results = this.Invoke("GetRatingListForEmitentsExtended", new object[0]);
            return ((RatingDescriptionExtended[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetRatingListForEmitentsExtended(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetRatingListForEmitentsExtended", new object[0], callback, asyncState);
        }
        
        public RatingDescriptionExtended[] EndGetRatingListForEmitentsExtended(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((RatingDescriptionExtended[])(results[0]));
        }
        
        public void GetRatingListForEmitentsExtendedAsync() {
            this.GetRatingListForEmitentsExtendedAsync(null);
        }

        public void GetRatingListForEmitentsExtendedAsync(object userState) {
            if ((this.GetRatingListForEmitentsExtendedOperationCompleted == null)) {
                this.GetRatingListForEmitentsExtendedOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRatingListForEmitentsExtendedOperationCompleted);
            }
            this.InvokeAsync("GetRatingListForEmitentsExtended", new object[0], this.GetRatingListForEmitentsExtendedOperationCompleted, userState);
        }

        private void OnGetRatingListForEmitentsExtendedOperationCompleted(object arg) {
            if ((this.GetRatingListForEmitentsExtendedCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRatingListForEmitentsExtendedCompleted(this, new GetRatingListForEmitentsExtendedCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/Elrolor7Services/RatingService/GetRatingListForInstrument" +
            "sExtended", RequestNamespace="http://services.example/Elrolor7Services/RatingService", ResponseNamespace="http://services.example/Elrolor7Services/RatingService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RatingDescriptionExtended[] GetRatingListForInstrumentsExtended() {
            object[] results = this.Invoke("GetRatingListForInstrumentsExtended", new object[0]);
            return ((RatingDescriptionExtended[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetRatingListForInstrumentsExtended(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetRatingListForInstrumentsExtended", new object[0], callback, asyncState);
        }
        
        public RatingDescriptionExtended[] EndGetRatingListForInstrumentsExtended(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((RatingDescriptionExtended[])(results[0]));
        }
        
        public void GetRatingListForInstrumentsExtendedAsync() {
            this.GetRatingListForInstrumentsExtendedAsync(null);
        }

        public void GetRatingListForInstrumentsExtendedAsync(object userState) {
            if ((this.GetRatingListForInstrumentsExtendedOperationCompleted == null)) {
                this.GetRatingListForInstrumentsExtendedOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRatingListForInstrumentsExtendedOperationCompleted);
            }
            this.InvokeAsync("GetRatingListForInstrumentsExtended", new object[0], this.GetRatingListForInstrumentsExtendedOperationCompleted, userState);
        }

        private void OnGetRatingListForInstrumentsExtendedOperationCompleted(object arg) {
            if ((this.GetRatingListForInstrumentsExtendedCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRatingListForInstrumentsExtendedCompleted(this, new GetRatingListForInstrumentsExtendedCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/Elrolor7Services/RatingService/GetRatingDataForEmitents", RequestNamespace="http://services.example/Elrolor7Services/RatingService", ResponseNamespace="http://services.example/Elrolor7Services/RatingService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RatingDataDescriptionForEmitent[] GetRatingDataForEmitents(long[] fininsids, int[] ratingIds) {
            object[] results = this.Invoke("GetRatingDataForEmitents", new object[] {
                        fininsids,
                        ratingIds});
            return ((RatingDataDescriptionForEmitent[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetRatingDataForEmitents(long[] fininsids, int[] ratingIds, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetRatingDataForEmitents", new object[] {
                        fininsids,
                        ratingIds}, callback, asyncState);
        }
        
        public RatingDataDescriptionForEmitent[] EndGetRatingDataForEmitents(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((RatingDataDescriptionForEmitent[])(results[0]));
        }
        
        public void GetRatingDataForEmitentsAsync(long[] fininsids, int[] ratingIds) {
            this.GetRatingDataForEmitentsAsync(fininsids, ratingIds, null);
        }

        public void GetRatingDataForEmitentsAsync(long[] fininsids, int[] ratingIds, object userState) {
            if ((this.GetRatingDataForEmitentsOperationCompleted == null)) {
                this.GetRatingDataForEmitentsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRatingDataForEmitentsOperationCompleted);
            }
            this.InvokeAsync("GetRatingDataForEmitents", new object[] {
                        fininsids,
                        ratingIds}, this.GetRatingDataForEmitentsOperationCompleted, userState);
        }

        private void OnGetRatingDataForEmitentsOperationCompleted(object arg) {
            if ((this.GetRatingDataForEmitentsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRatingDataForEmitentsCompleted(this, new GetRatingDataForEmitentsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/Elrolor7Services/RatingService/GetRatingDataForEmitents" +
            "Extended", RequestNamespace="http://services.example/Elrolor7Services/RatingService", ResponseNamespace="http://services.example/Elrolor7Services/RatingService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RatingDataDescriptionForEmitent[] GetRatingDataForEmitentsExtended(long[] fininstIds, int[] ratingIds) {
            object[] results = this.Invoke("GetRatingDataForEmitentsExtended", new object[] {
                        fininstIds,
                        ratingIds});
            return ((RatingDataDescriptionForEmitent[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetRatingDataForEmitentsExtended(long[] fininstIds, int[] ratingIds, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetRatingDataForEmitentsExtended", new object[] {
                        fininstIds,
                        ratingIds}, callback, asyncState);
        }
        
        public RatingDataDescriptionForEmitent[] EndGetRatingDataForEmitentsExtended(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((RatingDataDescriptionForEmitent[])(results[0]));
        }
        
        public void GetRatingDataForEmitentsExtendedAsync(long[] fininstIds, int[] ratingIds) {
            this.GetRatingDataForEmitentsExtendedAsync(fininstIds, ratingIds, null);
        }

        public void GetRatingDataForEmitentsExtendedAsync(long[] fininstIds, int[] ratingIds, object userState) {
            if ((this.GetRatingDataForEmitentsExtendedOperationCompleted == null)) {
                this.GetRatingDataForEmitentsExtendedOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRatingDataForEmitentsExtendedOperationCompleted);
            }
            this.InvokeAsync("GetRatingDataForEmitentsExtended", new object[] {
                        fininstIds,
                        ratingIds}, this.GetRatingDataForEmitentsExtendedOperationCompleted, userState);
        }

        private void OnGetRatingDataForEmitentsExtendedOperationCompleted(object arg) {
            if ((this.GetRatingDataForEmitentsExtendedCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRatingDataForEmitentsExtendedCompleted(this, new GetRatingDataForEmitentsExtendedCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/Elrolor7Services/RatingService/GetRatingDataForInstrumen" +
            "ts", RequestNamespace="http://services.example/Elrolor7Services/RatingService", ResponseNamespace="http://services.example/Elrolor7Services/RatingService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RatingDataDescriptionForInstrument[] GetRatingDataForInstruments(string[] isins, int[] ratingIds) {
            object[] results = this.Invoke("GetRatingDataForInstruments", new object[] {
                        isins,
                        ratingIds});
            return ((RatingDataDescriptionForInstrument[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetRatingDataForInstruments(string[] isins, int[] ratingIds, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetRatingDataForInstruments", new object[] {
                        isins,
                        ratingIds}, callback, asyncState);
        }
        
        public RatingDataDescriptionForInstrument[] EndGetRatingDataForInstruments(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((RatingDataDescriptionForInstrument[])(results[0]));
        }
        
        public void GetRatingDataForInstrumentsAsync(string[] isins, int[] ratingIds) {
            this.GetRatingDataForInstrumentsAsync(isins, ratingIds, null);
        }

        public void GetRatingDataForInstrumentsAsync(string[] isins, int[] ratingIds, object userState) {
            if ((this.GetRatingDataForInstrumentsOperationCompleted == null)) {
                this.GetRatingDataForInstrumentsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRatingDataForInstrumentsOperationCompleted);
            }
            this.InvokeAsync("GetRatingDataForInstruments", new object[] {
                        isins,
                        ratingIds}, this.GetRatingDataForInstrumentsOperationCompleted, userState);
        }

        private void OnGetRatingDataForInstrumentsOperationCompleted(object arg) {
            if ((this.GetRatingDataForInstrumentsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRatingDataForInstrumentsCompleted(this, new GetRatingDataForInstrumentsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/Elrolor7Services/RatingService/GetRatingDataForInstrumen" +
            "tsExtended", RequestNamespace="http://services.example/Elrolor7Services/RatingService", ResponseNamespace="http://services.example/Elrolor7Services/RatingService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RatingDataDescriptionForInstrument[] GetRatingDataForInstrumentsExtended(string[] isins, int[] ratingIds) {
            object[] results = this.Invoke("GetRatingDataForInstrumentsExtended", new object[] {
                        isins,
                        ratingIds});
            return ((RatingDataDescriptionForInstrument[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetRatingDataForInstrumentsExtended(string[] isins, int[] ratingIds, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetRatingDataForInstrumentsExtended", new object[] {
                        isins,
                        ratingIds}, callback, asyncState);
        }
        
        public RatingDataDescriptionForInstrument[] EndGetRatingDataForInstrumentsExtended(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((RatingDataDescriptionForInstrument[])(results[0]));
        }
        
        public void GetRatingDataForInstrumentsExtendedAsync(string[] isins, int[] ratingIds) {
            this.GetRatingDataForInstrumentsExtendedAsync(isins, ratingIds, null);
        }

        public void GetRatingDataForInstrumentsExtendedAsync(string[] isins, int[] ratingIds, object userState) {
            if ((this.GetRatingDataForInstrumentsExtendedOperationCompleted == null)) {
                this.GetRatingDataForInstrumentsExtendedOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRatingDataForInstrumentsExtendedOperationCompleted);
            }
            this.InvokeAsync("GetRatingDataForInstrumentsExtended", new object[] {
                        isins,
                        ratingIds}, this.GetRatingDataForInstrumentsExtendedOperationCompleted, userState);
        }

        private void OnGetRatingDataForInstrumentsExtendedOperationCompleted(object arg) {
            if ((this.GetRatingDataForInstrumentsExtendedCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRatingDataForInstrumentsExtendedCompleted(this, new GetRatingDataForInstrumentsExtendedCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/Elrolor7Services/RatingService/GetRatingsAllowedToExpor" +
            "t", RequestNamespace="http://services.example/Elrolor7Services/RatingService", ResponseNamespace="http://services.example/Elrolor7Services/RatingService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int[] GetRatingsAllowedToExport() {
            object[] results = this.Invoke("GetRatingsAllowedToExport", new object[0]);
            return ((int[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetRatingsAllowedToExport(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetRatingsAllowedToExport", new object[0], callback, asyncState);
        }
        
        public int[] EndGetRatingsAllowedToExport(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int[])(results[0]));
        }
        
        public void GetRatingsAllowedToExportAsync() {
            this.GetRatingsAllowedToExportAsync(null);
        }

        public void GetRatingsAllowedToExportAsync(object userState) {
            if ((this.GetRatingsAllowedToExportOperationCompleted == null)) {
                this.GetRatingsAllowedToExportOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRatingsAllowedToExportOperationCompleted);
            }
            this.InvokeAsync("GetRatingsAllowedToExport", new object[0], this.GetRatingsAllowedToExportOperationCompleted, userState);
        }

        private void OnGetRatingsAllowedToExportOperationCompleted(object arg) {
            if ((this.GetRatingsAllowedToExportCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRatingsAllowedToExportCompleted(this, new GetRatingsAllowedToExportCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/Elrolor7Services/RatingService/GetRatingsAllowedToExpor" +
            "tExtended", RequestNamespace="http://services.example/Elrolor7Services/RatingService", ResponseNamespace="http://services.example/Elrolor7Services/RatingService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int[] GetRatingsAllowedToExportExtended() {
            object[] results = this.Invoke("GetRatingsAllowedToExportExtended", new object[0]);
            return ((int[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetRatingsAllowedToExportExtended(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetRatingsAllowedToExportExtended", new object[0], callback, asyncState);
        }
        
        public int[] EndGetRatingsAllowedToExportExtended(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int[])(results[0]));
        }
        
        public void GetRatingsAllowedToExportExtendedAsync() {
            this.GetRatingsAllowedToExportExtendedAsync(null);
        }

        public void GetRatingsAllowedToExportExtendedAsync(object userState) {
            if ((this.GetRatingsAllowedToExportExtendedOperationCompleted == null)) {
                this.GetRatingsAllowedToExportExtendedOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRatingsAllowedToExportExtendedOperationCompleted);
            }
            this.InvokeAsync("GetRatingsAllowedToExportExtended", new object[0], this.GetRatingsAllowedToExportExtendedOperationCompleted, userState);
        }

        private void OnGetRatingsAllowedToExportExtendedOperationCompleted(object arg) {
            if ((this.GetRatingsAllowedToExportExtendedCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRatingsAllowedToExportExtendedCompleted(this, new GetRatingsAllowedToExportExtendedCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/Elrolor7Services/RatingService/GetHistoryRatingsAllowed" +
            "ToExport", RequestNamespace="http://services.example/Elrolor7Services/RatingService", ResponseNamespace="http://services.example/Elrolor7Services/RatingService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int[] GetHistoryRatingsAllowedToExport() {
            object[] results = this.Invoke("GetHistoryRatingsAllowedToExport", new object[0]);
            return ((int[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetHistoryRatingsAllowedToExport(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetHistoryRatingsAllowedToExport", new object[0], callback, asyncState);
        }
        
        public int[] EndGetHistoryRatingsAllowedToExport(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int[])(results[0]));
        }
        
        public void GetHistoryRatingsAllowedToExportAsync() {
            this.GetHistoryRatingsAllowedToExportAsync(null);
        }

        public void GetHistoryRatingsAllowedToExportAsync(object userState) {
            if ((this.GetHistoryRatingsAllowedToExportOperationCompleted == null)) {
                this.GetHistoryRatingsAllowedToExportOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetHistoryRatingsAllowedToExportOperationCompleted);
            }
            this.InvokeAsync("GetHistoryRatingsAllowedToExport", new object[0], this.GetHistoryRatingsAllowedToExportOperationCompleted, userState);
        }

        private void OnGetHistoryRatingsAllowedToExportOperationCompleted(object arg) {
            if ((this.GetHistoryRatingsAllowedToExportCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetHistoryRatingsAllowedToExportCompleted(this, new GetHistoryRatingsAllowedToExportCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/Elrolor7Services/RatingService/GetHistoryRatingsAllowed" +
            "ToExportExtended", RequestNamespace="http://services.example/Elrolor7Services/RatingService", ResponseNamespace="http://services.example/Elrolor7Services/RatingService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int[] GetHistoryRatingsAllowedToExportExtended() {
            object[] results = this.Invoke("GetHistoryRatingsAllowedToExportExtended", new object[0]);
            return ((int[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetHistoryRatingsAllowedToExportExtended(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetHistoryRatingsAllowedToExportExtended", new object[0], callback, asyncState);
        }
        
        public int[] EndGetHistoryRatingsAllowedToExportExtended(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int[])(results[0]));
        }
        
        public void GetHistoryRatingsAllowedToExportExtendedAsync() {
            this.GetHistoryRatingsAllowedToExportExtendedAsync(null);
        }

        public void GetHistoryRatingsAllowedToExportExtendedAsync(object userState) {
            if ((this.GetHistoryRatingsAllowedToExportExtendedOperationCompleted == null)) {
                this.GetHistoryRatingsAllowedToExportExtendedOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetHistoryRatingsAllowedToExportExtendedOperationCompleted);
            }
            this.InvokeAsync("GetHistoryRatingsAllowedToExportExtended", new object[0], this.GetHistoryRatingsAllowedToExportExtendedOperationCompleted, userState);
        }

        private void OnGetHistoryRatingsAllowedToExportExtendedOperationCompleted(object arg) {
            if ((this.GetHistoryRatingsAllowedToExportExtendedCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetHistoryRatingsAllowedToExportExtendedCompleted(this, new GetHistoryRatingsAllowedToExportExtendedCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/Elrolor7Services/RatingService/GetRatingHistoryForInstr" +
            "ument", RequestNamespace="http://services.example/Elrolor7Services/RatingService", ResponseNamespace="http://services.example/Elrolor7Services/RatingService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RatingDataDescriptionForInstrument[] GetRatingHistoryForInstrument(string isin, System.DateTime startDate, System.DateTime endDate) {
            object[] results = this.Invoke("GetRatingHistoryForInstrument", new object[] {
                        isin,
                        startDate,
                        endDate});
            return ((RatingDataDescriptionForInstrument[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetRatingHistoryForInstrument(string isin, System.DateTime startDate, System.DateTime endDate, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetRatingHistoryForInstrument", new object[] {
                        isin,
                        startDate,
                        endDate}, callback, asyncState);
        }
        
        public RatingDataDescriptionForInstrument[] EndGetRatingHistoryForInstrument(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((RatingDataDescriptionForInstrument[])(results[0]));
        }
        
        public void GetRatingHistoryForInstrumentAsync(string isin, System.DateTime startDate, System.DateTime endDate) {
            this.GetRatingHistoryForInstrumentAsync(isin, startDate, endDate, null);
        }

        public void GetRatingHistoryForInstrumentAsync(string isin, System.DateTime startDate, System.DateTime endDate, object userState) {
            if ((this.GetRatingHistoryForInstrumentOperationCompleted == null)) {
                this.GetRatingHistoryForInstrumentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRatingHistoryForInstrumentOperationCompleted);
            }
            this.InvokeAsync("GetRatingHistoryForInstrument", new object[] {
                        isin,
                        startDate,
                        endDate}, this.GetRatingHistoryForInstrumentOperationCompleted, userState);
        }

        private void OnGetRatingHistoryForInstrumentOperationCompleted(object arg) {
            if ((this.GetRatingHistoryForInstrumentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRatingHistoryForInstrumentCompleted(this, new GetRatingHistoryForInstrumentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/Elrolor7Services/RatingService/GetRatingHistoryForInstr" +
            "umentEx", RequestNamespace="http://services.example/Elrolor7Services/RatingService", ResponseNamespace="http://services.example/Elrolor7Services/RatingService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RatingDataDescriptionForInstrument[] GetRatingHistoryForInstrumentEx(string isin, int fintoolId, System.DateTime startDate, System.DateTime endDate) {
            object[] results = this.Invoke("GetRatingHistoryForInstrumentEx", new object[] {
                        isin,
                        fintoolId,
                        startDate,
                        endDate});
            return ((RatingDataDescriptionForInstrument[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetRatingHistoryForInstrumentEx(string isin, int fintoolId, System.DateTime startDate, System.DateTime endDate, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetRatingHistoryForInstrumentEx", new object[] {
                        isin,
                        fintoolId,
                        startDate,
                        endDate}, callback, asyncState);
        }
        
        public RatingDataDescriptionForInstrument[] EndGetRatingHistoryForInstrumentEx(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((RatingDataDescriptionForInstrument[])(results[0]));
        }
        
        public void GetRatingHistoryForInstrumentExAsync(string isin, int fintoolId, System.DateTime startDate, System.DateTime endDate) {
            this.GetRatingHistoryForInstrumentExAsync(isin, fintoolId, startDate, endDate, null);
        }

        public void GetRatingHistoryForInstrumentExAsync(string isin, int fintoolId, System.DateTime startDate, System.DateTime endDate, object userState) {
            if ((this.GetRatingHistoryForInstrumentExOperationCompleted == null)) {
                this.GetRatingHistoryForInstrumentExOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRatingHistoryForInstrumentExOperationCompleted);
            }
            this.InvokeAsync("GetRatingHistoryForInstrumentEx", new object[] {
                        isin,
                        fintoolId,
                        startDate,
                        endDate}, this.GetRatingHistoryForInstrumentExOperationCompleted, userState);
        }

        private void OnGetRatingHistoryForInstrumentExOperationCompleted(object arg) {
            if ((this.GetRatingHistoryForInstrumentExCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRatingHistoryForInstrumentExCompleted(this, new GetRatingHistoryForInstrumentExCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/Elrolor7Services/RatingService/GetRatingHistoryForInstr" +
            "umentExtended", RequestNamespace="http://services.example/Elrolor7Services/RatingService", ResponseNamespace="http://services.example/Elrolor7Services/RatingService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RatingDataDescriptionForInstrument[] GetRatingHistoryForInstrumentExtended(string isin, int fintoolId, System.DateTime startDate, System.DateTime endDate) {
            object[] results = this.Invoke("GetRatingHistoryForInstrumentExtended", new object[] {
                        isin,
                        fintoolId,
                        startDate,
                        endDate});
            return ((RatingDataDescriptionForInstrument[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetRatingHistoryForInstrumentExtended(string isin, int fintoolId, System.DateTime startDate, System.DateTime endDate, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetRatingHistoryForInstrumentExtended", new object[] {
                        isin,
                        fintoolId,
                        startDate,
                        endDate}, callback, asyncState);
        }
        
        public RatingDataDescriptionForInstrument[] EndGetRatingHistoryForInstrumentExtended(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((RatingDataDescriptionForInstrument[])(results[0]));
        }
        
        public void GetRatingHistoryForInstrumentExtendedAsync(string isin, int fintoolId, System.DateTime startDate, System.DateTime endDate) {
            this.GetRatingHistoryForInstrumentExtendedAsync(isin, fintoolId, startDate, endDate, null);
        }

        public void GetRatingHistoryForInstrumentExtendedAsync(string isin, int fintoolId, System.DateTime startDate, System.DateTime endDate, object userState) {
            if ((this.GetRatingHistoryForInstrumentExtendedOperationCompleted == null)) {
                this.GetRatingHistoryForInstrumentExtendedOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRatingHistoryForInstrumentExtendedOperationCompleted);
            }
            this.InvokeAsync("GetRatingHistoryForInstrumentExtended", new object[] {
                        isin,
                        fintoolId,
                        startDate,
                        endDate}, this.GetRatingHistoryForInstrumentExtendedOperationCompleted, userState);
        }

        private void OnGetRatingHistoryForInstrumentExtendedOperationCompleted(object arg) {
            if ((this.GetRatingHistoryForInstrumentExtendedCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRatingHistoryForInstrumentExtendedCompleted(this, new GetRatingHistoryForInstrumentExtendedCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/Elrolor7Services/RatingService/GetRatingHistoryForEmiten" +
            "t", RequestNamespace="http://services.example/Elrolor7Services/RatingService", ResponseNamespace="http://services.example/Elrolor7Services/RatingService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RatingDataDescriptionForEmitent[] GetRatingHistoryForEmitent(long fininstid, System.DateTime startDate, System.DateTime endDate) {
            object[] results = this.Invoke("GetRatingHistoryForEmitent", new object[] {
                        fininstid,
                        startDate,
                        endDate});
            return ((RatingDataDescriptionForEmitent[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetRatingHistoryForEmitent(long fininstid, System.DateTime startDate, System.DateTime endDate, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetRatingHistoryForEmitent", new object[] {
                        fininstid,
                        startDate,
                        endDate}, callback, asyncState);
        }
        
        public RatingDataDescriptionForEmitent[] EndGetRatingHistoryForEmitent(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((RatingDataDescriptionForEmitent[])(results[0]));
        }
        
        public void GetRatingHistoryForEmitentAsync(long fininstid, System.DateTime startDate, System.DateTime endDate) {
            this.GetRatingHistoryForEmitentAsync(fininstid, startDate, endDate, null);
        }

        public void GetRatingHistoryForEmitentAsync(long fininstid, System.DateTime startDate, System.DateTime endDate, object userState) {
            if ((this.GetRatingHistoryForEmitentOperationCompleted == null)) {
                this.GetRatingHistoryForEmitentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRatingHistoryForEmitentOperationCompleted);
            }
            this.InvokeAsync("GetRatingHistoryForEmitent", new object[] {
                        fininstid,
                        startDate,
                        endDate}, this.GetRatingHistoryForEmitentOperationCompleted, userState);
        }

        private void OnGetRatingHistoryForEmitentOperationCompleted(object arg) {
            if ((this.GetRatingHistoryForEmitentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRatingHistoryForEmitentCompleted(this, new GetRatingHistoryForEmitentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/Elrolor7Services/RatingService/GetRatingHistoryForEmiten" +
            "tExtended", RequestNamespace="http://services.example/Elrolor7Services/RatingService", ResponseNamespace="http://services.example/Elrolor7Services/RatingService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RatingDataDescriptionForEmitent[] GetRatingHistoryForEmitentExtended(long fininstid, System.DateTime startDate, System.DateTime endDate) {
            object[] results = this.Invoke("GetRatingHistoryForEmitentExtended", new object[] {
                        fininstid,
                        startDate,
                        endDate});
            return ((RatingDataDescriptionForEmitent[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetRatingHistoryForEmitentExtended(long fininstid, System.DateTime startDate, System.DateTime endDate, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetRatingHistoryForEmitentExtended", new object[] {
                        fininstid,
                        startDate,
                        endDate}, callback, asyncState);
        }
        
        public RatingDataDescriptionForEmitent[] EndGetRatingHistoryForEmitentExtended(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((RatingDataDescriptionForEmitent[])(results[0]));
        }
        
        public void GetRatingHistoryForEmitentExtendedAsync(long fininstid, System.DateTime startDate, System.DateTime endDate) {
            this.GetRatingHistoryForEmitentExtendedAsync(fininstid, startDate, endDate, null);
        }

        public void GetRatingHistoryForEmitentExtendedAsync(long fininstid, System.DateTime startDate, System.DateTime endDate, object userState) {
            if ((this.GetRatingHistoryForEmitentExtendedOperationCompleted == null)) {
                this.GetRatingHistoryForEmitentExtendedOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRatingHistoryForEmitentExtendedOperationCompleted);
            }
            this.InvokeAsync("GetRatingHistoryForEmitentExtended", new object[] {
                        fininstid,
                        startDate,
                        endDate}, this.GetRatingHistoryForEmitentExtendedOperationCompleted, userState);
        }

        private void OnGetRatingHistoryForEmitentExtendedOperationCompleted(object arg) {
            if ((this.GetRatingHistoryForEmitentExtendedCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRatingHistoryForEmitentExtendedCompleted(this, new GetRatingHistoryForEmitentExtendedCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/Elrolor7Services/RatingService/LogRatingHistoryExport" +
            "ForEmitent", RequestNamespace="http://services.example/Elrolor7Services/RatingService", ResponseNamespace="http://services.example/Elrolor7Services/RatingService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void LogRatingHistoryExportForEmitent(long fininstId, int[] ratingIds, System.DateTime startDate, System.DateTime endDate)
        {
            this.Invoke("LogRatingHistoryExportForEmitent", new object[] {
                        fininstId,
                        ratingIds,
                        startDate,
                        endDate});
        }
        
        public System.IAsyncResult BeginLogRatingHistoryExportForEmitent(long fininstId, int[] ratingIds, System.DateTime startDate, System.DateTime endDate, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("LogRatingHistoryExportForEmitent", new object[] {
                        fininstId,
                        ratingIds,
                        startDate,
                        endDate}, callback, asyncState);
        }
        
        public void EndLogRatingHistoryExportForEmitent(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }

        public void LogRatingHistoryExportForEmitentAsync(long fininstId, int[] ratingIds, System.DateTime startDate, System.DateTime endDate)
        {
            this.LogRatingHistoryExportForEmitentAsync(fininstId, ratingIds, startDate, endDate, null);
        }

        public void LogRatingHistoryExportForEmitentAsync(long fininstId, int[] ratingIds, System.DateTime startDate, System.DateTime endDate, object userState)
        {
            if ((this.LogRatingHistoryExportForEmitentOperationCompleted == null)) {
                this.LogRatingHistoryExportForEmitentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLogRatingHistoryExportForEmitentOperationCompleted);
            }
            this.InvokeAsync("LogRatingHistoryExportForEmitent", new object[] {
                        fininstId,
                        ratingIds,
                        startDate,
                        endDate}, this.LogRatingHistoryExportForEmitentOperationCompleted, userState);
        }

        private void OnLogRatingHistoryExportForEmitentOperationCompleted(object arg) {
            if ((this.LogRatingHistoryExportForEmitentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LogRatingHistoryExportForEmitentCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://services.example/Elrolor7Services/RatingService/LogRatingHistoryExport" +
            "ForInstrument", RequestNamespace="http://services.example/Elrolor7Services/RatingService", ResponseNamespace="http://services.example/Elrolor7Services/RatingService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void LogRatingHistoryExportForInstrument(int fintoolId, int[] ratingIds, System.DateTime startDate, System.DateTime endDate)
        {
            this.Invoke("LogRatingHistoryExportForInstrument", new object[] {
                        fintoolId,
                        ratingIds,
                        startDate,
                        endDate});
        }

        public System.IAsyncResult BeginLogRatingHistoryExportForInstrument(int fintoolId, int[] ratingIds, System.DateTime startDate, System.DateTime endDate, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("LogRatingHistoryExportForInstrument", new object[] {
                        fintoolId,
                        ratingIds,
                        startDate,
                        endDate}, callback, asyncState);
        }

        public void EndLogRatingHistoryExportForInstrument(System.IAsyncResult asyncResult)
        {
            this.EndInvoke(asyncResult);
        }

        public void LogRatingHistoryExportForInstrumentAsync(int fintoolId, int[] ratingIds, System.DateTime startDate, System.DateTime endDate)
        {
            this.LogRatingHistoryExportForInstrumentAsync(fintoolId, ratingIds, startDate, endDate, null);
        }

        public void LogRatingHistoryExportForInstrumentAsync(int fintoolId, int[] ratingIds, System.DateTime startDate, System.DateTime endDate, object userState)
        {
            if ((this.LogRatingHistoryExportForInstrumentOperationCompleted == null))
            {
                this.LogRatingHistoryExportForInstrumentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLogRatingHistoryExportForInstrumentOperationCompleted);
            }
            this.InvokeAsync("LogRatingHistoryExportForInstrument", new object[] {
                        fintoolId,
                        ratingIds,
                        startDate,
                        endDate}, this.LogRatingHistoryExportForInstrumentOperationCompleted, userState);
        }

        private void OnLogRatingHistoryExportForInstrumentOperationCompleted(object arg)
        {
            if ((this.LogRatingHistoryExportForInstrumentCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LogRatingHistoryExportForInstrumentCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
}
