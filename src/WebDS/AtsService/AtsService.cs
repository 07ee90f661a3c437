using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

#pragma warning disable 1591

namespace Elrolor.Client.Communication.WebDS.AtsService
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.18020")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name = "AtsServiceSoap", Namespace = "http://api.example/Elrolor7Services/Ats")]
    public class AtsService : System.Web.Services.Protocols.SoapHttpClientProtocol
    {

        private System.Threading.SendOrPostCallback GetAtsGuideOperationCompleted;

        private System.Threading.SendOrPostCallback GetAtsGuideExOperationCompleted;

        private System.Threading.SendOrPostCallback GetAtsDataOperationCompleted;

        private System.Threading.SendOrPostCallback GetElasticBidAskDataOperationCompleted;

        private System.Threading.SendOrPostCallback GetVsvgoDataOperationCompleted;

        private System.Threading.SendOrPostCallback GetHubForecastEndDateOperationCompleted;

        /// <remarks/>
        public AtsService()
        {
            this.Url = "http://localhost:56743/Elrolor7Services/AtsService.asmx";
        }

        /// <remarks/>
        public event GetAtsGuideCompletedEventHandler GetAtsGuideCompleted;

        /// <remarks/>
        public event GetAtsGuideExCompletedEventHandler GetAtsGuideExCompleted;

        /// <remarks/>
        public event GetAtsDataCompletedEventHandler GetAtsDataCompleted;

        /// <remarks/>
        public event GetElasticBidAskDataCompletedEventHandler GetElasticBidAskDataCompleted;

        /// <remarks/>
        public event GetVsvgoDataCompletedEventHandler GetVsvgoDataCompleted;

        /// <remarks/>
        public event GetHubForecastEndDateCompletedEventHandler GetHubForecastEndDateCompleted;

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://api.example/Elrolor7Services/Ats/GetAtsGuide", RequestNamespace = "http://api.example/Elrolor7Services/Ats", ResponseNamespace = "http://api.example/Elrolor7Services/Ats", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AtsGuide GetAtsGuide()
        {
            object[] results = this.Invoke("GetAtsGuide", new object[0]);
            return ((AtsGuide)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginGetAtsGuide(System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("GetAtsGuide", new object[0], callback, asyncState);
        }

        /// <remarks/>
        public AtsGuide EndGetAtsGuide(System.IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return ((AtsGuide)(results[0]));
        }

        /// <remarks/>
        public void GetAtsGuideAsync()
        {
            this.GetAtsGuideAsync(null);
        }

        /// <remarks/>
        public void GetAtsGuideAsync(object userState)
        {
            if ((this.GetAtsGuideOperationCompleted == null))
            {
                this.GetAtsGuideOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAtsGuideOperationCompleted);
            }
            this.InvokeAsync("GetAtsGuide", new object[0], this.GetAtsGuideOperationCompleted, userState);
        }

        private void OnGetAtsGuideOperationCompleted(object arg)
        {
            if ((this.GetAtsGuideCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAtsGuideCompleted(this, new GetAtsGuideCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://api.example/Elrolor7Services/Ats/GetAtsGuideEx", RequestNamespace = "http://api.example/Elrolor7Services/Ats", ResponseNamespace = "http://api.example/Elrolor7Services/Ats", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AtsGuide GetAtsGuideEx(string clientVersion)
        {
            object[] results = this.Invoke("GetAtsGuideEx", new object[] {
                        clientVersion});
            return ((AtsGuide)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginGetAtsGuideEx(string clientVersion, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("GetAtsGuideEx", new object[] {
                        clientVersion}, callback, asyncState);
        }

        /// <remarks/>
        public AtsGuide EndGetAtsGuideEx(System.IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return ((AtsGuide)(results[0]));
        }

        /// <remarks/>
        public void GetAtsGuideExAsync(string clientVersion)
        {
            this.GetAtsGuideExAsync(clientVersion, null);
        }

        /// <remarks/>
        public void GetAtsGuideExAsync(string clientVersion, object userState)
        {
            if ((this.GetAtsGuideExOperationCompleted == null))
            {
                this.GetAtsGuideExOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAtsGuideExOperationCompleted);
            }
            this.InvokeAsync("GetAtsGuideEx", new object[] {
                        clientVersion}, this.GetAtsGuideExOperationCompleted, userState);
        }

        private void OnGetAtsGuideExOperationCompleted(object arg)
        {
            if ((this.GetAtsGuideExCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAtsGuideExCompleted(this, new GetAtsGuideExCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://api.example/Elrolor7Services/Ats/GetAtsData", RequestNamespace = "http://api.example/Elrolor7Services/Ats", ResponseNamespace = "http://api.example/Elrolor7Services/Ats", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PwrDataResult GetAtsData(System.DateTime startDate, System.DateTime endDate, PwrStepEnum step, PwrSetInfo[] objects)
        {
            object[] results = this.Invoke("GetAtsData", new object[] {
                        startDate,
                        endDate,
                        step,
                        objects});
            return ((PwrDataResult)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginGetAtsData(System.DateTime startDate, System.DateTime endDate, PwrStepEnum step, PwrSetInfo[] objects, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("GetAtsData", new object[] {
                        startDate,
                        endDate,
                        step,
                        objects}, callback, asyncState);
        }

        /// <remarks/>
        public PwrDataResult EndGetAtsData(System.IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return ((PwrDataResult)(results[0]));
        }

        /// <remarks/>
        public void GetAtsDataAsync(System.DateTime startDate, System.DateTime endDate, PwrStepEnum step, PwrSetInfo[] objects)
        {
            this.GetAtsDataAsync(startDate, endDate, step, objects, null);
        }

        /// <remarks/>
        public void GetAtsDataAsync(System.DateTime startDate, System.DateTime endDate, PwrStepEnum step, PwrSetInfo[] objects, object userState)
        {
            if ((this.GetAtsDataOperationCompleted == null))
            {
                this.GetAtsDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAtsDataOperationCompleted);
            }
            this.InvokeAsync("GetAtsData", new object[] {
                        startDate,
                        endDate,
                        step,
                        objects}, this.GetAtsDataOperationCompleted, userState);
        }

        private void OnGetAtsDataOperationCompleted(object arg)
        {
            if ((this.GetAtsDataCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAtsDataCompleted(this, new GetAtsDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://api.example/Elrolor7Services/Ats/GetElasticBidAskData", RequestNamespace = "http://api.example/Elrolor7Services/Ats", ResponseNamespace = "http://api.example/Elrolor7Services/Ats", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ElasticBidAskResult GetElasticBidAskData(int priceZoneId, System.DateTime date, int hourId)
        {
            object[] results = this.Invoke("GetElasticBidAskData", new object[] {
                        priceZoneId,
                        date,
                        hourId});
            return ((ElasticBidAskResult)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginGetElasticBidAskData(int priceZoneId, System.DateTime date, int hourId, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("GetElasticBidAskData", new object[] {
                        priceZoneId,
                        date,
                        hourId}, callback, asyncState);
        }

        /// <remarks/>
        public ElasticBidAskResult EndGetElasticBidAskData(System.IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return ((ElasticBidAskResult)(results[0]));
        }

        /// <remarks/>
        public void GetElasticBidAskDataAsync(int priceZoneId, System.DateTime date, int hourId)
        {
            this.GetElasticBidAskDataAsync(priceZoneId, date, hourId, null);
        }

        /// <remarks/>
        public void GetElasticBidAskDataAsync(int priceZoneId, System.DateTime date, int hourId, object userState)
        {
            if ((this.GetElasticBidAskDataOperationCompleted == null))
            {
                this.GetElasticBidAskDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetElasticBidAskDataOperationCompleted);
            }
            this.InvokeAsync("GetElasticBidAskData", new object[] {
                        priceZoneId,
                        date,
                        hourId}, this.GetElasticBidAskDataOperationCompleted, userState);
        }

        private void OnGetElasticBidAskDataOperationCompleted(object arg)
        {
            if ((this.GetElasticBidAskDataCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetElasticBidAskDataCompleted(this, new GetElasticBidAskDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://api.example/Elrolor7Services/Ats/GetVsvgoData", RequestNamespace = "http://api.example/Elrolor7Services/Ats", ResponseNamespace = "http://api.example/Elrolor7Services/Ats", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public VsvgoQueryResult GetVsvgoData(int priceZoneId, System.DateTime date)
        {
            object[] results = this.Invoke("GetVsvgoData", new object[] {
                        priceZoneId,
                        date});
            return ((VsvgoQueryResult)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginGetVsvgoData(int priceZoneId, System.DateTime date, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("GetVsvgoData", new object[] {
                        priceZoneId,
                        date}, callback, asyncState);
        }

        /// <remarks/>
        public VsvgoQueryResult EndGetVsvgoData(System.IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return ((VsvgoQueryResult)(results[0]));
        }

        /// <remarks/>
        public void GetVsvgoDataAsync(int priceZoneId, System.DateTime date)
        {
            this.GetVsvgoDataAsync(priceZoneId, date, null);
        }

        /// <remarks/>
        public void GetVsvgoDataAsync(int priceZoneId, System.DateTime date, object userState)
        {
            if ((this.GetVsvgoDataOperationCompleted == null))
            {
                this.GetVsvgoDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetVsvgoDataOperationCompleted);
            }
            this.InvokeAsync("GetVsvgoData", new object[] {
                        priceZoneId,
                        date}, this.GetVsvgoDataOperationCompleted, userState);
        }

        private void OnGetVsvgoDataOperationCompleted(object arg)
        {
            if ((this.GetVsvgoDataCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetVsvgoDataCompleted(this, new GetVsvgoDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://api.example/Elrolor7Services/Ats/GetHubForecastEndDate", RequestNamespace = "http://api.example/Elrolor7Services/Ats", ResponseNamespace = "http://api.example/Elrolor7Services/Ats", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<System.DateTime> GetHubForecastEndDate()
        {
            object[] results = this.Invoke("GetHubForecastEndDate", new object[0]);
            return ((System.Nullable<System.DateTime>)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginGetHubForecastEndDate(System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("GetHubForecastEndDate", new object[0], callback, asyncState);
        }

        /// <remarks/>
        public System.Nullable<System.DateTime> EndGetHubForecastEndDate(System.IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Nullable<System.DateTime>)(results[0]));
        }

        /// <remarks/>
        public void GetHubForecastEndDateAsync()
        {
            this.GetHubForecastEndDateAsync(null);
        }

        /// <remarks/>
        public void GetHubForecastEndDateAsync(object userState)
        {
            if ((this.GetHubForecastEndDateOperationCompleted == null))
            {
                this.GetHubForecastEndDateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetHubForecastEndDateOperationCompleted);
            }
            this.InvokeAsync("GetHubForecastEndDate", new object[0], this.GetHubForecastEndDateOperationCompleted, userState);
        }

        private void OnGetHubForecastEndDateOperationCompleted(object arg)
        {
            if ((this.GetHubForecastEndDateCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetHubForecastEndDateCompleted(this, new GetHubForecastEndDateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        public new void CancelAsync(object userState)
        {
            base.CancelAsync(userState);
        }
    }
}

#pragma warning restore 1591
