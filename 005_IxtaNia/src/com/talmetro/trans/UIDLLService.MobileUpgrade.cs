/*
 * Each operation gets a blocking method and two async overloads on the same proxy object. The
 * blocking method sends the request through Invoke and casts the first result slot to
 * responseDetails. The async path creates one SendOrPostCallback per operation on first use, keeps
 * it in a field for later calls, and hands it to InvokeAsync. When the call finishes, that
 * callback wraps the InvokeCompletedEventArgs in the operation's own completed arguments and
 * raises its event. Results, errors and the caller's userState reach subscribers only through that
 * event.
 */
#pragma warning disable 1591

// The two UIDLLAdminService operations of the MOBILE upgrade offered on the configuration
// dialog's About page (loadMobileUpgradeInfo: pricing and terms for an account; upgradeToMobile:
// the accepted upgrade). Their request type (MobileUpgradeInfo), delegates and completed event
// arguments are those of the service; these are the proxy methods, in the form of the others.
namespace IxtaNia.com.talmetro.trans {
    
    public partial class UIDLLService {
        
        /// <summary>
        /// Null until the first loadMobileUpgradeInfoAsync call builds it; every later async call
        /// reuses it.
        /// </summary>
        private System.Threading.SendOrPostCallback loadMobileUpgradeInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback upgradeToMobileOperationCompleted;
        
        /// <remarks/>
        public event loadMobileUpgradeInfoCompletedEventHandler loadMobileUpgradeInfoCompleted;
        
        /// <remarks/>
        public event upgradeToMobileCompletedEventHandler upgradeToMobileCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:UIDLLAdminService", ResponseNamespace="urn:UIDLLAdminService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("loadMobileUpgradeInfoReturn", IsNullable=true)]
        public responseDetails loadMobileUpgradeInfo([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] MobileUpgradeInfo info) {
            // The string must match the SOAP operation name, and the array holds the parameters in
            // the service's declared order.
            object[] results = this.Invoke("loadMobileUpgradeInfo", new object[] {
                        info});
            // With no out parameters, slot 0 holds the return value; a nil reply element gives
            // null, since the return is declared nullable.
            return ((responseDetails)(results[0]));
        }
        
        /// <remarks/>
        public void loadMobileUpgradeInfoAsync(MobileUpgradeInfo info) {
            // The completed event's UserState is null for calls made through this overload.
            this.loadMobileUpgradeInfoAsync(info, null);
        }
        
        /// <remarks/>
        public void loadMobileUpgradeInfoAsync(MobileUpgradeInfo info, object userState) {
            // This null check keeps a single callback instance for all later calls on this proxy.
            if ((this.loadMobileUpgradeInfoOperationCompleted == null)) {
                this.loadMobileUpgradeInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnloadMobileUpgradeInfoOperationCompleted);
            }
            this.InvokeAsync("loadMobileUpgradeInfo", new object[] {
                        info}, this.loadMobileUpgradeInfoOperationCompleted, userState);
        }
        
        private void OnloadMobileUpgradeInfoOperationCompleted(object arg) {
            // With no subscribers, the outcome of the call, including any error, is dropped here.
            if ((this.loadMobileUpgradeInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The userState given to the async call comes back here, so a caller can match
                // completions to the requests that caused them.
                this.loadMobileUpgradeInfoCompleted(this, new loadMobileUpgradeInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:UIDLLAdminService", ResponseNamespace="urn:UIDLLAdminService", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("upgradeToMobileReturn", IsNullable=true)]
        public responseDetails upgradeToMobile([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] MobileUpgradeInfo info) {
            // Follows the loadMobileUpgradeInfo pattern; a SOAP fault comes out of Invoke as an
            // exception, not as a responseDetails.
            object[] results = this.Invoke("upgradeToMobile", new object[] {
                        info});
            return ((responseDetails)(results[0]));
        }
        
        /// <remarks/>
        public void upgradeToMobileAsync(MobileUpgradeInfo info) {
            this.upgradeToMobileAsync(info, null);
        }
        
        /// <remarks/>
        public void upgradeToMobileAsync(MobileUpgradeInfo info, object userState) {
            // Built once and reused, like the callback for loadMobileUpgradeInfo.
            if ((this.upgradeToMobileOperationCompleted == null)) {
                this.upgradeToMobileOperationCompleted = new System.Threading.SendOrPostCallback(this.OnupgradeToMobileOperationCompleted);
            }
            this.InvokeAsync("upgradeToMobile", new object[] {
                        info}, this.upgradeToMobileOperationCompleted, userState);
        }
        
        private void OnupgradeToMobileOperationCompleted(object arg) {
            // Without a handler attached, the upgrade result and any error are not reported
            // anywhere.
            if ((this.upgradeToMobileCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.upgradeToMobileCompleted(this, new upgradeToMobileCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
