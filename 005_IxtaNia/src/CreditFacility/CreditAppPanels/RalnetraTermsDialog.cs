/*
 * A credit-application panel that shows policy pages in an embedded browser and records whether
 * the customer accepted the terms through a yes/no radio pair. The constructor shows a loading
 * page, then either hides the terms group or opens the terms page. ValidatePanel only checks the
 * panel, while ApplyCreditAppValues also writes the choice back through the controller. Both
 * depend on the shown flag, which the caller must set through SetPanelShown before validating;
 * otherwise an error is raised. _setErrors decides whether failures are shown to the user.
 */
using System.Windows.Forms;
using System.Collections.Generic;


namespace IxtaNia.CreditFacility.CreditAppPanels
{
	internal partial class RalnetraTermsDialog : UserControl, ValviVel.CreditFacility.ICreditApplicationPanel
	{
		private CreditApplicationController _creditAppController;
		private const string ClickSubmitUrl = "http://www.acimacredit.com/clicking-submit-clean";
		private const string TermsUrl = "http://www.acimacredit.com/terms-conditions-clean/";
		private const string PrivacyUrl = "http://www.acimacredit.com/privacy-policy-clean/";
		private const string EsignUrl = "http://www.acimacredit.com/e-sign-policy-clean/";

		private const string LoadingHtml = "<html>" +
											"<style type=\"text/css\">body{font-family:Helvetica,Arial,sans-serif;font-size:13px;}</style>" +
											"<body><h3 style=\"margin:1em;text-align:center;\">Loading...</h3></body></html>";

		/// <summary>
		/// Terms acceptance panel
		/// </summary>
		public RalnetraTermsDialog(CreditApplicationController creditAppController)
		{
			InitializeComponent();
			// Shows placeholder text until a real policy page is requested.
			webBrowserTerms.DocumentText = LoadingHtml;

			_creditAppController = creditAppController;
			InitializePanel();
			
		}

		private void InitializePanel()
		{
			// With no controller this block is skipped, so _hasVisibleFields keeps its default of
			// false and the group stays visible.
			if (_creditAppController != null)
			{
				
				// An empty label for the terms field means this application has no such question,
				// so the whole group is hidden instead of loading a page.
				if (_creditAppController.GetLabelText(CreditAppFieldId.RALNETRA_TERMS_ACCEPTED) == string.Empty)
				{
					this.grpTerms.Visible = false;

				}
				else
				{
					
					ShowPolicies(TermsUrl);
				}

				_hasVisibleFields = grpTerms.Visible;

			}
		}

		private void ShowPolicies(string url)
		{
			webBrowserTerms.DocumentText = LoadingHtml;
			// Processes pending window messages so the loading text can be painted before the
			// navigation to the remote page begins.
			Application.DoEvents();
			webBrowserTerms.Navigate(url);
		}

		private void LinkPrivacy_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			ShowPolicies(PrivacyUrl);
			
		}

		private void LinkTerms_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			ShowPolicies(TermsUrl);
		}

		private void LinkEsign_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			ShowPolicies(EsignUrl);
		}

		public bool HasVisibleFields()
		{
			return _hasVisibleFields;
		}
		
		//***********************************************************************
		private void SetError(Control control, string errorMsg)
		{
			// Errors are only shown while _setErrors is on; otherwise validation still fails, but
			// silently.
			if (_setErrors)
			{
			   errors.SetError(control, errorMsg);
			}
		}

		private bool _hasVisibleFields;
		private bool _setErrors;
	    private bool _shown;

	    public override string ToString()
		{
			return panelName;
		}

		//***********************************************************************
		private string panelName = "Ralnetra Terms";


		//***********************************************************************
		private bool ValidatePanelGroups(bool setValue)
		{
			// Layout is suspended while validation may add error markers, so the control lays out
			// once afterward.
			this.SuspendLayout();

			//Perform each group's validation
			bool completeValid = ValidateTermsPanel(setValue);

			this.ResumeLayout();

			return completeValid;
		}

		private bool ValidateTermsPanel(bool setValue)
		{
			bool validComplete = false;
            // If the panel was never shown the check fails with an error. If it was shown but
            // neither option is picked, it also fails, but no error is set.
            if (_shown)
            {
                if (_creditAppController != null && (radioButtonYes.Checked || radioButtonNo.Checked))
                {

                    validComplete = true;
                    if (setValue)
                    {
                        // Stores true for Yes and false for No; checking only Yes works because
                        // one of the two is known to be checked.
                        _creditAppController.SetField(CreditAppFieldId.RALNETRA_TERMS_ACCEPTED, radioButtonYes.Checked,
                            true);
                    }
                }

            }
            else
            {
                SetError(panelTermsAgreement, "Customer must view the Terms and Agreements");
            }

            return validComplete;
		}




		//***********************************************************************
		#region ICreditApplicationPanel
		public bool ValidatePanel(bool setErrorFlags)
		{
			//Toggle flag for error setting
			_setErrors = setErrorFlags;

			//Clear validation error messages
			errors.Clear();

			// Passing false means checking here never writes to the controller.
			return ValidatePanelGroups(false);
		}

		public bool ApplyCreditAppValues()
		{
			//Toggle flag for error setting
			bool resetError = _setErrors;
			// Forces error display while applying values, and restores the caller's setting
			// afterward.
			_setErrors = true;

			bool validComplete = ValidatePanelGroups(true);

			_setErrors = resetError;

			return validComplete;
		}

		public void SetPanelShown(bool shown)
		{
		    _shown = shown;
		}

		public Dictionary<CreditAppFieldId, object> GetPanelValues()
		{
		    // Reports the current selection even if unvalidated; neither option starts checked,
		    // so this defaults to false.
		    return new Dictionary<CreditAppFieldId, object> {{CreditAppFieldId.RALNETRA_TERMS_ACCEPTED, radioButtonYes.Checked}};
		}

		public bool IsCoAppPanel()
		{
			return false;
		}

		public void FocusNextRequiredControl()
		{
		}

	    #endregion

		
    }

}
