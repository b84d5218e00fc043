namespace IxtaNia.com.talmetro.trans {
    using System.Diagnostics;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:UIDLLAdminService")]
    public partial class LoadCardidInfo {
        
        private string acctidField;
        
        private string subidField;
        
        private string cardidField;
        
        private string merchantpinField;
        
        private string transhistorykeyidField;
        
        public string acctid {
            get {
                return this.acctidField;
            }
            set {
                this.acctidField = value;
            }
        }
        
        public string subid {
            get {
                return this.subidField;
            }
            set {
                this.subidField = value;
            }
        }
        
        public string cardid {
            get {
                return this.cardidField;
            }
            set {
                this.cardidField = value;
            }
        }
        
        public string merchantpin {
            get {
                return this.merchantpinField;
            }
            set {
                this.merchantpinField = value;
            }
        }
        
        public string transhistorykeyid {
            get {
                return this.transhistorykeyidField;
            }
            set {
                this.transhistorykeyidField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:UIDLLAdminService")]
    public partial class OverridePinInfo {
        
        private string merchantpinField;
        
        private string acctidField;
        
        private string subidField;
        
        private int permissiontypeField;
        
        private string overridepinField;
        
        public string merchantpin {
            get {
                return this.merchantpinField;
            }
            set {
                this.merchantpinField = value;
            }
        }
        
        public string acctid {
            get {
                return this.acctidField;
            }
            set {
                this.acctidField = value;
            }
        }
        
        public string subid {
            get {
                return this.subidField;
            }
            set {
                this.subidField = value;
            }
        }
        
        public int permissiontype {
            get {
                return this.permissiontypeField;
            }
            set {
                this.permissiontypeField = value;
            }
        }
        
        public string overridepin {
            get {
                return this.overridepinField;
            }
            set {
                this.overridepinField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:UIDLLAdminService")]
    public partial class DateRangeInfo {
        
        private string merchantpinField;
        
        private string acctidField;
        
        private string subidField;
        
        private string startdateField;
        
        private string enddateField;
        
        public string merchantpin {
            get {
                return this.merchantpinField;
            }
            set {
                this.merchantpinField = value;
            }
        }
        
        public string acctid {
            get {
                return this.acctidField;
            }
            set {
                this.acctidField = value;
            }
        }
        
        public string subid {
            get {
                return this.subidField;
            }
            set {
                this.subidField = value;
            }
        }
        
        public string startdate {
            get {
                return this.startdateField;
            }
            set {
                this.startdateField = value;
            }
        }
        
        public string enddate {
            get {
                return this.enddateField;
            }
            set {
                this.enddateField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:UIDLLAdminService")]
    public partial class MerchantInfo {
        
        private string merchantpinField;
        
        private string acctidField;
        
        private string subidField;
        
        private int statusField;
        
        private string authnetField;
        
        public string merchantpin {
            get {
                return this.merchantpinField;
            }
            set {
                this.merchantpinField = value;
            }
        }
        
        public string acctid {
            get {
                return this.acctidField;
            }
            set {
                this.acctidField = value;
            }
        }
        
        public string subid {
            get {
                return this.subidField;
            }
            set {
                this.subidField = value;
            }
        }
        
        public int status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        public string authnet {
            get {
                return this.authnetField;
            }
            set {
                this.authnetField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:UIDLLAdminService")]
    public partial class GenerateMacInfo {
        
        private string billinglabelField;
        
        private string customertransactionidField;
        
        private string datatomacField;
        
        private string ksnField;
        
        private string keyderivationtypeField;
        
        private string keynameField;
        
        public string billinglabel {
            get {
                return this.billinglabelField;
            }
            set {
                this.billinglabelField = value;
            }
        }
        
        public string customertransactionid {
            get {
                return this.customertransactionidField;
            }
            set {
                this.customertransactionidField = value;
            }
        }
        
        public string datatomac {
            get {
                return this.datatomacField;
            }
            set {
                this.datatomacField = value;
            }
        }
        
        public string ksn {
            get {
                return this.ksnField;
            }
            set {
                this.ksnField = value;
            }
        }
        
        public string keyderivationtype {
            get {
                return this.keyderivationtypeField;
            }
            set {
                this.keyderivationtypeField = value;
            }
        }
        
        public string keyname {
            get {
                return this.keynameField;
            }
            set {
                this.keynameField = value;
            }
        }
    }
}
