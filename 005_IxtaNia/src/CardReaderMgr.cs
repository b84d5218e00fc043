/*
 * Manages a single payment card reader: it picks the hardware by name, loads a vendor assembly for
 * it by reflection, and forwards swipes, EMV processing and cardholder prompts to that assembly.
 * Init must run first. It sets the shared state `_loadedConfig` and `_loadedInterface`, and it
 * clears every cached capability answer and hook flag. Nearly every other member checks that state
 * before it talks to the device. Capability questions are answered by casting the loaded object to
 * optional interfaces or by sending text commands through `Advise` and `Perform`, and some answers
 * are cached in Tristate fields until the next Init. Events raised by the device during a swipe,
 * such as BIN lookup, online authorization and the EMV stages, are hooked once per loaded
 * instance. They are then relayed to this class's own events or answered with defaults. EMV tag
 * values are gathered into a string dictionary that callers read after the swipe.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using IxtaNia.CreditFacility;
using System;
using System.Reflection;
using System.Linq;

namespace IxtaNia
{
    /// <summary>
    /// Holds one loaded reader at a time. Calling Init again replaces the reader and discards all
    /// cached answers, EMV data and hook flags for the previous one.
    /// </summary>
    internal class CardReaderMgr
    {
        /// <summary>
        /// The various credit facility prompt types that device can prompt for
        /// </summary>
        public struct PromptedPaymentTypes
        {
            /// <summary>
            /// These are plain string constants. Because they are `const`, their values are
            /// compiled into any caller that reads them, so a change here needs those callers
            /// rebuilt.
            /// </summary>
            public const string Debit = "Debit";
            public const string Credit = "Credit";
            public const string EbtCash = "EBT Cash";
            public const string EbtFoodStamps = "EBT Food Stamps";
            public const string StoreCharge = "Store Charge";
            public const string Loyalty = "Loyalty";
        }

        #region Member Variables
        /// <summary>
        /// DEFAULT_HARDWARE is the fallback name used when no reader is configured or an empty name
        /// is passed to HardwareConfig. It and the next two names form the keyboard-emulation set:
        /// those devices get no interface assembly and take the SwipeDlg path in Swipe.
        /// </summary>
        public const string DEFAULT_HARDWARE = "MagTek USB Swipe Reader";
        public const string CHERRY = "Cherry POS Keyboard";
        public const string IDTECH = "IDTECH Mini-Mag DUO & Keyboards";
        public const string INGENICO_ISC250 = "iSC250";
        public const string INGENICO_ISC480 = "iSC480";
        public const string INGENICO_LANE5000 = "L5000";
        public const string INGENICO_LANE7000 = "L7000";
        public const string INGENICO_LANE8000 = "L8000";

        /// <summary>
        /// Assigned only on a successful Init path, and not cleared when a later Init fails. Most
        /// device-facing members test its Empty flag before using `_loadedInterface`.
        /// </summary>
        private HardwareConfig _loadedConfig;
        /// <summary>
        /// Instance created by reflection from the vendor assembly. It stays null for
        /// keyboard-emulation devices and whenever loading fails, so every cast from it is done
        /// with `as` or `is` and checked.
        /// </summary>
        private ICardReader _loadedInterface;
        /// <summary>
        /// These flags ensure each optional interface's events are subscribed only once per loaded
        /// instance. Without them, every Swipe would add another handler and each device event
        /// would fire several times. Init resets them because it creates a new instance.
        /// </summary>
        private bool _hookedBinLookup = false;
        private bool _hookedEmv = false;
        private bool _hookedOnlineAuth = false;
        /// <summary>
        /// Capability caches: Null means the device has not been asked yet. Some getters store only
        /// True, so a negative answer is asked for again on the next read.
        /// </summary>
        private Tristate _contactlessCapable = Tristate.Null;
        private Tristate _supportsKeyed = Tristate.Null;
        private Tristate _supportsPinPadPrompts2 = Tristate.Null;
        private Tristate _supportsIActionPerformer = Tristate.Null;
        private Tristate _supportsCreditAppPrompts = Tristate.Null;
        private Tristate _supportsSenstiveDataPrompts = Tristate.Null;
        /// <summary>
        /// Result of the most recent BIN lookup, whether it came from the consumer or was the
        /// UNKNOWN default. ClearSwipe and Init set it back to null.
        /// </summary>
        private Dictionary<string, string> _cardTypeLookupResult = null;
        /// <summary>
        /// EMV tag values keyed by name, filled by the EMV event handlers during a swipe. Swipe and
        /// ClearSwipe reset it to null, and the getters that fill it create it on first use.
        /// </summary>
        private Dictionary<string, string> _emvTransData = null;
        /// <summary>
        /// Set by ShowStatus when the device does not take a status message, and set back to null
        /// after every prompt or swipe the device finishes.
        /// </summary>
        private string[] _lastStatusMessages = null;
        /// <summary>
        /// Device model string cached by QueryDeviceForModel. Init clears it so a new reader is
        /// asked again.
        /// </summary>
        private string _deviceModel;
        #endregion //Member Variables

        #region Constants

        /// <summary>
        /// Settings-file node and key used only by ForceTeliumConfigTimeCheck to backdate a stored
        /// configuration check.
        /// </summary>
        private static readonly string CR_TELIUM_NODE = "CR_TeliumUSB";
        private static readonly string CR_TELIUM_CFG_CHECK = "CfgChk";

        #endregion //Constants

        #region Events

        /// <summary>
        /// Raised after the EMV fields have been gathered into `_emvTransData`, so subscribers can
        /// read them through GetEmvTransactionData.
        /// </summary>
        public event EventHandler EMVAuthorizationRequest;

        /// <summary>
        /// If nobody is subscribed, or a subscriber throws, the handler answers the device itself
        /// with an unprocessed result.
        /// </summary>
        public event EventHandler<OnlineAuthorizationEventArgs> OnlineAuthRequest;

        /// <summary>
        /// Subscribers must answer through SendBinLookupResult. With no subscriber, or if a
        /// subscriber throws, a default UNKNOWN pay type is sent instead.
        /// </summary>
        public event EventHandler<BinLookupEventArgs> BinLookupRequest;

        #endregion //Events

        #region Properties

        /// <summary>
        /// Filled by Init. It is empty on success and otherwise holds a reason, with any loader
        /// messages appended in square brackets.
        /// </summary>
        public string LastError { get; private set; }

        /// <summary>
        /// returns the name of the currently selected hardware
        /// </summary>
        public string SelectedHardware
        {
            get
            {
                // A configured reader name wins. An unset or empty setting falls back to
                // DEFAULT_HARDWARE, so this property never returns null or empty.
                if (!string.IsNullOrEmpty(QuataTra.Parameters.CardReader))
                {
                    return QuataTra.Parameters.CardReader;
                }
                return DEFAULT_HARDWARE;
            }
        }

        /// <summary>
        /// Contains optional key-value pairs to be included in the sale request
        /// </summary>
        public Dictionary<string, string> ThirdPartyData { get; private set; }

        /// <summary>
        /// version of the selected uilib files only available if Init is called first
        /// </summary>
        public string SelectedHardwareVersion
        {
            get
            {
                // Reads straight from `_loadedConfig`, so the value describes whatever Init last
                // loaded successfully.
                return _loadedConfig.FileVersion;
            }
        }

        /// <summary>
        /// Returns null both when the name is not in the supported list and when the entry is not
        /// an AvailableHardwareInfo, because `as` yields null for other subclasses.
        /// </summary>
        public AvailableHardwareInfo AvailableHardware(string hardwareName)
        {
            HardwareInfo hardware = null;
            if (SupportedHardware.CardReaders.TryGetValue(hardwareName, out hardware))
            {
                return hardware as AvailableHardwareInfo;
            }
            return null;
        }

        public bool ValidateHardwareSelection(string selection, out string selected)
        {
            // `selected` starts as the current selection, so a caller gets a usable name even when
            // validation fails.
            bool valid = false;
            selected = SelectedHardware;
            if (!string.IsNullOrEmpty(selection))
            {
                foreach (KeyValuePair<string, HardwareInfo> kvp in SupportedHardware.CardReaders)
                {
                    // Only entries that are InstalledHardwareInfo count, and the name comparison
                    // ignores case. On a match, `selected` takes the dictionary key's own
                    // spelling, so a lower-case entry comes back in the key's casing.
                    if (kvp.Value is InstalledHardwareInfo && string.Compare(selection, kvp.Key, true) == 0)
                    {
                        valid = true;
                        selected = kvp.Key;
                        break;
                    }
                }
            }
            return valid;
        }

        /// <summary>
        /// Check for a valid hardware selection and return true if found
        /// </summary>
        public bool Available
        {
            get
            {
                // True when a configuration is loaded and either its interface reports
                // availability or there is no interface at all. The second case covers the
                // keyboard-emulation readers, which are assumed to be present.
                bool success = false;

                // is there a selected harware and has it loaded a valid interface from the dll
                if (!_loadedConfig.Empty)
                {
                    if (_loadedInterface != null)
                    {
                        // Check for an available card reader via selected hardware
                        success = _loadedInterface.Available;
                    }
                    else
                    {
                        success = true;
                    }
                }

                return success;
            }
        }

        public long Configurable
        {
            get
            {
                // Zero means no loaded interface. Otherwise the value comes unchanged from the
                // vendor assembly.
                long configuration = (long)0;

                // is there a selected harware and has it loaded a valid interface from the dll
                if ((!_loadedConfig.Empty) && (_loadedInterface != null))
                {
                    configuration = _loadedInterface.Configurable;
                }

                return configuration;
            }
        }

        public bool AmountRequired
        {
            get
            {
                // False when nothing is loaded. Otherwise the vendor interface decides whether
                // Swipe needs a non-zero amount.
                return (!_loadedConfig.Empty) && (_loadedInterface != null) ? _loadedInterface.AmountRequired : false;
            }
        }

        /// <summary>
        /// Read by Swipe and EmvFallbackSwipe. When set, they send "refund=1" to the advice
        /// interface before the card is read.
        /// </summary>
        public bool Refund { get; set; }

        /// <summary>
        /// When set, a CVM value of "N" in an authorization response is sent to the chip as "O" by
        /// SendEmvAuthResponse.
        /// </summary>
        public bool SignatureOptional { get; set; }

        public bool IsKeyboardEmulator
        {
            get
            {
                // Compares against the same three names HardwareConfig treats specially. Matching
                // is exact and case-sensitive.
                return SelectedHardware == DEFAULT_HARDWARE || SelectedHardware == CHERRY || SelectedHardware == IDTECH;
            }
        }

        #endregion //Properties

        #region Methods

        /// <summary>
        /// Builds the configuration that Init uses, without touching any instance state. The result
        /// decides which of Init's three outcomes follows: interface load, no-interface success, or
        /// invalid hardware.
        /// </summary>
        public HardwareConfig HardwareConfig(string hardwareName)
        {
            HardwareConfig hwConfig = new HardwareConfig();

            // A null or empty name is treated as the default reader rather than as an error.
            if (System.String.IsNullOrEmpty(hardwareName))
                hardwareName = DEFAULT_HARDWARE;

            // No special card readers, treat all others the same
            if (hardwareName == DEFAULT_HARDWARE || hardwareName == CHERRY || hardwareName == IDTECH)
            {
                // Keyboard-emulation readers get a device name but no assembly path. Init then
                // succeeds without loading anything, and Swipe falls back to the SwipeDlg dialog.
                hwConfig.DeviceName = hardwareName;
            }
            else
            {
                // Any other name must be a known entry and an InstalledHardwareInfo. Otherwise
                // DeviceName stays empty, and Init reports "Invalid Hardware".
                if (SupportedHardware.CardReaders.ContainsKey(hardwareName))
                {
                    HardwareInfo hardware = SupportedHardware.CardReaders[hardwareName];
                    if (hardware is InstalledHardwareInfo)
                    {
                        hwConfig.DeviceName = hardwareName;
                        // FullLib is the assembly path that Init passes to `Assembly.LoadFrom`.
                        hwConfig.InterfaceAssembly = (hardware as InstalledHardwareInfo).FullLib;
                    }
                }

            }
            return hwConfig;
        }

        /// <summary>
        /// Returns null whenever no interface is loaded, including for keyboard-emulation readers.
        /// </summary>
        public DeviceConfigurationPanel DeviceConfigPanel
        {
            get
            {
                return ((!_loadedConfig.Empty) && (_loadedInterface != null)) ? _loadedInterface.DeviceConfigPanel : null;
            }
        }

        /// <summary>
        /// Null until a BIN lookup has completed in the current swipe, and cleared again by
        /// ClearSwipe and Init.
        /// </summary>
        public Dictionary<string, string> CardTypeLookupResult
        {
            get
            {
                return _cardTypeLookupResult;
            }
        }

        public bool Init()
        {
            // Uses the configured reader, or the default when none is configured.
            return Init(SelectedHardware);
        }

        /// <summary>
        /// Returns true when the reader is ready, either because an ICardReader was loaded or
        /// because none is needed. On failure LastError explains why, and the earlier
        /// `_loadedConfig` is left as it was.
        /// </summary>
        public bool Init(string hardwareName)
        {
            bool initialized = false;

            HardwareConfig hwConfig = this.HardwareConfig(hardwareName);

            // reset these first
            _loadedInterface = null;
            // All capability caches and hook flags are cleared before loading. This makes sure
            // answers from a previous reader never apply to the new one, even when loading then
            // fails.
            _cardTypeLookupResult = null;
            _hookedBinLookup = false;
            _hookedEmv = false;
            _hookedOnlineAuth = false;
            _contactlessCapable = Tristate.Null;
            _supportsKeyed = Tristate.Null;
            _supportsPinPadPrompts2 = Tristate.Null;
            _supportsIActionPerformer = Tristate.Null;
            _supportsCreditAppPrompts = Tristate.Null;
            _supportsSenstiveDataPrompts = Tristate.Null;
            _deviceModel = null;

            if (!string.IsNullOrEmpty(hwConfig.DeviceName))
            {
                if (!string.IsNullOrEmpty(hwConfig.InterfaceAssembly))
                {
                    // load the dll reference
                    Assembly asmbly = null;
                    try
                    {
                        // A load failure such as a missing file or a bad image leaves `asmbly`
                        // null and records the exception message. No interface is loaded in that
                        // case.
                        asmbly = System.Reflection.Assembly.LoadFrom(hwConfig.InterfaceAssembly);
                    }
                    catch (Exception e)
                    {
                        LastError = e.Message;
                    }

                    // load all the interface implementations found in the dll
                    if (asmbly != null)
                    {
                        // This message is set in advance and is cleared only when a matching type
                        // is found. An assembly that loads but has no suitable type therefore
                        // reports "Invalid Assembly".
                        LastError = string.Format("Invalid Assembly '{0}'", hwConfig.DeviceName);
                        try
                        {
                            // GetTypes can throw ReflectionTypeLoadException when a dependency
                            // cannot be resolved. That is why it sits inside the try block with
                            // its own catch below.
                            Type[] types = asmbly.GetTypes();

                            foreach (Type type in types)
                            {
                                // Takes the first public, concrete type that implements
                                // ICardReader. The interface is matched by full name with case
                                // ignored, and later candidates are not considered.
                                if ((type.IsPublic) && (!type.IsAbstract) && (type.GetInterface(typeof(ICardReader).FullName, true) != null))
                                {
                                    LastError = string.Empty;
                                    // Configuration and instance are committed together, just
                                    // before `CreateInstance`. If the constructor throws, the
                                    // general catch appends its message, while `_loadedConfig`
                                    // already points at the new device.
                                    _loadedConfig = hwConfig;

                                    // create an instance of the interface interface
                                    _loadedInterface = (ICardReader)System.Activator.CreateInstance(type);
                                    initialized = true;
                                    break;
                                }
                            }
                        }
                        catch (System.Reflection.ReflectionTypeLoadException ex)
                        {
                            if (ex.InnerException != null)
                            {
                                // The first message found wins: the inner exception, then every
                                // loader exception, then the exception itself. Each is appended in
                                // brackets after "Invalid Assembly".
                                LastError = LastError + string.Format(" [{0}]", ex.InnerException.Message);
                            }
                            else
                            {
                                if (ex.LoaderExceptions != null)
                                {
                                    foreach (var loaderException in ex.LoaderExceptions)
                                    {
                                        LastError = LastError + string.Format(" [{0}]", loaderException.Message);
                                    }
                                }
                                else
                                {
                                    LastError = LastError + string.Format(" [{0}]", ex.Message);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            if (ex.InnerException != null)
                            {
                                // Reflection wraps constructor exceptions in an outer exception,
                                // so the inner message is preferred when one exists.
                                LastError = LastError + string.Format(" [{0}]", ex.InnerException.Message);
                            }
                            else
                            {
                                LastError = LastError + string.Format(" [{0}]", ex.Message);
                            }
                        }
                    }
                }
                else
                {
                    // Keyboard-emulation path: the configuration is stored and Init reports
                    // success without any interface object.
                    LastError = string.Empty;
                    _loadedConfig = hwConfig;
                    initialized = true;
                }
            }
            else
            {
                // Reached when HardwareConfig returned no device name, meaning the name is unknown
                // or not installed.
                LastError = string.Format("Invalid Hardware '{0}'", hardwareName);
            }

            // The block below runs whether or not loading succeeded. Without a loaded action
            // performer, SetZeroInterchangeMerchant sends nothing.
            Boolean isSurchargeMerchant = DalvoNo.Settings.ZeroInterchange && DalvoNo.Settings.SupportsSurchargeFee;
            // The order of these checks decides the flag. With ZeroInterchange on and the debit
            // payment type present, it is false. With ZeroInterchange on and no surcharge fee
            // support, it is true. Failing both, AllowDebit gives false and otherwise true. For
            // example, ZeroInterchange plus surcharge support without that debit type drops
            // through to the AllowDebit test.
            if (DalvoNo.Settings.ZeroInterchange && CardIdTypes.HasCALBELORDebitPaymentType())
            {
                SetZeroInterchangeMerchant(false);
            }
            else if (DalvoNo.Settings.ZeroInterchange && (!isSurchargeMerchant))
            {
                //Needed when merchant is not a surcharge merchant
                SetZeroInterchangeMerchant(true);
            }
            else if (DalvoNo.Settings.AllowDebit)
            {
                SetZeroInterchangeMerchant(false);
            }
            else
            {
                SetZeroInterchangeMerchant(true);
            }

            // This reflects only the device load, not the zero-interchange message sent above.
            return initialized;
        }

        /// <summary>
        /// Sets the hardware Debit key specificaly for this instance.
        /// </summary>
        /// <param name="cardIdType"></param>
        public void SetDebitCardIdType(string cardIdType, bool force = false)
        {
            // An empty id sends nothing. The command also goes out only when the device passed the
            // silent availability check in SupportsIActionPerformer.
            if (!string.IsNullOrEmpty(cardIdType))
            {
                if (SupportsIActionPerformer)
                {
                    // Sent as two strings: the id, then "1" or "0" for `force`.
                    ActionPerformerInterface?.Perform("SetDebitKey", 
                        new string[] { cardIdType, (force ? "1" : "0") });
                }
            }
        }
        /// <summary>
        /// Set Surcharge Transaction Flag and surcharge amount.
        /// </summary>
        public void SetSurchargeTransaction(Boolean isSurchargeMerchant, decimal amount = 0M, decimal surchargeAmount = 0M)
        {
            // The arguments are the flag as "1" or "0", then both amounts with two decimals. A
            // sale of 10 with a fee of 0.3 sends "1", "10.00", "0.30". Nothing is sent when no
            // action performer is loaded.
            ActionPerformerInterface?.Perform("SetSurchargeTransaction", 
                new string[] { (isSurchargeMerchant ? "1" : "0"),
                        amount.ToString("0.00"),
                        surchargeAmount.ToString("0.00") });
        }

        public SwipeResult Swipe(IWin32Window wnd)
        {
            // These overloads pass zero for the amount and cashback they omit, so all swipes go
            // through the three-argument version.
            return Swipe(wnd, decimal.Zero, decimal.Zero);
        }

        public SwipeResult Swipe(IWin32Window wnd, decimal amount)
        {
            return Swipe(wnd, amount, decimal.Zero);
        }

        /// <summary>
        /// Returns a SwipeResult in every case. Succeeded is false when nothing is loaded, and for
        /// keyboard readers it depends on the dialog outcome. EMV data and third-party data from
        /// any earlier swipe are dropped first, so the results always belong to this swipe.
        /// </summary>
        public SwipeResult Swipe(IWin32Window wnd, decimal amount, decimal cashback)
        {
            SwipeResult result = new SwipeResult();

            _emvTransData = null;
            ThirdPartyData = null;

            Logger.Log($"Swipe({amount}) on {SelectedHardware}");

            // is there a selected harware and has it loaded a valid interface from the dll
            if (!_loadedConfig.Empty)
            {
                if (_loadedInterface != null)
                {
                    // Advice strings are sent before the swipe so the vendor window can start
                    // top-most and in refund mode. Readers without IFMAdvice skip this silently.
                    IFMAdvice fmAdvice = _loadedInterface as IFMAdvice;

                    // tell the card reader to appear top-most
                    if (fmAdvice != null)
                    {
                        if (QuataTra.Parameters.TopMost)
                        {
                            fmAdvice.Advise("topmost=1");
                        }

                        if (Refund)
                        {
                            fmAdvice.Advise("refund=1");
                        }
                    }

                    // see if this interface supports the IBinLookup vendor interface                          
                    IBinLookup binLookup = _loadedInterface as IBinLookup;
                    // Handlers are attached on the first Swipe after Init, not in Init, so a
                    // reader that is never swiped is never subscribed to.
                    if ((binLookup != null) && (!_hookedBinLookup))
                    {
                        _hookedBinLookup = true;
                        binLookup.BinLookupRequest += new EventHandler<BinLookupEventArgs>(BinLookupRequestHandler);
                    }

                    // see if this interface supports the IOnlineAuthorization vendor interface                          
                    IOnlineAuthorization onlineAuth = _loadedInterface as IOnlineAuthorization;
                    if ((onlineAuth != null) && (!_hookedOnlineAuth))
                    {
                        _hookedOnlineAuth = true;
                        onlineAuth.OnlineAuthorizationRequest += new EventHandler<OnlineAuthorizationEventArgs>(OnlineAuthRequestHandler);
                    }

                    // see if this interface supports the IEmv vendor interface                          
                    IEmv iEmv = _loadedInterface as IEmv;
                    // All seven EMV events are hooked together under one flag. Only the
                    // authorization request and confirmation handlers do real work; the rest only
                    // trace.
                    if ((iEmv != null) && (!_hookedEmv))
                    {
                        _hookedEmv = true;
                        iEmv.EMVTrack2EquivalentDataAvailable += new EventHandler(iEmv_EMVTrack2EquivalentDataAvailable);
                        iEmv.EMVAuthorizationRequest += new EventHandler(iEmv_EMVAuthorizationRequest);
                        iEmv.EMVAuthorizationConfirmationResponse += new EventHandler(iEmv_EMVAuthorizationConfirmationResponse);
                        iEmv.EMVAuthorizationResponseError += new EventHandler(iEmv_EMVAuthorizationResponseError);
                        iEmv.EMVCashbackCancelled += new EventHandler(iEmv_EMVCashbackCancelled);
                        iEmv.EMVCashbackCompleted += new EventHandler(iEmv_EMVCashbackCompleted);
                        iEmv.EMVBinLookup += new EventHandler(iEmv_EMVBinLookup);
                    }

                    // This call blocks until the vendor returns. The EMV, BIN and
                    // online-authorization handlers run during it, so `_emvTransData` may already
                    // be filled when it returns.
                    result = _loadedInterface.Swipe(amount, cashback);
                    // Third-party key/value data is queried only after a swipe that went to the
                    // vendor interface. The dialog path leaves ThirdPartyData null.
                    CheckForThirdPartyData();
                    _lastStatusMessages = null; //UI should close out our message window, so clear our handle to it a well.
                }
                else
                {
                    // we just don't have a compatible device/interface
                    SwipeDlg dlg = new SwipeDlg();
                    // For keyboard-emulation readers the swipe is typed into a dialog. An OK
                    // result is marked as succeeded even though LastError also says "Device Not
                    // Available.", so callers must look at Succeeded, not LastError.
                    if (dlg.ShowDialog(wnd) == DialogResult.OK)
                    {
                        result.Succeeded = true;
                        result.LastError = "Device Not Available.";
                        result.SwipeData = dlg.SwipeData;
                    }
                    else
                    {
                        result.LastError = "Cancelled";
                    }
                }
            }
            else
            {
                result.Succeeded = false;
                // No configuration has been loaded, meaning Init was never called or failed on its
                // first attempt.
                result.LastError = "Device Not Available.";
            }

            Logger.Log("Swipe Result: " + (result.Succeeded ? "Succeeded" : result.LastError));
            return result;
        }


        public bool SupportsPinEncouragement()
        {
            bool supportsPinEncouragement = false;

            // is there a selected harware and has it loaded a valid interface from the dll
            if ((!_loadedConfig.Empty) && (_loadedInterface != null))
            {
                // PIN encouragement is tied to BIN lookup support: a reader that can report the
                // card type is treated as able to encourage PIN entry.
                supportsPinEncouragement = _loadedInterface is IBinLookup;
            }

            return supportsPinEncouragement;
        }

        private IBinLookup BinLookupInteface
        {
            get
            {
                IBinLookup iBinLookup = null;

                // is there a selected harware and has it loaded a valid interface from the dll
                if ((!_loadedConfig.Empty) && (_loadedInterface != null))
                {
                    // Private accessor that returns null when nothing is loaded or the reader has
                    // no BIN lookup. SendBinLookupResult depends on that null to skip the device
                    // reply.
                    iBinLookup = _loadedInterface as IBinLookup;
                }
                return iBinLookup;
            }
        }

        private IOnlineAuthorization OnlineAuthRequestInterface
        {
            get
            {
                IOnlineAuthorization iOnlineAuth = null;

                // is there a selected harware and has it loaded a valid interface from the dll
                if ((!_loadedConfig.Empty) && (_loadedInterface != null))
                {
                    // Private accessor used by SendOnlineAuthResult. A null result means the reply
                    // is dropped.
                    iOnlineAuth = _loadedInterface as IOnlineAuthorization;
                }
                return iOnlineAuth;
            }
        }

        public bool SupportsEmv()
        {
            bool hasEmv = false;

            // is there a selected harware and has it loaded a valid interface from the dll
            if ((!_loadedConfig.Empty) && (_loadedInterface != null))
            {
                // Only tests the interface type. IsEmvCapable below asks the device itself.
                hasEmv = _loadedInterface is IEmv;
            }

            return hasEmv;
        }

        public bool IsEmvCapable
        {
            get
            {
                // False when no EMV interface is loaded. Otherwise the device's own answer is
                // used, and it is not cached.
                return EmvInterface?.IsEmvCapable() ?? false;
            }
        }

        /// <summary>
        /// Used to determine whether we should prompt the customer
        /// to present the card for contactless EMV
        /// </summary>
        public bool ContactlessCapable
        {
            get
            {
                // Only a positive answer is cached. A false answer leaves the field at Null, so
                // each read sends "contactlesscapable" to the device again until it says yes.
                if (_contactlessCapable == Tristate.Null)
                {
                    if (FmAdviceInterface?.Advise("contactlesscapable") ?? false)
                    {
                        _contactlessCapable = Tristate.True;
                    }
                }
                return _contactlessCapable == Tristate.True;
            }
        }

        /// <summary>
        /// Used to determine if we should allow the customer to choose
        /// between EMV card present and keyed follow. Legacy Keyboard
        /// Emulation cannot support keyed, but newer products do (Ingenico V1)
        /// </summary>
        public bool SupportsKeyed
        {
            get
            {
                if (_supportsKeyed == Tristate.Null)
                {
                    // Cached the same way as ContactlessCapable: a "no" is asked again on every
                    // read. DisableHardwareKeyedEntry relies on this property.
                    if (FmAdviceInterface?.Advise("supportskeyed") ?? false)
                    {
                        _supportsKeyed = Tristate.True;
                    }
                }
                return _supportsKeyed == Tristate.True;
            }
        }

        public bool SupportsPinPadPrompts
        {
            get
            {
                bool supportsPinPadPrompts = false;

                // is there a selected harware and has it loaded a valid interface from the dll
                if ((!_loadedConfig.Empty) && (_loadedInterface != null))
                {
                    // Only checks the interface type, with no device call and no caching, unlike
                    // SupportsPinPadPrompts2 below.
                    supportsPinPadPrompts = _loadedInterface is IPinPadPrompts;
                }

                return supportsPinPadPrompts;
            }
        }

        public bool SupportsPinPadPrompts2
        {
            get
            {
                // When a reader lacks IFMAdvice, the cache stays Null and this block runs again on
                // the next read.
                if (_supportsPinPadPrompts2 == Tristate.Null)
                {
                    bool supportsPinPadPrompts2 = false;

                    // is there a selected harware and has it loaded a valid interface from the dll
                    if ((!_loadedConfig.Empty) && (_loadedInterface != null))
                    {
                        if (_loadedInterface is IFMAdvice)
                        {
                            IFMAdvice fmAdvice = _loadedInterface as IFMAdvice;
                            // The busy cursor covers the silent availability probe, which may take
                            // a while on a slow device.
                            Cursor.Current = Cursors.AppStarting;
                            // The device must first answer "isavailablesilent". Otherwise the
                            // result is cached as False even if the type implements
                            // IPinPadPrompts2.
                            if ((fmAdvice != null) && fmAdvice.Advise("isavailablesilent"))
                            {
                                supportsPinPadPrompts2 = _loadedInterface is IPinPadPrompts2;
                            }
                            Cursor.Current = Cursors.Default;
                            // The cached answer holds until the next Init, so a device that was
                            // unavailable when first asked reads as unsupported for the rest of
                            // that session.
                            _supportsPinPadPrompts2 = supportsPinPadPrompts2 ? Tristate.True : Tristate.False;
                        }
                    }
                }
                return _supportsPinPadPrompts2 == Tristate.True;
            }
        }

        public bool SupportsIActionPerformer
        {
            get
            {
                // The same pattern as SupportsPinPadPrompts2: only a loaded IActionPerformer gets
                // a cached answer, and the silent availability check must succeed first.
                if (_supportsIActionPerformer == Tristate.Null) 
                {
                    bool supportsIAction = false;

                    if ((!_loadedConfig.Empty) && (_loadedInterface != null))
                    {
                        if (_loadedInterface is IActionPerformer)
                        {
                            IActionPerformer actPerformer = _loadedInterface as IActionPerformer;

                            // The silent availability check decides the cached value. The type
                            // test that follows is always true at this point, since the enclosing
                            // `is` check already passed.
                            if ((actPerformer != null) && actPerformer.Advise("isavailablesilent"))
                            {
                                supportsIAction = _loadedInterface is IActionPerformer;
                            }
                            _supportsIActionPerformer = supportsIAction ? Tristate.True : Tristate.False;
                        }
                    }
                }
                return (_supportsIActionPerformer == Tristate.True);
            }
        }

        public bool SupportsCreditAppPrompts
        {
            get 
            {
                if (_supportsCreditAppPrompts == Tristate.Null)
                {
                    bool isSupported = false;

                    // Depends on SupportsIActionPerformer. If that property is false, this cache
                    // stays Null and the check repeats on the next read.
                    if (SupportsIActionPerformer)
                    {
                        IActionPerformer actPerformer = _loadedInterface as IActionPerformer;

                        if (actPerformer != null)
                        {
                            string[] results = actPerformer.Perform("SupportsCreditAppPrompts");
                            // Support requires exactly one reply, equal to "1". A null reply, a
                            // longer reply or any other value is cached as False.
                            if ((results != null) && (results.Length == 1))
                            {
                                isSupported = (results[0] == "1");
                            }
                        }

                        _supportsCreditAppPrompts = isSupported ? Tristate.True : Tristate.False;
                    }
                }
                return (_supportsCreditAppPrompts == Tristate.True);
            }
        }

        public bool SupportsSensitiveDataPrompts
        {
            get 
            {
                if ( _supportsSenstiveDataPrompts == Tristate.Null)
                {
                    bool isSupported = false;

                    // Depends on SupportsPinPadPrompts2, so the silent availability check runs
                    // before the "sensitivedataprompt" advice is sent.
                    if (SupportsPinPadPrompts2)
                    {
                        if (_loadedInterface is IFMAdvice)
                        {
                            IFMAdvice fmAdvice = _loadedInterface as IFMAdvice;

                            // The advice string is sent twice when the first call answers true,
                            // and the second answer is the one stored.
                            if ((fmAdvice != null) && fmAdvice.Advise("sensitivedataprompt"))
                            {
                                isSupported = fmAdvice.Advise("sensitivedataprompt");
                            }

                            _supportsSenstiveDataPrompts = isSupported ? Tristate.True : Tristate.False;
                        }
                    }
                }
                return (_supportsSenstiveDataPrompts == Tristate.True);
            }            
        }

        public bool SupportsHasSwipeResult
        {
            get
            {
                bool supportsSwipeResult = false;

                // is there a selected harware and has it loaded a valid interface from the dll
                if ((!_loadedConfig.Empty) && (_loadedInterface != null))
                {
                    // Like the other type checks, this is not cached and is false whenever nothing
                    // is loaded.
                    supportsSwipeResult = _loadedInterface is IHasSwipeResult;
                }

                return supportsSwipeResult;
            }
        }

        /// <summary>
        /// Detmines if a given hardware type supports multi-option prompts. When true,
        /// the device can display a single prompt where the cardholder
        /// can select between one or more options.
        /// </summary>
        public bool SupportsMultiOptionPrompt
        {
            get
            {
                // Both conditions go through the cached getters, so repeated reads do not probe
                // the device again after the first answers are stored.
                return SupportsIActionPerformer && SupportsCreditAppPrompts;
            }
        }

        public SwipeResult SwipeResult
        {
            get 
            {
                // The cast is guarded by the type check in SupportsHasSwipeResult. When that check
                // fails, callers get a fresh empty SwipeResult instead of null.
                if (SupportsHasSwipeResult)
                {
                    return ((IHasSwipeResult)_loadedInterface).SwipeResult; //We know this is non-null based upon SupportsHasSwipeResult call.
                }

                return new SwipeResult();
            }
        }

        /// <summary>
        /// Card reader specific numeric identifier used to determine which encryption process and key
        /// to use on swipe data.
        /// </summary>
        public int EncryptedReaderType
        {
            get
            {
                // The exact, case-sensitive hardware name picks the encryption type id. Names not
                // listed map to EncryptedUIType.NONE, and the result is cast to int for the EMV
                // data dictionary.
                switch (SelectedHardware)
                {
                    case "MagTek USB (HID) Swipe Reader":
                        return (int)EncryptedUIType.MagTek_USBHID_SwipeReader;
                    case "MagTek IPAD":
                        return (int)EncryptedUIType.MagTek_iPAD;
                    case "Ingenico Telium USB":
                        return (int)EncryptedUIType.Ingenico_TELIUM_KB;
                    case "VeriFone MX":
                        return (int)EncryptedUIType.VeriFone_MX;
                    case "MagTek eDynamo":
                        return (int)EncryptedUIType.MagTek_eDynamo;
                    case "Ingenico Telium TETRA":
                        return (int)EncryptedUIType.Ingenico_TELIUM_TETRA;
                    default:
                        return (int)EncryptedUIType.NONE;
                }
            }
        }

        /// <summary>
        /// Exact string comparisons against the selected hardware name. Only IsIngenicoTeliumUSB is
        /// used in the code shown, by ForceTeliumConfigTimeCheck.
        /// </summary>
        public bool IsIngenicoTeliumTetra { get { return (this.SelectedHardware == "Ingenico Telium TETRA"); } }

        public bool IsIngenicoTeliumUSB { get { return (this.SelectedHardware == "Ingenico Telium USB"); } }
        public bool IsMagTekeDynamo { get { return (this.SelectedHardware == "MagTek eDynamo"); } }

        public bool HasEmvTransData
        {
            get
            {
                // False both before any EMV event has filled the dictionary and when it exists but
                // holds no entries.
                return (_emvTransData != null) && (_emvTransData.Count > 0);
            }
        }

        public Dictionary<string, string> GetEmvTransactionData()
        {
            // Returns the live dictionary, not a copy. Callers see later handler updates, and
            // their own edits change what this class holds.
            return _emvTransData;
        }

        public string GetCCName()
        {
            // Without signature data, only the EMV cardholder name can be returned. The result is
            // empty when there is none.
            return GetCCName(null);
        }

        /// <summary>
        /// Uses the chip's cardholder name when present, otherwise the name in the signature data.
        /// Returns string.Empty when neither is found, or null if the chip field stored null.
        /// </summary>
        public string GetCCName(string sigData)
        {
            string ccName = string.Empty;

            // CP/Keyed
            if (_emvTransData != null)
            {
                // TryGetValue sets `ccName` to null when the key is missing, so the fallback below
                // still runs because it tests IsNullOrEmpty.
                _emvTransData.TryGetValue("CCNAME", out ccName);
            }

            // FallBack
            if ((string.IsNullOrEmpty(ccName)) && (sigData != null))
            {
                // The fallback needs the "EMV|" prefix and at least one character after it. For
                // example, "EMV|LAST/FIRST" gives "LAST/FIRST" after the prefix is cut off.
                if ((sigData.Length > 4) && (sigData.StartsWith("EMV|")))
                {
                    ccName = sigData.Substring(4).Trim();
                    if (ccName.IndexOf('/') >= 0)
                    {
                        // Splits only at the first slash and swaps the halves, so "LAST/FIRST"
                        // becomes "FIRST LAST". Any further slashes stay in the second part.
                        string[] workString = ccName.Split(new char[] { '/' }, 2);
                        ccName = workString[1].Trim() + " " + workString[0].Trim();
                    }
                }
            }

            return ccName;
        }

        /// <summary>
        /// prompt for multiple type entry such as numeric and/or alphanumeric prompts
        /// </summary>
        public void PromptMultiple(IWin32Window owner, ref PinPadPrompts[] prompts, List<KeyValuePair<int, string>> userVariables = null)
        {
            // Nothing happens unless the device supports sensitive-data prompts. The prompts array
            // then stays unchanged, and the caller finds no results in it.
            if (SupportsSensitiveDataPrompts)
            {
                bool usingIncomeField = false;
                IActionPerformer iAction = null;

                // Income prompts need user variables set on the device before the prompt is shown.
                // Only the first income prompt found triggers this, and `iAction` is kept so the
                // variables can be cleared afterwards.
                if (SupportsIActionPerformer && SupportsCreditAppPrompts) //Support pertains to IActionPerformer dlls.
                {
                    foreach (PinPadPrompts prompt in prompts)
                    {
                        if (IsIncomePrompt(prompt))
                        {
                            usingIncomeField = true;
                            iAction = (IActionPerformer)_loadedInterface;

                            SetUserVariables(userVariables, iAction);
                            break;
                        }
                    }
                }

                // This is a direct cast. It is reached only after SupportsSensitiveDataPrompts,
                // which needs SupportsPinPadPrompts2 and therefore a loaded IPinPadPrompts2.
                IPinPadPrompts2 prompts2 = (IPinPadPrompts2)_loadedInterface;

                // The paperless message is shown only when the credit facility dialog and its
                // controller both exist and the next application passes the CreditAppUtil check.
                // Only that branch looks at the dialog result.
                if (!(CreditTierPrompter._creditFacilityDlg == null) &&
                    !(CreditTierPrompter._creditFacilityDlg._creditAppController == null) &&
                    CreditAppUtil.IsSynchrony(CreditTierPrompter._creditFacilityDlg.getNextApp))
                {
                    this.IsSynchronyPaperless();
                    DialogResult result = prompts2.PromptForMultiple(owner, ref prompts);
                    if (result == DialogResult.Cancel)
                    {
                        // A Cancel returns at once. The status handle and any income user
                        // variables set above are left as they are.
                        return;
                    }
                }
                else
                {
                    prompts2.PromptForMultiple(owner, ref prompts);
                }

                //Always clear msgs after prompt
                _lastStatusMessages = null;

                //Clear the variable once it is applied
                if (usingIncomeField)
                {
                    // Resending the variables as single spaces erases them on the device, so they
                    // do not show up in the next prompt.
                    ClearUserVariables(userVariables, iAction);
                }
            }
        }
        /// <summary>
        /// Displays a status message to the cardholder stating his application is being progressed to Synchrony
        /// </summary>
        public void IsSynchronyPaperless()
        {
            // Sends the advice only when an IFMAdvice reader is loaded. The device's answer is
            // ignored.
            FmAdviceInterface?.Advise("SynchronyPaperless");
        }
        /// <summary>
        /// End Paperless swipe message
        /// </summary>
        public void EndSynchronyPaperless()
        {
            // Counterpart to the advice above. PromptForSensitiveData sends it when the
            // credit-application condition does not hold.
            FmAdviceInterface?.Advise("EndSynchronyPaperless");
        }

        /// <summary>
        /// Writes the issuer's reply into the chip session, then finishes the EMV authorization.
        /// Returns true only if the final vendor call did not throw. All out values start as null
        /// or false and stay that way when no EMV interface is loaded.
        /// </summary>
        public bool SendEmvAuthResponse(bool accepted, Dictionary<string, string> emvAuthRsp,
                                        out bool voidTrans, out string errRspCode,
                                        out string emvFallbackError, out string sigTiffFilename)
        {
            bool success = false;
            string txnStatus = null;
            IEmv iEmv = EmvInterface;

            voidTrans = false;
            errRspCode = null;
            emvFallbackError = null;
            sigTiffFilename = null;

            if (iEmv != null)
            {
                // send back chip rw tags
                if (emvAuthRsp != null)
                {
                    string issuerTag;
                    if (emvAuthRsp.TryGetValue("ISSUERSCRIPTTEMPLATE1", out issuerTag))
                    {
                        iEmv.SetEmvField(0x0071, issuerTag);
                    }
                    if (emvAuthRsp.TryGetValue("ISSUERSCRIPTTEMPLATE2", out issuerTag))
                    {
                        iEmv.SetEmvField(0x0072, issuerTag);
                    }
                    if (emvAuthRsp.TryGetValue("ISSUEAUTHDATA", out issuerTag))
                    {
                        iEmv.SetEmvField(0x0091, issuerTag);
                    }
                    if (emvAuthRsp.TryGetValue("AUTHRESPONSECODE", out issuerTag))
                    {
                        iEmv.SetEmvField(0x008A, issuerTag);
                    }
                    if (emvAuthRsp.TryGetValue("CVM", out issuerTag))
                    {
                        // With SignatureOptional set, a CVM reply of "N" is changed to "O" before
                        // it reaches the chip. Other values pass through unchanged.
                        if (SignatureOptional && issuerTag.Equals("N"))
                        {
                            issuerTag = "O";
                        }
                        iEmv.SetEmvField(0xFF99, issuerTag);
                    }
                }

                try
                {
                    iEmv.SendEmvAuthorizationResponse(out txnStatus, out errRspCode, out sigTiffFilename);
                    success = true;
                    // Status "D" or "E" tells the caller to void the transaction. Any other
                    // status, or an empty one, leaves `voidTrans` false.
                    voidTrans = (!string.IsNullOrEmpty(txnStatus) && ((txnStatus == "D") || (txnStatus == "E")));
                    if (!string.IsNullOrEmpty(errRspCode))
                    {
                        // A non-empty error code is translated into a message for the fallback
                        // path through EmvTagId.
                        emvFallbackError = EmvTagId.GetErrorResponseMessage(errRspCode);
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error("SendEmvAuthResponse:Exception: " + ex.Message);
                }

                // neutralize the emv state if the txn has been decided
                if ((txnStatus != "E") || (errRspCode != "RETRY"))
                {
                    iEmv.CancelEmv();
                }
            }

            return success;
        }

        public void CancelEmv()
        {
            try
            {
                // The EMV interface is null when nothing is loaded, in which case nothing is
                // cancelled. Exceptions from the vendor are logged rather than rethrown.
                EmvInterface?.CancelEmv();
            }
            catch (Exception ex)
            {
                Logger.Error("CancelEmv:Exception: " + ex.Message);
            }
        }

        /// <summary>
        /// Prompts the payment device to prepare for a card swipe. Some devices may display messaging such as "Slide Card Now.." to simulate a legacy off keyboard device.
        /// </summary>
        public SwipeResult EmvFallbackSwipe(decimal orderAmount = default(decimal), decimal cashbackAmount = default(decimal))
        {
            // The fallback is tried through advice first, then through the EMV interface. Unlike
            // Swipe, this method does not check `_loadedConfig.Empty` and relies on the null
            // interface check alone.
            bool performingSwipe = false;

            SwipeResult result = new SwipeResult();

            if (_loadedInterface != null)
            {
                IFMAdvice fmAdvice = _loadedInterface as IFMAdvice;

                if (fmAdvice != null)
                {
                    if (QuataTra.Parameters.TopMost)
                    {
                        fmAdvice.Advise("topmost=1");
                    }

                    if (Refund)
                    {
                        fmAdvice.Advise("refund=1");
                    }

                    // A true answer to "emvfallback" means the device can read a fallback swipe
                    // itself, so the normal Swipe call below is used.
                    performingSwipe = fmAdvice.Advise("emvfallback");
                }
            }

            //Newer hardware stacks support EMV fallback alternatives
            if (performingSwipe)
            {
                // Unlike Swipe, this path does not query third-party data and does not reset
                // `_emvTransData`.
                result = _loadedInterface.Swipe(orderAmount, cashbackAmount);
                _lastStatusMessages = null; //UI should close out our message window, so clear our handle to it a well.
            }
            //Legacy hardware does not support fallback, so we simulate a legacy off keyboard trigger.
            else if (_loadedInterface != null)
            {
                IEmv iEmv = _loadedInterface as IEmv;
                if (iEmv != null)
                {
                    try
                    {
                        // Used when the advice route is missing or declined. A vendor exception is
                        // logged and the empty SwipeResult created above is returned.
                        result = iEmv.EmvFallbackSwipe();
                    }
                    catch (Exception ex)
                    {
                        Logger.Error("EmvFallbackSwipe:Exception: " + ex.Message);
                    }
                }
            }
            return result;
        }

        private IFMAdvice FmAdviceInterface
        {
            get
            {
                IFMAdvice fmAdvice = null;

                // is there a selected harware and has it loaded a valid interface from the dll
                if ((!_loadedConfig.Empty) && (_loadedInterface != null))
                {
                    // Null when nothing is loaded or the reader has no advice interface. Callers
                    // use `?.` and `?? false` so a missing interface reads as "no".
                    fmAdvice = _loadedInterface as IFMAdvice;
                }

                return fmAdvice;
            }
        }

        private IEmv EmvInterface
        {
            get
            {
                IEmv iEmv = null;

                // is there a selected harware and has it loaded a valid interface from the dll
                if ((!_loadedConfig.Empty) && (_loadedInterface != null))
                {
                    // The shared accessor behind SendEmvAuthResponse, CancelEmv and the EMV
                    // handlers. It gives null in the same cases as the advice accessor.
                    iEmv = _loadedInterface as IEmv;
                }

                return iEmv;
            }
        }

        private IActionPerformer ActionPerformerInterface
        {
            get
            {
                // Most one-way commands go through this accessor with `?.`. They are silently
                // skipped when no action performer is loaded, without the availability check that
                // SupportsIActionPerformer makes.
                return ((!_loadedConfig.Empty)&&(_loadedInterface != null)) ? _loadedInterface as IActionPerformer : null;
            }
        }

        /// <summary>
        /// Runs during the vendor's Swipe call. The consumer event is expected to answer through
        /// SendBinLookupResult, while this handler only makes sure the device is never left
        /// waiting.
        /// </summary>
        private void BinLookupRequestHandler(object sender, BinLookupEventArgs e)
        {
            bool processed = false;
            if (BinLookupRequest != null)
            {
                try
                {
                    Logger.Log("CardReaderMgr:Relaying BinLookupRequest...");
                    BinLookupRequest.Invoke(sender, e);
                    processed = true;
                }
                catch (Exception ex)
                {
                    Logger.Error("BinLookupRequestHandler:Exception: " + ex.Message);
                }
            }

            if (!processed)
            {
                // With no subscriber, or a subscriber that threw, a default result is sent so the
                // device can continue the swipe.
                SendBinLookupResult(null);
            }
        }

        public void SendBinLookupResult(Dictionary<string, string> cardTypeLookupResult)
        {
            // A null result becomes PAYTYPE "UNKNOWN" with an empty PINCAPABLE value. This is the
            // shape both the default path and callers without data send.
            if (cardTypeLookupResult == null)
            {
                cardTypeLookupResult = new Dictionary<string, string>
                {
                    {"PAYTYPE", "UNKNOWN"},
                    {"PINCAPABLE", ""}
                };
            }

            // The result is stored before the device is answered, so CardTypeLookupResult reflects
            // it even when no BIN lookup interface is loaded.
            _cardTypeLookupResult = cardTypeLookupResult;

            IBinLookup iBinLookup = BinLookupInteface;
            if (iBinLookup != null)
            {
                iBinLookup.SendBinLookupResult(_cardTypeLookupResult);
            }
        }

        /// <summary>
        /// Same relay pattern as the BIN lookup: the consumer should reply through
        /// SendOnlineAuthResult, and a missing or failing subscriber gets an unprocessed, declined
        /// reply.
        /// </summary>
        private void OnlineAuthRequestHandler(object sender, OnlineAuthorizationEventArgs e)
        {
            bool processed = false;
            if (OnlineAuthRequest != null)
            {
                try
                {
                    Logger.Log("CardReaderMgr:Relaying OnlineAuthRequest...");
                    OnlineAuthRequest.Invoke(sender, e);
                    processed = true;
                }
                catch (Exception ex)
                {
                    Logger.Error("OnlineAuthRequestHandler:Exception: " + ex.Message);
                }
            }

            if (!processed)
            {
                // Reports "not processed" and "not accepted" with no approval code, so the device
                // can make its own decision.
                SendOnlineAuthResult(false, false, null);
            }
        }

        public void SendOnlineAuthResult(bool processed, bool accepted, string approvalCode)
        {
            IOnlineAuthorization iOnlineAuth = OnlineAuthRequestInterface;
            if (iOnlineAuth != null)
            {
                // The reply is dropped when no online-authorization interface is loaded.
                iOnlineAuth.SendOnlineAuthorizationResult(processed, accepted, approvalCode);
            }
        }

        /// <summary>
        /// The first EMV stage. It fills the swipe data and basic tags, and later stages add to the
        /// same dictionary.
        /// </summary>
        private void iEmv_EMVTrack2EquivalentDataAvailable(object sender, EventArgs e)
        {
            IEmv iEmv = EmvInterface;
            if (iEmv != null)
            {
                if (_emvTransData == null)
                {
                    _emvTransData = new Dictionary<string, string>();
                }
                string emvSigData;
                Logger.Log("iEmv_EMVTrack2EquivalentDataAvailable");
                int ertValue;

                emvSigData = iEmv.GetEmvTrack2Equiv();
                // Encrypted data is stored under its own key with the reader type id taken from
                // EncryptedReaderType. Plain data goes under "SWIPEDATA", so only one of the two
                // forms exists after this handler.
                if (TrackParser.IsEncryptedSwipeData(emvSigData, out ertValue))
                {
                    _emvTransData["ENCRYPTEDSWIPEDATA"] = emvSigData;
                    _emvTransData["ENCRYPTEDREADERTYPE"] = this.EncryptedReaderType.ToString();
                }
                else
                {
                    _emvTransData["SWIPEDATA"] = emvSigData;
                }

                // Adds "CCNAME" before the other tags. GetCCName reads this key first, before
                // falling back to signature data.
                GetCardReaderEmvCardholder();
                _emvTransData["APPLICATIONID"] = iEmv.GetEmvField(0x004F);
                _emvTransData["LANGUAGEPREFERENCE"] = iEmv.GetEmvField(0x5F2D);
                _emvTransData["PANSEQNUMBER"] = iEmv.GetEmvField(0x5F34);
                _emvTransData["TERMINALCOUNTRYCODE"] = iEmv.GetEmvField(0x9F1A);
                _emvTransData["TERMINALSERIALNUM"] = iEmv.GetEmvField(0x9F1E);
                _emvTransData["APPLABEL"] = iEmv.GetEmvField(0x0050);
            }
        }

        public bool IsEmvDebit()
        {
            // True only when the key exists and holds exactly "1". GetCardReaderEmvFields writes
            // "0" or "1" here.
            return (_emvTransData != null) && (_emvTransData.ContainsKey("EMVDEBIT")) && (_emvTransData["EMVDEBIT"] == "1");
        }

        public void ClearEmvDebitFlag()
        {
            if ((_emvTransData != null) && (_emvTransData.ContainsKey("EMVDEBIT")))
            {
                // Only an existing key is changed to "0". When no EMV fields have been gathered,
                // nothing is added.
                _emvTransData["EMVDEBIT"] = "0";
            }
        }

        private void GetCardReaderEmvCardholder()
        {
            IEmv iEmv = EmvInterface;
            if (iEmv != null)
            {
                if (_emvTransData == null)
                {
                    _emvTransData = new Dictionary<string, string>();
                }

                // A null field is allowed: the `?.` comparison is false for null, and null is
                // stored as the name.
                string ccName = iEmv.GetEmvField(0x5F20);

                if (ccName?.IndexOf('/') >= 0)
                {
                    // Splits at every slash and keeps only the first two parts, swapped.
                    // "LAST/FIRST" becomes "FIRST LAST", and a third part after another slash is
                    // dropped.
                    string[] words = ccName.Split(new char[] { '/' });
                    ccName = words[1].Trim() + " " + words[0].Trim();
                }

                _emvTransData["CCNAME"] = ccName;
            }
        }

        /// <summary>
        /// Called by both the authorization request and the confirmation handlers. The second call
        /// overwrites the tags with values read after the issuer's reply.
        /// </summary>
        private void GetCardReaderEmvFields()
        {
            IEmv iEmv = EmvInterface;
            if (iEmv != null)
            {
                if (_emvTransData == null)
                {
                    _emvTransData = new Dictionary<string, string>();
                }

                _emvTransData["APPLICATIONID"] = iEmv.GetEmvField(0x004F);
                _emvTransData["INTERCHANGEPROFILE"] = iEmv.GetEmvField(0x0082);
                _emvTransData["DEDICATEDFILENAME"] = iEmv.GetEmvField(0x0084);
                _emvTransData["TERMVERRESULTS"] = iEmv.GetEmvField(0x0095);
                _emvTransData["SECONDARYPINBLOCK"] = iEmv.GetEmvField(0x0C0B);
                _emvTransData["LANGUAGEPREFERENCE"] = iEmv.GetEmvField(0x5F2D);
                _emvTransData["PANSEQNUMBER"] = iEmv.GetEmvField(0x5F34);
                _emvTransData["TERMINALTRANSDATE"] = iEmv.GetEmvField(0x009A);
                _emvTransData["TRANSACTIONSTATUS"] = iEmv.GetEmvField(0x009B);
                _emvTransData["CRYPTOTRANSTYPE"] = iEmv.GetEmvField(0x009C);
                _emvTransData["AIDTERMINAL"] = iEmv.GetEmvField(0x9F06);
                _emvTransData["APPUSAGECONTROL"] = iEmv.GetEmvField(0x9F07);
                _emvTransData["TERMINALVERSIONNO"] = iEmv.GetEmvField(0x9F09);
                _emvTransData["ISSUERACTIONDEFAULT"] = iEmv.GetEmvField(0x9F0D);
                _emvTransData["ISSUERACTIONDENIAL"] = iEmv.GetEmvField(0x9F0E);
                _emvTransData["ISSUERACTIONONLINE"] = iEmv.GetEmvField(0x9F0F);
                _emvTransData["ISSUERDATA"] = iEmv.GetEmvField(0x9F10);
                _emvTransData["TERMINALCOUNTRYCODE"] = iEmv.GetEmvField(0x9F1A);
                _emvTransData["TERMINALSERIALNUM"] = iEmv.GetEmvField(0x9F1E);
                _emvTransData["CRYPTOGRAM"] = iEmv.GetEmvField(0x9F26);
                _emvTransData["CRYPTOID"] = iEmv.GetEmvField(0x9F27);
                _emvTransData["TERMINALCAPPROFILE"] = iEmv.GetEmvField(0x9F33);
                _emvTransData["CVRESULTS"] = iEmv.GetEmvField(0x9F34);
                _emvTransData["TERMINALTYPE"] = iEmv.GetEmvField(0x9F35);
                _emvTransData["TRANSCOUNTER"] = iEmv.GetEmvField(0x9F36);
                _emvTransData["RANDOMNUMBER"] = iEmv.GetEmvField(0x9F37);
                _emvTransData["TRANSREFCURRENCYCODE"] = iEmv.GetEmvField(0x9F3C);
                _emvTransData["ADDITIONALTERMCAPABILTY"] = iEmv.GetEmvField(0x9F40);
                _emvTransData["TRANSSEQCOUNTER"] = iEmv.GetEmvField(0x9F41);
                _emvTransData["ICCDYNAMICNUMBER"] = iEmv.GetEmvField(0x9F4C);
                _emvTransData["TRANSCATCODE"] = iEmv.GetEmvField(0x9F53);
                _emvTransData["ISSUERSCRIPTRESULT"] = iEmv.GetEmvField(0x9F5B);
                _emvTransData["FORMFACTORINDICATOR"] = iEmv.GetEmvField(0x9F6E);
                _emvTransData["CUSTOMEREXCDATA"] = iEmv.GetEmvField(0x9F7C);
                _emvTransData["APPPREFERREDNAME"] = iEmv.GetEmvField(0x9F12);
                _emvTransData["DF78"] = iEmv.GetEmvField(0xDF78);
                _emvTransData["DF79"] = iEmv.GetEmvField(0xDF79);

                // Defaults to "0" on each call, so a previous debit answer never carries over to a
                // later stage.
                _emvTransData["EMVDEBIT"] = "0"; //Not an emv debit
                bool isEmvDebit = iEmv.IsEmvDebit();
                string custId = iEmv.GetEmvField(0x99);
                if (isEmvDebit)
                {
                    _emvTransData["EMVDEBIT"] = "1";
                    // An EMV debit with no customer id is recorded as "OFFLINE". A non-debit card
                    // with an empty id gets no CUSTOMERID key at all.
                    if (string.IsNullOrEmpty(custId))
                    {
                        custId = "OFFLINE";
                    }

                }

                if (!string.IsNullOrEmpty(custId))
                {
                    _emvTransData["CUSTOMERID"] = custId;
                }

                // The cardholder name is read only if an earlier stage did not store a non-empty
                // one, so a name from the track-2 stage is kept.
                if ((!_emvTransData.ContainsKey("CCNAME") || string.IsNullOrEmpty(_emvTransData["CCNAME"])))
                {
                    GetCardReaderEmvCardholder();
                }

                if (!_emvTransData.ContainsKey("APPLABEL") || string.IsNullOrEmpty(_emvTransData["APPLABEL"]))
                {
                    _emvTransData["APPLABEL"] = iEmv.GetEmvField(0x0050);
                }

            }
        }

        private void iEmv_EMVAuthorizationRequest(object sender, EventArgs e)
        {
            // Fields are gathered before the consumer event is raised, so subscribers can read the
            // full tag set through GetEmvTransactionData.
            if (EmvInterface != null)
            {
                Logger.Log("iEmv_EMVAuthorizationRequest");
                GetCardReaderEmvFields();

                if (EMVAuthorizationRequest != null)
                {
                    try
                    {
                        Logger.Log("CardReaderMgr:Relaying EMVAuthorizationRequest...");
                        // A subscriber exception is logged and not passed back into the vendor's
                        // event source.
                        EMVAuthorizationRequest.Invoke(sender, e);
                    }
                    catch (Exception ex)
                    {
                        Logger.Error("iEmv_EMVAuthorizationRequest:Exception: " + ex.Message);
                    }
                }
            }
        }

        private void iEmv_EMVAuthorizationConfirmationResponse(object sender, EventArgs e)
        {
            Logger.Log("iEmv_EMVAuthorizationConfirmationResponse");
            // Refreshes the tag set after the issuer response, so values such as the cryptogram
            // reflect the final state.
            GetCardReaderEmvFields();
        }

        private void iEmv_EMVAuthorizationResponseError(object sender, EventArgs e)
        {
            // These EMV events are only traced. They are subscribed so that the vendor sees a
            // handler for each one.
            Logger.Trace("CardReaderMgr:iEmv_EMVAuthorizationResponseError");
        }

        private void iEmv_EMVCashbackCompleted(object sender, EventArgs e)
        {
            Logger.Trace("CardReaderMgr:iEmv_EMVCashbackCompleted");
        }

        private void iEmv_EMVCashbackCancelled(object sender, EventArgs e)
        {
            Logger.Trace("CardReaderMgr:iEmv_EMVCashbackCancelled");
        }

        private void iEmv_EMVBinLookup(object sender, EventArgs e)
        {
            Logger.Trace("CardReaderMgr:iEmv_EMVBinLookup");
        }

        public void AdviseTopMost(bool topMost)
        {
            // Always sends "topmost=1" when an advice interface is loaded, whatever value is
            // passed in.
            IFMAdvice iAdvice = FmAdviceInterface;
            if (iAdvice != null)
            {
                iAdvice.Advise("topmost=1");
            }
        }

        #region PinPadPrompt
        /// <summary>
        /// Returns DialogResult.None with null outputs when nothing is loaded. Otherwise the
        /// reader's IPinPadPrompts implementation runs the prompt, and the status handle is
        /// cleared.
        /// </summary>
        public DialogResult PromptAlphaInput(IWin32Window owner, string promptId, int minInputLength, int maxInputLength, bool maskInput, out string result, out string error)
        {
            Logger.Trace("CardReaderMgr:PromptAlphaInput");
            DialogResult dlgResult = DialogResult.None;
            result = null;
            error = null;

            // is there a selected harware and has it loaded a valid interface from the dll
            if ((!_loadedConfig.Empty) && (_loadedInterface != null))
            {
                dlgResult = (_loadedInterface as IPinPadPrompts).PromptAlphaInput(owner, promptId, minInputLength, maxInputLength, maskInput, out result, out error);
                _lastStatusMessages = null;
            }

            return dlgResult;
        }

        /// <summary>
        /// Numeric form of the prompt above. PromptForSensitiveData uses it for single-prompt
        /// requests.
        /// </summary>
        public DialogResult PromptNumInput(IWin32Window owner, string promptId, int minInputLength, int maxInputLength, bool maskInput, out string result, out string error)
        {
            Logger.Trace("CardReaderMgr:PromptNumInput");
            DialogResult dlgResult = DialogResult.None;
            result = null;
            error = null;

            // is there a selected harware and has it loaded a valid interface from the dll
            if ((!_loadedConfig.Empty) && (_loadedInterface != null))
            {
                dlgResult = (_loadedInterface as IPinPadPrompts).PromptNumInput(owner, promptId, minInputLength, maxInputLength, maskInput, out result, out error);
                _lastStatusMessages = null;
            }

            return dlgResult;
        }

        /// <summary>
        /// Unlike the two input prompts, this one checks the cast and returns None when the reader
        /// has no IPinPadPrompts. The status handle is cleared in either case.
        /// </summary>
        public DialogResult PromptTermsAgreement(IWin32Window owner, string terms, out bool accepted, out string error)
        {
            Logger.Trace("CardReaderMgr:PromptTermsAgreement");
            DialogResult dlgResult = DialogResult.None;
            accepted = false;
            error = null;

            // is there a selected harware and has it loaded a valid interface from the dll
            if ((!_loadedConfig.Empty) && (_loadedInterface != null))
            {
                IPinPadPrompts ppPrompts = _loadedInterface as IPinPadPrompts;
                if (ppPrompts != null)
                {
                    dlgResult = ppPrompts.PromptTermsAgreement(owner, terms, out accepted, out error);
                }
            }
            _lastStatusMessages = null;

            return dlgResult;
        }

        /// <summary>
        /// Needs IPinPadPrompts2, and returns None with `bAccepted` false when it is missing.
        /// </summary>
        public DialogResult PromptConfirmation(IWin32Window owner, string strConfirmation, string strDialogTitle, out bool bAccepted, out string strError)
        {
            Logger.Trace("CardReadMgr:PromptConfirmation");
            DialogResult dlgResult = DialogResult.None;
            bAccepted = false;
            strError = null;

            // is there a selected harware and has it loaded a valid interface from the dll
            if ((!_loadedConfig.Empty) && (_loadedInterface != null))
            {
                IPinPadPrompts2 ppPrompts2 = _loadedInterface as IPinPadPrompts2;
                if (ppPrompts2 != null)
                {
                    dlgResult = ppPrompts2.PromptConfirmation(owner, strConfirmation, strDialogTitle, out bAccepted, out strError);
                    _lastStatusMessages = null;
                }
            }

            return dlgResult;
        }

        /// <summary>
        /// Returns the action performer's raw reply, or null when nothing is loaded or the reader
        /// has no action performer. Callers interpret the array themselves.
        /// </summary>
        public string[] PromptForCreditApplications(params string[] creditApps)
        {
            Logger.Trace("CardReaderMgr:PromptForCreditApplications");
            string[] results = null;
            if ((!_loadedConfig.Empty) && (_loadedInterface != null))
            {
                if (_loadedInterface is IActionPerformer)
                {
                    results = (_loadedInterface as IActionPerformer).Perform("PromptForCreditApps", creditApps);
                    _lastStatusMessages = null;
                }
            }

            return results;
        }

        public bool PromptForConfirmationWithDetails(IWin32Window owner, string dlgTitle, string dlgMessage, params string[] paramDetails)
        {
            // Clears the status handle before the prompt, even though the overload it calls also
            // clears it on a well-formed reply.
            _lastStatusMessages = null;
            string error;
            return PromptForConfirmationWithDetails(owner, dlgTitle, dlgMessage, out error, paramDetails);
        }
        /// <summary>
        /// Sends the title, the message and the details in that order. Expects a two-element reply,
        /// "1" or not for acceptance and then an error text. Any other reply leaves the result
        /// false with an empty error.
        /// </summary>
        public bool PromptForConfirmationWithDetails(IWin32Window owner, string dlgTitle, string dlgMessage, out string error, params string[] paramDetails)
        {
            Logger.Trace("CardReaderMgr:PromptForConfirmationWithDetails");
            bool accepted = false;
            error = string.Empty;

            if ((!_loadedConfig.Empty) && (_loadedInterface != null))
            {
                if (_loadedInterface is IActionPerformer)
                {
                    IActionPerformer actPerformer = _loadedInterface as IActionPerformer;
                    List <string> dlgparams = new List<string>();
                    dlgparams.Add(dlgTitle);
                    dlgparams.Add(dlgMessage);
                    dlgparams.AddRange(paramDetails);

                    string[] results = actPerformer.Perform("PromptForConfirmationWithDetails", dlgparams.ToArray());
                    if ((results != null) && (results.Length == 2))
                    {
                        accepted = (results[0] == "1");
                        error = results[1];
                        _lastStatusMessages = null;
                    }
                }
            }

            if (!string.IsNullOrEmpty(error))
            {
                // Only non-empty errors from the device are logged. A declined confirmation on its
                // own is not treated as an error.
                Logger.Error("Error prompting for confirmation: " + error);
            }

            return accepted;
        }


        /// <summary>
        /// Asks the customer on the reader to accept the surcharge fee on top of the amount; false
        /// when declined or when the reader cannot ask.
        /// </summary>
        public bool PromptForSurcharge(decimal amount, decimal surchargeFee)
        {
            // The amount and fee are sent with two decimals, so 20 and 0.6 travel as "20.00" and
            // "0.60". Without an action performer the answer is false, the same as a decline.
            return PromptForConfirmationWithDetails(null, "Surcharge", "A surcharge fee applies to this card.", amount.ToString("0.00"), surchargeFee.ToString("0.00"));
        }

        /// <summary>
        /// Returns the selected option index parsed from the device, or -1 when no usable selection
        /// arrives. The `red` flag picks the alternate command name.
        /// </summary>
        public int PromptForOptionSelection(IWin32Window owner, string dlgTitle, string promptTitle, string[] options, out string error, bool red = false)
        {
            Logger.Trace("CardReaderMgr:PromptForOptionSelection");
            int accepted = -1;
            error = null;

            // Unlike the confirmation prompt above, this needs the cached silent availability
            // check and not just the interface type.
            if (SupportsIActionPerformer)
            {
                IActionPerformer actPerformer = _loadedInterface as IActionPerformer;
                List<string> dlgparams = new List<string>();
                dlgparams.Add(dlgTitle);
                dlgparams.Add(promptTitle);
                dlgparams.AddRange(options);

                string perform = red ? "PromptLoanTermsRed" : "PromptLoanTerms";
                string[] results = actPerformer.Perform(perform, dlgparams.ToArray());
                if ((results != null) && (results.Length == 2))
                {
                    error = results[1];
                    // A device error skips parsing, so `accepted` stays -1. A reply that is not a
                    // number makes TryParse set it to 0 and records an error, so callers should
                    // check `error` before trusting a 0.
                    if (string.IsNullOrEmpty(error) && (!int.TryParse(results[0], out accepted)))
                    {
                        error = "Unable to determine user selection.";
                    }
                    _lastStatusMessages = null;
                }
            }

            if (!string.IsNullOrEmpty(error))
            {
                Logger.Error("Error prompting for confirmation: " + error);
            }

            return accepted;
        }


        /// <summary>
        /// Returns one boolean per option, or null when the device is unavailable or returns only
        /// an error entry.
        /// </summary>
        public bool[] PromptForMultipleOptions(IWin32Window owner, string dlgTitle, string promptTitle, string[] options, out string error)
        {
            Logger.Trace("CardReaderMgr:PromptForMultipleOptions");
            error = null;
            bool[] results = null;

            if (SupportsIActionPerformer)
            {
                IActionPerformer actPerformer = _loadedInterface as IActionPerformer;
                List<string> dlgparams = new List<string>();
                dlgparams.Add(dlgTitle);
                dlgparams.Add(promptTitle);
                dlgparams.AddRange(options);

                string[] responses = actPerformer.Perform("PromptForMultipleOptions", dlgparams.ToArray());
                if ((responses != null) && (responses.Length > 0))
                {
                    // Reply layout is the error first, then one "1" or other value per option. For
                    // example, ["", "1", "0"] gives an empty error and [true, false].
                    error = responses[0];
                    _lastStatusMessages = null;
                    if (responses.Length > 1)
                    {
                        results = new bool[(responses.Length - 1)];
                        for (int indx = 0; indx < results.Length; indx++)
                        {
                            results[indx] = (responses[indx + 1] == "1");
                        }
                    }
                }
            }

            return results;
        }

        /// <summary>
        /// Both outputs stay at null and false unless the reply has exactly three entries, and the
        /// third entry is not read.
        /// </summary>
        public void PromptForCreditAppContinue(string applicationDeclined, string applicationStatus, string nextApplication, string appDeclineMessage, out string error, out bool continueDesired)
        {
            Logger.Trace("CardReaderMgr:PromptForCreditAppContinue");
            error = null;
            continueDesired = false;
            string[] results = null;

            if ((!_loadedConfig.Empty) && (_loadedInterface != null))
            {
                if (_loadedInterface is IActionPerformer)
                {
                    IActionPerformer actPerformer = _loadedInterface as IActionPerformer;

                    //Ensure backwards compatibility with older version modules that do not support passing the decline message as a parameter.
                    var legacyModVersionCutoff = new Version("1.4.53.0");
                    // If the version query fails, GetModuleVersion returns 0.0, which sorts below
                    // the cutoff and selects the three-argument form.
                    var currentModVersion = GetModuleVersion();
                    if (legacyModVersionCutoff.CompareTo(currentModVersion) == 1)
                    {
                        //This is the legacy unsupported signature.
                        results = actPerformer.Perform("PromptForCreditAppContinue", applicationDeclined, applicationStatus, nextApplication);
                    }
                    else
                    { 
                        results = actPerformer.Perform("PromptForCreditAppContinue", applicationDeclined, applicationStatus, nextApplication, appDeclineMessage);
                    }
                    _lastStatusMessages = null;
                }
            }

            if ((results != null) && (results.Length == 3))
            {
                if (!string.IsNullOrEmpty(results[0]))
                {
                    error = results[0];
                }
                if (!string.IsNullOrEmpty(results[1]))
                {
                    // An empty second entry leaves `continueDesired` false, the same as any value
                    // other than "1".
                    continueDesired = (results[1] == "1");
                }
            }
        }
        
        public void SetPaperlessApplication(string appName)
        {
            if ((!_loadedConfig.Empty) && (_loadedInterface != null))
            {
                if (_loadedInterface is IActionPerformer)
                {
                    IActionPerformer actPerformer = _loadedInterface as IActionPerformer;
                    // Sent as a one-way command. Any reply is ignored, and nothing is sent without
                    // a loaded action performer.
                    actPerformer.Perform("SetPaperless", appName);
                }
            }
        }

        /// <summary>
        /// Checks to see if a device configuration update is available
        /// </summary>
        public bool IsDeviceConfigUpdateAvailable
        {
            get
            {
                // False when no advice interface is loaded. The device is asked on each read, and
                // the answer is not cached.
                return FmAdviceInterface?.Advise("isdeviceupdateavailable") ?? false;
            }
        }
        /// <summary>
        /// Updates the device configuration
        /// </summary>
        public void UpdateDeviceConfig()
        {
            // One-way advice. Nothing tells the caller whether the update ran.
            FmAdviceInterface?.Advise("updatedeviceconfig");
        }

        /// <summary>
        /// Disables keyed entry on devices that support it. No action is performed if the device does not support it.
        /// </summary>
        public void DisableHardwareKeyedEntry()
        {
            // Only do something if the device supports keyed.
            if (SupportsKeyed)
            {
                // Guarded by SupportsKeyed, so the device is asked about keyed support before
                // being told to disable it.
                FmAdviceInterface?.Advise("disablekeyedentry");
            }
        }

        /// <summary>
        /// Toggles the custom terms title on the device.
        /// </summary>
        public void ToggleCustomTermsTitle()
        {
            // A toggle, not a setter. Calling it twice sends the advice twice, and the resulting
            // state depends on the device.
            FmAdviceInterface?.Advise("togglecustomterms");
        }

        /// <summary>
        /// Prompts the cardholder to enter data from any of the available prompts.
        /// Data can include credit card account number, expiration date, etc...
        /// </summary>
        public bool PromptForSensitiveData(IWin32Window owner, ref PinPadPrompts[] prompts, out string error, List<KeyValuePair<int, string>> userVariables = null)
        {
            // Returns true only when every requested value was gathered without error. The cursor
            // is reset at the end even when the device does not support these prompts.
            bool success = false;
            error = null;
            Cursor.Current = Cursors.AppStarting;
            if (SupportsSensitiveDataPrompts && (prompts != null) && (prompts.Length > 0))
            {
                IActionPerformer iAction = null;

                // User variables are pushed only for credit-application-capable readers and only
                // when some are given. Otherwise `iAction` stays null and the clear below does
                // nothing.
                if (SupportsIActionPerformer && SupportsCreditAppPrompts && ((userVariables!=null) && (userVariables.Count > 0)))
                {
                    iAction = (IActionPerformer)_loadedInterface;

                    SetUserVariables(userVariables, iAction);
                }

                // A single prompt goes through the plain numeric input, and several go through
                // PromptMultiple. Each path decides success in its own way.
                if (prompts.Length == 1)
                {
                    //If Synchrony is paperless, then change prompt 205 to prompt 383
                    if (!(CreditTierPrompter._creditFacilityDlg == null) &&
                    !(CreditTierPrompter._creditFacilityDlg._creditAppController == null) &&
                    CreditAppUtil.IsSynchrony(CreditTierPrompter._creditFacilityDlg._creditAppController.NextApplication))
                    {
                        this.IsSynchronyPaperless();

                        // Under the paperless condition, the prompt id is swapped before it is
                        // sent. Any other id is sent unchanged.
                        if (prompts[0].PromptId == "205")
                        {
                            prompts[0].PromptId = "383";
                        }
                    }
                    else
                    {
                        //End any continuation message swipe screen
                        this.EndSynchronyPaperless();
                    }

                    var cardHolderData = String.Empty;
                    DialogResult result = PromptNumInput(owner, prompts[0].PromptId, prompts[0].MinInputLength, prompts[0].MaxInputLength, prompts[0].MaskInput, out cardHolderData, out error);
                    // Success needs an OK result, no error and a non-empty entry. Any failure
                    // copies the error, which may be null, into the prompt so the caller can
                    // inspect it.
                    if ((result == DialogResult.OK) && (string.IsNullOrEmpty(error)) && (!string.IsNullOrEmpty(cardHolderData)))
                    {
                        prompts[0].Result = cardHolderData;
                        success = true;
                    }
                    else
                    {
                        prompts[0].Error = error;
                    }
                }
                else
                {
                    PromptMultiple(owner, ref prompts, userVariables);
                    // PromptMultiple fills each prompt's Result and Error. ConfirmDataGathered
                    // then reduces them to one flag and the last error found.
                    success = ConfirmDataGathered(prompts, out error);
                }

                if ((userVariables != null) && (userVariables.Count > 0))
                {
                    ClearUserVariables(userVariables, iAction);
                }

                //Always clear msgs after prompt
                _lastStatusMessages = null;
            }
            Cursor.Current = Cursors.Default;
            return success;
        }
        
        /// <summary>
        /// Runs the reader's combined credit facility dialog and returns true only for
        /// DialogResult.OK. Both arrays are passed by reference so the reader can change the
        /// applications and prompts.
        /// </summary>
        public bool PromptForCreditFacility(IWin32Window owner, string dlgTitle, ref string[] creditApps, ref PinPadPrompts[] prompts, out string error, List<KeyValuePair<int, string>> userVariables = null)
        {
            bool success = false;
            error = string.Empty;

            Cursor.Current = Cursors.AppStarting;
            // The cached capability checks come first, so the device is probed at most once per
            // Init for each.
            if ((SupportsCreditAppPrompts) && SupportsPinPadPrompts2 && (!_loadedConfig.Empty) && (_loadedInterface != null))
            {
                if (_loadedInterface is ICreditFacilityPrompts)
                {
                    bool usingIncomeField = false;
                    IActionPerformer iAction = null;

                    if (SupportsIActionPerformer)
                    {
                        //If it is an income field, find out whether we have variable entry or not
                        foreach (PinPadPrompts prompt in prompts)
                        {
                            // As in PromptMultiple, income prompts need their user variables set
                            // before the dialog opens. The first match is enough.
                            if (IsIncomePrompt(prompt))
                            {
                                usingIncomeField = true;
                                iAction = (IActionPerformer)_loadedInterface;

                                SetUserVariables(userVariables, iAction);
                                break;
                            }
                        }
                    }

                    success = (_loadedInterface as ICreditFacilityPrompts).PromptForCreditFacility(owner, dlgTitle, ref creditApps, ref prompts, out error) == DialogResult.OK;
                    _lastStatusMessages = null;

                    //Clear the variable once it is applied
                    if (usingIncomeField)
                    {
                        // Erased right after the dialog closes, so income values do not stay on
                        // the device for later prompts.
                        ClearUserVariables(userVariables, iAction);
                    }
                }
            }

            Cursor.Current = Cursors.Default;

            return success;
        }

        /// <summary>
        /// Sends one "SetUserVariable" command per entry with key, value and a keep-alive flag.
        /// With `keepAlive` false, every entry but the last is sent as "True". Three entries go as
        /// "True", "True", "False", so the device knows when the batch is complete.
        /// </summary>
        private static void SetUserVariables(List<KeyValuePair<int, string>> userVars, IActionPerformer actionPerformer, bool keepAlive = false)
        {
            if (userVars != null && actionPerformer != null)
            {
                for (int sequence = 0; sequence < userVars.Count; ++sequence)
                {
                    bool itemKeepAlive = keepAlive;
                    if (!keepAlive)
                    {
                        // The flag is the text of a .NET bool, so the device receives "True" or
                        // "False", not "1" or "0".
                        itemKeepAlive = (sequence + 1) != userVars.Count;
                    }
                    actionPerformer.Perform("SetUserVariable", userVars[sequence].Key.ToString(), userVars[sequence].Value, itemKeepAlive.ToString());
                }
            }
        }
        private static void ClearUserVariables(List<KeyValuePair<int, string>> userVariables, IActionPerformer actionPerformer)
        {
            if (userVariables != null && actionPerformer != null)
            {
                List<KeyValuePair<int, string>> cleared = new List<KeyValuePair<int, string>>();

                foreach (KeyValuePair<int, string> kvp in userVariables)
                {
                    // Each value is replaced by a single space, not an empty string. The keys stay
                    // the same so the same slots are overwritten.
                    cleared.Add(new KeyValuePair<int, string>(kvp.Key, " "));
                }

                // The clear goes through SetUserVariables without keep-alive, so the last cleared
                // entry closes the batch.
                SetUserVariables(cleared, actionPerformer);
            }
        }

        /// <summary>
        /// Checks for any .Error properties returned from the prompt set.
        /// </summary>
        private bool ConfirmDataGathered(PinPadPrompts[] prompts, out string error)
        {
            // Every prompt is checked and every error is logged, but only the last error found is
            // returned. An empty or null array counts as success.
            bool success = true;

            error = null;
            if (prompts != null)
            {
                for (int pno = 0; pno < prompts.Length; pno++)
                {
                    if (!string.IsNullOrEmpty(prompts[pno].Error))
                    {
                        Logger.Error("Data prompt error: " + prompts[pno].Error);
                        error = prompts[pno].Error;
                        success = false;
                    }
                }
            }

            return success;
        }

        /// <summary>
        /// Reads a given settings node from our settings file.
        /// </summary>
        private Dictionary<string, string> ReadHardwareSettings(string settingsNode)
        {
            // The dictionary starts empty, so a missing node gives an empty result and not null.
            Dictionary<string, string> dictSettings = new Dictionary<string, string>();
            SettingsFile.Load(SettingsFile.hardwareFilename, settingsNode, ref dictSettings);
            return dictSettings;
        }

        /// <summary>
        /// Writes to a given settings node within our settings file.
        /// </summary>
        private void SaveHardwareSettings(string settingsNode, Dictionary<string, string> hardwareSettings)
        {
            // A null dictionary is ignored, and nothing is written.
            if (hardwareSettings != null)
            {
                SettingsFile.Save(SettingsFile.hardwareFilename, settingsNode, ref hardwareSettings);
            }
        }

        public void ForceTeliumConfigTimeCheck()
        {
            // Acts only for one specific hardware selection, and only when the check key already
            // exists in the stored node.
            if (this.IsIngenicoTeliumUSB)
            {
                Dictionary<string, string> dctHardwareSettings = ReadHardwareSettings(CR_TELIUM_NODE);
                if (dctHardwareSettings != null)
                {
                    if (dctHardwareSettings.ContainsKey(CR_TELIUM_CFG_CHECK))
                    {
                        // Backdates the stored check time to DateTime.MinValue, formatted with the
                        // "MM/dd/yyyy" pattern, then saves the node straight away.
                        dctHardwareSettings[CR_TELIUM_CFG_CHECK] = DateTime.MinValue.ToString("MM/dd/yyyy");
                        SaveHardwareSettings(CR_TELIUM_NODE, dctHardwareSettings);
                    }

                }
            }
        }
        #endregion

        #region Status Message Prompts

        /// <summary>
        /// Prepares the payment device to show the given status message.
        /// </summary>
        /// <param name="statusMessages"></param>
        /// <returns>the hardware's reply if it shows the status, otherwise null.</returns>
        public string ShowStatus(params String[] statusMessages)
        {
            string result = null;
            // Returns the device's reply when it gives exactly one non-empty entry. Any other
            // outcome, including no action performer, keeps the messages in `_lastStatusMessages`
            // and returns null.
            var resultArgs = ActionPerformerInterface?.Perform("StartShowStatus", statusMessages);
            if((resultArgs != null) && (resultArgs.Length == 1) && !String.IsNullOrEmpty(resultArgs[0]))
            {
                result = resultArgs[0];
            }
            else 
            {
                _lastStatusMessages = statusMessages;
            }
            return result;
        }

        /// <summary>
        /// Triggers the hardware to end the current status message.
        /// </summary>
        public void EndShowStatus()
        {
            // Sent only to IFMAdvice readers. The status handle is cleared only when the advice
            // was actually sent.
            if ((!_loadedConfig.Empty) && (_loadedInterface != null))
            {
                if (_loadedInterface is IFMAdvice)
                {
                    IFMAdvice iFMAdvice = _loadedInterface as IFMAdvice;
                    iFMAdvice.Advise("EndShowStatus");
                    _lastStatusMessages = null;
                }
            }
        }
        #endregion //Status Message Prompts

        /// <summary>
        /// Messages the hardware about the status of our Zero Interchange setting.
        /// </summary>
        public void CheckForZeroInterchangeUpdate(Boolean isZeroInterchangeMerchant)
        {
            // One-way command carrying the flag as "1" or "0". The reply is ignored.
            var resultArgs = ActionPerformerInterface?.Perform("CheckForZeroInterchangeUpdate",
                    new String[] { (isZeroInterchangeMerchant ? "1" : "0") });
        }
        /// <summary>
        /// Sets the hardware's fallback zero interchange flag.
        /// This is called during Init and not during an actual swipe event.
        /// </summary>
        /// <param name="isZeroInterchangeMerchant"></param>
        private void SetZeroInterchangeMerchant(Boolean isZeroInterchangeMerchant)
        {
            // Called from Init after loading. Without a loaded action performer nothing is sent,
            // so a failed Init sends no flag.
            ActionPerformerInterface?.Perform("SetFallbackZeroInterchangeMerchant",
                 new String[] { (isZeroInterchangeMerchant ? "1" : "0") });
        }
        /// <summary>
        /// Requests the current module version. This is used to check for a legacy unsupported module version.
        /// </summary>
        private Version GetModuleVersion()
        {
            // Starts at 0.0. A missing or empty reply, or text that Version cannot parse, leaves
            // that value, which PromptForCreditAppContinue treats as older than any cutoff.
            var currentVersion = new Version();
            var resultArgs = ActionPerformerInterface?.Perform("GetModuleVersion");
            if ((resultArgs != null) && (resultArgs.Length == 1) && !String.IsNullOrEmpty(resultArgs[0]))
            {
                try
                {
                     currentVersion = new Version(resultArgs[0]);
                }
                catch (Exception ex)
                {
                    Logger.Error("GetModuleVersion: " + ex.Message);
                }
            }
            return currentVersion;
        }
        /// <summary>
        /// Request more detailed version info from the device for troubeshooting purposes.
        /// </summary>
        /// <param name="versionDetails">Name/Version</param>
        public bool GetHardwareVersionDetail(out Tuple<string, string> versionDetails)
        {
            // Both parts start as null. A one-entry reply fills only the name, and two or more
            // entries fill both, with any extra entries ignored.
            versionDetails = new Tuple<string, string>(null, null);
            var resultArgs = ActionPerformerInterface?.Perform("GetVersionDetail");
            if ((resultArgs != null) && (resultArgs.Length > 1))
            {
                versionDetails = new Tuple<string, string>(resultArgs[0], resultArgs[1]);
            }
            else if ((resultArgs != null) && (resultArgs.Length > 0))
            {
                versionDetails = new Tuple<string, string>(resultArgs[0], null);
            }
            // Success means only that a name arrived, and the version part may still be null.
            return !String.IsNullOrEmpty(versionDetails.Item1);
        }
        /// <summary>
        /// Sets hardwares where lineDisplays are supported and are used outside of the attached monitor.
        /// The hardware has AT LEAST 2 lines available to the developer that must be set.
        /// The parameters are values to be set. Null or empty strings are not set. 
        /// </summary>
        /// <param name="parameters">lineDispay values to be set. The first 2 lines on this array are mandatory. Lines are sequential in nature.</param>
        public void SetLineDisplays(params String[] parameters)
        {
            // A null or empty array sends nothing. Per the summary, the device expects at least
            // two lines, which this method does not check.
            if (!(parameters == null) && (parameters.Length > 0))
            {
                ActionPerformerInterface?.Perform("SetLineDisplays", parameters);
            }
        }
        private bool IsIncomePrompt(PinPadPrompts pinPadPrompt)
        {
            return IsIncomePrompt(pinPadPrompt.PromptId);
        }
        private bool IsIncomePrompt(string promptId)
        {
            // Compares against the ids of the four income prompts, so a prompt matches whenever
            // its id equals one of them, whatever its other settings.
            return (promptId == PinPadPrompts.AnnualGrossIncome.PromptId
                || promptId == PinPadPrompts.AnnualNetIncome.PromptId
                || promptId == PinPadPrompts.MonthlyNetIncome.PromptId
                || promptId == PinPadPrompts.MonthlyGrossIncome.PromptId
                );
        }

        public void PromptSynchronyPaperlessDisplayDecline(IWin32Window owner, string dlgTitle, string promptTitle, out string error)
        {
            Logger.Trace("CardReaderMgr:PromptSynchronyPaperlessDisplayDecline");
            // Unlike most prompt methods, this one casts without checking what is loaded first.
            IActionPerformer actPerformer = _loadedInterface as IActionPerformer;
            error = null;

            List<string> dlgparams = new List<string>();
            dlgparams.Add(dlgTitle);
            dlgparams.Add(promptTitle);

            //Call presentation
            actPerformer.Perform("PromptSynchronyPaperlessDisplayDecline", dlgparams.ToArray());


            // Nothing in this method assigns `error` after it is set to null above, so this branch
            // does not log.
            if (!string.IsNullOrEmpty(error))
            {
                Logger.Error("Error presenting Synchrony Paperless Decline");
            }
        }

        public void PromptSynchronyPaperlessPhoneError(IWin32Window owner, string dlgTitle, string promptTitle, out string error )
        {
            error = null;
            Logger.Trace("CardReaderMgr:PromptSynchronyPaperlessPhoneError");
            IActionPerformer actPerformer = _loadedInterface as IActionPerformer;
            // Uses `?.`, so when no action performer is loaded the reply is null and nothing is
            // logged.
            var resultArgs = actPerformer?.Perform("PromptSynchronyPaperlessPhoneError");
            // A null or empty reply is treated as no error.
            if ((resultArgs != null) && (resultArgs.Length > 0) && !String.IsNullOrEmpty(resultArgs[0]))
            {
                Logger.Error("Error presenting Synchrony Paperless Decline");
            }

        }

        public void PromptForFenvetoAgreements(IWin32Window owner, string dlgTitle, string promptTitle, string[] options, out string error, out bool tcpaConsent, out bool recurringDebits)
        {
            Logger.Trace("CardReaderMgr:PromptForFenvetoAgreements");
            // Both consents start as true. They stay true when the device cannot be asked or gives
            // a reply of the wrong length.
            error = null;
            //Assume yes to these.
            tcpaConsent = true;
            recurringDebits = true;

            if (SupportsIActionPerformer)
            {
                IActionPerformer actPerformer = _loadedInterface as IActionPerformer;
                List<string> dlgParams = new List<string>(){dlgTitle, promptTitle};
                dlgParams.AddRange(options);

                string[] responses = actPerformer.Perform("PromptFenvetoAgreements", dlgParams.ToArray());
                if (responses != null)
                {
                    // Reply layout is error, then recurring debits, then consent: the second entry
                    // feeds `recurringDebits` and the third feeds `tcpaConsent`. ["", "1", "0"]
                    // means no error, recurring debits accepted, consent refused.
                    if (responses.Length == 3)
                    {
                        error = responses[0];
                        recurringDebits = (responses[1] == "1");
                        tcpaConsent = (responses[2] == "1");
                    }
                    else if (responses.Length != 3)
                    {
                        // A reply of any other length becomes an error and leaves both consents at
                        // their true defaults.
                        error = "Unexpected results length";
                    }
                    _lastStatusMessages = null;
                }
            }

            if (!String.IsNullOrEmpty(error))
            {
                Logger.Error("Error prompting for confirmation: " + error);
            }
        }

        /// <summary>
        /// Performs Synchrony Paperless Information Verification using UILib Dll
        /// </summary>
        public string[] SynchronyPaperlessInformationVerification(IWin32Window owner, string dlgTitle, string promptTitle, string[] messages, out string error, List<KeyValuePair<int, string>> userVariables = null)
        {
            Logger.Trace("CardReaderMgr:SynchronyPaperlessInformationVerification");
            error = null;
            string[] results = null;

            if (SupportsIActionPerformer)
            {
                IActionPerformer actPerformer = _loadedInterface as IActionPerformer;


                // User variables go to the device only when some are given. The cast repeats the
                // `as` above, so it gives the same instance.
                if ((userVariables != null) && (userVariables.Count > 0))
                {
                    actPerformer = (IActionPerformer)_loadedInterface;

                    SetUserVariables(userVariables, actPerformer);
                }
                List<string> dlgparams = new List<string>();
                dlgparams.Add(dlgTitle);
                dlgparams.Add(promptTitle);
                dlgparams.AddRange(messages);

                results = actPerformer.Perform("SynchronyPaperlessInformationVerificationDlg", dlgparams.ToArray());

                if ((results != null) && (results.Length > 0))
                {
                    // An "edit" reply also shows a message box to the cashier, on top of returning
                    // the reply. Other replies are returned unchanged.
                    if (results[0] == "edit")
                    {
                        MessageBox.Show("The customer has requested a change in their application information. Please make any corrections in the form.", "Edit Requested", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
                // The clear runs even for an empty list. Clearing nothing sends no commands.
                if (userVariables != null)
                {
                    ClearUserVariables(userVariables, actPerformer);
                }
            }

            if (!string.IsNullOrEmpty(error))
            {
                Logger.Error("Error prompting for confirmation: " + error);
            }

            return results;
        }


        /// <summary>
        /// Performs Synchrony Paperless Email Verification using UILib Dll
        /// </summary>
        public bool PromptSynchronyPaperlessEmailVerify(IWin32Window owner, params string[] paramDetails)
        {
            Logger.Trace("CardReaderMgr:PromptSynchronyPaperlessEmailVerify");
            bool accepted = false;
            string error = string.Empty;

            if ((!_loadedConfig.Empty) && (_loadedInterface != null))
            {
                if (_loadedInterface is IActionPerformer)
                {
                    IActionPerformer actPerformer = _loadedInterface as IActionPerformer;
                    List<string> dlgparams = new List<string>();
                    dlgparams.AddRange(paramDetails);

                    string[] results = actPerformer.Perform("PromptSynchronyPaperlessEmailVerify", dlgparams.ToArray());
                    // A two-entry reply supplies acceptance and error. A reply of any other length
                    // leaves `accepted` false.
                    if ((results != null) && (results.Length == 2))
                    {
                        accepted = (results[0] == "1");
                        error = results[1];
                        _lastStatusMessages = null;
                    }

                    // An "edit" reply returns false, and any other reply returns the accepted flag.
                    if((results != null) && (results.Length > 0) && (results[0] == "edit"))
                    {
                        return false;
                    }
                    return accepted;
                }
            }

            if (!string.IsNullOrEmpty(error))
            {
                Logger.Error("Error prompting for confirmation: " + error);
            }

            return accepted;
        }

        /// <summary>
        /// Performs Loyalty Information Verification using UILib Dll
        /// </summary>
        /// <param name="dlgTitle">Title displayed in the header of dialog</param>
        /// <param name="promptTitle">Text displayed under the header in a bold font'</param>
        /// <param name="details">The Name field and email address when this method is called for membership account recovery by email.</param>
        /// <param name="cashierAbort">true if cashier quits Loyalty</param>
        /// <param name="error">error</param>
        /// <returns>True if the user clicks accept</returns>
        public bool PromptLoyaltyInformationVerification(string dlgTitle, string promptTitle, string[] details, out bool cashierAbort, out string error, bool yesNo = false)
        {
            Logger.Trace("CardReaderMgr:PromptLoyaltyInformationVerification");
            cashierAbort = false;
            error = null;
            // Starts as true, so without an action performer, or with a reply of the wrong length,
            // the method reports acceptance unless an error was set.
            bool accepted = true;

            if (SupportsIActionPerformer)
            {
                IActionPerformer actPerformer = _loadedInterface as IActionPerformer;
                List<string> dlgParams = new List<string>() { dlgTitle, promptTitle };
                dlgParams.AddRange(details);
                //Normal prompt is for info verify, otherwise toggle to another prompt.
                var prompt = yesNo ? "PromptForLoyaltyInformationVerifyYesNo" : "PromptForLoyaltyInformationVerify";
                var resultArgs = actPerformer.Perform(prompt, dlgParams.ToArray());
                if ((resultArgs != null) && (resultArgs.Length == 2))
                {
                    error = resultArgs[0];
                    if (String.IsNullOrEmpty(error))
                    {
                        // Only "accept" keeps acceptance and only "quit" sets the abort flag.
                        // "edit" and "cancel" give false and show the cashier a message box, whose
                        // text depends on `yesNo`.
                        accepted = (resultArgs[1] == "accept");
                        cashierAbort = (resultArgs[1] == "quit");

                        if ((resultArgs[1] == "edit") || (resultArgs[1] == "cancel"))
                        {
                            if (!yesNo)
                            {
                                MessageBox.Show("The customer has requested to edit their information. Please work with them to address their changes.", 
                                    "Edit Requested", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                            else
                            {
                                MessageBox.Show("An existing member was found and the customer said it was not them. Please ask for clarification.",
                                    "Existing Member Found", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                        }
                    }
                    _lastStatusMessages = null;
                }
            }

            if (!String.IsNullOrEmpty(error))
            {
                Logger.Error("Error prompting for information verification: " + error);
                // Any device error forces false, whatever the reply said.
                accepted = false;
            }

            return accepted;
        }

        public DialogResult PromptLoyaltyInput(PinPadPrompts prompt, out string result, out string error)
        {
            // Defaults to OK with empty outputs. Without an action performer the caller gets OK
            // with an empty result.
            DialogResult dialogResult = DialogResult.OK;
            result = String.Empty;
            error = String.Empty;
            //Loyalty ID or Mobile Phone?
            bool isMobilePhone = (prompt.PromptId == PinPadPrompts.MobilePhone.PromptId);

            var actPerformer = _loadedInterface as IActionPerformer;
            if (actPerformer != null)
            {
                var userVariables = new List<KeyValuePair<int, string>>();
                //Need to set the same header as other Loyalty prompts.
                if (!isMobilePhone)
                {
                    // User variable 1 sets the dialog header, and its text depends on whether a
                    // loyalty number or a mobile phone is requested.
                    userVariables.Add(new KeyValuePair<int, string>(1, "Member Login"));
                }
                else
                {
                    userVariables.Add(new KeyValuePair<int, string>(1, "Loyalty Enrollment"));
                }
                // Keep-alive is forced on, so the header variable stays on the device for the
                // prompt command that follows.
                SetUserVariables(userVariables, actPerformer, true);

                // The limits are sent with two digits, so a minimum of 5 and a maximum of 10 go as
                // "05" and "10". Masking is sent as "1" or "0".
                var parameters = new List<string>() { prompt.PromptId,
                    prompt.MinInputLength.ToString("00"),
                    prompt.MaxInputLength.ToString("00"),
                    (prompt.MaskInput ? "1" : "0")};
                string performerPrompt = isMobilePhone ? "PromptForLoyaltyMobilePhone" : "PromptForLoyaltyNumber";

                var resultArgs = actPerformer.Perform(performerPrompt, parameters.ToArray());
                if (resultArgs?.Length == 2)
                {
                    error = resultArgs[0];
                    if (String.IsNullOrEmpty(error))
                    {
                        // A literal "Cancel" second entry gives DialogResult.Cancel. Any other
                        // value is the entered text, even when that text is empty.
                        if (resultArgs[1] == "Cancel")
                        {
                            dialogResult = DialogResult.Cancel;
                        }
                        else
                        {
                            result = resultArgs[1];
                        }
                    }
                    _lastStatusMessages = null;
                }
                // The header variable is cleared after the prompt whatever the reply, so the next
                // prompt does not inherit it.
                ClearUserVariables(userVariables, actPerformer);
            }

            return dialogResult;
        }

        /// <summary>
        /// Shows Loyalty Summary Info
        /// </summary>
        public string ShowLoyaltySummary(string promptTitle, string[] details)
        {
            string performerResult = null;
            if (SupportsIActionPerformer && (!_loadedConfig.Empty) && (_loadedInterface != null))
            {
                var actPerformer = _loadedInterface as IActionPerformer;
                if (actPerformer != null)
                {
                    // The title is placed first and the details follow it. With two details the
                    // command gets three strings.
                    string[] parameters = new string[details.Length + 1];
                    parameters[0] = promptTitle;
                    Array.Copy(details, 0, parameters, 1, details.Length);
                    var resultArgs = actPerformer.Perform("ShowLoyaltySummary", parameters);
                    // Only a single non-empty reply is returned. The status handle is cleared only
                    // in that case.
                    if ((resultArgs != null) && (resultArgs.Length == 1) && !String.IsNullOrEmpty(resultArgs[0]))
                    {
                        performerResult = resultArgs[0];
                        _lastStatusMessages = null;
                    }
                }
            }
            return performerResult;
        }
        /// <summary>
        /// Launches the hardware email keypad, 
        /// </summary>
        /// <param name="error"></param>
        /// <returns>the entered email address, with an error message if any errors occur.</returns>
        public string PromptForEmail(out string error)
        {
            Logger.Trace("CardReaderMgr:PromptForEmail");
            string emailAddress = null;
            var resultArgs = ActionPerformerInterface?.Perform("PromptForEmail");
            error = null;
            //Hardware Stack replied with Perform
            if (resultArgs != null)
            {
                // Reply layout is error then address. A one-entry reply sets only the error, and
                // the address stays null.
                if (resultArgs.Length > 1)
                {
                    error = resultArgs[0];
                    emailAddress = resultArgs[1];
                }
                else if (resultArgs.Length == 1)
                {
                    error = resultArgs[0];                    
                }
                _lastStatusMessages = null;
            }

            return emailAddress;
        }

        /// <summary>
        /// Presents Loyalty Terms. Returns false when the cashier clicks Quit.
        /// </summary>
        public bool PromptLoyaltyTermsAgreement(string dlgTitle, string promptTitle, string acceptText, string[] description,
            out bool email, out bool print, out bool cashierAbort, out bool checkboxAgreed, out string error)
        {
            email = false;
            print = false;
            cashierAbort = false;
            checkboxAgreed = false;
            error = String.Empty;
            //Default is false. Cashier must click quit else accept will be set.
            bool accepted = false;

            // Three header strings come before the description lines: title, prompt title and
            // accept text. An empty description still sends the three header entries.
            string[] parameters = new string[description.Length + 3];
            parameters[0] = dlgTitle;
            parameters[1] = promptTitle;
            parameters[2] = acceptText;
            if (description.Length > 0)
            {
               Array.Copy(description, 0, parameters, 3, description.Length);
            }

            var resultArgs = ActionPerformerInterface?.Perform("PromptForLoyaltyTermsAgreement", parameters);
            if (resultArgs != null)
            {
                if (resultArgs.Length > 1)
                {
                    error = resultArgs[0];
                    // "accept" sets both acceptance and the checkbox flag, while "noCheckbox"
                    // accepts without it. "email", "print" and "quit" each set only their own
                    // flag, and an unrecognised word leaves all flags false.
                    switch (resultArgs[1])
                    {
                        case "accept":
                            accepted = true;
                            checkboxAgreed = true;
                            break;
                        case "email":
                            email = true;
                            break;
                        case "print":
                            print = true;
                            break;
                        case "quit":
                            cashierAbort = true;
                            break;
                        case "noCheckbox":
                            accepted = true;
                            break;
                    }
                }
                else if (resultArgs.Length > 0)
                {
                    // A one-entry reply carries only an error, and all choice flags stay false.
                    error = resultArgs[0];
                }
                _lastStatusMessages = null;
            }
            return accepted;
        }

        /// <summary>
        /// Loyalty Point Redemption
        /// </summary>
        public bool PromptForLoyaltyPointRedemption(string dlgTitle, string promptTitle, string pointBalance, string redeem,
            string discount, string pendingPoints, out bool cashierAbort, out string error, params string[] messages)
        {
            Logger.Trace("CardReaderMgr:PromptForLoyaltyPointRedemption");
            bool accepted = false;
            cashierAbort = false;
            error = string.Empty;

            if ((!_loadedConfig.Empty) && (_loadedInterface != null))
            {
                if (_loadedInterface is IActionPerformer)
                {
                    IActionPerformer actPerformer = _loadedInterface as IActionPerformer;
                    List<string> dlgParams = new List<string>() { dlgTitle, promptTitle };
                    dlgParams.Add(pointBalance);

                    //Pending Redemption shows asas a meesage.
                    if (!String.IsNullOrEmpty(pendingPoints))
                    {
                        // The two slots after the balance always exist. A pending amount fills
                        // them with a label and the amount, and otherwise both hold a single space
                        // so redeem and discount keep their positions.
                        dlgParams.AddRange(new string[] { "Pending:", pendingPoints });
                    }
                    else
                    {
                        dlgParams.AddRange(new string[] { " ", " " });
                    }

                    dlgParams.Add(redeem);
                    dlgParams.Add(discount);
                    dlgParams.AddRange(messages);

                    var resultArgs = actPerformer.Perform("PromptForLoyaltyPointRedemption", dlgParams.ToArray());
                    if ((resultArgs != null) && (resultArgs.Length == 2))
                    {
                        error = resultArgs[0];
                        // "1" means accepted and "2" means the cashier aborted. Any other value
                        // gives neither, which is how a plain decline arrives.
                        accepted = (resultArgs[1] == "1");
                        cashierAbort = (resultArgs[1] == "2");
                        _lastStatusMessages = null;
                    }
                }
            }

            if (!string.IsNullOrEmpty(error))
            {
                Logger.Error("Error prompting for confirmation: " + error);
            }

            return accepted;
        }


        /// <summary>
        /// First Phone Number login or Enroll screen.
        /// </summary>
        public Tuple<bool,bool> PromptLoyaltyWelcome(string dlgTitle, string promptTitle, string[] details, out string error)
        {
            // Returns (login, enroll). Both are false when the device is unavailable, the reply is
            // malformed or an error came back.
            error = null;
            bool login = false;
            bool enroll = false;
            if (SupportsIActionPerformer && (!_loadedConfig.Empty) && (_loadedInterface != null))
            {
                IActionPerformer actPerformer = _loadedInterface as IActionPerformer;
                if (actPerformer != null)
                {
                    var dlgParams = new List<string>() { dlgTitle, promptTitle };
                    dlgParams.AddRange(details);
                    var resultArgs = actPerformer.Perform("PromptLoyaltyWelcome", dlgParams.ToArray());
                    if ((resultArgs != null) && (resultArgs.Length == 2))
                    {
                        error = resultArgs[0];
                        _lastStatusMessages = null;
                        if (String.IsNullOrEmpty(error))
                        {
                            // The second entry must be exactly "login" or "enroll". Any other word
                            // gives false for both.
                            login = (resultArgs[1] == "login");
                            enroll = (resultArgs[1] == "enroll");
                        }
                    }
                }
            }
            return new Tuple<bool, bool>(login, enroll);
        }

        public string QueryDeviceForModel()
        {
            // An empty or null cached model triggers a new query, so an empty reply is asked again
            // on the next call. A non-empty model is kept until Init.
            if (String.IsNullOrEmpty(this._deviceModel))
            {
                var resultArgs = ActionPerformerInterface?.Perform("QueryDeviceForModel");
                if (resultArgs != null && resultArgs.Length > 0)
                {
                    this._deviceModel = resultArgs[0];
                }
            }
            return this._deviceModel;
        }

        /// <summary>
        /// Query the card reader for its KSN(s). Will be populated if the device has a KSN to send. More than one KSN
        /// may be populated if the device has multiple encryption scheme capabilities.
        /// </summary>
        public string[] QueryDeviceForKsns()
        {
            // Returns the raw reply, or null when no action performer is loaded.
            return ActionPerformerInterface?.Perform("QueryKsns");  
        }

        public bool PromptCreditFacilityTerms(string formTitle, string dlgTitle, string legalDescription, out string termSelection, out string error)
        {
            bool success = false;
            error = null;
            termSelection = null;

            if ((!_loadedConfig.Empty) && (_loadedInterface != null))
            {
                if (_loadedInterface is IActionPerformer)
                {
                    IActionPerformer actPerformer = _loadedInterface as IActionPerformer;
                    string[] results = actPerformer.Perform("PromptCreditFacilityTerms", formTitle, dlgTitle, legalDescription);
                    // At least three entries are needed: the flag, the chosen term and the error.
                    // Extra entries are ignored, and a shorter reply gets a generic error.
                    if ((results != null) && (results.Length >= 3))
                    {
                        success = ((results[0] == "1") ? true : false);
                        termSelection = results[1];
                        error = results[2];
                    }
                    else
                    {
                        error = "Error occurred prompting for the credit facility terms.";
                    }
                }
            }

            return success;
        }

        #region MagTek eDynamo
        public void VerifyContactless(string setting)
        {
            // An empty setting sends nothing. Otherwise the value is appended to
            // "verifycontactless=" in a single advice string.
            if (!string.IsNullOrEmpty(setting))
            {
                FmAdviceInterface?.Advise("verifycontactless=" + setting);
            }
        }

        public void ClearSwipe()
        {
            // Drops only the per-swipe card data. Capability caches and ThirdPartyData are left as
            // they are.
            _cardTypeLookupResult = null;
            _emvTransData = null;
        }

        public void PrepCashDiscountSwipe(CashDiscountSwipeInfo cashDiscountSwipe)
        {
            // Sends both prices with two decimals, credit then debit. The reply is read into a
            // local and not used.
            var results = ActionPerformerInterface?.Perform("PrepCashDiscountSwipe", cashDiscountSwipe.CreditPrice.ToString("0.00"), cashDiscountSwipe.DebitPrice.ToString("0.00"));
        }

        public void PrepServiceFeeSwipe(string fee = null)
        {
            // The fee string is forwarded as given, including null when the default is used.
            var results = ActionPerformerInterface?.Perform("PrepServiceFeeSwipe", fee);
        }

        public void UpdateAmount(decimal amount)
        {
            // The amount is sent with two decimals, so 7.5 travels as "7.50".
            var results = ActionPerformerInterface?.Perform("UpdateAmount", amount.ToString("0.00"));
        }

        public void CheckForThirdPartyData()
        {
            // Each reply entry should be "key=value". Entries are merged into ThirdPartyData,
            // which Swipe resets to null before each swipe.
            var results = ActionPerformerInterface?.Perform("QueryThirdPartyData");            
            if (results != null && results.Length > 0)
            {
                if (ThirdPartyData == null)
                {
                    ThirdPartyData = new Dictionary<string, string>();
                }

                foreach(var thirdPartyDataItem in results)
                {
                    // Splits at the first equals sign only, so "a=b=c" stores key "a" with value
                    // "b=c". Entries without an equals sign, or with an empty key, are skipped.
                    var value = thirdPartyDataItem.Split(new char[] { '=' }, 2);
                    if (value != null && value.Length == 2 && !string.IsNullOrEmpty(value[0]))
                    {
                        // The indexer overwrites on duplicate keys, so the last entry for a key
                        // wins.
                        ThirdPartyData[value[0]] = value[1];
                    }

                }
            }
            // The count is zero both when nothing arrived and when no action performer is loaded.
            Logger.Log(String.Format("ThirdPartyData: {0} item(s)", ThirdPartyData?.Count ?? 0));
        }

        public bool SyncDateTime()
        {
            // False when no advice interface is loaded. Otherwise the device's answer is logged
            // and returned.
            var successful = FmAdviceInterface?.Advise("SyncDateTime") ?? false;
            Logger.Log(String.Format("SyncDateTime: {0}", successful));
            return successful;
        }

        #endregion
        #endregion //Methods
    }
}
