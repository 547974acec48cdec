namespace Dorneno.Kcs.Tasks.Jcc.HemaWebService {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.81.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="GenericGuidanceSystem2Soap", Namespace="http://wbsvc_gtr.jccsoftware.nl")]
    public class GenericGuidanceSystemService2 : System.Web.Services.Protocols.SoapHttpClientProtocol, IGenericGuidanceSystemService {
        
        private System.Threading.SendOrPostCallback getGovProductDetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback getGovAvailableProductsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetLanguagesOperationCompleted;
        
        private System.Threading.SendOrPostCallback EnableSecureAppointmentLinksOperationCompleted;
        
        private System.Threading.SendOrPostCallback getGovLocationDetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback getGovLocationsForProductOperationCompleted;
        
        private System.Threading.SendOrPostCallback deleteGovAppointmentOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSecureLinkIdByAppIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAppIdBySecureLinkOperationCompleted;
        
        private System.Threading.SendOrPostCallback SendAppointmentEmailOperationCompleted;
        
        private System.Threading.SendOrPostCallback getGovLocationsOperationCompleted;
        
        private System.Threading.SendOrPostCallback getGovAppointmentTimeUnitOperationCompleted;
        
        private System.Threading.SendOrPostCallback getGovAppointmentDetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback getGovAppointmentsByClientIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback getGovAppointmentsOperationCompleted;
        
        private System.Threading.SendOrPostCallback getGovAvailableProductsByProductOperationCompleted;
        
        private System.Threading.SendOrPostCallback getGovLatestPlanDateOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetGovCaseIDToAppointmentIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback updateGovAppointmentOperationCompleted;
        
        private System.Threading.SendOrPostCallback updateGovAppointmentWithFieldsOperationCompleted;
        
        private System.Threading.SendOrPostCallback getGovAppointmentsCaseOperationCompleted;
        
        private System.Threading.SendOrPostCallback getGovAppointmentsBSNOperationCompleted;
        
        private System.Threading.SendOrPostCallback getGovAvailableDaysOperationCompleted;
        
        private System.Threading.SendOrPostCallback getGovAvailableTimesPerDayOperationCompleted;
        
        private System.Threading.SendOrPostCallback getGovAppointmentDurationOperationCompleted;
        
        private System.Threading.SendOrPostCallback bookGovAppointmentOperationCompleted;
        
        private System.Threading.SendOrPostCallback RequestAddAppointmentOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAppointmentQRCodeTextOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAppointmentFieldSettingsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRequiredClientFieldsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDayPartPeriodsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAppointmentFieldsOperationCompleted;
        
        private System.Threading.SendOrPostCallback MidofficeRequestOperationCompleted;
        
        public GenericGuidanceSystemService2() {
            this.Url = "http://appointments.example/GGS2/GenericGuidanceSystem2.asmx";
        }
        
        public event getGovProductDetailsCompletedEventHandler getGovProductDetailsCompleted;
        
        public event getGovAvailableProductsCompletedEventHandler getGovAvailableProductsCompleted;
        
        public event GetLanguagesCompletedEventHandler GetLanguagesCompleted;
        
        public event EnableSecureAppointmentLinksCompletedEventHandler EnableSecureAppointmentLinksCompleted;
        
        public event getGovLocationDetailsCompletedEventHandler getGovLocationDetailsCompleted;
        
        public event getGovLocationsForProductCompletedEventHandler getGovLocationsForProductCompleted;
        
        public event deleteGovAppointmentCompletedEventHandler deleteGovAppointmentCompleted;
        
        public event GetSecureLinkIdByAppIdCompletedEventHandler GetSecureLinkIdByAppIdCompleted;
        
        public event GetAppIdBySecureLinkCompletedEventHandler GetAppIdBySecureLinkCompleted;
        
        public event SendAppointmentEmailCompletedEventHandler SendAppointmentEmailCompleted;
        
        public event getGovLocationsCompletedEventHandler getGovLocationsCompleted;
        
        public event getGovAppointmentTimeUnitCompletedEventHandler getGovAppointmentTimeUnitCompleted;
        
        public event getGovAppointmentDetailsCompletedEventHandler getGovAppointmentDetailsCompleted;
        
        public event getGovAppointmentsByClientIDCompletedEventHandler getGovAppointmentsByClientIDCompleted;
        
        public event getGovAppointmentsCompletedEventHandler getGovAppointmentsCompleted;
        
        public event getGovAvailableProductsByProductCompletedEventHandler getGovAvailableProductsByProductCompleted;
        
        public event getGovLatestPlanDateCompletedEventHandler getGovLatestPlanDateCompleted;
        
        public event SetGovCaseIDToAppointmentIDCompletedEventHandler SetGovCaseIDToAppointmentIDCompleted;
        
        public event updateGovAppointmentCompletedEventHandler updateGovAppointmentCompleted;
        
        public event updateGovAppointmentWithFieldsCompletedEventHandler updateGovAppointmentWithFieldsCompleted;
        
        public event getGovAppointmentsCaseCompletedEventHandler getGovAppointmentsCaseCompleted;
        
        public event getGovAppointmentsBSNCompletedEventHandler getGovAppointmentsBSNCompleted;
        
        public event getGovAvailableDaysCompletedEventHandler getGovAvailableDaysCompleted;
        
        public event getGovAvailableTimesPerDayCompletedEventHandler getGovAvailableTimesPerDayCompleted;
        
        public event getGovAppointmentDurationCompletedEventHandler getGovAppointmentDurationCompleted;
        
        public event bookGovAppointmentCompletedEventHandler bookGovAppointmentCompleted;
        
        public event RequestAddAppointmentCompletedEventHandler RequestAddAppointmentCompleted;
        
        public event GetAppointmentQRCodeTextCompletedEventHandler GetAppointmentQRCodeTextCompleted;
        
        public event GetAppointmentFieldSettingsCompletedEventHandler GetAppointmentFieldSettingsCompleted;
        
        public event GetRequiredClientFieldsCompletedEventHandler GetRequiredClientFieldsCompleted;
        
        public event GetDayPartPeriodsCompletedEventHandler GetDayPartPeriodsCompleted;
        
        public event GetAppointmentFieldsCompletedEventHandler GetAppointmentFieldsCompleted;
        
        public event MidofficeRequestCompletedEventHandler MidofficeRequestCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.genericCBS.org/GenericCBS/getGovProductDetails", RequestElementName="getGovProductDetailsRequest", RequestNamespace="http://www.genericCBS.org/GenericCBS/", ResponseNamespace="http://www.genericCBS.org/GenericCBS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("out", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProductDetailType getGovProductDetails([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string productID, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string language) {
            object[] results = this.Invoke("getGovProductDetails", new object[] {
                        productID,
                        language});
            return ((ProductDetailType)(results[0]));
        }

        public System.IAsyncResult BegingetGovProductDetails(string productID, string language, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getGovProductDetails", new object[] {
                        productID,
                        language}, callback, asyncState);
        }

        public ProductDetailType EndgetGovProductDetails(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ProductDetailType)(results[0]));
        }

        public void getGovProductDetailsAsync(string productID, string language) {
            this.getGovProductDetailsAsync(productID, language, null);
        }
        
        public void getGovProductDetailsAsync(string productID, string language, object userState) {
            if ((this.getGovProductDetailsOperationCompleted == null)) {
                this.getGovProductDetailsOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetGovProductDetailsOperationCompleted);
            }
            this.InvokeAsync("getGovProductDetails", new object[] {
                        productID,
                        language}, this.getGovProductDetailsOperationCompleted, userState);
        }
        
        private void OngetGovProductDetailsOperationCompleted(object arg) {
            if ((this.getGovProductDetailsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getGovProductDetailsCompleted(this, new getGovProductDetailsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.genericCBS.org/GenericCBS/getGovAvailableProducts", RequestElementName="getGovAvailableProductsRequest", RequestNamespace="http://www.genericCBS.org/GenericCBS/", ResponseNamespace="http://www.genericCBS.org/GenericCBS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("products", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProductType[] getGovAvailableProducts([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string dummy, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string language) {
            object[] results = this.Invoke("getGovAvailableProducts", new object[] {
                        dummy,
                        language});
            return ((ProductType[])(results[0]));
        }
        
        public System.IAsyncResult BegingetGovAvailableProducts(string dummy, string language, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getGovAvailableProducts", new object[] {
                        dummy,
                        language}, callback, asyncState);
        }
        
        public ProductType[] EndgetGovAvailableProducts(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ProductType[])(results[0]));
        }

        public void getGovAvailableProductsAsync(string dummy, string language) {
            this.getGovAvailableProductsAsync(dummy, language, null);
        }
        
        public void getGovAvailableProductsAsync(string dummy, string language, object userState) {
            if ((this.getGovAvailableProductsOperationCompleted == null)) {
                this.getGovAvailableProductsOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetGovAvailableProductsOperationCompleted);
            }
            this.InvokeAsync("getGovAvailableProducts", new object[] {
                        dummy,
                        language}, this.getGovAvailableProductsOperationCompleted, userState);
        }
        
        private void OngetGovAvailableProductsOperationCompleted(object arg) {
            if ((this.getGovAvailableProductsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getGovAvailableProductsCompleted(this, new getGovAvailableProductsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.genericCBS.org/GenericCBS/getLanguages", RequestElementName="getLanguagesRequest", RequestNamespace="http://www.genericCBS.org/GenericCBS/", ResponseNamespace="http://www.genericCBS.org/GenericCBS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("languages", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] GetLanguages([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out string defaultLanguage) {
            object[] results = this.Invoke("GetLanguages", new object[0]);
            defaultLanguage = ((string)(results[1]));
            return ((string[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetLanguages(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetLanguages", new object[0], callback, asyncState);
        }
        
        public string[] EndGetLanguages(System.IAsyncResult asyncResult, out string defaultLanguage) {
            object[] results = this.EndInvoke(asyncResult);
            defaultLanguage = ((string)(results[1]));
            return ((string[])(results[0]));
        }
        
        public void GetLanguagesAsync() {
            this.GetLanguagesAsync(null);
        }
        
        public void GetLanguagesAsync(object userState) {
            if ((this.GetLanguagesOperationCompleted == null)) {
                this.GetLanguagesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetLanguagesOperationCompleted);
            }
            this.InvokeAsync("GetLanguages", new object[0], this.GetLanguagesOperationCompleted, userState);
        }
        
        private void OnGetLanguagesOperationCompleted(object arg) {
            if ((this.GetLanguagesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetLanguagesCompleted(this, new GetLanguagesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.genericCBS.org/GenericCBS/enableSecureAppointmentLinks", RequestElementName="enableSecureAppointmentLinksRequest", RequestNamespace="http://www.genericCBS.org/GenericCBS/", ResponseNamespace="http://www.genericCBS.org/GenericCBS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("status", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int EnableSecureAppointmentLinks() {
            object[] results = this.Invoke("EnableSecureAppointmentLinks", new object[0]);
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginEnableSecureAppointmentLinks(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("EnableSecureAppointmentLinks", new object[0], callback, asyncState);
        }
        
        public int EndEnableSecureAppointmentLinks(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        public void EnableSecureAppointmentLinksAsync() {
            this.EnableSecureAppointmentLinksAsync(null);
        }
        
        public void EnableSecureAppointmentLinksAsync(object userState) {
            if ((this.EnableSecureAppointmentLinksOperationCompleted == null)) {
                this.EnableSecureAppointmentLinksOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEnableSecureAppointmentLinksOperationCompleted);
            }
            this.InvokeAsync("EnableSecureAppointmentLinks", new object[0], this.EnableSecureAppointmentLinksOperationCompleted, userState);
        }
        
        private void OnEnableSecureAppointmentLinksOperationCompleted(object arg) {
            if ((this.EnableSecureAppointmentLinksCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.EnableSecureAppointmentLinksCompleted(this, new EnableSecureAppointmentLinksCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.genericCBS.org/GenericCBS/getGovLocationDetails", RequestElementName="getGovLocationDetailsRequest", RequestNamespace="http://www.genericCBS.org/GenericCBS/", ResponseNamespace="http://www.genericCBS.org/GenericCBS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("locaties", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public LocationDetailsType getGovLocationDetails([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string locationID, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string language) {
            object[] results = this.Invoke("getGovLocationDetails", new object[] {
                        locationID,
                        language});
            return ((LocationDetailsType)(results[0]));
        }
        
        public System.IAsyncResult BegingetGovLocationDetails(string locationID, string language, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getGovLocationDetails", new object[] {
                        locationID,
                        language}, callback, asyncState);
        }
        
        public LocationDetailsType EndgetGovLocationDetails(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((LocationDetailsType)(results[0]));
        }

        public void getGovLocationDetailsAsync(string locationID, string language) {
            this.getGovLocationDetailsAsync(locationID, language, null);
        }
        
        public void getGovLocationDetailsAsync(string locationID, string language, object userState) {
            if ((this.getGovLocationDetailsOperationCompleted == null)) {
                this.getGovLocationDetailsOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetGovLocationDetailsOperationCompleted);
            }
            this.InvokeAsync("getGovLocationDetails", new object[] {
                        locationID,
                        language}, this.getGovLocationDetailsOperationCompleted, userState);
        }
        
        private void OngetGovLocationDetailsOperationCompleted(object arg) {
            if ((this.getGovLocationDetailsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getGovLocationDetailsCompleted(this, new getGovLocationDetailsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.genericCBS.org/GenericCBS/getGovLocationsForProduct", RequestElementName="getGovLocationsForProductRequest", RequestNamespace="http://www.genericCBS.org/GenericCBS/", ResponseNamespace="http://www.genericCBS.org/GenericCBS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("location", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public LocationType[] getGovLocationsForProduct([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string productID, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string language) {
            object[] results = this.Invoke("getGovLocationsForProduct", new object[] {
                        productID,
                        language});
            return ((LocationType[])(results[0]));
        }
        
        public System.IAsyncResult BegingetGovLocationsForProduct(string productID, string language, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getGovLocationsForProduct", new object[] {
                        productID,
                        language}, callback, asyncState);
        }
        
        public LocationType[] EndgetGovLocationsForProduct(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((LocationType[])(results[0]));
        }

        public void getGovLocationsForProductAsync(string productID, string language) {
            this.getGovLocationsForProductAsync(productID, language, null);
        }
        
        public void getGovLocationsForProductAsync(string productID, string language, object userState) {
            if ((this.getGovLocationsForProductOperationCompleted == null)) {
                this.getGovLocationsForProductOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetGovLocationsForProductOperationCompleted);
            }
            this.InvokeAsync("getGovLocationsForProduct", new object[] {
                        productID,
                        language}, this.getGovLocationsForProductOperationCompleted, userState);
        }
        
        private void OngetGovLocationsForProductOperationCompleted(object arg) {
            if ((this.getGovLocationsForProductCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getGovLocationsForProductCompleted(this, new getGovLocationsForProductCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.genericCBS.org/GenericCBS/deleteGovAppointment", RequestElementName="deleteGovAppointmentRequest", RequestNamespace="http://www.genericCBS.org/GenericCBS/", ResponseNamespace="http://www.genericCBS.org/GenericCBS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("updateStatus", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int deleteGovAppointment([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string appID) {
            object[] results = this.Invoke("deleteGovAppointment", new object[] {
                        appID});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BegindeleteGovAppointment(string appID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("deleteGovAppointment", new object[] {
                        appID}, callback, asyncState);
        }
        
        public int EnddeleteGovAppointment(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }

        public void deleteGovAppointmentAsync(string appID) {
            this.deleteGovAppointmentAsync(appID, null);
        }
        
        public void deleteGovAppointmentAsync(string appID, object userState) {
            if ((this.deleteGovAppointmentOperationCompleted == null)) {
                this.deleteGovAppointmentOperationCompleted = new System.Threading.SendOrPostCallback(this.OndeleteGovAppointmentOperationCompleted);
            }
            this.InvokeAsync("deleteGovAppointment", new object[] {
                        appID}, this.deleteGovAppointmentOperationCompleted, userState);
        }
        
        private void OndeleteGovAppointmentOperationCompleted(object arg) {
            if ((this.deleteGovAppointmentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.deleteGovAppointmentCompleted(this, new deleteGovAppointmentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.genericCBS.org/GenericCBS/getSecureLinkIdByAppId", RequestElementName="getSecureLinkIdByAppIdRequest", RequestNamespace="http://www.genericCBS.org/GenericCBS/", ResponseNamespace="http://www.genericCBS.org/GenericCBS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("secureLinkId", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string GetSecureLinkIdByAppId([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string appID) {
            object[] results = this.Invoke("GetSecureLinkIdByAppId", new object[] {
                        appID});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginGetSecureLinkIdByAppId(string appID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetSecureLinkIdByAppId", new object[] {
                        appID}, callback, asyncState);
        }
        
        public string EndGetSecureLinkIdByAppId(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }

        public void GetSecureLinkIdByAppIdAsync(string appID) {
            this.GetSecureLinkIdByAppIdAsync(appID, null);
        }
        
        public void GetSecureLinkIdByAppIdAsync(string appID, object userState) {
            if ((this.GetSecureLinkIdByAppIdOperationCompleted == null)) {
                this.GetSecureLinkIdByAppIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSecureLinkIdByAppIdOperationCompleted);
            }
            this.InvokeAsync("GetSecureLinkIdByAppId", new object[] {
                        appID}, this.GetSecureLinkIdByAppIdOperationCompleted, userState);
        }
        
        private void OnGetSecureLinkIdByAppIdOperationCompleted(object arg) {
            if ((this.GetSecureLinkIdByAppIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSecureLinkIdByAppIdCompleted(this, new GetSecureLinkIdByAppIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.genericCBS.org/GenericCBS/getAppIdByLinkId", RequestElementName="getAppIdByLinkIdRequest", RequestNamespace="http://www.genericCBS.org/GenericCBS/", ResponseNamespace="http://www.genericCBS.org/GenericCBS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("appId", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string GetAppIdBySecureLink([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string link) {
            object[] results = this.Invoke("GetAppIdBySecureLink", new object[] {
                        link});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginGetAppIdBySecureLink(string link, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAppIdBySecureLink", new object[] {
                        link}, callback, asyncState);
        }
        
        public string EndGetAppIdBySecureLink(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }

        public void GetAppIdBySecureLinkAsync(string link) {
            this.GetAppIdBySecureLinkAsync(link, null);
        }
        
        public void GetAppIdBySecureLinkAsync(string link, object userState) {
            if ((this.GetAppIdBySecureLinkOperationCompleted == null)) {
                this.GetAppIdBySecureLinkOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAppIdBySecureLinkOperationCompleted);
            }
            this.InvokeAsync("GetAppIdBySecureLink", new object[] {
                        link}, this.GetAppIdBySecureLinkOperationCompleted, userState);
        }
        
        private void OnGetAppIdBySecureLinkOperationCompleted(object arg) {
            if ((this.GetAppIdBySecureLinkCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAppIdBySecureLinkCompleted(this, new GetAppIdBySecureLinkCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.genericCBS.org/GenericCBS/sendAppointmentEmail", RequestElementName="sendAppointmentEmailRequest", RequestNamespace="http://www.genericCBS.org/GenericCBS/", ResponseNamespace="http://www.genericCBS.org/GenericCBS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("status", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int SendAppointmentEmail([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string appID) {
            object[] results = this.Invoke("SendAppointmentEmail", new object[] {
                        appID});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginSendAppointmentEmail(string appID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SendAppointmentEmail", new object[] {
                        appID}, callback, asyncState);
        }
        
        public int EndSendAppointmentEmail(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }

        public void SendAppointmentEmailAsync(string appID) {
            this.SendAppointmentEmailAsync(appID, null);
        }
        
        public void SendAppointmentEmailAsync(string appID, object userState) {
            if ((this.SendAppointmentEmailOperationCompleted == null)) {
                this.SendAppointmentEmailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSendAppointmentEmailOperationCompleted);
            }
            this.InvokeAsync("SendAppointmentEmail", new object[] {
                        appID}, this.SendAppointmentEmailOperationCompleted, userState);
        }
        
        private void OnSendAppointmentEmailOperationCompleted(object arg) {
            if ((this.SendAppointmentEmailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SendAppointmentEmailCompleted(this, new SendAppointmentEmailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.genericCBS.org/GenericCBS/getGovLocations", RequestElementName="getGovLocationsRequest", RequestNamespace="http://www.genericCBS.org/GenericCBS/", ResponseNamespace="http://www.genericCBS.org/GenericCBS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("locationIDs", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] getGovLocations([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string dummy, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string language) {
            object[] results = this.Invoke("getGovLocations", new object[] {
                        dummy,
                        language});
            return ((string[])(results[0]));
        }
        
        public System.IAsyncResult BegingetGovLocations(string dummy, string language, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getGovLocations", new object[] {
                        dummy,
                        language}, callback, asyncState);
        }
        
        public string[] EndgetGovLocations(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string[])(results[0]));
        }

        public void getGovLocationsAsync(string dummy, string language) {
            this.getGovLocationsAsync(dummy, language, null);
        }
        
        public void getGovLocationsAsync(string dummy, string language, object userState) {
            if ((this.getGovLocationsOperationCompleted == null)) {
                this.getGovLocationsOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetGovLocationsOperationCompleted);
            }
            this.InvokeAsync("getGovLocations", new object[] {
                        dummy,
                        language}, this.getGovLocationsOperationCompleted, userState);
        }
        
        private void OngetGovLocationsOperationCompleted(object arg) {
            if ((this.getGovLocationsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getGovLocationsCompleted(this, new getGovLocationsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.genericCBS.org/GenericCBS/getGovAppointmentTimeUnit", RequestElementName="getGovAppointmentTimeUnitRequest", RequestNamespace="http://www.genericCBS.org/GenericCBS/", ResponseNamespace="http://www.genericCBS.org/GenericCBS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("appointmentTimeUnit", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int getGovAppointmentTimeUnit() {
            object[] results = this.Invoke("getGovAppointmentTimeUnit", new object[0]);
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BegingetGovAppointmentTimeUnit(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getGovAppointmentTimeUnit", new object[0], callback, asyncState);
        }
        
        public int EndgetGovAppointmentTimeUnit(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        public void getGovAppointmentTimeUnitAsync() {
            this.getGovAppointmentTimeUnitAsync(null);
        }
        
        public void getGovAppointmentTimeUnitAsync(object userState) {
            if ((this.getGovAppointmentTimeUnitOperationCompleted == null)) {
                this.getGovAppointmentTimeUnitOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetGovAppointmentTimeUnitOperationCompleted);
            }
            this.InvokeAsync("getGovAppointmentTimeUnit", new object[0], this.getGovAppointmentTimeUnitOperationCompleted, userState);
        }
        
        private void OngetGovAppointmentTimeUnitOperationCompleted(object arg) {
            if ((this.getGovAppointmentTimeUnitCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getGovAppointmentTimeUnitCompleted(this, new getGovAppointmentTimeUnitCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.genericCBS.org/GenericCBS/getGovAppointmentDetails", RequestElementName="getGovAppointmentDetailsRequest", RequestNamespace="http://www.genericCBS.org/GenericCBS/", ResponseNamespace="http://www.genericCBS.org/GenericCBS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("appointment", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public AppointmentDetailsType getGovAppointmentDetails([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string appID) {
            object[] results = this.Invoke("getGovAppointmentDetails", new object[] {
                        appID});
            return ((AppointmentDetailsType)(results[0]));
        }
        
        public System.IAsyncResult BegingetGovAppointmentDetails(string appID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getGovAppointmentDetails", new object[] {
                        appID}, callback, asyncState);
        }
        
        public AppointmentDetailsType EndgetGovAppointmentDetails(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((AppointmentDetailsType)(results[0]));
        }

        public void getGovAppointmentDetailsAsync(string appID) {
            this.getGovAppointmentDetailsAsync(appID, null);
        }
        
        public void getGovAppointmentDetailsAsync(string appID, object userState) {
            if ((this.getGovAppointmentDetailsOperationCompleted == null)) {
                this.getGovAppointmentDetailsOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetGovAppointmentDetailsOperationCompleted);
            }
            this.InvokeAsync("getGovAppointmentDetails", new object[] {
                        appID}, this.getGovAppointmentDetailsOperationCompleted, userState);
        }
        
        private void OngetGovAppointmentDetailsOperationCompleted(object arg) {
            if ((this.getGovAppointmentDetailsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getGovAppointmentDetailsCompleted(this, new getGovAppointmentDetailsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.genericCBS.org/GenericCBS/getGovAppointmentsByClientID", RequestElementName="getGovAppointmentsByClientIDRequest", RequestNamespace="http://www.genericCBS.org/GenericCBS/", ResponseNamespace="http://www.genericCBS.org/GenericCBS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("appointment", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public AppointmentType[] getGovAppointmentsByClientID([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string clientID) {
            object[] results = this.Invoke("getGovAppointmentsByClientID", new object[] {
                        clientID});
            return ((AppointmentType[])(results[0]));
        }
        
        public System.IAsyncResult BegingetGovAppointmentsByClientID(string clientID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getGovAppointmentsByClientID", new object[] {
                        clientID}, callback, asyncState);
        }
        
        public AppointmentType[] EndgetGovAppointmentsByClientID(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((AppointmentType[])(results[0]));
        }

        public void getGovAppointmentsByClientIDAsync(string clientID) {
            this.getGovAppointmentsByClientIDAsync(clientID, null);
        }
        
        public void getGovAppointmentsByClientIDAsync(string clientID, object userState) {
            if ((this.getGovAppointmentsByClientIDOperationCompleted == null)) {
                this.getGovAppointmentsByClientIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetGovAppointmentsByClientIDOperationCompleted);
            }
            this.InvokeAsync("getGovAppointmentsByClientID", new object[] {
                        clientID}, this.getGovAppointmentsByClientIDOperationCompleted, userState);
        }
        
        private void OngetGovAppointmentsByClientIDOperationCompleted(object arg) {
            if ((this.getGovAppointmentsByClientIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getGovAppointmentsByClientIDCompleted(this, new getGovAppointmentsByClientIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.genericCBS.org/GenericCBS/getGovAppointments", RequestElementName="getGovAppointmentsRequest", RequestNamespace="http://www.genericCBS.org/GenericCBS/", ResponseNamespace="http://www.genericCBS.org/GenericCBS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("appointment", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public AppointmentType[] getGovAppointments([System.Xml.Serialization.XmlElementAttribute(DataType="date", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] System.DateTime day, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string locationID, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string productID) {
            object[] results = this.Invoke("getGovAppointments", new object[] {
                        day,
                        locationID,
                        productID});
            return ((AppointmentType[])(results[0]));
        }
        
        public System.IAsyncResult BegingetGovAppointments(System.DateTime day, string locationID, string productID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getGovAppointments", new object[] {
                        day,
                        locationID,
                        productID}, callback, asyncState);
        }
        
        public AppointmentType[] EndgetGovAppointments(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((AppointmentType[])(results[0]));
        }

        public void getGovAppointmentsAsync(System.DateTime day, string locationID, string productID) {
            this.getGovAppointmentsAsync(day, locationID, productID, null);
        }
        
        public void getGovAppointmentsAsync(System.DateTime day, string locationID, string productID, object userState) {
            if ((this.getGovAppointmentsOperationCompleted == null)) {
                this.getGovAppointmentsOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetGovAppointmentsOperationCompleted);
            }
            this.InvokeAsync("getGovAppointments", new object[] {
                        day,
                        locationID,
                        productID}, this.getGovAppointmentsOperationCompleted, userState);
        }
        
        private void OngetGovAppointmentsOperationCompleted(object arg) {
            if ((this.getGovAppointmentsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getGovAppointmentsCompleted(this, new getGovAppointmentsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.genericCBS.org/GenericCBS/getGovAvailableProductsByProduct", RequestElementName="getGovAvailableProductsByProductRequest", RequestNamespace="http://www.genericCBS.org/GenericCBS/", ResponseNamespace="http://www.genericCBS.org/GenericCBS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("products", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ProductType[] getGovAvailableProductsByProduct([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string ProductNr, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string LocatieID, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string language) {
            object[] results = this.Invoke("getGovAvailableProductsByProduct", new object[] {
                        ProductNr,
                        LocatieID,
                        language});
            return ((ProductType[])(results[0]));
        }
        
        public System.IAsyncResult BegingetGovAvailableProductsByProduct(string ProductNr, string LocatieID, string language, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getGovAvailableProductsByProduct", new object[] {
                        ProductNr,
                        LocatieID,
                        language}, callback, asyncState);
        }
        
        public ProductType[] EndgetGovAvailableProductsByProduct(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ProductType[])(results[0]));
        }

        public void getGovAvailableProductsByProductAsync(string ProductNr, string LocatieID, string language) {
            this.getGovAvailableProductsByProductAsync(ProductNr, LocatieID, language, null);
        }
        
        public void getGovAvailableProductsByProductAsync(string ProductNr, string LocatieID, string language, object userState) {
            if ((this.getGovAvailableProductsByProductOperationCompleted == null)) {
                this.getGovAvailableProductsByProductOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetGovAvailableProductsByProductOperationCompleted);
            }
            this.InvokeAsync("getGovAvailableProductsByProduct", new object[] {
                        ProductNr,
                        LocatieID,
                        language}, this.getGovAvailableProductsByProductOperationCompleted, userState);
        }
        
        private void OngetGovAvailableProductsByProductOperationCompleted(object arg) {
            if ((this.getGovAvailableProductsByProductCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getGovAvailableProductsByProductCompleted(this, new getGovAvailableProductsByProductCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.genericCBS.org/GenericCBS/getGovLatestPlanDate", RequestElementName="getGovLatestPlanDateRequest", RequestNamespace="http://www.genericCBS.org/GenericCBS/", ResponseNamespace="http://www.genericCBS.org/GenericCBS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("latestPlanDate", DataType="date", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime getGovLatestPlanDate([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string productId) {
            object[] results = this.Invoke("getGovLatestPlanDate", new object[] {
                        productId});
            return ((System.DateTime)(results[0]));
        }
        
        public System.IAsyncResult BegingetGovLatestPlanDate(string productId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getGovLatestPlanDate", new object[] {
                        productId}, callback, asyncState);
        }
        
        public System.DateTime EndgetGovLatestPlanDate(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.DateTime)(results[0]));
        }

        public void getGovLatestPlanDateAsync(string productId) {
            this.getGovLatestPlanDateAsync(productId, null);
        }
        
        public void getGovLatestPlanDateAsync(string productId, object userState) {
            if ((this.getGovLatestPlanDateOperationCompleted == null)) {
                this.getGovLatestPlanDateOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetGovLatestPlanDateOperationCompleted);
            }
            this.InvokeAsync("getGovLatestPlanDate", new object[] {
                        productId}, this.getGovLatestPlanDateOperationCompleted, userState);
        }
        
        private void OngetGovLatestPlanDateOperationCompleted(object arg) {
            if ((this.getGovLatestPlanDateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getGovLatestPlanDateCompleted(this, new getGovLatestPlanDateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.genericCBS.org/GenericCBS/SetGovCaseIDToAppointment", RequestElementName="setGovCaseIDToAppointmentRequest", RequestNamespace="http://www.genericCBS.org/GenericCBS/", ResponseNamespace="http://www.genericCBS.org/GenericCBS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("Result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int SetGovCaseIDToAppointmentID([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string caseId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string appointmentId) {
            object[] results = this.Invoke("SetGovCaseIDToAppointmentID", new object[] {
                        caseId,
                        appointmentId});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginSetGovCaseIDToAppointmentID(string caseId, string appointmentId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SetGovCaseIDToAppointmentID", new object[] {
                        caseId,
                        appointmentId}, callback, asyncState);
        }
        
        public int EndSetGovCaseIDToAppointmentID(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }

        public void SetGovCaseIDToAppointmentIDAsync(string caseId, string appointmentId) {
            this.SetGovCaseIDToAppointmentIDAsync(caseId, appointmentId, null);
        }
        
        public void SetGovCaseIDToAppointmentIDAsync(string caseId, string appointmentId, object userState) {
            if ((this.SetGovCaseIDToAppointmentIDOperationCompleted == null)) {
                this.SetGovCaseIDToAppointmentIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetGovCaseIDToAppointmentIDOperationCompleted);
            }
            this.InvokeAsync("SetGovCaseIDToAppointmentID", new object[] {
                        caseId,
                        appointmentId}, this.SetGovCaseIDToAppointmentIDOperationCompleted, userState);
        }
        
        private void OnSetGovCaseIDToAppointmentIDOperationCompleted(object arg) {
            if ((this.SetGovCaseIDToAppointmentIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetGovCaseIDToAppointmentIDCompleted(this, new SetGovCaseIDToAppointmentIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.genericCBS.org/GenericCBS/updateGovAppointment", RequestElementName="updateGovAppointmentRequest", RequestNamespace="http://www.genericCBS.org/GenericCBS/", ResponseNamespace="http://www.genericCBS.org/GenericCBS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("updateStatus", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int updateGovAppointment([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] AppointmentDetailsType appUpdate, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string appId) {
            object[] results = this.Invoke("updateGovAppointment", new object[] {
                        appUpdate,
                        appId});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginupdateGovAppointment(AppointmentDetailsType appUpdate, string appId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("updateGovAppointment", new object[] {
                        appUpdate,
                        appId}, callback, asyncState);
        }
        
        public int EndupdateGovAppointment(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }

        public void updateGovAppointmentAsync(AppointmentDetailsType appUpdate, string appId) {
            this.updateGovAppointmentAsync(appUpdate, appId, null);
        }
        
        public void updateGovAppointmentAsync(AppointmentDetailsType appUpdate, string appId, object userState) {
            if ((this.updateGovAppointmentOperationCompleted == null)) {
                this.updateGovAppointmentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnupdateGovAppointmentOperationCompleted);
            }
            this.InvokeAsync("updateGovAppointment", new object[] {
                        appUpdate,
                        appId}, this.updateGovAppointmentOperationCompleted, userState);
        }
        
        private void OnupdateGovAppointmentOperationCompleted(object arg) {
            if ((this.updateGovAppointmentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.updateGovAppointmentCompleted(this, new updateGovAppointmentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.genericCBS.org/GenericCBS/updateGovAppointmentWithFields", RequestElementName="updateGovAppointmentWithFieldsRequest", RequestNamespace="http://www.genericCBS.org/GenericCBS/", ResponseNamespace="http://www.genericCBS.org/GenericCBS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("updateStatus", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int updateGovAppointmentWithFields([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] AppointmentDetailsType appUpdate, [System.Xml.Serialization.XmlElementAttribute("fields", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] Field[] fields, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string appId) {
            object[] results = this.Invoke("updateGovAppointmentWithFields", new object[] {
                        appUpdate,
                        fields,
                        appId});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginupdateGovAppointmentWithFields(AppointmentDetailsType appUpdate, Field[] fields, string appId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("updateGovAppointmentWithFields", new object[] {
                        appUpdate,
                        fields,
                        appId}, callback, asyncState);
        }
        
        public int EndupdateGovAppointmentWithFields(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }

        public void updateGovAppointmentWithFieldsAsync(AppointmentDetailsType appUpdate, Field[] fields, string appId) {
            this.updateGovAppointmentWithFieldsAsync(appUpdate, fields, appId, null);
        }
        
        public void updateGovAppointmentWithFieldsAsync(AppointmentDetailsType appUpdate, Field[] fields, string appId, object userState) {
            if ((this.updateGovAppointmentWithFieldsOperationCompleted == null)) {
                this.updateGovAppointmentWithFieldsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnupdateGovAppointmentWithFieldsOperationCompleted);
            }
            this.InvokeAsync("updateGovAppointmentWithFields", new object[] {
                        appUpdate,
                        fields,
                        appId}, this.updateGovAppointmentWithFieldsOperationCompleted, userState);
        }
        
        private void OnupdateGovAppointmentWithFieldsOperationCompleted(object arg) {
            if ((this.updateGovAppointmentWithFieldsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.updateGovAppointmentWithFieldsCompleted(this, new updateGovAppointmentWithFieldsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.genericCBS.org/GenericCBS/getGovAppointmentsCase", RequestElementName="getGovAppointmentsCaseRequest", RequestNamespace="http://www.genericCBS.org/GenericCBS/", ResponseNamespace="http://www.genericCBS.org/GenericCBS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("appointment", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public AppointmentFullDetailsType[] getGovAppointmentsCase([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string caseID, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string language) {
            object[] results = this.Invoke("getGovAppointmentsCase", new object[] {
                        caseID,
                        language});
            return ((AppointmentFullDetailsType[])(results[0]));
        }
        
        public System.IAsyncResult BegingetGovAppointmentsCase(string caseID, string language, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getGovAppointmentsCase", new object[] {
                        caseID,
                        language}, callback, asyncState);
        }
        
        public AppointmentFullDetailsType[] EndgetGovAppointmentsCase(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((AppointmentFullDetailsType[])(results[0]));
        }

        public void getGovAppointmentsCaseAsync(string caseID, string language) {
            this.getGovAppointmentsCaseAsync(caseID, language, null);
        }
        
        public void getGovAppointmentsCaseAsync(string caseID, string language, object userState) {
            if ((this.getGovAppointmentsCaseOperationCompleted == null)) {
                this.getGovAppointmentsCaseOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetGovAppointmentsCaseOperationCompleted);
            }
            this.InvokeAsync("getGovAppointmentsCase", new object[] {
                        caseID,
                        language}, this.getGovAppointmentsCaseOperationCompleted, userState);
        }
        
        private void OngetGovAppointmentsCaseOperationCompleted(object arg) {
            if ((this.getGovAppointmentsCaseCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getGovAppointmentsCaseCompleted(this, new getGovAppointmentsCaseCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.genericCBS.org/GenericCBS/getGovAppointmentsBSN", RequestElementName="getGovAppointmentsBSNRequest", RequestNamespace="http://www.genericCBS.org/GenericCBS/", ResponseNamespace="http://www.genericCBS.org/GenericCBS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("appointment", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public AppointmentFullDetailsType[] getGovAppointmentsBSN([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string BSN, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string language) {
            object[] results = this.Invoke("getGovAppointmentsBSN", new object[] {
                        BSN,
                        language});
            return ((AppointmentFullDetailsType[])(results[0]));
        }
        
        public System.IAsyncResult BegingetGovAppointmentsBSN(string BSN, string language, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getGovAppointmentsBSN", new object[] {
                        BSN,
                        language}, callback, asyncState);
        }
        
        public AppointmentFullDetailsType[] EndgetGovAppointmentsBSN(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((AppointmentFullDetailsType[])(results[0]));
        }

        public void getGovAppointmentsBSNAsync(string BSN, string language) {
            this.getGovAppointmentsBSNAsync(BSN, language, null);
        }
        
        public void getGovAppointmentsBSNAsync(string BSN, string language, object userState) {
            if ((this.getGovAppointmentsBSNOperationCompleted == null)) {
                this.getGovAppointmentsBSNOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetGovAppointmentsBSNOperationCompleted);
            }
            this.InvokeAsync("getGovAppointmentsBSN", new object[] {
                        BSN,
                        language}, this.getGovAppointmentsBSNOperationCompleted, userState);
        }
        
        private void OngetGovAppointmentsBSNOperationCompleted(object arg) {
            if ((this.getGovAppointmentsBSNCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getGovAppointmentsBSNCompleted(this, new getGovAppointmentsBSNCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.genericCBS.org/GenericCBS/getGovAvailableDays", RequestElementName="getGovAvailableDaysRequest", RequestNamespace="http://www.genericCBS.org/GenericCBS/", ResponseNamespace="http://www.genericCBS.org/GenericCBS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("dates", DataType="date", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime[] getGovAvailableDays([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string locationID, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string productID, [System.Xml.Serialization.XmlElementAttribute(DataType="date", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] System.DateTime startDate, [System.Xml.Serialization.XmlElementAttribute(DataType="date", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] System.DateTime endDate, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int appDuration) {
            object[] results = this.Invoke("getGovAvailableDays", new object[] {
                        locationID,
                        productID,
                        startDate,
                        endDate,
                        appDuration});
            return ((System.DateTime[])(results[0]));
        }
        
        public System.IAsyncResult BegingetGovAvailableDays(string locationID, string productID, System.DateTime startDate, System.DateTime endDate, int appDuration, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getGovAvailableDays", new object[] {
                        locationID,
                        productID,
                        startDate,
                        endDate,
                        appDuration}, callback, asyncState);
        }
        
        public System.DateTime[] EndgetGovAvailableDays(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.DateTime[])(results[0]));
        }

        public void getGovAvailableDaysAsync(string locationID, string productID, System.DateTime startDate, System.DateTime endDate, int appDuration) {
            this.getGovAvailableDaysAsync(locationID, productID, startDate, endDate, appDuration, null);
        }
        
        public void getGovAvailableDaysAsync(string locationID, string productID, System.DateTime startDate, System.DateTime endDate, int appDuration, object userState) {
            if ((this.getGovAvailableDaysOperationCompleted == null)) {
                this.getGovAvailableDaysOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetGovAvailableDaysOperationCompleted);
            }
            this.InvokeAsync("getGovAvailableDays", new object[] {
                        locationID,
                        productID,
                        startDate,
                        endDate,
                        appDuration}, this.getGovAvailableDaysOperationCompleted, userState);
        }
        
        private void OngetGovAvailableDaysOperationCompleted(object arg) {
            if ((this.getGovAvailableDaysCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getGovAvailableDaysCompleted(this, new getGovAvailableDaysCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.genericCBS.org/GenericCBS/getGovAvailableTimesPerDay", RequestElementName="getGovAvailableTimesPerDayRequest", RequestNamespace="http://www.genericCBS.org/GenericCBS/", ResponseNamespace="http://www.genericCBS.org/GenericCBS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("times", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime[] getGovAvailableTimesPerDay([System.Xml.Serialization.XmlElementAttribute(DataType="date", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] System.DateTime date, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string productID, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string locationID, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int appDuration) {
            object[] results = this.Invoke("getGovAvailableTimesPerDay", new object[] {
                        date,
                        productID,
                        locationID,
                        appDuration});
            return ((System.DateTime[])(results[0]));
        }
        
        public System.IAsyncResult BegingetGovAvailableTimesPerDay(System.DateTime date, string productID, string locationID, int appDuration, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getGovAvailableTimesPerDay", new object[] {
                        date,
                        productID,
                        locationID,
                        appDuration}, callback, asyncState);
        }
        
        public System.DateTime[] EndgetGovAvailableTimesPerDay(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.DateTime[])(results[0]));
        }

        public void getGovAvailableTimesPerDayAsync(System.DateTime date, string productID, string locationID, int appDuration) {
            this.getGovAvailableTimesPerDayAsync(date, productID, locationID, appDuration, null);
        }
        
        public void getGovAvailableTimesPerDayAsync(System.DateTime date, string productID, string locationID, int appDuration, object userState) {
            if ((this.getGovAvailableTimesPerDayOperationCompleted == null)) {
                this.getGovAvailableTimesPerDayOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetGovAvailableTimesPerDayOperationCompleted);
            }
            this.InvokeAsync("getGovAvailableTimesPerDay", new object[] {
                        date,
                        productID,
                        locationID,
                        appDuration}, this.getGovAvailableTimesPerDayOperationCompleted, userState);
        }
        
        private void OngetGovAvailableTimesPerDayOperationCompleted(object arg) {
            if ((this.getGovAvailableTimesPerDayCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getGovAvailableTimesPerDayCompleted(this, new getGovAvailableTimesPerDayCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.genericCBS.org/GenericCBS/getGovAppointmentDuration", RequestNamespace="http://www.genericCBS.org/GenericCBS/", ResponseNamespace="http://www.genericCBS.org/GenericCBS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("out", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int getGovAppointmentDuration([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string productID, [System.Xml.Serialization.XmlElementAttribute(DataType="date", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] System.DateTime AppointmentDate) {
            object[] results = this.Invoke("getGovAppointmentDuration", new object[] {
                        productID,
                        AppointmentDate});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BegingetGovAppointmentDuration(string productID, System.DateTime AppointmentDate, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getGovAppointmentDuration", new object[] {
                        productID,
                        AppointmentDate}, callback, asyncState);
        }
        
        public int EndgetGovAppointmentDuration(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }

        public void getGovAppointmentDurationAsync(string productID, System.DateTime AppointmentDate) {
            this.getGovAppointmentDurationAsync(productID, AppointmentDate, null);
        }
        
        public void getGovAppointmentDurationAsync(string productID, System.DateTime AppointmentDate, object userState) {
            if ((this.getGovAppointmentDurationOperationCompleted == null)) {
                this.getGovAppointmentDurationOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetGovAppointmentDurationOperationCompleted);
            }
            this.InvokeAsync("getGovAppointmentDuration", new object[] {
                        productID,
                        AppointmentDate}, this.getGovAppointmentDurationOperationCompleted, userState);
        }
        
        private void OngetGovAppointmentDurationOperationCompleted(object arg) {
            if ((this.getGovAppointmentDurationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getGovAppointmentDurationCompleted(this, new getGovAppointmentDurationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.genericCBS.org/GenericCBS/bookGovAppointment", RequestElementName="bookGovAppointmentRequest", RequestNamespace="http://www.genericCBS.org/GenericCBS/", ResponseNamespace="http://www.genericCBS.org/GenericCBS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("updateStatus", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int bookGovAppointment([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] AppointmentDetailsType appDetail, [System.Xml.Serialization.XmlElementAttribute("fields", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] Field[] fields, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] out string appID) {
            object[] results = this.Invoke("bookGovAppointment", new object[] {
                        appDetail,
                        fields});
            appID = ((string)(results[1]));
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginbookGovAppointment(AppointmentDetailsType appDetail, Field[] fields, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("bookGovAppointment", new object[] {
                        appDetail,
                        fields}, callback, asyncState);
        }
        
        public int EndbookGovAppointment(System.IAsyncResult asyncResult, out string appID) {
            object[] results = this.EndInvoke(asyncResult);
            appID = ((string)(results[1]));
            return ((int)(results[0]));
        }

        public void bookGovAppointmentAsync(AppointmentDetailsType appDetail, Field[] fields) {
            this.bookGovAppointmentAsync(appDetail, fields, null);
        }
        
        public void bookGovAppointmentAsync(AppointmentDetailsType appDetail, Field[] fields, object userState) {
            if ((this.bookGovAppointmentOperationCompleted == null)) {
                this.bookGovAppointmentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnbookGovAppointmentOperationCompleted);
            }
            this.InvokeAsync("bookGovAppointment", new object[] {
                        appDetail,
                        fields}, this.bookGovAppointmentOperationCompleted, userState);
        }
        
        private void OnbookGovAppointmentOperationCompleted(object arg) {
            if ((this.bookGovAppointmentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.bookGovAppointmentCompleted(this, new bookGovAppointmentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.genericCBS.org/GenericCBS/RequestAddAppointment", RequestElementName="RequestAddAppointmentRequest", RequestNamespace="http://www.genericCBS.org/GenericCBS/", ResponseNamespace="http://www.genericCBS.org/GenericCBS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("Result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int RequestAddAppointment([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string ipAddress, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string userName, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string userEmail, [System.Xml.Serialization.XmlElementAttribute("appointmentParameters", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] AppointmentParameterType[] appointmentParameters) {
            object[] results = this.Invoke("RequestAddAppointment", new object[] {
                        ipAddress,
                        userName,
                        userEmail,
                        appointmentParameters});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginRequestAddAppointment(string ipAddress, string userName, string userEmail, AppointmentParameterType[] appointmentParameters, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RequestAddAppointment", new object[] {
                        ipAddress,
                        userName,
                        userEmail,
                        appointmentParameters}, callback, asyncState);
        }
        
        public int EndRequestAddAppointment(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }

        public void RequestAddAppointmentAsync(string ipAddress, string userName, string userEmail, AppointmentParameterType[] appointmentParameters) {
            this.RequestAddAppointmentAsync(ipAddress, userName, userEmail, appointmentParameters, null);
        }
        
        public void RequestAddAppointmentAsync(string ipAddress, string userName, string userEmail, AppointmentParameterType[] appointmentParameters, object userState) {
            if ((this.RequestAddAppointmentOperationCompleted == null)) {
                this.RequestAddAppointmentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRequestAddAppointmentOperationCompleted);
            }
            this.InvokeAsync("RequestAddAppointment", new object[] {
                        ipAddress,
                        userName,
                        userEmail,
                        appointmentParameters}, this.RequestAddAppointmentOperationCompleted, userState);
        }
        
        private void OnRequestAddAppointmentOperationCompleted(object arg) {
            if ((this.RequestAddAppointmentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RequestAddAppointmentCompleted(this, new RequestAddAppointmentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.genericCBS.org/GenericCBS/GetAppointmentQRCodeText", RequestElementName="GetAppointmentQRCodeTextRequest", RequestNamespace="http://www.genericCBS.org/GenericCBS/", ResponseNamespace="http://www.genericCBS.org/GenericCBS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("Result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string GetAppointmentQRCodeText([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string appID) {
            object[] results = this.Invoke("GetAppointmentQRCodeText", new object[] {
                        appID});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginGetAppointmentQRCodeText(string appID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAppointmentQRCodeText", new object[] {
                        appID}, callback, asyncState);
        }
        
        public string EndGetAppointmentQRCodeText(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }

        public void GetAppointmentQRCodeTextAsync(string appID) {
            this.GetAppointmentQRCodeTextAsync(appID, null);
        }
        
        public void GetAppointmentQRCodeTextAsync(string appID, object userState) {
            if ((this.GetAppointmentQRCodeTextOperationCompleted == null)) {
                this.GetAppointmentQRCodeTextOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAppointmentQRCodeTextOperationCompleted);
            }
            this.InvokeAsync("GetAppointmentQRCodeText", new object[] {
                        appID}, this.GetAppointmentQRCodeTextOperationCompleted, userState);
        }
        
        private void OnGetAppointmentQRCodeTextOperationCompleted(object arg) {
            if ((this.GetAppointmentQRCodeTextCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAppointmentQRCodeTextCompleted(this, new GetAppointmentQRCodeTextCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.genericCBS.org/GenericCBS/GetAppointmentFieldSettings", RequestElementName="GetAppointmentFieldSettingsRequest", RequestNamespace="http://www.genericCBS.org/GenericCBS/", ResponseNamespace="http://www.genericCBS.org/GenericCBS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("Result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public AppointmentFieldSettings GetAppointmentFieldSettings([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string productID) {
            object[] results = this.Invoke("GetAppointmentFieldSettings", new object[] {
                        productID});
            return ((AppointmentFieldSettings)(results[0]));
        }
        
        public System.IAsyncResult BeginGetAppointmentFieldSettings(string productID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAppointmentFieldSettings", new object[] {
                        productID}, callback, asyncState);
        }
        
        public AppointmentFieldSettings EndGetAppointmentFieldSettings(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((AppointmentFieldSettings)(results[0]));
        }

        public void GetAppointmentFieldSettingsAsync(string productID) {
            this.GetAppointmentFieldSettingsAsync(productID, null);
        }
        
        public void GetAppointmentFieldSettingsAsync(string productID, object userState) {
            if ((this.GetAppointmentFieldSettingsOperationCompleted == null)) {
                this.GetAppointmentFieldSettingsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAppointmentFieldSettingsOperationCompleted);
            }
            this.InvokeAsync("GetAppointmentFieldSettings", new object[] {
                        productID}, this.GetAppointmentFieldSettingsOperationCompleted, userState);
        }
        
        private void OnGetAppointmentFieldSettingsOperationCompleted(object arg) {
            if ((this.GetAppointmentFieldSettingsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAppointmentFieldSettingsCompleted(this, new GetAppointmentFieldSettingsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.genericCBS.org/GenericCBS/GetRequiredClientFields", RequestElementName="GetRequiredClientFieldsRequest", RequestNamespace="http://www.genericCBS.org/GenericCBS/", ResponseNamespace="http://www.genericCBS.org/GenericCBS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("Result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string[] GetRequiredClientFields([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string productID) {
            object[] results = this.Invoke("GetRequiredClientFields", new object[] {
                        productID});
            return ((string[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetRequiredClientFields(string productID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetRequiredClientFields", new object[] {
                        productID}, callback, asyncState);
        }
        
        public string[] EndGetRequiredClientFields(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string[])(results[0]));
        }

        public void GetRequiredClientFieldsAsync(string productID) {
            this.GetRequiredClientFieldsAsync(productID, null);
        }
        
        public void GetRequiredClientFieldsAsync(string productID, object userState) {
            if ((this.GetRequiredClientFieldsOperationCompleted == null)) {
                this.GetRequiredClientFieldsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRequiredClientFieldsOperationCompleted);
            }
            this.InvokeAsync("GetRequiredClientFields", new object[] {
                        productID}, this.GetRequiredClientFieldsOperationCompleted, userState);
        }
        
        private void OnGetRequiredClientFieldsOperationCompleted(object arg) {
            if ((this.GetRequiredClientFieldsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRequiredClientFieldsCompleted(this, new GetRequiredClientFieldsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.genericCBS.org/GenericCBS/GetDayPartPeriods", RequestElementName="GetDayPartPeriodsRequest", RequestNamespace="http://www.genericCBS.org/GenericCBS/", ResponseNamespace="http://www.genericCBS.org/GenericCBS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("DayPartPeriodsWrapper", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DayPartPeriodsWrapper GetDayPartPeriods() {
            object[] results = this.Invoke("GetDayPartPeriods", new object[0]);
            return ((DayPartPeriodsWrapper)(results[0]));
        }
        
        public System.IAsyncResult BeginGetDayPartPeriods(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetDayPartPeriods", new object[0], callback, asyncState);
        }
        
        public DayPartPeriodsWrapper EndGetDayPartPeriods(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((DayPartPeriodsWrapper)(results[0]));
        }
        
        public void GetDayPartPeriodsAsync() {
            this.GetDayPartPeriodsAsync(null);
        }
        
        public void GetDayPartPeriodsAsync(object userState) {
            if ((this.GetDayPartPeriodsOperationCompleted == null)) {
                this.GetDayPartPeriodsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDayPartPeriodsOperationCompleted);
            }
            this.InvokeAsync("GetDayPartPeriods", new object[0], this.GetDayPartPeriodsOperationCompleted, userState);
        }
        
        private void OnGetDayPartPeriodsOperationCompleted(object arg) {
            if ((this.GetDayPartPeriodsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDayPartPeriodsCompleted(this, new GetDayPartPeriodsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.genericCBS.org/GenericCBS/GetAppointmentFields", RequestElementName="GetAppointmentFieldsRequest", RequestNamespace="http://www.genericCBS.org/GenericCBS/", ResponseNamespace="http://www.genericCBS.org/GenericCBS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("Result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public Field[] GetAppointmentFields(string appID) {
            object[] results = this.Invoke("GetAppointmentFields", new object[] {
                        appID});
            return ((Field[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetAppointmentFields(string appID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAppointmentFields", new object[] {
                        appID}, callback, asyncState);
        }
        
        public Field[] EndGetAppointmentFields(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Field[])(results[0]));
        }

        public void GetAppointmentFieldsAsync(string appID) {
            this.GetAppointmentFieldsAsync(appID, null);
        }
        
        public void GetAppointmentFieldsAsync(string appID, object userState) {
            if ((this.GetAppointmentFieldsOperationCompleted == null)) {
                this.GetAppointmentFieldsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAppointmentFieldsOperationCompleted);
            }
            this.InvokeAsync("GetAppointmentFields", new object[] {
                        appID}, this.GetAppointmentFieldsOperationCompleted, userState);
        }
        
        private void OnGetAppointmentFieldsOperationCompleted(object arg) {
            if ((this.GetAppointmentFieldsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAppointmentFieldsCompleted(this, new GetAppointmentFieldsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.genericCBS.org/GenericCBS/MidOfficeRequest", RequestElementName="MidOfficeRequestRequest", RequestNamespace="http://www.genericCBS.org/GenericCBS/", ResponseNamespace="http://www.genericCBS.org/GenericCBS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("Result", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int MidofficeRequest([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string requestId, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string information) {
            object[] results = this.Invoke("MidofficeRequest", new object[] {
                        requestId,
                        information});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginMidofficeRequest(string requestId, string information, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("MidofficeRequest", new object[] {
                        requestId,
                        information}, callback, asyncState);
        }
        
        public int EndMidofficeRequest(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }

        public void MidofficeRequestAsync(string requestId, string information) {
            this.MidofficeRequestAsync(requestId, information, null);
        }
        
        public void MidofficeRequestAsync(string requestId, string information, object userState) {
            if ((this.MidofficeRequestOperationCompleted == null)) {
                this.MidofficeRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnMidofficeRequestOperationCompleted);
            }
            this.InvokeAsync("MidofficeRequest", new object[] {
                        requestId,
                        information}, this.MidofficeRequestOperationCompleted, userState);
        }
        
        private void OnMidofficeRequestOperationCompleted(object arg) {
            if ((this.MidofficeRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.MidofficeRequestCompleted(this, new MidofficeRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }

        string IGenericGuidanceSystemService.Url
        {
            get
            {
                return this.Url;
            }
            set
            {
                this.Url = value;
            }
        }
    }
}
