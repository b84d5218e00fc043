#pragma warning disable 1591

namespace IxtaNia.com.talmetro.trans {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="UIDLLServicesSoapBinding", Namespace="urn:UIDLLAdminService")]
    public partial class UIDLLService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback applicationSearchOperationCompleted;
        
        private System.Threading.SendOrPostCallback creditApplicationsOperationCompleted;
        
        private System.Threading.SendOrPostCallback endOfDayDetails3OperationCompleted;
        
        private System.Threading.SendOrPostCallback endOfDaySummary3OperationCompleted;
        
        private System.Threading.SendOrPostCallback loadAvailableProductOperationCompleted;
        
        private System.Threading.SendOrPostCallback loadCardidOperationCompleted;
        
        private System.Threading.SendOrPostCallback loadMerchantInfo3OperationCompleted;
        
        private System.Threading.SendOrPostCallback loadProductFmOperationCompleted;
        
        private System.Threading.SendOrPostCallback loadShowDocumentOperationCompleted;
        
        private System.Threading.SendOrPostCallback loanOpenApplicationsOperationCompleted;
        
        private System.Threading.SendOrPostCallback postArtifactOperationCompleted;
        
        private System.Threading.SendOrPostCallback processAmffOperationCompleted;
        
        private System.Threading.SendOrPostCallback processGardaTroOperationCompleted;
        
        private System.Threading.SendOrPostCallback sendSmsMessageOperationCompleted;
        
        private System.Threading.SendOrPostCallback uploadWorkOrderOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public UIDLLService() {
            this.Url = global::IxtaNia.Properties.Settings.Default.IxtaNia_com_talmetro_trans_UIDLLService;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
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
        public event applicationSearchCompletedEventHandler applicationSearchCompleted;
        
        /// <remarks/>
        public event creditApplicationsCompletedEventHandler creditApplicationsCompleted;
        
        /// <remarks/>
        public event endOfDayDetails3CompletedEventHandler endOfDayDetails3Completed;
        
        /// <remarks/>
        public event endOfDaySummary3CompletedEventHandler endOfDaySummary3Completed;
        
        /// <remarks/>
        public event loadAvailableProductCompletedEventHandler loadAvailableProductCompleted;
        
        /// <remarks/>
        public event loadCardidCompletedEventHandler loadCardidCompleted;
        
        /// <remarks/>
        public event loadMerchantInfo3CompletedEventHandler loadMerchantInfo3Completed;
        
        /// <remarks/>
        public event loadProductFmCompletedEventHandler loadProductFmCompleted;
        
        /// <remarks/>
        public event loadShowDocumentCompletedEventHandler loadShowDocumentCompleted;
        
        /// <remarks/>
        public event loanOpenApplicationsCompletedEventHandler loanOpenApplicationsCompleted;
        
        /// <remarks/>
        public event postArtifactCompletedEventHandler postArtifactCompleted;
        
        /// <remarks/>
        public event processAmffCompletedEventHandler processAmffCompleted;
        
        /// <remarks/>
        public event processGardaTroCompletedEventHandler processGardaTroCompleted;
        
        /// <remarks/>
        public event sendSmsMessageCompletedEventHandler sendSmsMessageCompleted;
        
        /// <remarks/>
        public event uploadWorkOrderCompletedEventHandler uploadWorkOrderCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:UIDLLAdminService", ResponseNamespace="urn:UIDLLAdminService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("applicationSearchReturn", IsNullable=true)]
        public responseDetails applicationSearch([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ApplicationSearchInfo info) {
            object[] results = this.Invoke("applicationSearch", new object[] {
                        info});
            return ((responseDetails)(results[0]));
        }
        
        /// <remarks/>
        public void applicationSearchAsync(ApplicationSearchInfo info) {
            this.applicationSearchAsync(info, null);
        }
        
        /// <remarks/>
        public void applicationSearchAsync(ApplicationSearchInfo info, object userState) {
            if ((this.applicationSearchOperationCompleted == null)) {
                this.applicationSearchOperationCompleted = new System.Threading.SendOrPostCallback(this.OnapplicationSearchOperationCompleted);
            }
            this.InvokeAsync("applicationSearch", new object[] {
                        info}, this.applicationSearchOperationCompleted, userState);
        }
        
        private void OnapplicationSearchOperationCompleted(object arg) {
            if ((this.applicationSearchCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.applicationSearchCompleted(this, new applicationSearchCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:UIDLLAdminService", ResponseNamespace="urn:UIDLLAdminService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("checkOverridePinReturn", IsNullable=true)]
        public responseDetails checkOverridePin([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] OverridePinInfo info) {
            object[] results = this.Invoke("checkOverridePin", new object[] {
                        info});
            return ((responseDetails)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:UIDLLAdminService", ResponseNamespace="urn:UIDLLAdminService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("creditApplicationsReturn", IsNullable=true)]
        public responseDetails creditApplications([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] DateRangeInfo info) {
            object[] results = this.Invoke("creditApplications", new object[] {
                        info});
            return ((responseDetails)(results[0]));
        }
        
        /// <remarks/>
        public void creditApplicationsAsync(DateRangeInfo info) {
            this.creditApplicationsAsync(info, null);
        }
        
        /// <remarks/>
        public void creditApplicationsAsync(DateRangeInfo info, object userState) {
            if ((this.creditApplicationsOperationCompleted == null)) {
                this.creditApplicationsOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreditApplicationsOperationCompleted);
            }
            this.InvokeAsync("creditApplications", new object[] {
                        info}, this.creditApplicationsOperationCompleted, userState);
        }
        
        private void OncreditApplicationsOperationCompleted(object arg) {
            if ((this.creditApplicationsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.creditApplicationsCompleted(this, new creditApplicationsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:UIDLLAdminService", ResponseNamespace="urn:UIDLLAdminService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("endOfDayDetails3Return", IsNullable=true)]
        public responseDetails endOfDayDetails3([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] DateRangeInfo info) {
            object[] results = this.Invoke("endOfDayDetails3", new object[] {
                        info});
            return ((responseDetails)(results[0]));
        }
        
        /// <remarks/>
        public void endOfDayDetails3Async(DateRangeInfo info) {
            this.endOfDayDetails3Async(info, null);
        }
        
        /// <remarks/>
        public void endOfDayDetails3Async(DateRangeInfo info, object userState) {
            if ((this.endOfDayDetails3OperationCompleted == null)) {
                this.endOfDayDetails3OperationCompleted = new System.Threading.SendOrPostCallback(this.OnendOfDayDetails3OperationCompleted);
            }
            this.InvokeAsync("endOfDayDetails3", new object[] {
                        info}, this.endOfDayDetails3OperationCompleted, userState);
        }
        
        private void OnendOfDayDetails3OperationCompleted(object arg) {
            if ((this.endOfDayDetails3Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.endOfDayDetails3Completed(this, new endOfDayDetails3CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:UIDLLAdminService", ResponseNamespace="urn:UIDLLAdminService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("endOfDaySummary3Return", IsNullable=true)]
        public responseDetails endOfDaySummary3([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] DateRangeInfo info) {
            object[] results = this.Invoke("endOfDaySummary3", new object[] {
                        info});
            return ((responseDetails)(results[0]));
        }
        
        /// <remarks/>
        public void endOfDaySummary3Async(DateRangeInfo info) {
            this.endOfDaySummary3Async(info, null);
        }
        
        /// <remarks/>
        public void endOfDaySummary3Async(DateRangeInfo info, object userState) {
            if ((this.endOfDaySummary3OperationCompleted == null)) {
                this.endOfDaySummary3OperationCompleted = new System.Threading.SendOrPostCallback(this.OnendOfDaySummary3OperationCompleted);
            }
            this.InvokeAsync("endOfDaySummary3", new object[] {
                        info}, this.endOfDaySummary3OperationCompleted, userState);
        }
        
        private void OnendOfDaySummary3OperationCompleted(object arg) {
            if ((this.endOfDaySummary3Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.endOfDaySummary3Completed(this, new endOfDaySummary3CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:UIDLLAdminService", ResponseNamespace="urn:UIDLLAdminService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("loadAvailableProductReturn", IsNullable=true)]
        public responseDetails loadAvailableProduct([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ProductServicesInfo info) {
            object[] results = this.Invoke("loadAvailableProduct", new object[] {
                        info});
            return ((responseDetails)(results[0]));
        }
        
        /// <remarks/>
        public void loadAvailableProductAsync(ProductServicesInfo info) {
            this.loadAvailableProductAsync(info, null);
        }
        
        /// <remarks/>
        public void loadAvailableProductAsync(ProductServicesInfo info, object userState) {
            if ((this.loadAvailableProductOperationCompleted == null)) {
                this.loadAvailableProductOperationCompleted = new System.Threading.SendOrPostCallback(this.OnloadAvailableProductOperationCompleted);
            }
            this.InvokeAsync("loadAvailableProduct", new object[] {
                        info}, this.loadAvailableProductOperationCompleted, userState);
        }
        
        private void OnloadAvailableProductOperationCompleted(object arg) {
            if ((this.loadAvailableProductCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.loadAvailableProductCompleted(this, new loadAvailableProductCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:UIDLLAdminService", ResponseNamespace="urn:UIDLLAdminService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("loadCardidReturn", IsNullable=true)]
        public responseDetails loadCardid([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] LoadCardidInfo info) {
            object[] results = this.Invoke("loadCardid", new object[] {
                        info});
            return ((responseDetails)(results[0]));
        }
        
        /// <remarks/>
        public void loadCardidAsync(LoadCardidInfo info) {
            this.loadCardidAsync(info, null);
        }
        
        /// <remarks/>
        public void loadCardidAsync(LoadCardidInfo info, object userState) {
            if ((this.loadCardidOperationCompleted == null)) {
                this.loadCardidOperationCompleted = new System.Threading.SendOrPostCallback(this.OnloadCardidOperationCompleted);
            }
            this.InvokeAsync("loadCardid", new object[] {
                        info}, this.loadCardidOperationCompleted, userState);
        }
        
        private void OnloadCardidOperationCompleted(object arg) {
            if ((this.loadCardidCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.loadCardidCompleted(this, new loadCardidCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:UIDLLAdminService", ResponseNamespace="urn:UIDLLAdminService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("loadEsignAgreeReturn", IsNullable=true)]
        public responseDetails loadEsignAgree([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] DocumentInfo info) {
            object[] results = this.Invoke("loadEsignAgree", new object[] {
                        info});
            return ((responseDetails)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:UIDLLAdminService", ResponseNamespace="urn:UIDLLAdminService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("loadLocationReturn", IsNullable=true)]
        public responseDetails loadLocation([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] MerchantInfo info) {
            object[] results = this.Invoke("loadLocation", new object[] {
                        info});
            return ((responseDetails)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:UIDLLAdminService", ResponseNamespace="urn:UIDLLAdminService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("loadMerchantInfo3Return", IsNullable=true)]
        public responseDetails loadMerchantInfo3([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] MerchantInfo info) {
            object[] results = this.Invoke("loadMerchantInfo3", new object[] {
                        info});
            return ((responseDetails)(results[0]));
        }
        
        /// <remarks/>
        public void loadMerchantInfo3Async(MerchantInfo info) {
            this.loadMerchantInfo3Async(info, null);
        }
        
        /// <remarks/>
        public void loadMerchantInfo3Async(MerchantInfo info, object userState) {
            if ((this.loadMerchantInfo3OperationCompleted == null)) {
                this.loadMerchantInfo3OperationCompleted = new System.Threading.SendOrPostCallback(this.OnloadMerchantInfo3OperationCompleted);
            }
            this.InvokeAsync("loadMerchantInfo3", new object[] {
                        info}, this.loadMerchantInfo3OperationCompleted, userState);
        }
        
        private void OnloadMerchantInfo3OperationCompleted(object arg) {
            if ((this.loadMerchantInfo3Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.loadMerchantInfo3Completed(this, new loadMerchantInfo3CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:UIDLLAdminService", ResponseNamespace="urn:UIDLLAdminService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("loadProductFmReturn", IsNullable=true)]
        public responseDetails loadProductFm([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ProductServicesInfo info) {
            object[] results = this.Invoke("loadProductFm", new object[] {
                        info});
            return ((responseDetails)(results[0]));
        }
        
        /// <remarks/>
        public void loadProductFmAsync(ProductServicesInfo info) {
            this.loadProductFmAsync(info, null);
        }
        
        /// <remarks/>
        public void loadProductFmAsync(ProductServicesInfo info, object userState) {
            if ((this.loadProductFmOperationCompleted == null)) {
                this.loadProductFmOperationCompleted = new System.Threading.SendOrPostCallback(this.OnloadProductFmOperationCompleted);
            }
            this.InvokeAsync("loadProductFm", new object[] {
                        info}, this.loadProductFmOperationCompleted, userState);
        }
        
        private void OnloadProductFmOperationCompleted(object arg) {
            if ((this.loadProductFmCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.loadProductFmCompleted(this, new loadProductFmCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:UIDLLAdminService", ResponseNamespace="urn:UIDLLAdminService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("loadShowDocumentReturn", IsNullable=true)]
        public responseDetails loadShowDocument([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] DocumentInfo info) {
            object[] results = this.Invoke("loadShowDocument", new object[] {
                        info});
            return ((responseDetails)(results[0]));
        }
        
        /// <remarks/>
        public void loadShowDocumentAsync(DocumentInfo info) {
            this.loadShowDocumentAsync(info, null);
        }
        
        /// <remarks/>
        public void loadShowDocumentAsync(DocumentInfo info, object userState) {
            if ((this.loadShowDocumentOperationCompleted == null)) {
                this.loadShowDocumentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnloadShowDocumentOperationCompleted);
            }
            this.InvokeAsync("loadShowDocument", new object[] {
                        info}, this.loadShowDocumentOperationCompleted, userState);
        }
        
        private void OnloadShowDocumentOperationCompleted(object arg) {
            if ((this.loadShowDocumentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.loadShowDocumentCompleted(this, new loadShowDocumentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:UIDLLAdminService", ResponseNamespace="urn:UIDLLAdminService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("loanOpenApplicationsReturn", IsNullable=true)]
        public responseDetails loanOpenApplications([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] MerchantInfo info) {
            object[] results = this.Invoke("loanOpenApplications", new object[] {
                        info});
            return ((responseDetails)(results[0]));
        }
        
        /// <remarks/>
        public void loanOpenApplicationsAsync(MerchantInfo info) {
            this.loanOpenApplicationsAsync(info, null);
        }
        
        /// <remarks/>
        public void loanOpenApplicationsAsync(MerchantInfo info, object userState) {
            if ((this.loanOpenApplicationsOperationCompleted == null)) {
                this.loanOpenApplicationsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnloanOpenApplicationsOperationCompleted);
            }
            this.InvokeAsync("loanOpenApplications", new object[] {
                        info}, this.loanOpenApplicationsOperationCompleted, userState);
        }
        
        private void OnloanOpenApplicationsOperationCompleted(object arg) {
            if ((this.loanOpenApplicationsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.loanOpenApplicationsCompleted(this, new loanOpenApplicationsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:UIDLLAdminService", ResponseNamespace="urn:UIDLLAdminService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("postArtifactReturn", IsNullable=true)]
        public responseDetails postArtifact([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] PostArtifactInfo info) {
            object[] results = this.Invoke("postArtifact", new object[] {
                        info});
            return ((responseDetails)(results[0]));
        }
        
        /// <remarks/>
        public void postArtifactAsync(PostArtifactInfo info) {
            this.postArtifactAsync(info, null);
        }
        
        /// <remarks/>
        public void postArtifactAsync(PostArtifactInfo info, object userState) {
            if ((this.postArtifactOperationCompleted == null)) {
                this.postArtifactOperationCompleted = new System.Threading.SendOrPostCallback(this.OnpostArtifactOperationCompleted);
            }
            this.InvokeAsync("postArtifact", new object[] {
                        info}, this.postArtifactOperationCompleted, userState);
        }
        
        private void OnpostArtifactOperationCompleted(object arg) {
            if ((this.postArtifactCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.postArtifactCompleted(this, new postArtifactCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:UIDLLAdminService", ResponseNamespace="urn:UIDLLAdminService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("processAmffReturn", IsNullable=true)]
        public responseDetails processAmff([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ApiInfo info) {
            object[] results = this.Invoke("processAmff", new object[] {
                        info});
            return ((responseDetails)(results[0]));
        }
        
        /// <remarks/>
        public void processAmffAsync(ApiInfo info) {
            this.processAmffAsync(info, null);
        }
        
        /// <remarks/>
        public void processAmffAsync(ApiInfo info, object userState) {
            if ((this.processAmffOperationCompleted == null)) {
                this.processAmffOperationCompleted = new System.Threading.SendOrPostCallback(this.OnprocessAmffOperationCompleted);
            }
            this.InvokeAsync("processAmff", new object[] {
                        info}, this.processAmffOperationCompleted, userState);
        }
        
        private void OnprocessAmffOperationCompleted(object arg) {
            if ((this.processAmffCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.processAmffCompleted(this, new processAmffCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:UIDLLAdminService", ResponseNamespace="urn:UIDLLAdminService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("processGardaTroReturn", IsNullable=true)]
        public responseDetails processGardaTro([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ApiInfo info) {
            object[] results = this.Invoke("processGardaTro", new object[] {
                        info});
            return ((responseDetails)(results[0]));
        }
        
        /// <remarks/>
        public void processGardaTroAsync(ApiInfo info) {
            this.processGardaTroAsync(info, null);
        }
        
        /// <remarks/>
        public void processGardaTroAsync(ApiInfo info, object userState) {
            if ((this.processGardaTroOperationCompleted == null)) {
                this.processGardaTroOperationCompleted = new System.Threading.SendOrPostCallback(this.OnprocessGardaTroOperationCompleted);
            }
            this.InvokeAsync("processGardaTro", new object[] {
                        info}, this.processGardaTroOperationCompleted, userState);
        }
        
        private void OnprocessGardaTroOperationCompleted(object arg) {
            if ((this.processGardaTroCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.processGardaTroCompleted(this, new processGardaTroCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:UIDLLAdminService", ResponseNamespace="urn:UIDLLAdminService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("sendSmsMessageReturn", IsNullable=true)]
        public responseDetails sendSmsMessage([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] PhoneMessageInfo info) {
            object[] results = this.Invoke("sendSmsMessage", new object[] {
                        info});
            return ((responseDetails)(results[0]));
        }
        
        /// <remarks/>
        public void sendSmsMessageAsync(PhoneMessageInfo info) {
            this.sendSmsMessageAsync(info, null);
        }
        
        /// <remarks/>
        public void sendSmsMessageAsync(PhoneMessageInfo info, object userState) {
            if ((this.sendSmsMessageOperationCompleted == null)) {
                this.sendSmsMessageOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsendSmsMessageOperationCompleted);
            }
            this.InvokeAsync("sendSmsMessage", new object[] {
                        info}, this.sendSmsMessageOperationCompleted, userState);
        }
        
        private void OnsendSmsMessageOperationCompleted(object arg) {
            if ((this.sendSmsMessageCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sendSmsMessageCompleted(this, new sendSmsMessageCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:UIDLLAdminService", ResponseNamespace="urn:UIDLLAdminService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("updateMemberTermsReturn", IsNullable=true)]
        public responseDetails updateMemberTerms([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] MemberTermsInfo info) {
            object[] results = this.Invoke("updateMemberTerms", new object[] {
                        info});
            return ((responseDetails)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:UIDLLAdminService", ResponseNamespace="urn:UIDLLAdminService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("updateSignReturn", IsNullable=true)]
        public responseDetails updateSign([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] UpdateDocumentInfo info) {
            object[] results = this.Invoke("updateSign", new object[] {
                        info});
            return ((responseDetails)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:UIDLLAdminService", ResponseNamespace="urn:UIDLLAdminService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("uploadWorkOrderReturn", IsNullable=true)]
        public responseDetails uploadWorkOrder([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] WorkOrderInfo info) {
            object[] results = this.Invoke("uploadWorkOrder", new object[] {
                        info});
            return ((responseDetails)(results[0]));
        }
        
        /// <remarks/>
        public void uploadWorkOrderAsync(WorkOrderInfo info) {
            this.uploadWorkOrderAsync(info, null);
        }
        
        /// <remarks/>
        public void uploadWorkOrderAsync(WorkOrderInfo info, object userState) {
            if ((this.uploadWorkOrderOperationCompleted == null)) {
                this.uploadWorkOrderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnuploadWorkOrderOperationCompleted);
            }
            this.InvokeAsync("uploadWorkOrder", new object[] {
                        info}, this.uploadWorkOrderOperationCompleted, userState);
        }
        
        private void OnuploadWorkOrderOperationCompleted(object arg) {
            if ((this.uploadWorkOrderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.uploadWorkOrderCompleted(this, new uploadWorkOrderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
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

#pragma warning restore 1591
