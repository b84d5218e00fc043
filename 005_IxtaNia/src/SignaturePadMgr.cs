/*
 * Chooses the configured signature pad hardware and exposes one set of properties over it, whether
 * the device is the built-in mouse control or a plugin loaded from an assembly. Init turns a
 * hardware name into a HardwareConfig and, when that config names an assembly, loads the first
 * public concrete type implementing IxtaNia.ISignaturePad; the properties then delegate to that
 * instance or apply mouse defaults. CopyPanelAttributes must run before the mouse SignatureControl
 * exists, since it creates it and places the device panel where a placeholder panel sits. The
 * static helpers manage the temporary BMP and TIFF files a signature is written to.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace IxtaNia
{
	/// <summary>
	/// Chooses and loads the signature pad. "Mouse" uses the built-in SignatureControl; other
	/// devices come from an assembly with a type implementing IxtaNia.ISignaturePad.
	/// </summary>
	internal class SignaturePadMgr
	{
		public const string DEFAULT_HARDWARE = "None";
		public const string MOUSE = "Mouse";

		public static string SelectedHardware
		{
			get
			{
				// An unset or empty parameter falls back to "None".
				if (!String.IsNullOrEmpty(QuataTra.Parameters.SignaturePad))
					return QuataTra.Parameters.SignaturePad;
				return DEFAULT_HARDWARE;
			}
		}

		public static void PurgePriorSig(ref string imgFilename)
		{
			// The reference is nulled even when the delete fails, because the exception is
			// swallowed.
			if (!String.IsNullOrEmpty(imgFilename))
			{
				try
				{
					File.Delete(imgFilename);
				}
				catch (Exception) { }
				imgFilename = null;
			}
		}

		public static void PurgePriorSig(ref string imgFilename1, ref string imgFilename2)
		{
			PurgePriorSig(ref imgFilename1);
			PurgePriorSig(ref imgFilename2);
		}

		public static void PopulateSigIfAvail(ref string tiffFilename, ref string bmpFilename)
		{
			// Only when exactly one of the two files is known is the other one produced; for
			// example "x.bmp" becomes "x.tif" by swapping the extension text. If both or neither
			// are set nothing happens.
			if (String.IsNullOrEmpty(tiffFilename) && !String.IsNullOrEmpty(bmpFilename))
			{
				using (Bitmap tiffBmp = new Bitmap(bmpFilename))
				{
					tiffFilename = bmpFilename.Replace(".bmp", ".tif");
					tiffBmp.Save(tiffFilename, ImageFormat.Tiff);
				}
			}
			else if (String.IsNullOrEmpty(bmpFilename) && !String.IsNullOrEmpty(tiffFilename))
			{
				using (Bitmap bmpBmp = new Bitmap(tiffFilename))
				{
					bmpFilename = tiffFilename.Replace(".tif", ".bmp");
					bmpBmp.Save(bmpFilename, ImageFormat.Bmp);
				}
			}
		}

		public static void SaveSigs(System.Drawing.Image sig, ref string tiffFilename, ref string bmpFilename)
		{
			// Both outputs are reset first, so a null image leaves both names null.
			tiffFilename = bmpFilename = null;
			if (sig != null)
			{
				using (Bitmap tiffBmp = new Bitmap(sig))
				{
					String tmpFilename = Path.GetTempFileName() + TempFiles.TempIdentifier;
					tiffFilename = tmpFilename + ".tif";
					tiffBmp.Save(tiffFilename, ImageFormat.Tiff);
					TempFiles.Files.Add(tiffFilename);

					bmpFilename = tmpFilename + ".bmp";
					tiffBmp.Save(bmpFilename, ImageFormat.Bmp);
					TempFiles.Files.Add(bmpFilename);
				}
			}
		}

		private string _lastError;
		public string LastError { get { return _lastError; } }

		private HardwareConfig _loadedConfig;
		private ISignaturePad _loadedInterface;

		public bool Available
		{
			get
			{
				bool retVal = false;
				if (!_loadedConfig.Empty)
				{
					if (_loadedInterface != null)
					{
						retVal = _loadedInterface.Available;
					}
					else if (_loadedConfig.DeviceName == MOUSE)
					{
						retVal = true;
					}
				}
				return retVal;
			}
		}

		public long Configurable
		{
			get
			{
				long retVal = 0;
				if (!_loadedConfig.Empty)
				{
					if (_loadedInterface != null)
					{
						retVal = _loadedInterface.Configurable;
					}
					else if (_loadedConfig.DeviceName == MOUSE)
					{
						retVal = 1;
					}
				}
				return retVal;
			}
		}

		public bool ValidateHardwareSelection(string selection, out string selected)
		{
			bool retVal = false;
			// On failure the caller gets the current selection back; on success it gets the
			// matching key in its stored casing, so "mouse" yields "Mouse".
			selected = SelectedHardware;
			if (!String.IsNullOrEmpty(selection))
			{
				foreach (KeyValuePair<string, HardwareInfo> kvp in SupportedHardware.SignaturePads)
				{
					// Only installed hardware can be selected, so merely supported entries never
					// match.
					if (kvp.Value is InstalledHardwareInfo)
					{
						if (String.Compare(selection, kvp.Key, true) == 0)
						{
							retVal = true;
							selected = kvp.Key;
							break;
						}
					}
				}
			}
			return retVal;
		}

		public AvailableHardwareInfo AvailableHardware(string hardwareName)
		{
			HardwareInfo hardwareInfo = null;
			if (SupportedHardware.SignaturePads.TryGetValue(hardwareName, out hardwareInfo))
			{
				if (hardwareInfo is AvailableHardwareInfo)
					return (AvailableHardwareInfo)hardwareInfo;
			}
			return null;
		}

		public HardwareConfig HardwareConfig(string hardware)
		{
			HardwareConfig retVal = new HardwareConfig();

			// A null or empty name becomes "None", which is accepted with no assembly; unknown or
			// uninstalled names leave DeviceName unset here, which Init treats as invalid.
			if (String.IsNullOrEmpty(hardware)) hardware = DEFAULT_HARDWARE;
			if (hardware == DEFAULT_HARDWARE)
			{
				retVal.DeviceName = hardware;
			}
			else if (SupportedHardware.SignaturePads.ContainsKey(hardware))
			{
				HardwareInfo hardwareInfo = SupportedHardware.SignaturePads[hardware];
				if (hardwareInfo is InstalledHardwareInfo)
				{
					retVal.DeviceName = hardware;
					retVal.InterfaceAssembly = ((InstalledHardwareInfo)hardwareInfo).FullLib;
				}
			}

			return retVal;
		}

		public bool Init()
		{
			return Init(SelectedHardware);
		}

		public bool Init(string hardware)
		{
			bool retVal = false;
			HardwareConfig config = HardwareConfig(hardware);

			_loadedInterface = null;
			// Clearing the cached tristate makes PhoneSigAllowed re-ask the newly loaded device;
			// on failure _loadedConfig keeps its previous value.
			_phoneSigAllowed = Tristate.Null;

			if (!String.IsNullOrEmpty(config.DeviceName))
			{
				if (!String.IsNullOrEmpty(config.InterfaceAssembly))
				{
					Assembly assembly = null;
					try
					{
						assembly = Assembly.LoadFrom(config.InterfaceAssembly);
					}
					catch (Exception e)
					{
						_lastError = e.Message;
					}

					if (assembly != null)
					{
						// This message stays unless a matching type is found, so an assembly with
						// no suitable type reports as invalid.
						_lastError = @"Invalid Assembly '" + config.DeviceName + @"'";
						try
						{
							Type[] asmTypes = assembly.GetTypes();
							foreach (Type iscType in asmTypes)
							{
								// The interface is matched by name, ignoring case, and the first
								// qualifying type in GetTypes order wins.
								if (iscType.IsPublic && !iscType.IsAbstract && (iscType.GetInterface("IxtaNia.ISignaturePad", true) != null))
								{
									_lastError = String.Empty;
									_loadedConfig = config;
									_loadedInterface = (ISignaturePad)Activator.CreateInstance(iscType);
									retVal = true;
									break;
								}
							}
						}
						catch (Exception e)
						{
							_lastError += @" [" + e.Message + @"]";
						}
					}
				}
				else
				{
					// Devices without an interface assembly, such as "None", load successfully
					// with no plugin instance.
					_lastError = string.Empty;
					_loadedConfig = config;
					retVal = true;
				}
			}
			else
				_lastError = @"Invalid Hardware '" + hardware + @"'";

			return retVal;
		}

		private SignatureControl _mouseSigControl;

		public bool CopyPanelAttributes(Panel source)
		{
			bool retVal = false;
			// The mouse control is created here lazily; until then SignaturePadPanel returns null
			// for the mouse.
			if ((SignaturePadPanel == null) && ((SelectedHardware == MOUSE)))
			{
				_mouseSigControl = new SignatureControl();
			}
			if (this.SignaturePadPanel != null)
			{
				// The device panel takes over the placeholder's parent, position, size, tab order
				// and name, so it appears where the form designer put the placeholder; source must
				// not be null.
				this.SignaturePadPanel.Parent = source.Parent;
				this.SignaturePadPanel.Anchor = source.Anchor;
				this.SignaturePadPanel.BackColor = System.Drawing.SystemColors.Window;
				this.SignaturePadPanel.BorderStyle = BorderStyle.FixedSingle;
				this.SignaturePadPanel.Size = source.Size;
				this.SignaturePadPanel.Location = source.Location;
				this.SignaturePadPanel.TabIndex = source.TabIndex;
				this.SignaturePadPanel.Name = source.Name;
				this.SignaturePadPanel.SignatureHeight = QuataTra.Parameters.ReturnImageHeight;
				this.SignaturePadPanel.SignatureWidth = QuataTra.Parameters.ReturnImageWidth;
				if (this.SignaturePadPanel is SignaturePadPanel2)
					((SignaturePadPanel2)this.SignaturePadPanel).SignaturePrompt = QuataTra.Parameters.SignaturePrompt;

				retVal = true;
			}
			return retVal;
		}

		public void ClearSig()
		{
			if (this.SignaturePadPanel != null)
				this.SignaturePadPanel.Clear();
		}

		// certain hardware devices may need the user to OPT-IN for the device to be used
		// because to switch from one mode to another is likely to materially affect what
		// actions a user might perform using their older device and that's undesirable.
		public bool OnDemand
		{
			get
			{
				return !_loadedConfig.Empty & (
					(_loadedConfig.DeviceName == @"Ingenico Telium TETRA") ||
					(_loadedConfig.DeviceName == @"Ingenico Telium USB") ||
					(_loadedConfig.DeviceName == @"Ingenico i6550") ||
					(_loadedConfig.DeviceName == @"Equinox L5200/L5300") ||
					(_loadedConfig.DeviceName == @"VeriFone MX"));
			}
		}

		public DeviceConfigurationPanel DeviceConfigPanel
		{
			get
			{
				// For the mouse a new configuration panel is created on every read.
				if ((!_loadedConfig.Empty) && (_loadedInterface != null))
				{
					return _loadedInterface.DeviceConfigPanel;
				}
				else if (_loadedConfig.DeviceName == MOUSE)
				{
					return new ConfigPanels.MouseSigPadCfgPanel();
				}
				else
					return null;
			}
		}

		public bool SignaturePadPanelAvailable
		{
			get
			{
				bool retVal = false;
				// Exceptions from the plugin's panel getter are logged and reported as
				// unavailable.
				if (!_loadedConfig.Empty && _loadedInterface != null)
				{
					try
					{
						retVal = (_loadedInterface.SignaturePadPanel != null);
					}
					catch (Exception e)
					{
						Logger.Error(@"SignaturePadMgr:SignaturePadPanelAvailable:" + e.Message);
					}
				}
				else if (SelectedHardware == MOUSE)
				{
					retVal = true;
				}
				return retVal;
			}
		}

		public SignaturePadPanel SignaturePadPanel
		{
			get
			{
				if (!_loadedConfig.Empty && _loadedInterface != null)
				{
					try
					{
						return _loadedInterface.SignaturePadPanel;
					}
					catch (Exception e)
					{
						Logger.Error(@"SignaturePadMgr:SignaturePadPanel:" + e.Message);
					}
				}
				else if (_mouseSigControl != null)
				{
					return _mouseSigControl;
				}
				return null;
			}
		}

		private Tristate _phoneSigAllowed;
		public bool PhoneSigAllowed
		{
			get
			{
				// The answer is computed once per Init and cached until the next Init resets it.
				if (_phoneSigAllowed == Tristate.Null)
				{
					_phoneSigAllowed = Tristate.False;
					if (!_loadedConfig.Empty && (_loadedInterface != null))
					{
						IFMAdvice fmAdvise = _loadedInterface as IFMAdvice;
						if (fmAdvise != null)
						{
							// A plugin permits phone signatures only if it implements IFMAdvice
							// and advises "allowPhoneSig".
							if (fmAdvise.Advise("allowPhoneSig"))
								_phoneSigAllowed = Tristate.True;
						}
					}
					else if (_loadedConfig.DeviceName == MOUSE)
					{
						if (DalvoNo.Settings.AllowMousePhoneSig)
							_phoneSigAllowed = Tristate.True;
					}
				}
				return _phoneSigAllowed == Tristate.True;
			}
		}

		public string SelectedHardwareVersion
		{
			get { return _loadedConfig.FileVersion; }
		}

		public void Unload()
		{
			// Only the plugin panel is disposed; _loadedConfig and the mouse control are left as
			// they are.
			if (_loadedInterface != null)
			{
				if (_loadedInterface.SignaturePadPanel != null)
				{
					_loadedInterface.SignaturePadPanel.Dispose();
				}

				_loadedInterface = null;
			}
		}
	}
}
