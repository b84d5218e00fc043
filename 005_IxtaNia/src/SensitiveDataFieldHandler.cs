/*
 * Fills a set of text boxes from a card reader's prompts instead of from typing. Configuration
 * runs once: it reads whether the reader supports prompts, marks boxes that already hold text as
 * gathered, hooks Enter and Leave, and makes the boxes read-only and masked. Entering a box asks
 * the reader to prompt, after a confirmation if data was already gathered. Each prompt's Result is
 * copied into the box whose AccessibleName equals the prompt's UniqueDescriptor, actions keyed by
 * that descriptor run, and focus moves on. The gathered and supported flags are shared by these
 * steps, and the public setters can override them.
 */
using IxtaNia.CreditFacility;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace IxtaNia
{
	/// <summary>
	/// A handler for gathering sensitive data from card readers such as a CreditCard reader.
	/// </summary>
	internal class SensitiveDataFieldHandler
	{
		#region Attributes

		private CardReaderMgr _cardReaderMgr;
		private TextBoxBase[] _textBoxes;
		private PinPadPrompts[] _prompts;
		private ContainerControl _form;
		/// <summary>
		/// Pairs of prompt UniqueDescriptor and action. An action runs after a prompt with the same
		/// descriptor fills its box.
		/// </summary>
		private KeyValuePair<string, Action>[] _actionsOnDataGathered;
		/// <summary>
		/// Set when a box holds text at configuration or when the reader reports success. While
		/// set, entering a box asks before prompting again.
		/// </summary>
		private bool _sensitiveDataGathered;
		/// <summary>
		/// Set when a custom prompt returns an empty result. No method here clears it after
		/// construction.
		/// </summary>
		private bool _configUpdateCheckNeeded;
		/// <summary>
		/// Makes later configuration calls no-ops, so the events are never hooked twice.
		/// </summary>
		private bool _configured;
		/// <summary>
		/// Copied from the reader at configuration. Turned off by an ERR_INVALID_PROMPT error or by
		/// SetSupportsSensitiveData. It decides whether the boxes are read-only or editable.
		/// </summary>
		private bool _supportsSensitiveData;
		public bool ConfigUpdateCheckNeeded
		{
			get
			{
				return _configUpdateCheckNeeded;
			}
		}
		/// <summary>
		/// Passed to the reader on every prompt. Cleared to null when support is switched off.
		/// </summary>
		public List<KeyValuePair<int, string>> UserVariables
		{
			get; set;
		}

		#endregion

		#region Constructor

		/// <summary>
		/// Build a sensitive data field handler.
		/// </summary>
		/// <param name="containerControl">The container control such as a Form.</param>
		/// <param name="cardReaderMgr">The credit card manager.</param>
		/// <param name="textBoxes">The list of textboxes to be handled.</param>
		/// <param name="prompts">The list of prompts related to the textboxes.</param>
		public SensitiveDataFieldHandler(ContainerControl containerControl, CardReaderMgr cardReaderMgr, TextBoxBase[] textBoxes, PinPadPrompts[] prompts)
		{
			_form = containerControl;
			_cardReaderMgr = cardReaderMgr;
			_textBoxes = textBoxes;
			_prompts = prompts;
			_sensitiveDataGathered = false;
			_configUpdateCheckNeeded = false;
			_configured = false;
		}

		#endregion

		#region Handler Method(s)

		/// <summary>
		/// Configure for sensitive data prompts.
		/// </summary>
		public void ConfigureForSensitiveDataPrompts(params KeyValuePair<string, Action>[] actionsOnDataGathered)
		{
			// Only the first call has effect. Actions passed on a later call are dropped.
			if (!_configured)
			{
				_actionsOnDataGathered = actionsOnDataGathered;
				// With no reader or no boxes nothing is hooked, but _configured is still set.
				if (_cardReaderMgr != null && _textBoxes != null && _textBoxes.Length > 0)
				{
					_supportsSensitiveData = _cardReaderMgr.SupportsSensitiveDataPrompts;
					foreach (var textBox in _textBoxes)
					{
						if (textBox is MaskedTextBox)
						{
							var maskedTextBox = (MaskedTextBox)textBox;
							// Excluding prompt and literal characters keeps an empty mask's
							// literals from counting as data. The original format is restored
							// afterwards.
							var currentFormat = maskedTextBox.TextMaskFormat;
							maskedTextBox.TextMaskFormat = MaskFormat.ExcludePromptAndLiterals;
							if (!string.IsNullOrEmpty(maskedTextBox.Text.Trim()))
							{
								_sensitiveDataGathered = true;
								// A box that already holds data leaves the tab order.
								maskedTextBox.TabStop = false;
							}
							maskedTextBox.TextMaskFormat = currentFormat;
						}
						else
						{
							if (!string.IsNullOrEmpty(textBox.Text.Trim()))
							{
								_sensitiveDataGathered = true;
								textBox.TabStop = false;
							}
						}

						textBox.Enter += TextBox_Enter;
						textBox.Leave += TextBox_Leave;

						// Runs once per box, and each pass resets read-only state and masking for
						// every box.
						ConfigureForSensitiveDataPrompt(_supportsSensitiveData);
					}
				}

				_configured = true;
			}
		}

		private void TextBox_Leave(object sender, EventArgs e)
		{
			if (sender != null && sender is TextBoxBase)
			{
				MaskCreditSensitiveDataField((TextBoxBase)sender);
			}
		}

		private void TextBox_Enter(object sender, EventArgs e)
		{
			if (sender != null && sender is TextBoxBase)
			{
				PromptForSensitiveData((TextBoxBase)sender);
			}
		}

		/// <summary>
		/// Prompt for Credit sensitive data.
		/// </summary>
		private void PromptForSensitiveData(TextBoxBase textBox)
		{
			if (_cardReaderMgr != null && textBox != null && _prompts != null && _textBoxes != null)
			{
				bool promptForData = false;
				bool goToNext = false;

				#region Prompt Need Determination

				// Asks only when data exists and the reader can prompt. The default button is No,
				// and No moves focus past the box.
				if (_sensitiveDataGathered && _supportsSensitiveData)
				{
					if (MessageBox.Show("Sensitive data has already been gathered. Do you wish to prompt again?", "Gather Sensitive Data",
					MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
					{
						promptForData = true;
					}
					else
					{
						goToNext = true;
					}
				}
				else
				{
					promptForData = true;
				}

				#endregion

				// An editable box (no reader support) is unmasked so the user sees what they type.
				if (!textBox.ReadOnly)
				{
					MaskCreditSensitiveDataField(textBox, false);
				}

				if (promptForData && _supportsSensitiveData)
				{
					string errorMessage = null;
					// _prompts goes by ref, and each entry's Result is read from it after the
					// call.
					_sensitiveDataGathered = _cardReaderMgr.PromptForSensitiveData(_form, ref _prompts, out errorMessage, UserVariables);
					if (_sensitiveDataGathered)
					{
						goToNext = true;
						// Each prompt fills every box whose AccessibleName matches its
						// UniqueDescriptor. A prompt with no matching box is ignored.
						for (int index = 0; index < _prompts.Length; index++)
						{
							for (int tbindex = 0; tbindex < _textBoxes.Length; tbindex++)
							{
								if (_prompts[index].UniqueDescriptor == _textBoxes[tbindex].AccessibleName)
								{
									if (string.IsNullOrEmpty(_prompts[index].Result) && CreditAppUtil.IsCustomPromptId(_prompts[index].PromptId))
									{
										_configUpdateCheckNeeded = true;
									}
									_textBoxes[tbindex].Text = _prompts[index].Result;
									PerformCustomActionsOnGather(_prompts[index]);
								}
							}
						}
						textBox.TabStop = false;
					}
					else
					{
						if (!string.IsNullOrEmpty(errorMessage))
						{
							HardwareMessaging.ShowPromptErrorMessage(_form, errorMessage);

							// If the error indicates bad prompt information, then immediately 
							// shutoff use of the facility.
							//
							if(errorMessage == HardwareMessaging.ERR_INVALID_PROMPT)
							{
								_supportsSensitiveData = false;
							}
						}
					}

					// Replaces the value set on success. Focus moves on only if the entered box is
					// still the active control after the reader call.
					goToNext = _form.ActiveControl.Name == textBox.Name;
				}

				if (goToNext)
				{
					// Prefers the next visible control in tab order and falls back to the previous
					// one.
					var nextControl = _form.GetNextControl(_form.ActiveControl, true);
					var previousControl = _form.GetNextControl(_form.ActiveControl, false);
					if (nextControl != null && nextControl.Visible == true)
					{
						nextControl.Focus();
					}
					else if (previousControl != null && previousControl.Visible == true)
					{
						previousControl.Focus();
					}
				}
				else
				{
					// When focus stays, the caret is reset to the start of every box.
					for (int index = 0; index < _textBoxes.Length; index++)
					{
						_textBoxes[index].SelectionStart = 0;
					}
				}

				// Reapplies read-only and mask state, because support may have just been switched
				// off above.
				ConfigureForSensitiveDataPrompt(_supportsSensitiveData);
			}
		}

		/// <summary>
		/// Configure sensitive fields for prompt mode.
		/// </summary>
		/// <param name="supportsSensitiveData"></param>
		private void ConfigureForSensitiveDataPrompt(bool supportsSensitiveData)
		{
			// With support, every box becomes read-only with a Window background and is masked.
			// Without support, every box becomes editable and only the active box is shown
			// unmasked.
			if (_textBoxes != null && _textBoxes.Length > 0)
			{
				for (int index = 0; index < _textBoxes.Length; index++)
				{
					if (supportsSensitiveData)
					{
						_textBoxes[index].ReadOnly = true;
						_textBoxes[index].BackColor = SystemColors.Window;
						MaskCreditSensitiveDataField(_textBoxes[index]);
					}
					else
					{
						_textBoxes[index].ReadOnly = false;
						if (_form.ActiveControl == _textBoxes[index])
						{
							MaskCreditSensitiveDataField(_textBoxes[index], false);
						}
						else
						{
							MaskCreditSensitiveDataField(_textBoxes[index]);
						}
					}
				}
			}
		}

		/// <summary>
		/// Masks or unmasks the specified TextBox.
		/// </summary>
		/// <param name="textBox">The textBox.</param>
		/// <param name="mask">Whether or not to mask the text box.</param>
		private void MaskCreditSensitiveDataField(TextBoxBase textBox, bool mask = true)
		{
			// A Tag of "S" exempts the box from masking in both directions.
			if (textBox.Tag != null && textBox.Tag.ToString() == "S")
			{
				return;
			}

			// A PasswordChar of '\0' turns masking off and shows plain text.
			char MASK_CHAR = mask ? '•' : '\0';
			if (textBox is MaskedTextBox)
			{
				((MaskedTextBox)textBox).PasswordChar = MASK_CHAR;
			}
			else if (textBox is TextBox)
			{
				((TextBox)textBox).PasswordChar = MASK_CHAR;
			}
		}

		#endregion

		#region Performing On Gather Action Method(s)

		/// <summary>
		/// Perform on gather actions.
		/// </summary>
		/// <param name="prompt"></param>
		private void PerformCustomActionsOnGather(PinPadPrompts prompt)
		{
			// Runs every pair whose key equals the prompt's descriptor, in array order. Empty keys
			// and null actions are skipped.
			if (_actionsOnDataGathered != null && _actionsOnDataGathered.Length > 0)
			{
				foreach (KeyValuePair<string, Action> customAction in _actionsOnDataGathered)
				{
					var uniqueDescriptor = customAction.Key;
					var action = customAction.Value;

					if (!string.IsNullOrEmpty(uniqueDescriptor) && action != null)
					{
						if (uniqueDescriptor == prompt.UniqueDescriptor)
						{
							action();
						}
					}
				}
			}
		}

		#endregion

		/// <summary>
		/// To manually set if sensitive data has been gathered.
		/// </summary>
		/// <param name="dataGathered"></param>
		public void SetSensitiveDataGathered(bool dataGathered)
		{
			_sensitiveDataGathered = dataGathered;
		}

		/// <summary>
		/// Set whether or not the facility supports sensitive data.
		/// </summary>
		/// <param name="supportsSensitiveData"></param>
		public void SetSupportsSensitiveData(bool supportsSensitiveData)
		{
			// Does not touch the boxes. The new value takes effect the next time a box is entered.
			_supportsSensitiveData = supportsSensitiveData;
			if (!supportsSensitiveData)
			{
				UserVariables = null;
			}
		}

		/// <summary>
		/// Restore the user variables, new prompts, and set the data gathered value to false.
		/// </summary>
		/// <param name="prompts"></param>
		/// <param name="userVariables"></param>
		public void ResetIncomeHandler(PinPadPrompts[] prompts, List<KeyValuePair<int, string>> userVariables)
		{
			// Swaps in new prompts and user variables and clears the gathered flag, so the next
			// Enter prompts without confirmation. Event hooks and _configured are left as they
			// are.
			_prompts = prompts;
			UserVariables = userVariables;
			SetSensitiveDataGathered(false);
		}
	}
}
