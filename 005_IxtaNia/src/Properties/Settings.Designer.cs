namespace IxtaNia.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.10.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("https://trans.payments.example/report/services/ReportingServices")]
        public string IxtaNia_ixleRex_ReportingService {
            get {
                return ((string)(this["IxtaNia_ixleRex_ReportingService"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("https://trans.payments.example/UIDLLAdminService/services/UIDLLServices")]
        public string IxtaNia_com_talmetro_trans_UIDLLService {
            get {
                return ((string)(this["IxtaNia_com_talmetro_trans_UIDLLService"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://apply.payments.example/text2apply/oauth/token")]
        public string IxtaNia_WebApi_OAuthToken {
            get {
                return ((string)(this["IxtaNia_WebApi_OAuthToken"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://pay.paylink.example/text2pay/api/v2/")]
        public string IxtaNia_Mobile_TextToPay_Api {
            get {
                return ((string)(this["IxtaNia_Mobile_TextToPay_Api"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://api.gateway.example/text2authorize/api/v2/")]
        public string IxtaNia_Mobile_TextToAuthorize_Api {
            get {
                return ((string)(this["IxtaNia_Mobile_TextToAuthorize_Api"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://apply.loyalty-terms.example/dashboard/api/v1/loadTerms")]
        public string IxtaNia_Mobile_Loyalty_LoadTerms {
            get {
                return ((string)(this["IxtaNia_Mobile_Loyalty_LoadTerms"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://www.hardware-catalog.example/docs/downloads/fm/SydaFenUISupportedHardware64.xml")]
        public string IxtaNia_HardwareCatalog {
            get {
                return ((string)(this["IxtaNia_HardwareCatalog"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://auth.dealer-service.example/api/v0/token")]
        public string IxtaNia_Axiom_Token {
            get {
                return ((string)(this["IxtaNia_Axiom_Token"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string IxtaNia_QUASADEX_Api {
            get {
                return ((string)(this["IxtaNia_QUASADEX_Api"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://content.lender.example/fastload-content/")]
        public string IxtaNia_LORVALIN_Terms {
            get {
                return ((string)(this["IxtaNia_LORVALIN_Terms"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://terms.example/fastload-content/cca_html/")]
        public string IxtaNia_LORVALIN_PrintTerms {
            get {
                return ((string)(this["IxtaNia_LORVALIN_PrintTerms"]));
            }
        }
    }
}
