using System.CodeDom.Compiler;
using System.Xml.Serialization;
using System.Diagnostics.CodeAnalysis;

namespace IxtaNia.com.talmetro.trans
{
[GeneratedCode("System.Web.Services", "4.8.4084.0")]
public delegate void addOdometerReadingCompletedEventHandler(object sender, addOdometerReadingCompletedEventArgs e);
[GeneratedCode("System.Web.Services", "4.8.4084.0")]
public delegate void addVehicleCompletedEventHandler(object sender, addVehicleCompletedEventArgs e);
[GeneratedCode("System.Web.Services", "4.8.4084.0")]
public delegate void applicationSearchCompletedEventHandler(object sender, applicationSearchCompletedEventArgs e);
[GeneratedCode("System.Web.Services", "4.8.4084.0")]
public delegate void checkOverridePinCompletedEventHandler(object sender, checkOverridePinCompletedEventArgs e);
[GeneratedCode("System.Web.Services", "4.8.4084.0")]
public delegate void creditApplicationsCompletedEventHandler(object sender, creditApplicationsCompletedEventArgs e);
[GeneratedCode("System.Web.Services", "4.8.4084.0")]
public delegate void endOfDayDetails2CompletedEventHandler(object sender, endOfDayDetails2CompletedEventArgs e);
[GeneratedCode("System.Web.Services", "4.8.4084.0")]
public delegate void endOfDayDetails3CompletedEventHandler(object sender, endOfDayDetails3CompletedEventArgs e);
[GeneratedCode("System.Web.Services", "4.8.4084.0")]
public delegate void endOfDayDetailsCompletedEventHandler(object sender, endOfDayDetailsCompletedEventArgs e);
[GeneratedCode("System.Web.Services", "4.8.4084.0")]
public delegate void endOfDaySummary2CompletedEventHandler(object sender, endOfDaySummary2CompletedEventArgs e);
[GeneratedCode("System.Web.Services", "4.8.4084.0")]
public delegate void endOfDaySummary3CompletedEventHandler(object sender, endOfDaySummary3CompletedEventArgs e);
[GeneratedCode("System.Web.Services", "4.8.4084.0")]
public delegate void endOfDaySummaryCompletedEventHandler(object sender, endOfDaySummaryCompletedEventArgs e);
[GeneratedCode("System.Web.Services", "4.8.4084.0")]
public delegate void generateMacCompletedEventHandler(object sender, generateMacCompletedEventArgs e);
[GeneratedCode("System.Web.Services", "4.8.4084.0")]
public delegate void linkCustomerStoreCompletedEventHandler(object sender, linkCustomerStoreCompletedEventArgs e);
[GeneratedCode("System.Web.Services", "4.8.4084.0")]
public delegate void linkCustomerVehicleCompletedEventHandler(object sender, linkCustomerVehicleCompletedEventArgs e);
[GeneratedCode("System.Web.Services", "4.8.4084.0")]
public delegate void loadAvailableProductCompletedEventHandler(object sender, loadAvailableProductCompletedEventArgs e);
[GeneratedCode("System.Web.Services", "4.8.4084.0")]
public delegate void loadCardidCompletedEventHandler(object sender, loadCardidCompletedEventArgs e);
[GeneratedCode("System.Web.Services", "4.8.4084.0")]
public delegate void loadCardidConfigCompletedEventHandler(object sender, loadCardidConfigCompletedEventArgs e);
[GeneratedCode("System.Web.Services", "4.8.4084.0")]
public delegate void loadCardidReceiptCompletedEventHandler(object sender, loadCardidReceiptCompletedEventArgs e);
[GeneratedCode("System.Web.Services", "4.8.4084.0")]
public delegate void loadCustomerCompletedEventHandler(object sender, loadCustomerCompletedEventArgs e);
[GeneratedCode("System.Web.Services", "4.8.4084.0")]
public delegate void loadDashboardLoyaltyCompletedEventHandler(object sender, loadDashboardLoyaltyCompletedEventArgs e);
[GeneratedCode("System.Web.Services", "4.8.4084.0")]
public delegate void loadEsignAgreeCompletedEventHandler(object sender, loadEsignAgreeCompletedEventArgs e);
[GeneratedCode("System.Web.Services", "4.8.4084.0")]
public delegate void loadLocationCompletedEventHandler(object sender, loadLocationCompletedEventArgs e);
[GeneratedCode("System.Web.Services", "4.8.4084.0")]
public delegate void loadManufacturerInfo2CompletedEventHandler(object sender, loadManufacturerInfo2CompletedEventArgs e);
[GeneratedCode("System.Web.Services", "4.8.4084.0")]
public delegate void loadManufacturerInfoCompletedEventHandler(object sender, loadManufacturerInfoCompletedEventArgs e);
[GeneratedCode("System.Web.Services", "4.8.4084.0")]
public delegate void loadMemberTermsCompletedEventHandler(object sender, loadMemberTermsCompletedEventArgs e);
[GeneratedCode("System.Web.Services", "4.8.4084.0")]
public delegate void loadMerchantConfigCompletedEventHandler(object sender, loadMerchantConfigCompletedEventArgs e);
[GeneratedCode("System.Web.Services", "4.8.4084.0")]
public delegate void loadMerchantInfo2CompletedEventHandler(object sender, loadMerchantInfo2CompletedEventArgs e);
[GeneratedCode("System.Web.Services", "4.8.4084.0")]
public delegate void loadMerchantInfo3CompletedEventHandler(object sender, loadMerchantInfo3CompletedEventArgs e);
[GeneratedCode("System.Web.Services", "4.8.4084.0")]
public delegate void loadMerchantInfoCompletedEventHandler(object sender, loadMerchantInfoCompletedEventArgs e);
[GeneratedCode("System.Web.Services", "4.8.4084.0")]
public delegate void loadMerchantStatusCompletedEventHandler(object sender, loadMerchantStatusCompletedEventArgs e);
[GeneratedCode("System.Web.Services", "4.8.4084.0")]
public delegate void loadMobileUpgradeInfoCompletedEventHandler(object sender, loadMobileUpgradeInfoCompletedEventArgs e);
[GeneratedCode("System.Web.Services", "4.8.4084.0")]
public delegate void loadProductFmCompletedEventHandler(object sender, loadProductFmCompletedEventArgs e);
[GeneratedCode("System.Web.Services", "4.8.4084.0")]
public delegate void loadShowDocumentCompletedEventHandler(object sender, loadShowDocumentCompletedEventArgs e);
[GeneratedCode("System.Web.Services", "4.8.4084.0")]
public delegate void loadSignCompletedEventHandler(object sender, loadSignCompletedEventArgs e);
[GeneratedCode("System.Web.Services", "4.8.4084.0")]
public delegate void loadVehicleCompletedEventHandler(object sender, loadVehicleCompletedEventArgs e);
[GeneratedCode("System.Web.Services", "4.8.4084.0")]
public delegate void loanOpenApplicationsCompletedEventHandler(object sender, loanOpenApplicationsCompletedEventArgs e);
[GeneratedCode("System.Web.Services", "4.8.4084.0")]
public delegate void migrateSettingsCompletedEventHandler(object sender, migrateSettingsCompletedEventArgs e);
[GeneratedCode("System.Web.Services", "4.8.4084.0")]
public delegate void phoneLookupCompletedEventHandler(object sender, phoneLookupCompletedEventArgs e);
[GeneratedCode("System.Web.Services", "4.8.4084.0")]
public delegate void postArtifactCompletedEventHandler(object sender, postArtifactCompletedEventArgs e);
[GeneratedCode("System.Web.Services", "4.8.4084.0")]
public delegate void processAmffCompletedEventHandler(object sender, processAmffCompletedEventArgs e);
[GeneratedCode("System.Web.Services", "4.8.4084.0")]
public delegate void processGardaTroCompletedEventHandler(object sender, processGardaTroCompletedEventArgs e);
[GeneratedCode("System.Web.Services", "4.8.4084.0")]
public delegate void processMerchantApplicationCompletedEventHandler(object sender, processMerchantApplicationCompletedEventArgs e);
[GeneratedCode("System.Web.Services", "4.8.4084.0")]
public delegate void sendSmsMessageCompletedEventHandler(object sender, sendSmsMessageCompletedEventArgs e);
[GeneratedCode("System.Web.Services", "4.8.4084.0")]
public delegate void updateBankCompletedEventHandler(object sender, updateBankCompletedEventArgs e);
[GeneratedCode("System.Web.Services", "4.8.4084.0")]
public delegate void updateCustomerCompletedEventHandler(object sender, updateCustomerCompletedEventArgs e);
[GeneratedCode("System.Web.Services", "4.8.4084.0")]
public delegate void updateDashboardLocationCompletedEventHandler(object sender, updateDashboardLocationCompletedEventArgs e);
[GeneratedCode("System.Web.Services", "4.8.4084.0")]
public delegate void updateDashboardLoyaltyCompletedEventHandler(object sender, updateDashboardLoyaltyCompletedEventArgs e);
[GeneratedCode("System.Web.Services", "4.8.4084.0")]
public delegate void updateMemberTermsCompletedEventHandler(object sender, updateMemberTermsCompletedEventArgs e);
[GeneratedCode("System.Web.Services", "4.8.4084.0")]
public delegate void updateMerchantStatusCompletedEventHandler(object sender, updateMerchantStatusCompletedEventArgs e);
[GeneratedCode("System.Web.Services", "4.8.4084.0")]
public delegate void updateSignCompletedEventHandler(object sender, updateSignCompletedEventArgs e);
[GeneratedCode("System.Web.Services", "4.8.4084.0")]
public delegate void upgradeToMobileCompletedEventHandler(object sender, upgradeToMobileCompletedEventArgs e);
[GeneratedCode("System.Web.Services", "4.8.4084.0")]
public delegate void uploadWorkOrderCompletedEventHandler(object sender, uploadWorkOrderCompletedEventArgs e);
}
