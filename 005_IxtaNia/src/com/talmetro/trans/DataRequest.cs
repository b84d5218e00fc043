namespace IxtaNia.com.talmetro.trans {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:UIDLLAdminService")]
    public partial class MobileUpgradeInfo {
        
        private string acctidField;
        
        private string fieldsalespinField;
        
        private string merchantpinField;
        
        private string notesField;
        
        private string approvedbyField;
        
        /// <remarks/>
        public string acctid {
            get {
                return this.acctidField;
            }
            set {
                this.acctidField = value;
            }
        }
        
        /// <remarks/>
        public string fieldsalespin {
            get {
                return this.fieldsalespinField;
            }
            set {
                this.fieldsalespinField = value;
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
        public string notes {
            get {
                return this.notesField;
            }
            set {
                this.notesField = value;
            }
        }
        
        /// <remarks/>
        public string approvedby {
            get {
                return this.approvedbyField;
            }
            set {
                this.approvedbyField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:UIDLLAdminService")]
    public partial class MemberTermsInfo {
        
        private string acctidField;
        
        private string subidField;
        
        private string memberidField;
        
        private string phoneField;
        
        private string emailField;
        
        private string fmtermsidField;
        
        private string fmtermsdateField;
        
        private string loyaltytermsidField;
        
        private string loyaltytermsdateField;
        
        private string idcheckedField;
        
        private string customertypeField;
        
        /// <remarks/>
        public string acctid {
            get {
                return this.acctidField;
            }
            set {
                this.acctidField = value;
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
        public string memberid {
            get {
                return this.memberidField;
            }
            set {
                this.memberidField = value;
            }
        }
        
        /// <remarks/>
        public string phone {
            get {
                return this.phoneField;
            }
            set {
                this.phoneField = value;
            }
        }
        
        /// <remarks/>
        public string email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }
        
        /// <remarks/>
        public string fmtermsid {
            get {
                return this.fmtermsidField;
            }
            set {
                this.fmtermsidField = value;
            }
        }
        
        /// <remarks/>
        public string fmtermsdate {
            get {
                return this.fmtermsdateField;
            }
            set {
                this.fmtermsdateField = value;
            }
        }
        
        /// <remarks/>
        public string loyaltytermsid {
            get {
                return this.loyaltytermsidField;
            }
            set {
                this.loyaltytermsidField = value;
            }
        }
        
        /// <remarks/>
        public string loyaltytermsdate {
            get {
                return this.loyaltytermsdateField;
            }
            set {
                this.loyaltytermsdateField = value;
            }
        }
        
        /// <remarks/>
        public string idchecked {
            get {
                return this.idcheckedField;
            }
            set {
                this.idcheckedField = value;
            }
        }
        
        /// <remarks/>
        public string customertype {
            get {
                return this.customertypeField;
            }
            set {
                this.customertypeField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:UIDLLAdminService")]
    public partial class DashboardLocationInfo {
        
        private string useridField;
        
        private string idField;
        
        private string nameField;
        
        private string address1Field;
        
        private string address2Field;
        
        private string cityField;
        
        private string stateField;
        
        private string countryField;
        
        private string zipField;
        
        private string phoneField;
        
        private string faxField;
        
        private string emailField;
        
        private string contactField;
        
        private string shophoursField;
        
        private string websiteField;
        
        private string shopimagesField;
        
        private string servicekeywordsField;
        
        private string logoField;
        
        private string shopimageidField;
        
        private string contentfilenameField;
        
        /// <remarks/>
        public string userid {
            get {
                return this.useridField;
            }
            set {
                this.useridField = value;
            }
        }
        
        /// <remarks/>
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public string address1 {
            get {
                return this.address1Field;
            }
            set {
                this.address1Field = value;
            }
        }
        
        /// <remarks/>
        public string address2 {
            get {
                return this.address2Field;
            }
            set {
                this.address2Field = value;
            }
        }
        
        /// <remarks/>
        public string city {
            get {
                return this.cityField;
            }
            set {
                this.cityField = value;
            }
        }
        
        /// <remarks/>
        public string state {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }
        
        /// <remarks/>
        public string country {
            get {
                return this.countryField;
            }
            set {
                this.countryField = value;
            }
        }
        
        /// <remarks/>
        public string zip {
            get {
                return this.zipField;
            }
            set {
                this.zipField = value;
            }
        }
        
        /// <remarks/>
        public string phone {
            get {
                return this.phoneField;
            }
            set {
                this.phoneField = value;
            }
        }
        
        /// <remarks/>
        public string fax {
            get {
                return this.faxField;
            }
            set {
                this.faxField = value;
            }
        }
        
        /// <remarks/>
        public string email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }
        
        /// <remarks/>
        public string contact {
            get {
                return this.contactField;
            }
            set {
                this.contactField = value;
            }
        }
        
        /// <remarks/>
        public string shophours {
            get {
                return this.shophoursField;
            }
            set {
                this.shophoursField = value;
            }
        }
        
        /// <remarks/>
        public string website {
            get {
                return this.websiteField;
            }
            set {
                this.websiteField = value;
            }
        }
        
        /// <remarks/>
        public string shopimages {
            get {
                return this.shopimagesField;
            }
            set {
                this.shopimagesField = value;
            }
        }
        
        /// <remarks/>
        public string servicekeywords {
            get {
                return this.servicekeywordsField;
            }
            set {
                this.servicekeywordsField = value;
            }
        }
        
        /// <remarks/>
        public string logo {
            get {
                return this.logoField;
            }
            set {
                this.logoField = value;
            }
        }
        
        /// <remarks/>
        public string shopimageid {
            get {
                return this.shopimageidField;
            }
            set {
                this.shopimageidField = value;
            }
        }
        
        /// <remarks/>
        public string contentfilename {
            get {
                return this.contentfilenameField;
            }
            set {
                this.contentfilenameField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:UIDLLAdminService")]
    public partial class DashboardLoyaltyInfo {
        
        private string acctidField;
        
        private string subidField;
        
        private string merchantpinField;
        
        private string updatedbyField;
        
        private string redemptionrateField;
        
        private string tier1rateField;
        
        private string tier1pointsField;
        
        private string tier2rateField;
        
        private string tier2pointsField;
        
        private string tier3rateField;
        
        private string tier3pointsField;
        
        private string tier4rateField;
        
        private string tier4pointsField;
        
        private string tier5rateField;
        
        private string tier5pointsField;
        
        private string expirationtimeField;
        
        private string ageforpendingpointsField;
        
        private string minredeemamountField;
        
        /// <remarks/>
        public string acctid {
            get {
                return this.acctidField;
            }
            set {
                this.acctidField = value;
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
        public string merchantpin {
            get {
                return this.merchantpinField;
            }
            set {
                this.merchantpinField = value;
            }
        }
        
        /// <remarks/>
        public string updatedby {
            get {
                return this.updatedbyField;
            }
            set {
                this.updatedbyField = value;
            }
        }
        
        /// <remarks/>
        public string redemptionrate {
            get {
                return this.redemptionrateField;
            }
            set {
                this.redemptionrateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string tier1rate {
            get {
                return this.tier1rateField;
            }
            set {
                this.tier1rateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string tier1points {
            get {
                return this.tier1pointsField;
            }
            set {
                this.tier1pointsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string tier2rate {
            get {
                return this.tier2rateField;
            }
            set {
                this.tier2rateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string tier2points {
            get {
                return this.tier2pointsField;
            }
            set {
                this.tier2pointsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string tier3rate {
            get {
                return this.tier3rateField;
            }
            set {
                this.tier3rateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string tier3points {
            get {
                return this.tier3pointsField;
            }
            set {
                this.tier3pointsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string tier4rate {
            get {
                return this.tier4rateField;
            }
            set {
                this.tier4rateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string tier4points {
            get {
                return this.tier4pointsField;
            }
            set {
                this.tier4pointsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string tier5rate {
            get {
                return this.tier5rateField;
            }
            set {
                this.tier5rateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string tier5points {
            get {
                return this.tier5pointsField;
            }
            set {
                this.tier5pointsField = value;
            }
        }
        
        /// <remarks/>
        public string expirationtime {
            get {
                return this.expirationtimeField;
            }
            set {
                this.expirationtimeField = value;
            }
        }
        
        /// <remarks/>
        public string ageforpendingpoints {
            get {
                return this.ageforpendingpointsField;
            }
            set {
                this.ageforpendingpointsField = value;
            }
        }
        
        /// <remarks/>
        public string minredeemamount {
            get {
                return this.minredeemamountField;
            }
            set {
                this.minredeemamountField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:UIDLLAdminService")]
    public partial class MigrateSettingsInfo {
        
        private string acctidField;
        
        private string subidField;
        
        private string merchantpinField;
        
        private int creditfacilitypopupField;
        
        private string creditfacilitypopupamountField;
        
        private int popuptieroneonlyflagField;
        
        private int disabletwelvemonthsField;
        
        private int requireassociateidField;
        
        private string defaulttieroneField;
        
        private string defaulttiertwoField;
        
        private string defaulttierthreeField;
        
        private string brimeraminamount12Field;
        
        private string ixraviominamount12Field;
        
        private int autoquickscreenField;
        
        private int showquickscreendeclineField;
        
        private int confirm12nointerestField;
        
        /// <remarks/>
        public string acctid {
            get {
                return this.acctidField;
            }
            set {
                this.acctidField = value;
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
        public string merchantpin {
            get {
                return this.merchantpinField;
            }
            set {
                this.merchantpinField = value;
            }
        }
        
        /// <remarks/>
        public int creditfacilitypopup {
            get {
                return this.creditfacilitypopupField;
            }
            set {
                this.creditfacilitypopupField = value;
            }
        }
        
        /// <remarks/>
        public string creditfacilitypopupamount {
            get {
                return this.creditfacilitypopupamountField;
            }
            set {
                this.creditfacilitypopupamountField = value;
            }
        }
        
        /// <remarks/>
        public int popuptieroneonlyflag {
            get {
                return this.popuptieroneonlyflagField;
            }
            set {
                this.popuptieroneonlyflagField = value;
            }
        }
        
        /// <remarks/>
        public int disabletwelvemonths {
            get {
                return this.disabletwelvemonthsField;
            }
            set {
                this.disabletwelvemonthsField = value;
            }
        }
        
        /// <remarks/>
        public int requireassociateid {
            get {
                return this.requireassociateidField;
            }
            set {
                this.requireassociateidField = value;
            }
        }
        
        /// <remarks/>
        public string defaulttierone {
            get {
                return this.defaulttieroneField;
            }
            set {
                this.defaulttieroneField = value;
            }
        }
        
        /// <remarks/>
        public string defaulttiertwo {
            get {
                return this.defaulttiertwoField;
            }
            set {
                this.defaulttiertwoField = value;
            }
        }
        
        /// <remarks/>
        public string defaulttierthree {
            get {
                return this.defaulttierthreeField;
            }
            set {
                this.defaulttierthreeField = value;
            }
        }
        
        /// <remarks/>
        public string brimeraminamount12 {
            get {
                return this.brimeraminamount12Field;
            }
            set {
                this.brimeraminamount12Field = value;
            }
        }
        
        /// <remarks/>
        public string ixraviominamount12 {
            get {
                return this.ixraviominamount12Field;
            }
            set {
                this.ixraviominamount12Field = value;
            }
        }
        
        /// <remarks/>
        public int autoquickscreen {
            get {
                return this.autoquickscreenField;
            }
            set {
                this.autoquickscreenField = value;
            }
        }
        
        /// <remarks/>
        public int showquickscreendecline {
            get {
                return this.showquickscreendeclineField;
            }
            set {
                this.showquickscreendeclineField = value;
            }
        }
        
        /// <remarks/>
        public int confirm12nointerest {
            get {
                return this.confirm12nointerestField;
            }
            set {
                this.confirm12nointerestField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:UIDLLAdminService")]
    public partial class UpdateDocumentInfo {
        
        private string idField;
        
        private string externalidField;
        
        private string signatureimageField;
        
        /// <remarks/>
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public string externalid {
            get {
                return this.externalidField;
            }
            set {
                this.externalidField = value;
            }
        }
        
        /// <remarks/>
        public string signatureimage {
            get {
                return this.signatureimageField;
            }
            set {
                this.signatureimageField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:UIDLLAdminService")]
    public partial class ApiInfo {
        
        private string actionField;
        
        private string pathField;
        
        private string dataField;
        
        private string tokenField;
        
        /// <remarks/>
        public string action {
            get {
                return this.actionField;
            }
            set {
                this.actionField = value;
            }
        }
        
        /// <remarks/>
        public string path {
            get {
                return this.pathField;
            }
            set {
                this.pathField = value;
            }
        }
        
        /// <remarks/>
        public string data {
            get {
                return this.dataField;
            }
            set {
                this.dataField = value;
            }
        }
        
        /// <remarks/>
        public string token {
            get {
                return this.tokenField;
            }
            set {
                this.tokenField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:UIDLLAdminService")]
    public partial class WorkOrderInfo {
        
        private int locationidField;
        
        private int applicationidField;
        
        private string attachmentfileField;
        
        private string attachmenttypeField;
        
        /// <remarks/>
        public int locationid {
            get {
                return this.locationidField;
            }
            set {
                this.locationidField = value;
            }
        }
        
        /// <remarks/>
        public int applicationid {
            get {
                return this.applicationidField;
            }
            set {
                this.applicationidField = value;
            }
        }
        
        /// <remarks/>
        public string attachmentfile {
            get {
                return this.attachmentfileField;
            }
            set {
                this.attachmentfileField = value;
            }
        }
        
        /// <remarks/>
        public string attachmenttype {
            get {
                return this.attachmenttypeField;
            }
            set {
                this.attachmenttypeField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:UIDLLAdminService")]
    public partial class AddVehicleInfo {
        
        private string acctidField;
        
        private string subidField;
        
        private string merchantpinField;
        
        private string vinField;
        
        private string makeField;
        
        private string modelField;
        
        private string trimField;
        
        private string modelyearField;
        
        private string phonemobileField;
        
        /// <remarks/>
        public string acctid {
            get {
                return this.acctidField;
            }
            set {
                this.acctidField = value;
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
        public string merchantpin {
            get {
                return this.merchantpinField;
            }
            set {
                this.merchantpinField = value;
            }
        }
        
        /// <remarks/>
        public string vin {
            get {
                return this.vinField;
            }
            set {
                this.vinField = value;
            }
        }
        
        /// <remarks/>
        public string make {
            get {
                return this.makeField;
            }
            set {
                this.makeField = value;
            }
        }
        
        /// <remarks/>
        public string model {
            get {
                return this.modelField;
            }
            set {
                this.modelField = value;
            }
        }
        
        /// <remarks/>
        public string trim {
            get {
                return this.trimField;
            }
            set {
                this.trimField = value;
            }
        }
        
        /// <remarks/>
        public string modelyear {
            get {
                return this.modelyearField;
            }
            set {
                this.modelyearField = value;
            }
        }
        
        /// <remarks/>
        public string phonemobile {
            get {
                return this.phonemobileField;
            }
            set {
                this.phonemobileField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:UIDLLAdminService")]
    public partial class UpdateCustomerInfo {
        
        private string acctidField;
        
        private string subidField;
        
        private string merchantpinField;
        
        private string firstnameField;
        
        private string lastnameField;
        
        private string addressline1Field;
        
        private string addressline2Field;
        
        private string cityField;
        
        private string stateregionField;
        
        private string zippostalcodeField;
        
        private string countryField;
        
        private string emailField;
        
        private string phonehomeField;
        
        private string phoneworkField;
        
        private string phonemobileField;
        
        private int dravilionetworkflagField;
        
        private int verifiedflagField;
        
        private string verifieddateField;
        
        /// <remarks/>
        public string acctid {
            get {
                return this.acctidField;
            }
            set {
                this.acctidField = value;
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
        public string merchantpin {
            get {
                return this.merchantpinField;
            }
            set {
                this.merchantpinField = value;
            }
        }
        
        /// <remarks/>
        public string firstname {
            get {
                return this.firstnameField;
            }
            set {
                this.firstnameField = value;
            }
        }
        
        /// <remarks/>
        public string lastname {
            get {
                return this.lastnameField;
            }
            set {
                this.lastnameField = value;
            }
        }
        
        /// <remarks/>
        public string addressline1 {
            get {
                return this.addressline1Field;
            }
            set {
                this.addressline1Field = value;
            }
        }
        
        /// <remarks/>
        public string addressline2 {
            get {
                return this.addressline2Field;
            }
            set {
                this.addressline2Field = value;
            }
        }
        
        /// <remarks/>
        public string city {
            get {
                return this.cityField;
            }
            set {
                this.cityField = value;
            }
        }
        
        /// <remarks/>
        public string stateregion {
            get {
                return this.stateregionField;
            }
            set {
                this.stateregionField = value;
            }
        }
        
        /// <remarks/>
        public string zippostalcode {
            get {
                return this.zippostalcodeField;
            }
            set {
                this.zippostalcodeField = value;
            }
        }
        
        /// <remarks/>
        public string country {
            get {
                return this.countryField;
            }
            set {
                this.countryField = value;
            }
        }
        
        /// <remarks/>
        public string email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }
        
        /// <remarks/>
        public string phonehome {
            get {
                return this.phonehomeField;
            }
            set {
                this.phonehomeField = value;
            }
        }
        
        /// <remarks/>
        public string phonework {
            get {
                return this.phoneworkField;
            }
            set {
                this.phoneworkField = value;
            }
        }
        
        /// <remarks/>
        public string phonemobile {
            get {
                return this.phonemobileField;
            }
            set {
                this.phonemobileField = value;
            }
        }
        
        /// <remarks/>
        public int dravilionetworkflag {
            get {
                return this.dravilionetworkflagField;
            }
            set {
                this.dravilionetworkflagField = value;
            }
        }
        
        /// <remarks/>
        public int verifiedflag {
            get {
                return this.verifiedflagField;
            }
            set {
                this.verifiedflagField = value;
            }
        }
        
        /// <remarks/>
        public string verifieddate {
            get {
                return this.verifieddateField;
            }
            set {
                this.verifieddateField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:UIDLLAdminService")]
    public partial class CustomerVehicleInfo {
        
        private string acctidField;
        
        private string subidField;
        
        private string merchantpinField;
        
        private string phonemobileField;
        
        private string vinField;
        
        private string storeidField;
        
        private string odometerreadingField;
        
        /// <remarks/>
        public string acctid {
            get {
                return this.acctidField;
            }
            set {
                this.acctidField = value;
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
        public string merchantpin {
            get {
                return this.merchantpinField;
            }
            set {
                this.merchantpinField = value;
            }
        }
        
        /// <remarks/>
        public string phonemobile {
            get {
                return this.phonemobileField;
            }
            set {
                this.phonemobileField = value;
            }
        }
        
        /// <remarks/>
        public string vin {
            get {
                return this.vinField;
            }
            set {
                this.vinField = value;
            }
        }
        
        /// <remarks/>
        public string storeid {
            get {
                return this.storeidField;
            }
            set {
                this.storeidField = value;
            }
        }
        
        /// <remarks/>
        public string odometerreading {
            get {
                return this.odometerreadingField;
            }
            set {
                this.odometerreadingField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:UIDLLAdminService")]
    public partial class ProductServicesInfo {
        
        private string acctidField;
        
        private string subidField;
        
        private string merchantpinField;
        
        private int planidField;
        
        private int termskeyidField;
        
        /// <remarks/>
        public string acctid {
            get {
                return this.acctidField;
            }
            set {
                this.acctidField = value;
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
        public string merchantpin {
            get {
                return this.merchantpinField;
            }
            set {
                this.merchantpinField = value;
            }
        }
        
        /// <remarks/>
        public int planid {
            get {
                return this.planidField;
            }
            set {
                this.planidField = value;
            }
        }
        
        /// <remarks/>
        public int termskeyid {
            get {
                return this.termskeyidField;
            }
            set {
                this.termskeyidField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:UIDLLAdminService")]
    public partial class PhoneLookupInfo {
        
        private string phonenumberField;
        
        private string addonsField;
        
        private string countrycodeField;
        
        private string typeField;
        
        /// <remarks/>
        public string phonenumber {
            get {
                return this.phonenumberField;
            }
            set {
                this.phonenumberField = value;
            }
        }
        
        /// <remarks/>
        public string addons {
            get {
                return this.addonsField;
            }
            set {
                this.addonsField = value;
            }
        }
        
        /// <remarks/>
        public string countrycode {
            get {
                return this.countrycodeField;
            }
            set {
                this.countrycodeField = value;
            }
        }
        
        /// <remarks/>
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:UIDLLAdminService")]
    public partial class PhoneMessageInfo {
        
        private string phonenumberField;
        
        private string messageField;
        
        private string pinField;
        
        /// <remarks/>
        public string phonenumber {
            get {
                return this.phonenumberField;
            }
            set {
                this.phonenumberField = value;
            }
        }
        
        /// <remarks/>
        public string message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
        
        /// <remarks/>
        public string pin {
            get {
                return this.pinField;
            }
            set {
                this.pinField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:UIDLLAdminService")]
    public partial class DocumentInfo {
        
        private string idField;
        
        private string formatField;
        
        private bool sendtextField;
        
        /// <remarks/>
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public string format {
            get {
                return this.formatField;
            }
            set {
                this.formatField = value;
            }
        }
        
        /// <remarks/>
        public bool sendtext {
            get {
                return this.sendtextField;
            }
            set {
                this.sendtextField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:UIDLLAdminService")]
    public partial class ManufacturerInfo {
        
        private string manufacturerField;
        
        private string modelField;
        
        private string osField;
        
        private string versionField;
        
        /// <remarks/>
        public string manufacturer {
            get {
                return this.manufacturerField;
            }
            set {
                this.manufacturerField = value;
            }
        }
        
        /// <remarks/>
        public string model {
            get {
                return this.modelField;
            }
            set {
                this.modelField = value;
            }
        }
        
        /// <remarks/>
        public string os {
            get {
                return this.osField;
            }
            set {
                this.osField = value;
            }
        }
        
        /// <remarks/>
        public string version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
    }
}
