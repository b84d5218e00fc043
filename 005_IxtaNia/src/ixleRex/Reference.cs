#pragma warning disable 1591

namespace IxtaNia.ixleRex {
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
    [System.Web.Services.WebServiceBindingAttribute(Name="ReportingServicesSoapBinding", Namespace="https://reports.example/report/services/ReportingServices")]
    public class ReportingService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback TransactionReportOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProfileUpdateReportOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public ReportingService() {
            this.Url = global::IxtaNia.Properties.Settings.Default.IxtaNia_ixleRex_ReportingService;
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
        public event TransactionReportCompletedEventHandler TransactionReportCompleted;
        
        /// <remarks/>
        public event ProfileUpdateReportCompletedEventHandler ProfileUpdateReportCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("TransactionReport", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute(Namespace="urn:ReportingProcess")]
        public TransactionReportResult TransactionReport([System.Xml.Serialization.XmlElementAttribute(Namespace="urn:ReportingProcess")] TransactionReportInfo TransactionReportInfo) {
            object[] results = this.Invoke("TransactionReport", new object[] {
                        TransactionReportInfo});
            return ((TransactionReportResult)(results[0]));
        }
        
        /// <remarks/>
        public void TransactionReportAsync(TransactionReportInfo TransactionReportInfo) {
            this.TransactionReportAsync(TransactionReportInfo, null);
        }
        
        /// <remarks/>
        public void TransactionReportAsync(TransactionReportInfo TransactionReportInfo, object userState) {
            if ((this.TransactionReportOperationCompleted == null)) {
                this.TransactionReportOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTransactionReportOperationCompleted);
            }
            this.InvokeAsync("TransactionReport", new object[] {
                        TransactionReportInfo}, this.TransactionReportOperationCompleted, userState);
        }
        
        private void OnTransactionReportOperationCompleted(object arg) {
            if ((this.TransactionReportCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TransactionReportCompleted(this, new TransactionReportCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("ProfileUpdateReport", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute(Namespace="urn:ReportingProcess")]
        public ProfileUpdateReportResult ProfileUpdateReport([System.Xml.Serialization.XmlElementAttribute(Namespace="urn:ReportingProcess")] ProfileUpdateReportInfo ProfileUpdateReportInfo) {
            object[] results = this.Invoke("ProfileUpdateReport", new object[] {
                        ProfileUpdateReportInfo});
            return ((ProfileUpdateReportResult)(results[0]));
        }
        
        /// <remarks/>
        public void ProfileUpdateReportAsync(ProfileUpdateReportInfo ProfileUpdateReportInfo) {
            this.ProfileUpdateReportAsync(ProfileUpdateReportInfo, null);
        }
        
        /// <remarks/>
        public void ProfileUpdateReportAsync(ProfileUpdateReportInfo ProfileUpdateReportInfo, object userState) {
            if ((this.ProfileUpdateReportOperationCompleted == null)) {
                this.ProfileUpdateReportOperationCompleted = new System.Threading.SendOrPostCallback(this.OnProfileUpdateReportOperationCompleted);
            }
            this.InvokeAsync("ProfileUpdateReport", new object[] {
                        ProfileUpdateReportInfo}, this.ProfileUpdateReportOperationCompleted, userState);
        }
        
        private void OnProfileUpdateReportOperationCompleted(object arg) {
            if ((this.ProfileUpdateReportCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ProfileUpdateReportCompleted(this, new ProfileUpdateReportCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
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

namespace IxtaNia.ixleRex {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ReportingProcess")]
    public class TransactionReportInfo {
        
        private string accountkeyField;
        
        private string sessionkeyField;
        
        private string subidField;
        
        private LimitToDate startdateField;
        
        private LimitToDate enddateField;
        
        private LimitToCards cardtypesField;
        
        private LimitToTransTypes transactiontypesField;
        
        private int limitbycardField;
        
        private int limitbytranstypesField;
        
        private int childsubidsField;
        
        private int acceptedField;
        
        private int declinedField;
        
        private int testField;
        
        private int initialField;
        
        private int recurringField;
        
        private int recurringonlyField;
        
        private int recurringretriesField;
        
        private int sortField;
        
        private int maxrowsField;
        
        private int startrowField;
        
        private int numrowsField;
        
        private string currencyField;
        
        /// <remarks/>
        public string accountkey {
            get {
                return this.accountkeyField;
            }
            set {
                this.accountkeyField = value;
            }
        }
        
        /// <remarks/>
        public string sessionkey {
            get {
                return this.sessionkeyField;
            }
            set {
                this.sessionkeyField = value;
            }
        }
        
        /// <remarks/>
        public string subid {
            get {
                return this.subidField;
            }
            set {
                this.subidField = value;
            }
        }
        
        /// <remarks/>
        public LimitToDate startdate {
            get {
                return this.startdateField;
            }
            set {
                this.startdateField = value;
            }
        }
        
        /// <remarks/>
        public LimitToDate enddate {
            get {
                return this.enddateField;
            }
            set {
                this.enddateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public LimitToCards cardtypes {
            get {
                return this.cardtypesField;
            }
            set {
                this.cardtypesField = value;
            }
        }
        
        /// <remarks/>
        public LimitToTransTypes transactiontypes {
            get {
                return this.transactiontypesField;
            }
            set {
                this.transactiontypesField = value;
            }
        }
        
        /// <remarks/>
        public int limitbycard {
            get {
                return this.limitbycardField;
            }
            set {
                this.limitbycardField = value;
            }
        }
        
        /// <remarks/>
        public int limitbytranstypes {
            get {
                return this.limitbytranstypesField;
            }
            set {
                this.limitbytranstypesField = value;
            }
        }
        
        /// <remarks/>
        public int childsubids {
            get {
                return this.childsubidsField;
            }
            set {
                this.childsubidsField = value;
            }
        }
        
        /// <remarks/>
        public int accepted {
            get {
                return this.acceptedField;
            }
            set {
                this.acceptedField = value;
            }
        }
        
        /// <remarks/>
        public int declined {
            get {
                return this.declinedField;
            }
            set {
                this.declinedField = value;
            }
        }
        
        /// <remarks/>
        public int test {
            get {
                return this.testField;
            }
            set {
                this.testField = value;
            }
        }
        
        /// <remarks/>
        public int initial {
            get {
                return this.initialField;
            }
            set {
                this.initialField = value;
            }
        }
        
        /// <remarks/>
        public int recurring {
            get {
                return this.recurringField;
            }
            set {
                this.recurringField = value;
            }
        }
        
        /// <remarks/>
        public int recurringonly {
            get {
                return this.recurringonlyField;
            }
            set {
                this.recurringonlyField = value;
            }
        }
        
        /// <remarks/>
        public int recurringretries {
            get {
                return this.recurringretriesField;
            }
            set {
                this.recurringretriesField = value;
            }
        }
        
        /// <remarks/>
        public int sort {
            get {
                return this.sortField;
            }
            set {
                this.sortField = value;
            }
        }
        
        /// <remarks/>
        public int maxrows {
            get {
                return this.maxrowsField;
            }
            set {
                this.maxrowsField = value;
            }
        }
        
        /// <remarks/>
        public int startrow {
            get {
                return this.startrowField;
            }
            set {
                this.startrowField = value;
            }
        }
        
        /// <remarks/>
        public int numrows {
            get {
                return this.numrowsField;
            }
            set {
                this.numrowsField = value;
            }
        }
        
        /// <remarks/>
        public string currency {
            get {
                return this.currencyField;
            }
            set {
                this.currencyField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ReportingProcess")]
    public class LimitToDate {
        
        private int monthField;
        
        private int dayField;
        
        private int yearField;
        
        private int hourField;
        
        private int minuteField;
        
        private int secondField;
        
        private string ampmField;
        
        /// <remarks/>
        public int month {
            get {
                return this.monthField;
            }
            set {
                this.monthField = value;
            }
        }
        
        /// <remarks/>
        public int day {
            get {
                return this.dayField;
            }
            set {
                this.dayField = value;
            }
        }
        
        /// <remarks/>
        public int year {
            get {
                return this.yearField;
            }
            set {
                this.yearField = value;
            }
        }
        
        /// <remarks/>
        public int hour {
            get {
                return this.hourField;
            }
            set {
                this.hourField = value;
            }
        }
        
        /// <remarks/>
        public int minute {
            get {
                return this.minuteField;
            }
            set {
                this.minuteField = value;
            }
        }
        
        /// <remarks/>
        public int second {
            get {
                return this.secondField;
            }
            set {
                this.secondField = value;
            }
        }
        
        /// <remarks/>
        public string ampm {
            get {
                return this.ampmField;
            }
            set {
                this.ampmField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ReportingProcess")]
    public class LimitToTransTypes {
        
        private int ccpreauthsField;
        
        private int ccpostauthsalesField;
        
        private int ccvoidsField;
        
        private int ccrefundsField;
        
        private int ccchargebacksField;
        
        private int achpreauthsField;
        
        private int achsettlementsField;
        
        private int achreturnsField;
        
        private int achnocsField;
        
        private int achvoidsField;
        
        private int achcreditsauthField;
        
        private int achcreditsmerchantdebitField;
        
        private int achcreditsdebitreturnField;
        
        private int achcreditsmerchantsettleField;
        
        private int achcreditspaymentsettleField;
        
        private int achcreditsreturnField;
        
        private int debitsalesField;
        
        private int debitrefundsField;
        
        private int achlatereturnsField;
        
        private int extachpreauthsField;
        
        private int extachsettlementsField;
        
        private int extachreturnsField;
        
        private int extachnocsField;
        
        private int extachvoidsField;
        
        private int extachcreditsauthField;
        
        private int extachcreditssettleField;
        
        private int extachcreditsreturnField;
        
        private int extachck21_authField;
        
        private int extachck21_voidField;
        
        private int extachck21_returnField;
        
        private int verficationField;
        
        private int ccincrementalField;
        
        private int ccreversalField;
        
        /// <remarks/>
        public int ccpreauths {
            get {
                return this.ccpreauthsField;
            }
            set {
                this.ccpreauthsField = value;
            }
        }
        
        /// <remarks/>
        public int ccpostauthsales {
            get {
                return this.ccpostauthsalesField;
            }
            set {
                this.ccpostauthsalesField = value;
            }
        }
        
        /// <remarks/>
        public int ccvoids {
            get {
                return this.ccvoidsField;
            }
            set {
                this.ccvoidsField = value;
            }
        }
        
        /// <remarks/>
        public int ccrefunds {
            get {
                return this.ccrefundsField;
            }
            set {
                this.ccrefundsField = value;
            }
        }
        
        /// <remarks/>
        public int ccchargebacks {
            get {
                return this.ccchargebacksField;
            }
            set {
                this.ccchargebacksField = value;
            }
        }
        
        /// <remarks/>
        public int achpreauths {
            get {
                return this.achpreauthsField;
            }
            set {
                this.achpreauthsField = value;
            }
        }
        
        /// <remarks/>
        public int achsettlements {
            get {
                return this.achsettlementsField;
            }
            set {
                this.achsettlementsField = value;
            }
        }
        
        /// <remarks/>
        public int achreturns {
            get {
                return this.achreturnsField;
            }
            set {
                this.achreturnsField = value;
            }
        }
        
        /// <remarks/>
        public int achnocs {
            get {
                return this.achnocsField;
            }
            set {
                this.achnocsField = value;
            }
        }
        
        /// <remarks/>
        public int achvoids {
            get {
                return this.achvoidsField;
            }
            set {
                this.achvoidsField = value;
            }
        }
        
        /// <remarks/>
        public int achcreditsauth {
            get {
                return this.achcreditsauthField;
            }
            set {
                this.achcreditsauthField = value;
            }
        }
        
        /// <remarks/>
        public int achcreditsmerchantdebit {
            get {
                return this.achcreditsmerchantdebitField;
            }
            set {
                this.achcreditsmerchantdebitField = value;
            }
        }
        
        /// <remarks/>
        public int achcreditsdebitreturn {
            get {
                return this.achcreditsdebitreturnField;
            }
            set {
                this.achcreditsdebitreturnField = value;
            }
        }
        
        /// <remarks/>
        public int achcreditsmerchantsettle {
            get {
                return this.achcreditsmerchantsettleField;
            }
            set {
                this.achcreditsmerchantsettleField = value;
            }
        }
        
        /// <remarks/>
        public int achcreditspaymentsettle {
            get {
                return this.achcreditspaymentsettleField;
            }
            set {
                this.achcreditspaymentsettleField = value;
            }
        }
        
        /// <remarks/>
        public int achcreditsreturn {
            get {
                return this.achcreditsreturnField;
            }
            set {
                this.achcreditsreturnField = value;
            }
        }
        
        /// <remarks/>
        public int debitsales {
            get {
                return this.debitsalesField;
            }
            set {
                this.debitsalesField = value;
            }
        }
        
        /// <remarks/>
        public int debitrefunds {
            get {
                return this.debitrefundsField;
            }
            set {
                this.debitrefundsField = value;
            }
        }
        
        /// <remarks/>
        public int achlatereturns {
            get {
                return this.achlatereturnsField;
            }
            set {
                this.achlatereturnsField = value;
            }
        }
        
        /// <remarks/>
        public int extachpreauths {
            get {
                return this.extachpreauthsField;
            }
            set {
                this.extachpreauthsField = value;
            }
        }
        
        /// <remarks/>
        public int extachsettlements {
            get {
                return this.extachsettlementsField;
            }
            set {
                this.extachsettlementsField = value;
            }
        }
        
        /// <remarks/>
        public int extachreturns {
            get {
                return this.extachreturnsField;
            }
            set {
                this.extachreturnsField = value;
            }
        }
        
        /// <remarks/>
        public int extachnocs {
            get {
                return this.extachnocsField;
            }
            set {
                this.extachnocsField = value;
            }
        }
        
        /// <remarks/>
        public int extachvoids {
            get {
                return this.extachvoidsField;
            }
            set {
                this.extachvoidsField = value;
            }
        }
        
        /// <remarks/>
        public int extachcreditsauth {
            get {
                return this.extachcreditsauthField;
            }
            set {
                this.extachcreditsauthField = value;
            }
        }
        
        /// <remarks/>
        public int extachcreditssettle {
            get {
                return this.extachcreditssettleField;
            }
            set {
                this.extachcreditssettleField = value;
            }
        }
        
        /// <remarks/>
        public int extachcreditsreturn {
            get {
                return this.extachcreditsreturnField;
            }
            set {
                this.extachcreditsreturnField = value;
            }
        }
        
        /// <remarks/>
        public int extachck21_auth {
            get {
                return this.extachck21_authField;
            }
            set {
                this.extachck21_authField = value;
            }
        }
        
        /// <remarks/>
        public int extachck21_void {
            get {
                return this.extachck21_voidField;
            }
            set {
                this.extachck21_voidField = value;
            }
        }
        
        /// <remarks/>
        public int extachck21_return {
            get {
                return this.extachck21_returnField;
            }
            set {
                this.extachck21_returnField = value;
            }
        }
        
        /// <remarks/>
        public int verfication {
            get {
                return this.verficationField;
            }
            set {
                this.verficationField = value;
            }
        }
        
        /// <remarks/>
        public int ccincremental {
            get {
                return this.ccincrementalField;
            }
            set {
                this.ccincrementalField = value;
            }
        }
        
        /// <remarks/>
        public int ccreversal {
            get {
                return this.ccreversalField;
            }
            set {
                this.ccreversalField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ReportingProcess")]
    public class LimitToCards {
        
        private int visaField;
        
        private int mastercardField;
        
        private int amexField;
        
        private int discovernetworkField;
        
        private int jcbField;
        
        private int dinersField;
        
        private int debitField;
        
        private int flyingjField;
        
        private int lorvalinField;
        
        private int gemoneyField;
        
        private int fleetoneField;
        
        private int fuellnkField;
        
        private int fuelmanField;
        
        private int mastercardfleetField;
        
        private int visafleetField;
        
        private int voyagerField;
        
        private int wrightexpressField;
        
        private int goodyearField;
        
        private int fordField;
        
        private int norletraField;
        
        private int servicecentralField;
        
        private int wpgiftcardField;
        
        /// <remarks/>
        public int visa {
            get {
                return this.visaField;
            }
            set {
                this.visaField = value;
            }
        }
        
        /// <remarks/>
        public int mastercard {
            get {
                return this.mastercardField;
            }
            set {
                this.mastercardField = value;
            }
        }
        
        /// <remarks/>
        public int amex {
            get {
                return this.amexField;
            }
            set {
                this.amexField = value;
            }
        }
        
        /// <remarks/>
        public int discovernetwork {
            get {
                return this.discovernetworkField;
            }
            set {
                this.discovernetworkField = value;
            }
        }
        
        /// <remarks/>
        public int jcb {
            get {
                return this.jcbField;
            }
            set {
                this.jcbField = value;
            }
        }
        
        /// <remarks/>
        public int diners {
            get {
                return this.dinersField;
            }
            set {
                this.dinersField = value;
            }
        }
        
        /// <remarks/>
        public int debit {
            get {
                return this.debitField;
            }
            set {
                this.debitField = value;
            }
        }
        
        /// <remarks/>
        public int flyingj {
            get {
                return this.flyingjField;
            }
            set {
                this.flyingjField = value;
            }
        }
        
        /// <remarks/>
        public int lorvalin {
            get {
                return this.lorvalinField;
            }
            set {
                this.lorvalinField = value;
            }
        }
        
        /// <remarks/>
        public int gemoney {
            get {
                return this.gemoneyField;
            }
            set {
                this.gemoneyField = value;
            }
        }
        
        /// <remarks/>
        public int fleetone {
            get {
                return this.fleetoneField;
            }
            set {
                this.fleetoneField = value;
            }
        }
        
        /// <remarks/>
        public int fuellnk {
            get {
                return this.fuellnkField;
            }
            set {
                this.fuellnkField = value;
            }
        }
        
        /// <remarks/>
        public int fuelman {
            get {
                return this.fuelmanField;
            }
            set {
                this.fuelmanField = value;
            }
        }
        
        /// <remarks/>
        public int mastercardfleet {
            get {
                return this.mastercardfleetField;
            }
            set {
                this.mastercardfleetField = value;
            }
        }
        
        /// <remarks/>
        public int visafleet {
            get {
                return this.visafleetField;
            }
            set {
                this.visafleetField = value;
            }
        }
        
        /// <remarks/>
        public int voyager {
            get {
                return this.voyagerField;
            }
            set {
                this.voyagerField = value;
            }
        }
        
        /// <remarks/>
        public int wrightexpress {
            get {
                return this.wrightexpressField;
            }
            set {
                this.wrightexpressField = value;
            }
        }
        
        /// <remarks/>
        public int goodyear {
            get {
                return this.goodyearField;
            }
            set {
                this.goodyearField = value;
            }
        }
        
        /// <remarks/>
        public int ford {
            get {
                return this.fordField;
            }
            set {
                this.fordField = value;
            }
        }
        
        /// <remarks/>
        public int norletra {
            get {
                return this.norletraField;
            }
            set {
                this.norletraField = value;
            }
        }
        
        /// <remarks/>
        public int servicecentral {
            get {
                return this.servicecentralField;
            }
            set {
                this.servicecentralField = value;
            }
        }
        
        /// <remarks/>
        public int wpgiftcard {
            get {
                return this.wpgiftcardField;
            }
            set {
                this.wpgiftcardField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ReportingProcess")]
    public class TransactionReportResult {
        
        private System.Xml.XmlElement transactionReportDetailsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Xml.XmlElement TransactionReportDetails {
            get {
                return this.transactionReportDetailsField;
            }
            set {
                this.transactionReportDetailsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ReportingProcess")]
    public class ProfileUpdateReportInfo {
        
        private string accountkeyField;
        
        private string sessionkeyField;
        
        private string merchantpinField;
        
        private int previousdaysField;
        
        private string subidField;
        
        private int includesubidsField;
        
        /// <remarks/>
        public string accountkey {
            get {
                return this.accountkeyField;
            }
            set {
                this.accountkeyField = value;
            }
        }
        
        /// <remarks/>
        public string sessionkey {
            get {
                return this.sessionkeyField;
            }
            set {
                this.sessionkeyField = value;
            }
        }
        
        /// <remarks/>
        public string merchantpin {
            get {
                return this.merchantpinField;
            }
            set {
                this.merchantpinField = value;
            }
        }
        
        /// <remarks/>
        public int previousdays {
            get {
                return this.previousdaysField;
            }
            set {
                this.previousdaysField = value;
            }
        }
        
        /// <remarks/>
        public string subid {
            get {
                return this.subidField;
            }
            set {
                this.subidField = value;
            }
        }
        
        /// <remarks/>
        public int includesubids {
            get {
                return this.includesubidsField;
            }
            set {
                this.includesubidsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ReportingProcess")]
    public class ProfileUpdateReportResult {
        
        private System.Xml.XmlElement profileUpdateReportDetailsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Xml.XmlElement ProfileUpdateReportDetails {
            get {
                return this.profileUpdateReportDetailsField;
            }
            set {
                this.profileUpdateReportDetailsField = value;
            }
        }
    }
}
