namespace SoltaTec.com.galtero.api.DEMO {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Data;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ServiceSoap", Namespace="https://api.galtero.com/webservices2.3")]
    public class Service : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback GetCommentDataSetOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDealBlotterDataSetOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDealBlotterDataSetWithFilterOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDelayedRatesDataSetOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMarginBlotterDataSetOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNewsDataSetOperationCompleted;

        private System.Threading.SendOrPostCallback SaveUserProductSubscriptionSettingsOperationCompleted;

        private System.Threading.SendOrPostCallback GetProductSubscriptionRelationshipBlotterOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetProductSubscriptionRelationshipBlotterDatasetOperationCompleted;

        private System.Threading.SendOrPostCallback GetOrderBlotterDataSetOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPositionBlotterDataSetOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRatesBlotterOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRatesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRatesDataSetOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetHistoricRatesDataSetOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSymbolBlotterDataSetOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetTickerOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEconomicCalendarOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAccountOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAccountServicesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDealBlotterOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDealBlotterWithFilterOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMarginBlotterOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetOrderBlotterOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPositionBlotterOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSymbolBlotterOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPairSettingsOperationCompleted;
        
        private System.Threading.SendOrPostCallback PlaceSingleOrderOperationCompleted;
        
        private System.Threading.SendOrPostCallback ModifySingleOrderOperationCompleted;
        
        private System.Threading.SendOrPostCallback PlaceOCOOrderOperationCompleted;
        
        private System.Threading.SendOrPostCallback ModifyOCOOrderOperationCompleted;
        
        private System.Threading.SendOrPostCallback CancelOrderOperationCompleted;
        
        private System.Threading.SendOrPostCallback DealRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback DealRequestByDealIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback DealRequestAtBestOperationCompleted;
        
        private System.Threading.SendOrPostCallback CancelOrderByOrderIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback PlaceIfThenOrderOperationCompleted;
        
        private System.Threading.SendOrPostCallback ModifyIfThenOrderOperationCompleted;
        
        private System.Threading.SendOrPostCallback PlaceIfThenOCOOrderOperationCompleted;
        
        private System.Threading.SendOrPostCallback ModifyIfThenOCOOrderOperationCompleted;
        
        private System.Threading.SendOrPostCallback PlaceSingleASSPOrderOperationCompleted;
        
        private System.Threading.SendOrPostCallback ModifySingleASSPOrderOperationCompleted;
        
        private System.Threading.SendOrPostCallback PlaceOCOASSPOrderOperationCompleted;
        
        private System.Threading.SendOrPostCallback ModifyOCOASSPOrderOperationCompleted;
        
        private System.Threading.SendOrPostCallback EchoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetTimeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRatesServerAuthOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSubAccountAuthenticationKeyOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCommentOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNewsOperationCompleted;

        private System.Threading.SendOrPostCallback GetAccountObjectOperationCompleted;

        private bool useDefaultCredentialsSetExplicitly;

        public Service() {
            this.Url = global::SoltaTec.Properties.Settings.Default.SoltaTec_com_galtero_api_DEMO_Service;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        /// <remarks/>
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public event GetCommentDataSetCompletedEventHandler GetCommentDataSetCompleted;
        
        /// <remarks/>
        public event GetDealBlotterDataSetCompletedEventHandler GetDealBlotterDataSetCompleted;
        
        /// <remarks/>
        public event GetDealBlotterDataSetWithFilterCompletedEventHandler GetDealBlotterDataSetWithFilterCompleted;
        
        /// <remarks/>
        public event GetDelayedRatesDataSetCompletedEventHandler GetDelayedRatesDataSetCompleted;
        
        /// <remarks/>
        public event GetMarginBlotterDataSetCompletedEventHandler GetMarginBlotterDataSetCompleted;
        
        /// <remarks/>
        public event GetNewsDataSetCompletedEventHandler GetNewsDataSetCompleted;

        /// <remarks/>
        public event SaveUserProductSubscriptionSettingsCompletedEventHandler SaveUserProductSubscriptionSettingsCompleted;

        /// <remarks/>
        public event GetProductSubscriptionRelationshipBlotterCompletedEventHandler GetProductSubscriptionRelationshipBlotterCompleted;
        
        /// <remarks/>
        public event GetProductSubscriptionRelationshipBlotterDatasetCompletedEventHandler GetProductSubscriptionRelationshipBlotterDatasetCompleted;

        /// <remarks/>
        public event GetOrderBlotterDataSetCompletedEventHandler GetOrderBlotterDataSetCompleted;
        
        /// <remarks/>
        public event GetPositionBlotterDataSetCompletedEventHandler GetPositionBlotterDataSetCompleted;
        
        /// <remarks/>
        public event GetRatesBlotterCompletedEventHandler GetRatesBlotterCompleted;
        
        /// <remarks/>
        public event GetRatesCompletedEventHandler GetRatesCompleted;
        
        /// <remarks/>
        public event GetRatesDataSetCompletedEventHandler GetRatesDataSetCompleted;
        
        /// <remarks/>
        public event GetHistoricRatesDataSetCompletedEventHandler GetHistoricRatesDataSetCompleted;
        
        /// <remarks/>
        public event GetSymbolBlotterDataSetCompletedEventHandler GetSymbolBlotterDataSetCompleted;
        
        /// <remarks/>
        public event GetTickerCompletedEventHandler GetTickerCompleted;
        
        /// <remarks/>
        public event GetEconomicCalendarCompletedEventHandler GetEconomicCalendarCompleted;
        
        /// <remarks/>
        public event GetAccountCompletedEventHandler GetAccountCompleted;
        
        /// <remarks/>
        public event GetAccountServicesCompletedEventHandler GetAccountServicesCompleted;
        
        /// <remarks/>
        public event GetDealBlotterCompletedEventHandler GetDealBlotterCompleted;
        
        /// <remarks/>
        public event GetDealBlotterWithFilterCompletedEventHandler GetDealBlotterWithFilterCompleted;
        
        /// <remarks/>
        public event GetMarginBlotterCompletedEventHandler GetMarginBlotterCompleted;
        
        /// <remarks/>
        public event GetOrderBlotterCompletedEventHandler GetOrderBlotterCompleted;
        
        /// <remarks/>
        public event GetPositionBlotterCompletedEventHandler GetPositionBlotterCompleted;
        
        /// <remarks/>
        public event GetSymbolBlotterCompletedEventHandler GetSymbolBlotterCompleted;
        
        /// <remarks/>
        public event GetPairSettingsCompletedEventHandler GetPairSettingsCompleted;
        
        /// <remarks/>
        public event PlaceSingleOrderCompletedEventHandler PlaceSingleOrderCompleted;
        
        /// <remarks/>
        public event ModifySingleOrderCompletedEventHandler ModifySingleOrderCompleted;
        
        /// <remarks/>
        public event PlaceOCOOrderCompletedEventHandler PlaceOCOOrderCompleted;
        
        /// <remarks/>
        public event ModifyOCOOrderCompletedEventHandler ModifyOCOOrderCompleted;
        
        /// <remarks/>
        public event CancelOrderCompletedEventHandler CancelOrderCompleted;
        
        /// <remarks/>
        public event DealRequestCompletedEventHandler DealRequestCompleted;
        
        /// <remarks/>
        public event DealRequestByDealIdCompletedEventHandler DealRequestByDealIdCompleted;
        
        /// <remarks/>
        public event DealRequestAtBestCompletedEventHandler DealRequestAtBestCompleted;
        
        /// <remarks/>
        public event CancelOrderByOrderIDCompletedEventHandler CancelOrderByOrderIDCompleted;
        
        /// <remarks/>
        public event PlaceIfThenOrderCompletedEventHandler PlaceIfThenOrderCompleted;
        
        /// <remarks/>
        public event ModifyIfThenOrderCompletedEventHandler ModifyIfThenOrderCompleted;
        
        /// <remarks/>
        public event PlaceIfThenOCOOrderCompletedEventHandler PlaceIfThenOCOOrderCompleted;
        
        /// <remarks/>
        public event ModifyIfThenOCOOrderCompletedEventHandler ModifyIfThenOCOOrderCompleted;
        
        /// <remarks/>
        public event PlaceSingleASSPOrderCompletedEventHandler PlaceSingleASSPOrderCompleted;
        
        /// <remarks/>
        public event ModifySingleASSPOrderCompletedEventHandler ModifySingleASSPOrderCompleted;
        
        /// <remarks/>
        public event PlaceOCOASSPOrderCompletedEventHandler PlaceOCOASSPOrderCompleted;
        
        /// <remarks/>
        public event ModifyOCOASSPOrderCompletedEventHandler ModifyOCOASSPOrderCompleted;
        
        /// <remarks/>
        public event EchoCompletedEventHandler EchoCompleted;
        
        /// <remarks/>
        public event GetTimeCompletedEventHandler GetTimeCompleted;
        
        /// <remarks/>
        public event GetRatesServerAuthCompletedEventHandler GetRatesServerAuthCompleted;
        
        /// <remarks/>
        public event GetSubAccountAuthenticationKeyCompletedEventHandler GetSubAccountAuthenticationKeyCompleted;
        
        /// <remarks/>
        public event GetCommentCompletedEventHandler GetCommentCompleted;
        
        /// <remarks/>
        public event GetNewsCompletedEventHandler GetNewsCompleted;

        /// <remarks/>
        public event GetAccountObjectCompletedEventHandler GetAccountObjectCompleted;

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.galtero.com/webservices2.3/GetCommentDataSet", RequestNamespace="https://api.galtero.com/webservices2.3", ResponseNamespace="https://api.galtero.com/webservices2.3", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetCommentDataSet() {
            object[] results = this.Invoke("GetCommentDataSet", new object[0]);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetCommentDataSetAsync() {
            this.GetCommentDataSetAsync(null);
        }
        
        /// <remarks/>
        public void GetCommentDataSetAsync(object userState) {
            if ((this.GetCommentDataSetOperationCompleted == null)) {
                this.GetCommentDataSetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCommentDataSetOperationCompleted);
            }
            this.InvokeAsync("GetCommentDataSet", new object[0], this.GetCommentDataSetOperationCompleted, userState);
        }
        
        private void OnGetCommentDataSetOperationCompleted(object arg) {
            if ((this.GetCommentDataSetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCommentDataSetCompleted(this, new GetCommentDataSetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.galtero.com/webservices2.3/GetDealBlotterDataSet", RequestNamespace="https://api.galtero.com/webservices2.3", ResponseNamespace="https://api.galtero.com/webservices2.3", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetDealBlotterDataSet(string UserID, string PWD) {
            object[] results = this.Invoke("GetDealBlotterDataSet", new object[] {
                        UserID,
                        PWD});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetDealBlotterDataSetAsync(string UserID, string PWD) {
            this.GetDealBlotterDataSetAsync(UserID, PWD, null);
        }
        
        /// <remarks/>
        public void GetDealBlotterDataSetAsync(string UserID, string PWD, object userState) {
            if ((this.GetDealBlotterDataSetOperationCompleted == null)) {
                this.GetDealBlotterDataSetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDealBlotterDataSetOperationCompleted);
            }
            this.InvokeAsync("GetDealBlotterDataSet", new object[] {
                        UserID,
                        PWD}, this.GetDealBlotterDataSetOperationCompleted, userState);
        }
        
        private void OnGetDealBlotterDataSetOperationCompleted(object arg) {
            if ((this.GetDealBlotterDataSetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDealBlotterDataSetCompleted(this, new GetDealBlotterDataSetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.galtero.com/webservices2.3/GetDealBlotterDataSetWithFilter", RequestNamespace="https://api.galtero.com/webservices2.3", ResponseNamespace="https://api.galtero.com/webservices2.3", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetDealBlotterDataSetWithFilter(string UserID, string PWD, string Status) {
            object[] results = this.Invoke("GetDealBlotterDataSetWithFilter", new object[] {
                        UserID,
                        PWD,
                        Status});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetDealBlotterDataSetWithFilterAsync(string UserID, string PWD, string Status) {
            this.GetDealBlotterDataSetWithFilterAsync(UserID, PWD, Status, null);
        }
        
        /// <remarks/>
        public void GetDealBlotterDataSetWithFilterAsync(string UserID, string PWD, string Status, object userState) {
            if ((this.GetDealBlotterDataSetWithFilterOperationCompleted == null)) {
                this.GetDealBlotterDataSetWithFilterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDealBlotterDataSetWithFilterOperationCompleted);
            }
            this.InvokeAsync("GetDealBlotterDataSetWithFilter", new object[] {
                        UserID,
                        PWD,
                        Status}, this.GetDealBlotterDataSetWithFilterOperationCompleted, userState);
        }
        
        private void OnGetDealBlotterDataSetWithFilterOperationCompleted(object arg) {
            if ((this.GetDealBlotterDataSetWithFilterCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDealBlotterDataSetWithFilterCompleted(this, new GetDealBlotterDataSetWithFilterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.galtero.com/webservices2.3/GetDelayedRatesDataSet", RequestNamespace="https://api.galtero.com/webservices2.3", ResponseNamespace="https://api.galtero.com/webservices2.3", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetDelayedRatesDataSet() {
            object[] results = this.Invoke("GetDelayedRatesDataSet", new object[0]);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetDelayedRatesDataSetAsync() {
            this.GetDelayedRatesDataSetAsync(null);
        }
        
        /// <remarks/>
        public void GetDelayedRatesDataSetAsync(object userState) {
            if ((this.GetDelayedRatesDataSetOperationCompleted == null)) {
                this.GetDelayedRatesDataSetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDelayedRatesDataSetOperationCompleted);
            }
            this.InvokeAsync("GetDelayedRatesDataSet", new object[0], this.GetDelayedRatesDataSetOperationCompleted, userState);
        }
        
        private void OnGetDelayedRatesDataSetOperationCompleted(object arg) {
            if ((this.GetDelayedRatesDataSetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDelayedRatesDataSetCompleted(this, new GetDelayedRatesDataSetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.galtero.com/webservices2.3/GetMarginBlotterDataSet", RequestNamespace="https://api.galtero.com/webservices2.3", ResponseNamespace="https://api.galtero.com/webservices2.3", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetMarginBlotterDataSet(string UserID, string PWD) {
            object[] results = this.Invoke("GetMarginBlotterDataSet", new object[] {
                        UserID,
                        PWD});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetMarginBlotterDataSetAsync(string UserID, string PWD) {
            this.GetMarginBlotterDataSetAsync(UserID, PWD, null);
        }
        
        /// <remarks/>
        public void GetMarginBlotterDataSetAsync(string UserID, string PWD, object userState) {
            if ((this.GetMarginBlotterDataSetOperationCompleted == null)) {
                this.GetMarginBlotterDataSetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMarginBlotterDataSetOperationCompleted);
            }
            this.InvokeAsync("GetMarginBlotterDataSet", new object[] {
                        UserID,
                        PWD}, this.GetMarginBlotterDataSetOperationCompleted, userState);
        }
        
        private void OnGetMarginBlotterDataSetOperationCompleted(object arg) {
            if ((this.GetMarginBlotterDataSetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetMarginBlotterDataSetCompleted(this, new GetMarginBlotterDataSetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.galtero.com/webservices2.3/GetNewsDataSet", RequestNamespace="https://api.galtero.com/webservices2.3", ResponseNamespace="https://api.galtero.com/webservices2.3", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetNewsDataSet() {
            object[] results = this.Invoke("GetNewsDataSet", new object[0]);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetNewsDataSetAsync() {
            this.GetNewsDataSetAsync(null);
        }
        
        /// <remarks/>
        public void GetNewsDataSetAsync(object userState) {
            if ((this.GetNewsDataSetOperationCompleted == null)) {
                this.GetNewsDataSetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNewsDataSetOperationCompleted);
            }
            this.InvokeAsync("GetNewsDataSet", new object[0], this.GetNewsDataSetOperationCompleted, userState);
        }
        
        private void OnGetNewsDataSetOperationCompleted(object arg) {
            if ((this.GetNewsDataSetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetNewsDataSetCompleted(this, new GetNewsDataSetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.galtero.com/webservices2.3/SaveUserProductSubscriptionSettings", RequestNamespace="https://api.galtero.com/webservices2.3", ResponseNamespace="https://api.galtero.com/webservices2.3", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public objProductSubscriptionResponse SaveUserProductSubscriptionSettings(string UserId, string PWD, string Brand, string ProductList) {
            object[] results = this.Invoke("SaveUserProductSubscriptionSettings", new object[] {
                        UserId,
                        PWD,
                        Brand,
                        ProductList});
            return ((objProductSubscriptionResponse)(results[0]));
        }
        
        /// <remarks/>
        public void SaveUserProductSubscriptionSettingsAsync(string UserId, string PWD, string Brand, string ProductList) {
            this.SaveUserProductSubscriptionSettingsAsync(UserId, PWD, Brand, ProductList, null);
        }
        
        /// <remarks/>
        public void SaveUserProductSubscriptionSettingsAsync(string UserId, string PWD, string Brand, string ProductList, object userState) {
            if ((this.SaveUserProductSubscriptionSettingsOperationCompleted == null)) {
                this.SaveUserProductSubscriptionSettingsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveUserProductSubscriptionSettingsOperationCompleted);
            }
            this.InvokeAsync("SaveUserProductSubscriptionSettings", new object[] {
                        UserId,
                        PWD,
                        Brand,
                        ProductList}, this.SaveUserProductSubscriptionSettingsOperationCompleted, userState);
        }
        
        private void OnSaveUserProductSubscriptionSettingsOperationCompleted(object arg) {
            if ((this.SaveUserProductSubscriptionSettingsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SaveUserProductSubscriptionSettingsCompleted(this, new SaveUserProductSubscriptionSettingsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.galtero.com/webservices2.3/GetProductSubscriptionRelationshipBlotter", RequestNamespace="https://api.galtero.com/webservices2.3", ResponseNamespace="https://api.galtero.com/webservices2.3", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetProductSubscriptionRelationshipBlotter(string UserId, string PWD, string Brand) {
            object[] results = this.Invoke("GetProductSubscriptionRelationshipBlotter", new object[] {
                        UserId,
                        PWD,
                        Brand});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetProductSubscriptionRelationshipBlotterAsync(string UserId, string PWD, string Brand) {
            this.GetProductSubscriptionRelationshipBlotterAsync(UserId, PWD, Brand, null);
        }
        
        /// <remarks/>
        public void GetProductSubscriptionRelationshipBlotterAsync(string UserId, string PWD, string Brand, object userState) {
            if ((this.GetProductSubscriptionRelationshipBlotterOperationCompleted == null)) {
                this.GetProductSubscriptionRelationshipBlotterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetProductSubscriptionRelationshipBlotterOperationCompleted);
            }
            this.InvokeAsync("GetProductSubscriptionRelationshipBlotter", new object[] {
                        UserId,
                        PWD,
                        Brand}, this.GetProductSubscriptionRelationshipBlotterOperationCompleted, userState);
        }
        
        private void OnGetProductSubscriptionRelationshipBlotterOperationCompleted(object arg) {
            if ((this.GetProductSubscriptionRelationshipBlotterCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetProductSubscriptionRelationshipBlotterCompleted(this, new GetProductSubscriptionRelationshipBlotterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.galtero.com/webservices2.3/GetProductSubscriptionRelationshipBlotterDataset", RequestNamespace="https://api.galtero.com/webservices2.3", ResponseNamespace="https://api.galtero.com/webservices2.3", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetProductSubscriptionRelationshipBlotterDataset(string UserId, string PWD, string Brand) {
            object[] results = this.Invoke("GetProductSubscriptionRelationshipBlotterDataset", new object[] {
                        UserId,
                        PWD,
                        Brand});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetProductSubscriptionRelationshipBlotterDatasetAsync(string UserId, string PWD, string Brand) {
            this.GetProductSubscriptionRelationshipBlotterDatasetAsync(UserId, PWD, Brand, null);
        }
        
        /// <remarks/>
        public void GetProductSubscriptionRelationshipBlotterDatasetAsync(string UserId, string PWD, string Brand, object userState) {
            if ((this.GetProductSubscriptionRelationshipBlotterDatasetOperationCompleted == null)) {
                this.GetProductSubscriptionRelationshipBlotterDatasetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetProductSubscriptionRelationshipBlotterDatasetOperationCompleted);
            }
            this.InvokeAsync("GetProductSubscriptionRelationshipBlotterDataset", new object[] {
                        UserId,
                        PWD,
                        Brand}, this.GetProductSubscriptionRelationshipBlotterDatasetOperationCompleted, userState);
        }
        
        private void OnGetProductSubscriptionRelationshipBlotterDatasetOperationCompleted(object arg) {
            if ((this.GetProductSubscriptionRelationshipBlotterDatasetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetProductSubscriptionRelationshipBlotterDatasetCompleted(this, new GetProductSubscriptionRelationshipBlotterDatasetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.galtero.com/webservices2.3/GetOrderBlotterDataSet", RequestNamespace="https://api.galtero.com/webservices2.3", ResponseNamespace="https://api.galtero.com/webservices2.3", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetOrderBlotterDataSet(string UserID, string PWD) {
            object[] results = this.Invoke("GetOrderBlotterDataSet", new object[] {
                        UserID,
                        PWD});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetOrderBlotterDataSetAsync(string UserID, string PWD) {
            this.GetOrderBlotterDataSetAsync(UserID, PWD, null);
        }
        
        /// <remarks/>
        public void GetOrderBlotterDataSetAsync(string UserID, string PWD, object userState) {
            if ((this.GetOrderBlotterDataSetOperationCompleted == null)) {
                this.GetOrderBlotterDataSetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetOrderBlotterDataSetOperationCompleted);
            }
            this.InvokeAsync("GetOrderBlotterDataSet", new object[] {
                        UserID,
                        PWD}, this.GetOrderBlotterDataSetOperationCompleted, userState);
        }
        
        private void OnGetOrderBlotterDataSetOperationCompleted(object arg) {
            if ((this.GetOrderBlotterDataSetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetOrderBlotterDataSetCompleted(this, new GetOrderBlotterDataSetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.galtero.com/webservices2.3/GetPositionBlotterDataSet", RequestNamespace="https://api.galtero.com/webservices2.3", ResponseNamespace="https://api.galtero.com/webservices2.3", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetPositionBlotterDataSet(string UserID, string PWD) {
            object[] results = this.Invoke("GetPositionBlotterDataSet", new object[] {
                        UserID,
                        PWD});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetPositionBlotterDataSetAsync(string UserID, string PWD) {
            this.GetPositionBlotterDataSetAsync(UserID, PWD, null);
        }
        
        /// <remarks/>
        public void GetPositionBlotterDataSetAsync(string UserID, string PWD, object userState) {
            if ((this.GetPositionBlotterDataSetOperationCompleted == null)) {
                this.GetPositionBlotterDataSetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPositionBlotterDataSetOperationCompleted);
            }
            this.InvokeAsync("GetPositionBlotterDataSet", new object[] {
                        UserID,
                        PWD}, this.GetPositionBlotterDataSetOperationCompleted, userState);
        }
        
        private void OnGetPositionBlotterDataSetOperationCompleted(object arg) {
            if ((this.GetPositionBlotterDataSetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPositionBlotterDataSetCompleted(this, new GetPositionBlotterDataSetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.galtero.com/webservices2.3/GetRatesBlotter", RequestNamespace="https://api.galtero.com/webservices2.3", ResponseNamespace="https://api.galtero.com/webservices2.3", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetRatesBlotter(string Key) {
            object[] results = this.Invoke("GetRatesBlotter", new object[] {
                        Key});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetRatesBlotterAsync(string Key) {
            this.GetRatesBlotterAsync(Key, null);
        }
        
        /// <remarks/>
        public void GetRatesBlotterAsync(string Key, object userState) {
            if ((this.GetRatesBlotterOperationCompleted == null)) {
                this.GetRatesBlotterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRatesBlotterOperationCompleted);
            }
            this.InvokeAsync("GetRatesBlotter", new object[] {
                        Key}, this.GetRatesBlotterOperationCompleted, userState);
        }
        
        private void OnGetRatesBlotterOperationCompleted(object arg) {
            if ((this.GetRatesBlotterCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRatesBlotterCompleted(this, new GetRatesBlotterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.galtero.com/webservices2.3/GetRates", RequestNamespace="https://api.galtero.com/webservices2.3", ResponseNamespace="https://api.galtero.com/webservices2.3", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetRates(string Key) {
            object[] results = this.Invoke("GetRates", new object[] {
                        Key});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetRatesAsync(string Key) {
            this.GetRatesAsync(Key, null);
        }
        
        /// <remarks/>
        public void GetRatesAsync(string Key, object userState) {
            if ((this.GetRatesOperationCompleted == null)) {
                this.GetRatesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRatesOperationCompleted);
            }
            this.InvokeAsync("GetRates", new object[] {
                        Key}, this.GetRatesOperationCompleted, userState);
        }
        
        private void OnGetRatesOperationCompleted(object arg) {
            if ((this.GetRatesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRatesCompleted(this, new GetRatesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.galtero.com/webservices2.3/GetRatesDataSet", RequestNamespace="https://api.galtero.com/webservices2.3", ResponseNamespace="https://api.galtero.com/webservices2.3", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetRatesDataSet(string Key) {
            object[] results = this.Invoke("GetRatesDataSet", new object[] {
                        Key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetRatesDataSetAsync(string Key) {
            this.GetRatesDataSetAsync(Key, null);
        }
        
        /// <remarks/>
        public void GetRatesDataSetAsync(string Key, object userState) {
            if ((this.GetRatesDataSetOperationCompleted == null)) {
                this.GetRatesDataSetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRatesDataSetOperationCompleted);
            }
            this.InvokeAsync("GetRatesDataSet", new object[] {
                        Key}, this.GetRatesDataSetOperationCompleted, userState);
        }
        
        private void OnGetRatesDataSetOperationCompleted(object arg) {
            if ((this.GetRatesDataSetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRatesDataSetCompleted(this, new GetRatesDataSetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.galtero.com/webservices2.3/GetHistoricRatesDataSet", RequestNamespace="https://api.galtero.com/webservices2.3", ResponseNamespace="https://api.galtero.com/webservices2.3", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetHistoricRatesDataSet(string Key, string Quote, string StartDateTime, string EndDateTime) {
            object[] results = this.Invoke("GetHistoricRatesDataSet", new object[] {
                        Key,
                        Quote,
                        StartDateTime,
                        EndDateTime});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetHistoricRatesDataSetAsync(string Key, string Quote, string StartDateTime, string EndDateTime) {
            this.GetHistoricRatesDataSetAsync(Key, Quote, StartDateTime, EndDateTime, null);
        }
        
        /// <remarks/>
        public void GetHistoricRatesDataSetAsync(string Key, string Quote, string StartDateTime, string EndDateTime, object userState) {
            if ((this.GetHistoricRatesDataSetOperationCompleted == null)) {
                this.GetHistoricRatesDataSetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetHistoricRatesDataSetOperationCompleted);
            }
            this.InvokeAsync("GetHistoricRatesDataSet", new object[] {
                        Key,
                        Quote,
                        StartDateTime,
                        EndDateTime}, this.GetHistoricRatesDataSetOperationCompleted, userState);
        }
        
        private void OnGetHistoricRatesDataSetOperationCompleted(object arg) {
            if ((this.GetHistoricRatesDataSetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetHistoricRatesDataSetCompleted(this, new GetHistoricRatesDataSetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.galtero.com/webservices2.3/GetSymbolBlotterDataSet", RequestNamespace="https://api.galtero.com/webservices2.3", ResponseNamespace="https://api.galtero.com/webservices2.3", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetSymbolBlotterDataSet(string UserID, string PWD) {
            object[] results = this.Invoke("GetSymbolBlotterDataSet", new object[] {
                        UserID,
                        PWD});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetSymbolBlotterDataSetAsync(string UserID, string PWD) {
            this.GetSymbolBlotterDataSetAsync(UserID, PWD, null);
        }
        
        /// <remarks/>
        public void GetSymbolBlotterDataSetAsync(string UserID, string PWD, object userState) {
            if ((this.GetSymbolBlotterDataSetOperationCompleted == null)) {
                this.GetSymbolBlotterDataSetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSymbolBlotterDataSetOperationCompleted);
            }
            this.InvokeAsync("GetSymbolBlotterDataSet", new object[] {
                        UserID,
                        PWD}, this.GetSymbolBlotterDataSetOperationCompleted, userState);
        }
        
        private void OnGetSymbolBlotterDataSetOperationCompleted(object arg) {
            if ((this.GetSymbolBlotterDataSetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSymbolBlotterDataSetCompleted(this, new GetSymbolBlotterDataSetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.galtero.com/webservices2.3/GetTicker", RequestNamespace="https://api.galtero.com/webservices2.3", ResponseNamespace="https://api.galtero.com/webservices2.3", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetTicker(string UserId, string PWD, string Brand, string Accounttype, string Lang) {
            object[] results = this.Invoke("GetTicker", new object[] {
                        UserId,
                        PWD,
                        Brand,
                        Accounttype,
                        Lang});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetTickerAsync(string UserId, string PWD, string Brand, string Accounttype, string Lang) {
            this.GetTickerAsync(UserId, PWD, Brand, Accounttype, Lang, null);
        }
        
        /// <remarks/>
        public void GetTickerAsync(string UserId, string PWD, string Brand, string Accounttype, string Lang, object userState) {
            if ((this.GetTickerOperationCompleted == null)) {
                this.GetTickerOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTickerOperationCompleted);
            }
            this.InvokeAsync("GetTicker", new object[] {
                        UserId,
                        PWD,
                        Brand,
                        Accounttype,
                        Lang}, this.GetTickerOperationCompleted, userState);
        }
        
        private void OnGetTickerOperationCompleted(object arg) {
            if ((this.GetTickerCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetTickerCompleted(this, new GetTickerCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.galtero.com/webservices2.3/GetEconomicCalendar", RequestNamespace="https://api.galtero.com/webservices2.3", ResponseNamespace="https://api.galtero.com/webservices2.3", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetEconomicCalendar(string UserId, string PWD, string Brand, string Lang) {
            object[] results = this.Invoke("GetEconomicCalendar", new object[] {
                        UserId,
                        PWD,
                        Brand,
                        Lang});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetEconomicCalendarAsync(string UserId, string PWD, string Brand, string Lang) {
            this.GetEconomicCalendarAsync(UserId, PWD, Brand, Lang, null);
        }
        
        /// <remarks/>
        public void GetEconomicCalendarAsync(string UserId, string PWD, string Brand, string Lang, object userState) {
            if ((this.GetEconomicCalendarOperationCompleted == null)) {
                this.GetEconomicCalendarOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEconomicCalendarOperationCompleted);
            }
            this.InvokeAsync("GetEconomicCalendar", new object[] {
                        UserId,
                        PWD,
                        Brand,
                        Lang}, this.GetEconomicCalendarOperationCompleted, userState);
        }
        
        private void OnGetEconomicCalendarOperationCompleted(object arg) {
            if ((this.GetEconomicCalendarCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetEconomicCalendarCompleted(this, new GetEconomicCalendarCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.galtero.com/webservices2.3/GetAccount", RequestNamespace="https://api.galtero.com/webservices2.3", ResponseNamespace="https://api.galtero.com/webservices2.3", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetAccount(string UserID, string PWD, string Brand) {
            object[] results = this.Invoke("GetAccount", new object[] {
                        UserID,
                        PWD,
                        Brand});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetAccountAsync(string UserID, string PWD, string Brand) {
            this.GetAccountAsync(UserID, PWD, Brand, null);
        }
        
        /// <remarks/>
        public void GetAccountAsync(string UserID, string PWD, string Brand, object userState) {
            if ((this.GetAccountOperationCompleted == null)) {
                this.GetAccountOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAccountOperationCompleted);
            }
            this.InvokeAsync("GetAccount", new object[] {
                        UserID,
                        PWD,
                        Brand}, this.GetAccountOperationCompleted, userState);
        }
        
        private void OnGetAccountOperationCompleted(object arg) {
            if ((this.GetAccountCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAccountCompleted(this, new GetAccountCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.galtero.com/webservices2.3/GetAccountServices", RequestNamespace="https://api.galtero.com/webservices2.3", ResponseNamespace="https://api.galtero.com/webservices2.3", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetAccountServices(string UserID, string PWD, string Brand) {
            object[] results = this.Invoke("GetAccountServices", new object[] {
                        UserID,
                        PWD,
                        Brand});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetAccountServicesAsync(string UserID, string PWD, string Brand) {
            this.GetAccountServicesAsync(UserID, PWD, Brand, null);
        }
        
        /// <remarks/>
        public void GetAccountServicesAsync(string UserID, string PWD, string Brand, object userState) {
            if ((this.GetAccountServicesOperationCompleted == null)) {
                this.GetAccountServicesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAccountServicesOperationCompleted);
            }
            this.InvokeAsync("GetAccountServices", new object[] {
                        UserID,
                        PWD,
                        Brand}, this.GetAccountServicesOperationCompleted, userState);
        }
        
        private void OnGetAccountServicesOperationCompleted(object arg) {
            if ((this.GetAccountServicesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAccountServicesCompleted(this, new GetAccountServicesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.galtero.com/webservices2.3/GetDealBlotter", RequestNamespace="https://api.galtero.com/webservices2.3", ResponseNamespace="https://api.galtero.com/webservices2.3", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetDealBlotter(string Key) {
            object[] results = this.Invoke("GetDealBlotter", new object[] {
                        Key});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetDealBlotterAsync(string Key) {
            this.GetDealBlotterAsync(Key, null);
        }
        
        /// <remarks/>
        public void GetDealBlotterAsync(string Key, object userState) {
            if ((this.GetDealBlotterOperationCompleted == null)) {
                this.GetDealBlotterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDealBlotterOperationCompleted);
            }
            this.InvokeAsync("GetDealBlotter", new object[] {
                        Key}, this.GetDealBlotterOperationCompleted, userState);
        }
        
        private void OnGetDealBlotterOperationCompleted(object arg) {
            if ((this.GetDealBlotterCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDealBlotterCompleted(this, new GetDealBlotterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.galtero.com/webservices2.3/GetDealBlotterWithFilter", RequestNamespace="https://api.galtero.com/webservices2.3", ResponseNamespace="https://api.galtero.com/webservices2.3", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetDealBlotterWithFilter(string Key, string Status) {
            object[] results = this.Invoke("GetDealBlotterWithFilter", new object[] {
                        Key,
                        Status});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetDealBlotterWithFilterAsync(string Key, string Status) {
            this.GetDealBlotterWithFilterAsync(Key, Status, null);
        }
        
        /// <remarks/>
        public void GetDealBlotterWithFilterAsync(string Key, string Status, object userState) {
            if ((this.GetDealBlotterWithFilterOperationCompleted == null)) {
                this.GetDealBlotterWithFilterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDealBlotterWithFilterOperationCompleted);
            }
            this.InvokeAsync("GetDealBlotterWithFilter", new object[] {
                        Key,
                        Status}, this.GetDealBlotterWithFilterOperationCompleted, userState);
        }
        
        private void OnGetDealBlotterWithFilterOperationCompleted(object arg) {
            if ((this.GetDealBlotterWithFilterCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDealBlotterWithFilterCompleted(this, new GetDealBlotterWithFilterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.galtero.com/webservices2.3/GetMarginBlotter", RequestNamespace="https://api.galtero.com/webservices2.3", ResponseNamespace="https://api.galtero.com/webservices2.3", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetMarginBlotter(string Key) {
            object[] results = this.Invoke("GetMarginBlotter", new object[] {
                        Key});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetMarginBlotterAsync(string Key) {
            this.GetMarginBlotterAsync(Key, null);
        }
        
        /// <remarks/>
        public void GetMarginBlotterAsync(string Key, object userState) {
            if ((this.GetMarginBlotterOperationCompleted == null)) {
                this.GetMarginBlotterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMarginBlotterOperationCompleted);
            }
            this.InvokeAsync("GetMarginBlotter", new object[] {
                        Key}, this.GetMarginBlotterOperationCompleted, userState);
        }
        
        private void OnGetMarginBlotterOperationCompleted(object arg) {
            if ((this.GetMarginBlotterCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetMarginBlotterCompleted(this, new GetMarginBlotterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.galtero.com/webservices2.3/GetOrderBlotter", RequestNamespace="https://api.galtero.com/webservices2.3", ResponseNamespace="https://api.galtero.com/webservices2.3", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetOrderBlotter(string Key) {
            object[] results = this.Invoke("GetOrderBlotter", new object[] {
                        Key});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetOrderBlotterAsync(string Key) {
            this.GetOrderBlotterAsync(Key, null);
        }
        
        /// <remarks/>
        public void GetOrderBlotterAsync(string Key, object userState) {
            if ((this.GetOrderBlotterOperationCompleted == null)) {
                this.GetOrderBlotterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetOrderBlotterOperationCompleted);
            }
            this.InvokeAsync("GetOrderBlotter", new object[] {
                        Key}, this.GetOrderBlotterOperationCompleted, userState);
        }
        
        private void OnGetOrderBlotterOperationCompleted(object arg) {
            if ((this.GetOrderBlotterCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetOrderBlotterCompleted(this, new GetOrderBlotterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.galtero.com/webservices2.3/GetPositionBlotter", RequestNamespace="https://api.galtero.com/webservices2.3", ResponseNamespace="https://api.galtero.com/webservices2.3", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetPositionBlotter(string Key) {
            object[] results = this.Invoke("GetPositionBlotter", new object[] {
                        Key});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetPositionBlotterAsync(string Key) {
            this.GetPositionBlotterAsync(Key, null);
        }
        
        /// <remarks/>
        public void GetPositionBlotterAsync(string Key, object userState) {
            if ((this.GetPositionBlotterOperationCompleted == null)) {
                this.GetPositionBlotterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPositionBlotterOperationCompleted);
            }
            this.InvokeAsync("GetPositionBlotter", new object[] {
                        Key}, this.GetPositionBlotterOperationCompleted, userState);
        }
        
        private void OnGetPositionBlotterOperationCompleted(object arg) {
            if ((this.GetPositionBlotterCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPositionBlotterCompleted(this, new GetPositionBlotterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.galtero.com/webservices2.3/GetSymbolBlotter", RequestNamespace="https://api.galtero.com/webservices2.3", ResponseNamespace="https://api.galtero.com/webservices2.3", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetSymbolBlotter(string Key) {
            object[] results = this.Invoke("GetSymbolBlotter", new object[] {
                        Key});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetSymbolBlotterAsync(string Key) {
            this.GetSymbolBlotterAsync(Key, null);
        }
        
        /// <remarks/>
        public void GetSymbolBlotterAsync(string Key, object userState) {
            if ((this.GetSymbolBlotterOperationCompleted == null)) {
                this.GetSymbolBlotterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSymbolBlotterOperationCompleted);
            }
            this.InvokeAsync("GetSymbolBlotter", new object[] {
                        Key}, this.GetSymbolBlotterOperationCompleted, userState);
        }
        
        private void OnGetSymbolBlotterOperationCompleted(object arg) {
            if ((this.GetSymbolBlotterCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSymbolBlotterCompleted(this, new GetSymbolBlotterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.galtero.com/webservices2.3/GetPairSettings", RequestNamespace="https://api.galtero.com/webservices2.3", ResponseNamespace="https://api.galtero.com/webservices2.3", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetPairSettings(string UserId, string PWD, string Brand) {
            object[] results = this.Invoke("GetPairSettings", new object[] {
                        UserId,
                        PWD,
                        Brand});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetPairSettingsAsync(string UserId, string PWD, string Brand) {
            this.GetPairSettingsAsync(UserId, PWD, Brand, null);
        }
        
        /// <remarks/>
        public void GetPairSettingsAsync(string UserId, string PWD, string Brand, object userState) {
            if ((this.GetPairSettingsOperationCompleted == null)) {
                this.GetPairSettingsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPairSettingsOperationCompleted);
            }
            this.InvokeAsync("GetPairSettings", new object[] {
                        UserId,
                        PWD,
                        Brand}, this.GetPairSettingsOperationCompleted, userState);
        }
        
        private void OnGetPairSettingsOperationCompleted(object arg) {
            if ((this.GetPairSettingsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPairSettingsCompleted(this, new GetPairSettingsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.galtero.com/webservices2.3/PlaceSingleOrder", RequestNamespace="https://api.galtero.com/webservices2.3", ResponseNamespace="https://api.galtero.com/webservices2.3", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public objPlaceOrderResponse PlaceSingleOrder(string UserID, string PWD, string Pair, string Expiry, string BuySell, string Amount, string Rate, string OrderBasis) {
            object[] results = this.Invoke("PlaceSingleOrder", new object[] {
                        UserID,
                        PWD,
                        Pair,
                        Expiry,
                        BuySell,
                        Amount,
                        Rate,
                        OrderBasis});
            return ((objPlaceOrderResponse)(results[0]));
        }
        
        /// <remarks/>
        public void PlaceSingleOrderAsync(string UserID, string PWD, string Pair, string Expiry, string BuySell, string Amount, string Rate, string OrderBasis) {
            this.PlaceSingleOrderAsync(UserID, PWD, Pair, Expiry, BuySell, Amount, Rate, OrderBasis, null);
        }
        
        /// <remarks/>
        public void PlaceSingleOrderAsync(string UserID, string PWD, string Pair, string Expiry, string BuySell, string Amount, string Rate, string OrderBasis, object userState) {
            if ((this.PlaceSingleOrderOperationCompleted == null)) {
                this.PlaceSingleOrderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPlaceSingleOrderOperationCompleted);
            }
            this.InvokeAsync("PlaceSingleOrder", new object[] {
                        UserID,
                        PWD,
                        Pair,
                        Expiry,
                        BuySell,
                        Amount,
                        Rate,
                        OrderBasis}, this.PlaceSingleOrderOperationCompleted, userState);
        }
        
        private void OnPlaceSingleOrderOperationCompleted(object arg) {
            if ((this.PlaceSingleOrderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PlaceSingleOrderCompleted(this, new PlaceSingleOrderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.galtero.com/webservices2.3/ModifySingleOrder", RequestNamespace="https://api.galtero.com/webservices2.3", ResponseNamespace="https://api.galtero.com/webservices2.3", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public objPlaceOrderResponse ModifySingleOrder(string UserID, string PWD, string OrderReference, string Expiry, string BuySell, string Amount, string Rate, string OrderBasis) {
            object[] results = this.Invoke("ModifySingleOrder", new object[] {
                        UserID,
                        PWD,
                        OrderReference,
                        Expiry,
                        BuySell,
                        Amount,
                        Rate,
                        OrderBasis});
            return ((objPlaceOrderResponse)(results[0]));
        }
        
        /// <remarks/>
        public void ModifySingleOrderAsync(string UserID, string PWD, string OrderReference, string Expiry, string BuySell, string Amount, string Rate, string OrderBasis) {
            this.ModifySingleOrderAsync(UserID, PWD, OrderReference, Expiry, BuySell, Amount, Rate, OrderBasis, null);
        }
        
        /// <remarks/>
        public void ModifySingleOrderAsync(string UserID, string PWD, string OrderReference, string Expiry, string BuySell, string Amount, string Rate, string OrderBasis, object userState) {
            if ((this.ModifySingleOrderOperationCompleted == null)) {
                this.ModifySingleOrderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnModifySingleOrderOperationCompleted);
            }
            this.InvokeAsync("ModifySingleOrder", new object[] {
                        UserID,
                        PWD,
                        OrderReference,
                        Expiry,
                        BuySell,
                        Amount,
                        Rate,
                        OrderBasis}, this.ModifySingleOrderOperationCompleted, userState);
        }
        
        private void OnModifySingleOrderOperationCompleted(object arg) {
            if ((this.ModifySingleOrderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ModifySingleOrderCompleted(this, new ModifySingleOrderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.galtero.com/webservices2.3/PlaceOCOOrder", RequestNamespace="https://api.galtero.com/webservices2.3", ResponseNamespace="https://api.galtero.com/webservices2.3", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public objPlaceOrderResponse PlaceOCOOrder(string UserID, string PWD, string Pair, string Expiry, string BuySell, string Amount, string Rate, string OrderBasis, string BuySell1, string Amount1, string Rate1, string OrderBasis1) {
            object[] results = this.Invoke("PlaceOCOOrder", new object[] {
                        UserID,
                        PWD,
                        Pair,
                        Expiry,
                        BuySell,
                        Amount,
                        Rate,
                        OrderBasis,
                        BuySell1,
                        Amount1,
                        Rate1,
                        OrderBasis1});
            return ((objPlaceOrderResponse)(results[0]));
        }
        
        /// <remarks/>
        public void PlaceOCOOrderAsync(string UserID, string PWD, string Pair, string Expiry, string BuySell, string Amount, string Rate, string OrderBasis, string BuySell1, string Amount1, string Rate1, string OrderBasis1) {
            this.PlaceOCOOrderAsync(UserID, PWD, Pair, Expiry, BuySell, Amount, Rate, OrderBasis, BuySell1, Amount1, Rate1, OrderBasis1, null);
        }
        
        /// <remarks/>
        public void PlaceOCOOrderAsync(string UserID, string PWD, string Pair, string Expiry, string BuySell, string Amount, string Rate, string OrderBasis, string BuySell1, string Amount1, string Rate1, string OrderBasis1, object userState) {
            if ((this.PlaceOCOOrderOperationCompleted == null)) {
                this.PlaceOCOOrderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPlaceOCOOrderOperationCompleted);
            }
            this.InvokeAsync("PlaceOCOOrder", new object[] {
                        UserID,
                        PWD,
                        Pair,
                        Expiry,
                        BuySell,
                        Amount,
                        Rate,
                        OrderBasis,
                        BuySell1,
                        Amount1,
                        Rate1,
                        OrderBasis1}, this.PlaceOCOOrderOperationCompleted, userState);
        }
        
        private void OnPlaceOCOOrderOperationCompleted(object arg) {
            if ((this.PlaceOCOOrderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PlaceOCOOrderCompleted(this, new PlaceOCOOrderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.galtero.com/webservices2.3/ModifyOCOOrder", RequestNamespace="https://api.galtero.com/webservices2.3", ResponseNamespace="https://api.galtero.com/webservices2.3", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public objPlaceOrderResponse ModifyOCOOrder(string UserID, string PWD, string OrderReference, string Expiry, string BuySell, string Amount, string Rate, string OrderBasis, string BuySell1, string Amount1, string Rate1, string OrderBasis1) {
            object[] results = this.Invoke("ModifyOCOOrder", new object[] {
                        UserID,
                        PWD,
                        OrderReference,
                        Expiry,
                        BuySell,
                        Amount,
                        Rate,
                        OrderBasis,
                        BuySell1,
                        Amount1,
                        Rate1,
                        OrderBasis1});
            return ((objPlaceOrderResponse)(results[0]));
        }
        
        /// <remarks/>
        public void ModifyOCOOrderAsync(string UserID, string PWD, string OrderReference, string Expiry, string BuySell, string Amount, string Rate, string OrderBasis, string BuySell1, string Amount1, string Rate1, string OrderBasis1) {
            this.ModifyOCOOrderAsync(UserID, PWD, OrderReference, Expiry, BuySell, Amount, Rate, OrderBasis, BuySell1, Amount1, Rate1, OrderBasis1, null);
        }
        
        /// <remarks/>
        public void ModifyOCOOrderAsync(string UserID, string PWD, string OrderReference, string Expiry, string BuySell, string Amount, string Rate, string OrderBasis, string BuySell1, string Amount1, string Rate1, string OrderBasis1, object userState) {
            if ((this.ModifyOCOOrderOperationCompleted == null)) {
                this.ModifyOCOOrderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnModifyOCOOrderOperationCompleted);
            }
            this.InvokeAsync("ModifyOCOOrder", new object[] {
                        UserID,
                        PWD,
                        OrderReference,
                        Expiry,
                        BuySell,
                        Amount,
                        Rate,
                        OrderBasis,
                        BuySell1,
                        Amount1,
                        Rate1,
                        OrderBasis1}, this.ModifyOCOOrderOperationCompleted, userState);
        }
        
        private void OnModifyOCOOrderOperationCompleted(object arg) {
            if ((this.ModifyOCOOrderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ModifyOCOOrderCompleted(this, new ModifyOCOOrderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.galtero.com/webservices2.3/CancelOrder", RequestNamespace="https://api.galtero.com/webservices2.3", ResponseNamespace="https://api.galtero.com/webservices2.3", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public objPlaceOrderResponse CancelOrder(string UserID, string PWD, string OrderConfirmation) {
            object[] results = this.Invoke("CancelOrder", new object[] {
                        UserID,
                        PWD,
                        OrderConfirmation});
            return ((objPlaceOrderResponse)(results[0]));
        }
        
        /// <remarks/>
        public void CancelOrderAsync(string UserID, string PWD, string OrderConfirmation) {
            this.CancelOrderAsync(UserID, PWD, OrderConfirmation, null);
        }
        
        /// <remarks/>
        public void CancelOrderAsync(string UserID, string PWD, string OrderConfirmation, object userState) {
            if ((this.CancelOrderOperationCompleted == null)) {
                this.CancelOrderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCancelOrderOperationCompleted);
            }
            this.InvokeAsync("CancelOrder", new object[] {
                        UserID,
                        PWD,
                        OrderConfirmation}, this.CancelOrderOperationCompleted, userState);
        }
        
        private void OnCancelOrderOperationCompleted(object arg) {
            if ((this.CancelOrderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CancelOrderCompleted(this, new CancelOrderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.galtero.com/webservices2.3/DealRequest", RequestNamespace="https://api.galtero.com/webservices2.3", ResponseNamespace="https://api.galtero.com/webservices2.3", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public objDealResponse DealRequest(string UserID, string PWD, string Pair, string BuySell, string Amount, string Rate) {
            object[] results = this.Invoke("DealRequest", new object[] {
                        UserID,
                        PWD,
                        Pair,
                        BuySell,
                        Amount,
                        Rate});
            return ((objDealResponse)(results[0]));
        }
        
        /// <remarks/>
        public void DealRequestAsync(string UserID, string PWD, string Pair, string BuySell, string Amount, string Rate) {
            this.DealRequestAsync(UserID, PWD, Pair, BuySell, Amount, Rate, null);
        }
        
        /// <remarks/>
        public void DealRequestAsync(string UserID, string PWD, string Pair, string BuySell, string Amount, string Rate, object userState) {
            if ((this.DealRequestOperationCompleted == null)) {
                this.DealRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDealRequestOperationCompleted);
            }
            this.InvokeAsync("DealRequest", new object[] {
                        UserID,
                        PWD,
                        Pair,
                        BuySell,
                        Amount,
                        Rate}, this.DealRequestOperationCompleted, userState);
        }
        
        private void OnDealRequestOperationCompleted(object arg) {
            if ((this.DealRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DealRequestCompleted(this, new DealRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.galtero.com/webservices2.3/DealRequestByDealId", RequestNamespace="https://api.galtero.com/webservices2.3", ResponseNamespace="https://api.galtero.com/webservices2.3", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public objDealResponse DealRequestByDealId(string UserID, string PWD, string Pair, string BuySell, string Amount, string Rate, string DealID) {
            object[] results = this.Invoke("DealRequestByDealId", new object[] {
                        UserID,
                        PWD,
                        Pair,
                        BuySell,
                        Amount,
                        Rate,
                        DealID});
            return ((objDealResponse)(results[0]));
        }
        
        /// <remarks/>
        public void DealRequestByDealIdAsync(string UserID, string PWD, string Pair, string BuySell, string Amount, string Rate, string DealID) {
            this.DealRequestByDealIdAsync(UserID, PWD, Pair, BuySell, Amount, Rate, DealID, null);
        }
        
        /// <remarks/>
        public void DealRequestByDealIdAsync(string UserID, string PWD, string Pair, string BuySell, string Amount, string Rate, string DealID, object userState) {
            if ((this.DealRequestByDealIdOperationCompleted == null)) {
                this.DealRequestByDealIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDealRequestByDealIdOperationCompleted);
            }
            this.InvokeAsync("DealRequestByDealId", new object[] {
                        UserID,
                        PWD,
                        Pair,
                        BuySell,
                        Amount,
                        Rate,
                        DealID}, this.DealRequestByDealIdOperationCompleted, userState);
        }
        
        private void OnDealRequestByDealIdOperationCompleted(object arg) {
            if ((this.DealRequestByDealIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DealRequestByDealIdCompleted(this, new DealRequestByDealIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.galtero.com/webservices2.3/DealRequestAtBest", RequestNamespace="https://api.galtero.com/webservices2.3", ResponseNamespace="https://api.galtero.com/webservices2.3", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public objDealResponse DealRequestAtBest(string UserID, string PWD, string Pair, string BuySell, string Amount) {
            object[] results = this.Invoke("DealRequestAtBest", new object[] {
                        UserID,
                        PWD,
                        Pair,
                        BuySell,
                        Amount});
            return ((objDealResponse)(results[0]));
        }
        
        /// <remarks/>
        public void DealRequestAtBestAsync(string UserID, string PWD, string Pair, string BuySell, string Amount) {
            this.DealRequestAtBestAsync(UserID, PWD, Pair, BuySell, Amount, null);
        }
        
        /// <remarks/>
        public void DealRequestAtBestAsync(string UserID, string PWD, string Pair, string BuySell, string Amount, object userState) {
            if ((this.DealRequestAtBestOperationCompleted == null)) {
                this.DealRequestAtBestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDealRequestAtBestOperationCompleted);
            }
            this.InvokeAsync("DealRequestAtBest", new object[] {
                        UserID,
                        PWD,
                        Pair,
                        BuySell,
                        Amount}, this.DealRequestAtBestOperationCompleted, userState);
        }
        
        private void OnDealRequestAtBestOperationCompleted(object arg) {
            if ((this.DealRequestAtBestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DealRequestAtBestCompleted(this, new DealRequestAtBestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.galtero.com/webservices2.3/CancelOrderByOrderID", RequestNamespace="https://api.galtero.com/webservices2.3", ResponseNamespace="https://api.galtero.com/webservices2.3", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public objPlaceOrderResponse CancelOrderByOrderID(string UserID, string PWD, string OrderReference) {
            object[] results = this.Invoke("CancelOrderByOrderID", new object[] {
                        UserID,
                        PWD,
                        OrderReference});
            return ((objPlaceOrderResponse)(results[0]));
        }
        
        /// <remarks/>
        public void CancelOrderByOrderIDAsync(string UserID, string PWD, string OrderReference) {
            this.CancelOrderByOrderIDAsync(UserID, PWD, OrderReference, null);
        }
        
        /// <remarks/>
        public void CancelOrderByOrderIDAsync(string UserID, string PWD, string OrderReference, object userState) {
            if ((this.CancelOrderByOrderIDOperationCompleted == null)) {
                this.CancelOrderByOrderIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCancelOrderByOrderIDOperationCompleted);
            }
            this.InvokeAsync("CancelOrderByOrderID", new object[] {
                        UserID,
                        PWD,
                        OrderReference}, this.CancelOrderByOrderIDOperationCompleted, userState);
        }
        
        private void OnCancelOrderByOrderIDOperationCompleted(object arg) {
            if ((this.CancelOrderByOrderIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CancelOrderByOrderIDCompleted(this, new CancelOrderByOrderIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.galtero.com/webservices2.3/PlaceIfThenOrder", RequestNamespace="https://api.galtero.com/webservices2.3", ResponseNamespace="https://api.galtero.com/webservices2.3", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public objPlaceOrderResponse PlaceIfThenOrder(string UserID, string PWD, string Pair, string Expiry, string BuySell, string Amount, string Rate, string OrderBasis, string BuySell1, string Amount1, string Rate1, string OrderBasis1) {
            object[] results = this.Invoke("PlaceIfThenOrder", new object[] {
                        UserID,
                        PWD,
                        Pair,
                        Expiry,
                        BuySell,
                        Amount,
                        Rate,
                        OrderBasis,
                        BuySell1,
                        Amount1,
                        Rate1,
                        OrderBasis1});
            return ((objPlaceOrderResponse)(results[0]));
        }
        
        /// <remarks/>
        public void PlaceIfThenOrderAsync(string UserID, string PWD, string Pair, string Expiry, string BuySell, string Amount, string Rate, string OrderBasis, string BuySell1, string Amount1, string Rate1, string OrderBasis1) {
            this.PlaceIfThenOrderAsync(UserID, PWD, Pair, Expiry, BuySell, Amount, Rate, OrderBasis, BuySell1, Amount1, Rate1, OrderBasis1, null);
        }
        
        /// <remarks/>
        public void PlaceIfThenOrderAsync(string UserID, string PWD, string Pair, string Expiry, string BuySell, string Amount, string Rate, string OrderBasis, string BuySell1, string Amount1, string Rate1, string OrderBasis1, object userState) {
            if ((this.PlaceIfThenOrderOperationCompleted == null)) {
                this.PlaceIfThenOrderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPlaceIfThenOrderOperationCompleted);
            }
            this.InvokeAsync("PlaceIfThenOrder", new object[] {
                        UserID,
                        PWD,
                        Pair,
                        Expiry,
                        BuySell,
                        Amount,
                        Rate,
                        OrderBasis,
                        BuySell1,
                        Amount1,
                        Rate1,
                        OrderBasis1}, this.PlaceIfThenOrderOperationCompleted, userState);
        }
        
        private void OnPlaceIfThenOrderOperationCompleted(object arg) {
            if ((this.PlaceIfThenOrderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PlaceIfThenOrderCompleted(this, new PlaceIfThenOrderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.galtero.com/webservices2.3/ModifyIfThenOrder", RequestNamespace="https://api.galtero.com/webservices2.3", ResponseNamespace="https://api.galtero.com/webservices2.3", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public objPlaceOrderResponse ModifyIfThenOrder(string UserID, string PWD, string OrderReference, string Expiry, string BuySell, string Amount, string Rate, string OrderBasis, string BuySell1, string Amount1, string Rate1, string OrderBasis1) {
            object[] results = this.Invoke("ModifyIfThenOrder", new object[] {
                        UserID,
                        PWD,
                        OrderReference,
                        Expiry,
                        BuySell,
                        Amount,
                        Rate,
                        OrderBasis,
                        BuySell1,
                        Amount1,
                        Rate1,
                        OrderBasis1});
            return ((objPlaceOrderResponse)(results[0]));
        }
        
        /// <remarks/>
        public void ModifyIfThenOrderAsync(string UserID, string PWD, string OrderReference, string Expiry, string BuySell, string Amount, string Rate, string OrderBasis, string BuySell1, string Amount1, string Rate1, string OrderBasis1) {
            this.ModifyIfThenOrderAsync(UserID, PWD, OrderReference, Expiry, BuySell, Amount, Rate, OrderBasis, BuySell1, Amount1, Rate1, OrderBasis1, null);
        }
        
        /// <remarks/>
        public void ModifyIfThenOrderAsync(string UserID, string PWD, string OrderReference, string Expiry, string BuySell, string Amount, string Rate, string OrderBasis, string BuySell1, string Amount1, string Rate1, string OrderBasis1, object userState) {
            if ((this.ModifyIfThenOrderOperationCompleted == null)) {
                this.ModifyIfThenOrderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnModifyIfThenOrderOperationCompleted);
            }
            this.InvokeAsync("ModifyIfThenOrder", new object[] {
                        UserID,
                        PWD,
                        OrderReference,
                        Expiry,
                        BuySell,
                        Amount,
                        Rate,
                        OrderBasis,
                        BuySell1,
                        Amount1,
                        Rate1,
                        OrderBasis1}, this.ModifyIfThenOrderOperationCompleted, userState);
        }
        
        private void OnModifyIfThenOrderOperationCompleted(object arg) {
            if ((this.ModifyIfThenOrderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ModifyIfThenOrderCompleted(this, new ModifyIfThenOrderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.galtero.com/webservices2.3/PlaceIfThenOCOOrder", RequestNamespace="https://api.galtero.com/webservices2.3", ResponseNamespace="https://api.galtero.com/webservices2.3", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public objPlaceOrderResponse PlaceIfThenOCOOrder(string UserID, string PWD, string Pair, string Expiry, string BuySell, string Amount, string Rate, string OrderBasis, string BuySell1, string Amount1, string Rate1, string OrderBasis1, string BuySell2, string Amount2, string Rate2, string OrderBasis2) {
            object[] results = this.Invoke("PlaceIfThenOCOOrder", new object[] {
                        UserID,
                        PWD,
                        Pair,
                        Expiry,
                        BuySell,
                        Amount,
                        Rate,
                        OrderBasis,
                        BuySell1,
                        Amount1,
                        Rate1,
                        OrderBasis1,
                        BuySell2,
                        Amount2,
                        Rate2,
                        OrderBasis2});
            return ((objPlaceOrderResponse)(results[0]));
        }
        
        /// <remarks/>
        public void PlaceIfThenOCOOrderAsync(string UserID, string PWD, string Pair, string Expiry, string BuySell, string Amount, string Rate, string OrderBasis, string BuySell1, string Amount1, string Rate1, string OrderBasis1, string BuySell2, string Amount2, string Rate2, string OrderBasis2) {
            this.PlaceIfThenOCOOrderAsync(UserID, PWD, Pair, Expiry, BuySell, Amount, Rate, OrderBasis, BuySell1, Amount1, Rate1, OrderBasis1, BuySell2, Amount2, Rate2, OrderBasis2, null);
        }
        
        /// <remarks/>
        public void PlaceIfThenOCOOrderAsync(string UserID, string PWD, string Pair, string Expiry, string BuySell, string Amount, string Rate, string OrderBasis, string BuySell1, string Amount1, string Rate1, string OrderBasis1, string BuySell2, string Amount2, string Rate2, string OrderBasis2, object userState) {
            if ((this.PlaceIfThenOCOOrderOperationCompleted == null)) {
                this.PlaceIfThenOCOOrderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPlaceIfThenOCOOrderOperationCompleted);
            }
            this.InvokeAsync("PlaceIfThenOCOOrder", new object[] {
                        UserID,
                        PWD,
                        Pair,
                        Expiry,
                        BuySell,
                        Amount,
                        Rate,
                        OrderBasis,
                        BuySell1,
                        Amount1,
                        Rate1,
                        OrderBasis1,
                        BuySell2,
                        Amount2,
                        Rate2,
                        OrderBasis2}, this.PlaceIfThenOCOOrderOperationCompleted, userState);
        }
        
        private void OnPlaceIfThenOCOOrderOperationCompleted(object arg) {
            if ((this.PlaceIfThenOCOOrderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PlaceIfThenOCOOrderCompleted(this, new PlaceIfThenOCOOrderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.galtero.com/webservices2.3/ModifyIfThenOCOOrder", RequestNamespace="https://api.galtero.com/webservices2.3", ResponseNamespace="https://api.galtero.com/webservices2.3", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public objPlaceOrderResponse ModifyIfThenOCOOrder(string UserID, string PWD, string OrderReference, string Expiry, string BuySell, string Amount, string Rate, string OrderBasis, string BuySell1, string Amount1, string Rate1, string OrderBasis1, string BuySell2, string Amount2, string Rate2, string OrderBasis2) {
            object[] results = this.Invoke("ModifyIfThenOCOOrder", new object[] {
                        UserID,
                        PWD,
                        OrderReference,
                        Expiry,
                        BuySell,
                        Amount,
                        Rate,
                        OrderBasis,
                        BuySell1,
                        Amount1,
                        Rate1,
                        OrderBasis1,
                        BuySell2,
                        Amount2,
                        Rate2,
                        OrderBasis2});
            return ((objPlaceOrderResponse)(results[0]));
        }
        
        /// <remarks/>
        public void ModifyIfThenOCOOrderAsync(string UserID, string PWD, string OrderReference, string Expiry, string BuySell, string Amount, string Rate, string OrderBasis, string BuySell1, string Amount1, string Rate1, string OrderBasis1, string BuySell2, string Amount2, string Rate2, string OrderBasis2) {
            this.ModifyIfThenOCOOrderAsync(UserID, PWD, OrderReference, Expiry, BuySell, Amount, Rate, OrderBasis, BuySell1, Amount1, Rate1, OrderBasis1, BuySell2, Amount2, Rate2, OrderBasis2, null);
        }
        
        /// <remarks/>
        public void ModifyIfThenOCOOrderAsync(string UserID, string PWD, string OrderReference, string Expiry, string BuySell, string Amount, string Rate, string OrderBasis, string BuySell1, string Amount1, string Rate1, string OrderBasis1, string BuySell2, string Amount2, string Rate2, string OrderBasis2, object userState) {
            if ((this.ModifyIfThenOCOOrderOperationCompleted == null)) {
                this.ModifyIfThenOCOOrderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnModifyIfThenOCOOrderOperationCompleted);
            }
            this.InvokeAsync("ModifyIfThenOCOOrder", new object[] {
                        UserID,
                        PWD,
                        OrderReference,
                        Expiry,
                        BuySell,
                        Amount,
                        Rate,
                        OrderBasis,
                        BuySell1,
                        Amount1,
                        Rate1,
                        OrderBasis1,
                        BuySell2,
                        Amount2,
                        Rate2,
                        OrderBasis2}, this.ModifyIfThenOCOOrderOperationCompleted, userState);
        }
        
        private void OnModifyIfThenOCOOrderOperationCompleted(object arg) {
            if ((this.ModifyIfThenOCOOrderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ModifyIfThenOCOOrderCompleted(this, new ModifyIfThenOCOOrderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.galtero.com/webservices2.3/PlaceSingleASSPOrder", RequestNamespace="https://api.galtero.com/webservices2.3", ResponseNamespace="https://api.galtero.com/webservices2.3", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public objPlaceOrderResponse PlaceSingleASSPOrder(string UserID, string PWD, string Pair, string Rate, string OrderBasis) {
            object[] results = this.Invoke("PlaceSingleASSPOrder", new object[] {
                        UserID,
                        PWD,
                        Pair,
                        Rate,
                        OrderBasis});
            return ((objPlaceOrderResponse)(results[0]));
        }
        
        /// <remarks/>
        public void PlaceSingleASSPOrderAsync(string UserID, string PWD, string Pair, string Rate, string OrderBasis) {
            this.PlaceSingleASSPOrderAsync(UserID, PWD, Pair, Rate, OrderBasis, null);
        }
        
        /// <remarks/>
        public void PlaceSingleASSPOrderAsync(string UserID, string PWD, string Pair, string Rate, string OrderBasis, object userState) {
            if ((this.PlaceSingleASSPOrderOperationCompleted == null)) {
                this.PlaceSingleASSPOrderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPlaceSingleASSPOrderOperationCompleted);
            }
            this.InvokeAsync("PlaceSingleASSPOrder", new object[] {
                        UserID,
                        PWD,
                        Pair,
                        Rate,
                        OrderBasis}, this.PlaceSingleASSPOrderOperationCompleted, userState);
        }
        
        private void OnPlaceSingleASSPOrderOperationCompleted(object arg) {
            if ((this.PlaceSingleASSPOrderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PlaceSingleASSPOrderCompleted(this, new PlaceSingleASSPOrderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.galtero.com/webservices2.3/ModifySingleASSPOrder", RequestNamespace="https://api.galtero.com/webservices2.3", ResponseNamespace="https://api.galtero.com/webservices2.3", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public objPlaceOrderResponse ModifySingleASSPOrder(string UserID, string PWD, string OrderReference, string Rate, string OrderBasis) {
            object[] results = this.Invoke("ModifySingleASSPOrder", new object[] {
                        UserID,
                        PWD,
                        OrderReference,
                        Rate,
                        OrderBasis});
            return ((objPlaceOrderResponse)(results[0]));
        }
        
        /// <remarks/>
        public void ModifySingleASSPOrderAsync(string UserID, string PWD, string OrderReference, string Rate, string OrderBasis) {
            this.ModifySingleASSPOrderAsync(UserID, PWD, OrderReference, Rate, OrderBasis, null);
        }
        
        /// <remarks/>
        public void ModifySingleASSPOrderAsync(string UserID, string PWD, string OrderReference, string Rate, string OrderBasis, object userState) {
            if ((this.ModifySingleASSPOrderOperationCompleted == null)) {
                this.ModifySingleASSPOrderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnModifySingleASSPOrderOperationCompleted);
            }
            this.InvokeAsync("ModifySingleASSPOrder", new object[] {
                        UserID,
                        PWD,
                        OrderReference,
                        Rate,
                        OrderBasis}, this.ModifySingleASSPOrderOperationCompleted, userState);
        }
        
        private void OnModifySingleASSPOrderOperationCompleted(object arg) {
            if ((this.ModifySingleASSPOrderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ModifySingleASSPOrderCompleted(this, new ModifySingleASSPOrderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.galtero.com/webservices2.3/PlaceOCOASSPOrder", RequestNamespace="https://api.galtero.com/webservices2.3", ResponseNamespace="https://api.galtero.com/webservices2.3", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public objPlaceOrderResponse PlaceOCOASSPOrder(string UserID, string PWD, string Pair, string LimitRate, string StopLossRate) {
            object[] results = this.Invoke("PlaceOCOASSPOrder", new object[] {
                        UserID,
                        PWD,
                        Pair,
                        LimitRate,
                        StopLossRate});
            return ((objPlaceOrderResponse)(results[0]));
        }
        
        /// <remarks/>
        public void PlaceOCOASSPOrderAsync(string UserID, string PWD, string Pair, string LimitRate, string StopLossRate) {
            this.PlaceOCOASSPOrderAsync(UserID, PWD, Pair, LimitRate, StopLossRate, null);
        }
        
        /// <remarks/>
        public void PlaceOCOASSPOrderAsync(string UserID, string PWD, string Pair, string LimitRate, string StopLossRate, object userState) {
            if ((this.PlaceOCOASSPOrderOperationCompleted == null)) {
                this.PlaceOCOASSPOrderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPlaceOCOASSPOrderOperationCompleted);
            }
            this.InvokeAsync("PlaceOCOASSPOrder", new object[] {
                        UserID,
                        PWD,
                        Pair,
                        LimitRate,
                        StopLossRate}, this.PlaceOCOASSPOrderOperationCompleted, userState);
        }
        
        private void OnPlaceOCOASSPOrderOperationCompleted(object arg) {
            if ((this.PlaceOCOASSPOrderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PlaceOCOASSPOrderCompleted(this, new PlaceOCOASSPOrderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.galtero.com/webservices2.3/ModifyOCOASSPOrder", RequestNamespace="https://api.galtero.com/webservices2.3", ResponseNamespace="https://api.galtero.com/webservices2.3", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public objPlaceOrderResponse ModifyOCOASSPOrder(string UserID, string PWD, string OrderReference, string LimitRate, string StopLossRate) {
            object[] results = this.Invoke("ModifyOCOASSPOrder", new object[] {
                        UserID,
                        PWD,
                        OrderReference,
                        LimitRate,
                        StopLossRate});
            return ((objPlaceOrderResponse)(results[0]));
        }
        
        /// <remarks/>
        public void ModifyOCOASSPOrderAsync(string UserID, string PWD, string OrderReference, string LimitRate, string StopLossRate) {
            this.ModifyOCOASSPOrderAsync(UserID, PWD, OrderReference, LimitRate, StopLossRate, null);
        }
        
        /// <remarks/>
        public void ModifyOCOASSPOrderAsync(string UserID, string PWD, string OrderReference, string LimitRate, string StopLossRate, object userState) {
            if ((this.ModifyOCOASSPOrderOperationCompleted == null)) {
                this.ModifyOCOASSPOrderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnModifyOCOASSPOrderOperationCompleted);
            }
            this.InvokeAsync("ModifyOCOASSPOrder", new object[] {
                        UserID,
                        PWD,
                        OrderReference,
                        LimitRate,
                        StopLossRate}, this.ModifyOCOASSPOrderOperationCompleted, userState);
        }
        
        private void OnModifyOCOASSPOrderOperationCompleted(object arg) {
            if ((this.ModifyOCOASSPOrderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ModifyOCOASSPOrderCompleted(this, new ModifyOCOASSPOrderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.galtero.com/webservices2.3/Echo", RequestNamespace="https://api.galtero.com/webservices2.3", ResponseNamespace="https://api.galtero.com/webservices2.3", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string Echo(string Message) {
            object[] results = this.Invoke("Echo", new object[] {
                        Message});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void EchoAsync(string Message) {
            this.EchoAsync(Message, null);
        }
        
        /// <remarks/>
        public void EchoAsync(string Message, object userState) {
            if ((this.EchoOperationCompleted == null)) {
                this.EchoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEchoOperationCompleted);
            }
            this.InvokeAsync("Echo", new object[] {
                        Message}, this.EchoOperationCompleted, userState);
        }
        
        private void OnEchoOperationCompleted(object arg) {
            if ((this.EchoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.EchoCompleted(this, new EchoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.galtero.com/webservices2.3/GetTime", RequestNamespace="https://api.galtero.com/webservices2.3", ResponseNamespace="https://api.galtero.com/webservices2.3", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetTime() {
            object[] results = this.Invoke("GetTime", new object[0]);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetTimeAsync() {
            this.GetTimeAsync(null);
        }
        
        /// <remarks/>
        public void GetTimeAsync(object userState) {
            if ((this.GetTimeOperationCompleted == null)) {
                this.GetTimeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTimeOperationCompleted);
            }
            this.InvokeAsync("GetTime", new object[0], this.GetTimeOperationCompleted, userState);
        }
        
        private void OnGetTimeOperationCompleted(object arg) {
            if ((this.GetTimeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetTimeCompleted(this, new GetTimeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.galtero.com/webservices2.3/GetRatesServerAuth", RequestNamespace="https://api.galtero.com/webservices2.3", ResponseNamespace="https://api.galtero.com/webservices2.3", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetRatesServerAuth(string UserID, string PWD, string Brand) {
            object[] results = this.Invoke("GetRatesServerAuth", new object[] {
                        UserID,
                        PWD,
                        Brand});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetRatesServerAuthAsync(string UserID, string PWD, string Brand) {
            this.GetRatesServerAuthAsync(UserID, PWD, Brand, null);
        }
        
        /// <remarks/>
        public void GetRatesServerAuthAsync(string UserID, string PWD, string Brand, object userState) {
            if ((this.GetRatesServerAuthOperationCompleted == null)) {
                this.GetRatesServerAuthOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRatesServerAuthOperationCompleted);
            }
            this.InvokeAsync("GetRatesServerAuth", new object[] {
                        UserID,
                        PWD,
                        Brand}, this.GetRatesServerAuthOperationCompleted, userState);
        }
        
        private void OnGetRatesServerAuthOperationCompleted(object arg) {
            if ((this.GetRatesServerAuthCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRatesServerAuthCompleted(this, new GetRatesServerAuthCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.galtero.com/webservices2.3/GetSubAccountAuthenticationKey", RequestNamespace="https://api.galtero.com/webservices2.3", ResponseNamespace="https://api.galtero.com/webservices2.3", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetSubAccountAuthenticationKey(string MasterAccountKey, string SubAccountCode) {
            object[] results = this.Invoke("GetSubAccountAuthenticationKey", new object[] {
                        MasterAccountKey,
                        SubAccountCode});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetSubAccountAuthenticationKeyAsync(string MasterAccountKey, string SubAccountCode) {
            this.GetSubAccountAuthenticationKeyAsync(MasterAccountKey, SubAccountCode, null);
        }
        
        /// <remarks/>
        public void GetSubAccountAuthenticationKeyAsync(string MasterAccountKey, string SubAccountCode, object userState) {
            if ((this.GetSubAccountAuthenticationKeyOperationCompleted == null)) {
                this.GetSubAccountAuthenticationKeyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSubAccountAuthenticationKeyOperationCompleted);
            }
            this.InvokeAsync("GetSubAccountAuthenticationKey", new object[] {
                        MasterAccountKey,
                        SubAccountCode}, this.GetSubAccountAuthenticationKeyOperationCompleted, userState);
        }
        
        private void OnGetSubAccountAuthenticationKeyOperationCompleted(object arg) {
            if ((this.GetSubAccountAuthenticationKeyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSubAccountAuthenticationKeyCompleted(this, new GetSubAccountAuthenticationKeyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.galtero.com/webservices2.3/GetComment", RequestNamespace="https://api.galtero.com/webservices2.3", ResponseNamespace="https://api.galtero.com/webservices2.3", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public objMarketText GetComment() {
            object[] results = this.Invoke("GetComment", new object[0]);
            return ((objMarketText)(results[0]));
        }
        
        /// <remarks/>
        public void GetCommentAsync() {
            this.GetCommentAsync(null);
        }
        
        /// <remarks/>
        public void GetCommentAsync(object userState) {
            if ((this.GetCommentOperationCompleted == null)) {
                this.GetCommentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCommentOperationCompleted);
            }
            this.InvokeAsync("GetComment", new object[0], this.GetCommentOperationCompleted, userState);
        }
        
        private void OnGetCommentOperationCompleted(object arg) {
            if ((this.GetCommentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCommentCompleted(this, new GetCommentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.galtero.com/webservices2.3/GetNews", RequestNamespace="https://api.galtero.com/webservices2.3", ResponseNamespace="https://api.galtero.com/webservices2.3", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public objMarketText GetNews() {
            object[] results = this.Invoke("GetNews", new object[0]);
            return ((objMarketText)(results[0]));
        }
        
        /// <remarks/>
        public void GetNewsAsync() {
            this.GetNewsAsync(null);
        }
        
        /// <remarks/>
        public void GetNewsAsync(object userState) {
            if ((this.GetNewsOperationCompleted == null)) {
                this.GetNewsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNewsOperationCompleted);
            }
            this.InvokeAsync("GetNews", new object[0], this.GetNewsOperationCompleted, userState);
        }
        
        private void OnGetNewsOperationCompleted(object arg) {
            if ((this.GetNewsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetNewsCompleted(this, new GetNewsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("https://api.galtero.com/webservices2.3/GetAccountObject", RequestNamespace="https://api.galtero.com/webservices2.3", ResponseNamespace="https://api.galtero.com/webservices2.3", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public objAccount GetAccountObject(string UserID, string PWD, string Brand, string Notes) {
            object[] results = this.Invoke("GetAccountObject", new object[] {
                        UserID,
                        PWD,
                        Brand,
                        Notes});
            return ((objAccount)(results[0]));
        }
        
        /// <remarks/>
        public void GetAccountObjectAsync(string UserID, string PWD, string Brand, string Notes) {
            this.GetAccountObjectAsync(UserID, PWD, Brand, Notes, null);
        }
        
        /// <remarks/>
        public void GetAccountObjectAsync(string UserID, string PWD, string Brand, string Notes, object userState) {
            if ((this.GetAccountObjectOperationCompleted == null)) {
                this.GetAccountObjectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAccountObjectOperationCompleted);
            }
            this.InvokeAsync("GetAccountObject", new object[] {
                        UserID,
                        PWD,
                        Brand,
                        Notes}, this.GetAccountObjectOperationCompleted, userState);
        }
        
        private void OnGetAccountObjectOperationCompleted(object arg) {
            if ((this.GetAccountObjectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAccountObjectCompleted(this, new GetAccountObjectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
}
