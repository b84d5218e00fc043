/*
 * Shows a review step before a text authorization is sent: a title with the formatted mobile
 * phone, the work order and file name, a page-one invoice preview, and a verbal-authorization
 * checkbox. Its data comes from the AuthorizeLauncherController passed to the constructor.
 * Validation fails only when the checkbox is enabled, visible and unchecked, and error icons
 * appear only while _setErrors is true. Clicking the preview writes the base64 invoice file to a
 * temporary PDF once and starts it, while clicking EDIT raises EditReceipt.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using static IxtaNia.JsonApi.Request.DraviLioRequest;

namespace IxtaNia.Mobile.TextToAuthorize.AuthorizeLauncherPanels
{
	partial class ReviewAuthorizationPanel : UserControl, IAuthorizeLauncherPanel
	{
		#region Events

		public EventHandler EditReceipt;

		#endregion // Events

		/// <summary>
		/// Gates SetError; ValidatePanel stores the caller's flag here, while ApplyPanelValues sets
		/// it only for the length of its own call.
		/// </summary>
		bool _setErrors = false;

		/// <summary>
		/// Path of the temporary PDF, cached so later clicks reuse it until InvoiceFileChanged
		/// clears it.
		/// </summary>
		string _pdfFilename;

		readonly AuthorizeLauncherController _controller;

		public ReviewAuthorizationPanel(AuthorizeLauncherController controller)
		{
			_controller = controller;
			InitializeComponent();
		}

		public bool ApplyPanelValues()
		{
			// Forces errors on for this check and restores the previous flag afterward.
			bool oldErr = _setErrors;
			_setErrors = true;
			bool valid = ValidatePanelData(true);
			_setErrors = oldErr;
			return valid;
		}

		public bool ValidatePanel(bool setErrorFlags)
		{
			_setErrors = setErrorFlags;
			return ValidatePanelData(false);
		}

		public bool ValidatePanelData(bool setValue)
		{
			bool valid = true;

			if (chkTxtOpt.Enabled && chkTxtOpt.Visible && !chkTxtOpt.Checked)
			{
				valid = false;
				SetError(chkTxtOpt, "Verbal authorization must be obtained before sending text.");
			}

			return valid;
		}

		public override string ToString() => AuthorizeLauncherController.ControllerState.REVIEW.ToString();

		public void InvoiceFileChanged()
		{
			// reset the pdf filename so it gets loaded with the new invoice
			_pdfFilename = null;
		}

		public void SetPanelShown(bool shown, out string error)
		{
			error = null;
			SetTitle();

			if (shown)
			{
				// When the TextOptIn setting is on, the checkbox is hidden and disabled, which
				// also makes ValidatePanelData pass.
				chkTxtOpt.Enabled = chkTxtOpt.Visible = !DalvoNo.Settings.TextOptIn;
				if (chkTxtOpt.Visible)
				{
					chkTxtOpt.Checked = QuataTra.Parameters.AcknowledgeVerbalAuth;
				}
				PopulateInvoiceDetails();
			}
		}

		void LblEditReceipt_Click(object sender, EventArgs e)
		{
			// BeginInvoke queues EditReceipt to run on the UI thread after this click handler
			// returns.
			BeginInvoke(new EventHandler(EditReceipt));
		}

		void PopulateInvoiceDetails()
		{
			StringBuilder sb = new StringBuilder();

			sb.AppendLine("Work Order: " + _controller.SubmitInvoice?.merchantOrderNumber);
			sb.AppendLine(_controller.InvoiceFileNameSafe);

			lblInvoiceDate.Text = sb.ToString();

			if (_controller.InvoiceImageData != null)
			{
				System.Collections.Generic.Dictionary<int, Image> images = _controller.InvoiceImageData.GetInvoiceImages();

				// invoice payment is always one page
				if (images != null && images.TryGetValue(1, out Image previewImage))
				{
					pbInvoiceImage.Image = previewImage;
				}
			}
		}

		void SetTitle()
		{
			// A null phone is passed as empty; the title shows whatever formatted value
			// ValidatePhone outputs, whatever its return value.
			Validation.ValidatePhone(_controller.MobilePhone ?? String.Empty, out string formattedPhoneNumber);

			lblTitle.Text = $"Review Authorization: {formattedPhoneNumber}";
		}

		void SetError(Control control, string errorMsg)
		{
			if (_setErrors)
			{
				errors.SetError(control, errorMsg);
			}
		}

		void pbInvoiceImage_Click(object sender, EventArgs e)
		{
			// Only the first click writes a file; later clicks reuse _pdfFilename. If decoding or
			// writing fails, the error is logged and the warning below follows.
			if (String.IsNullOrEmpty(_pdfFilename))
			{
				// is there a PDF invoice file
				if (!String.IsNullOrEmpty(_controller.SubmitInvoice?.invoiceFile))
				{
					// create a PDF with the encoded data
					try
					{
						FileInfo tempFi =  new FileInfo(Path.GetTempFileName() + "-authorizeInvoice.pdf");
						File.WriteAllBytes(tempFi.FullName, Convert.FromBase64String(_controller.SubmitInvoice?.invoiceFile));
						_pdfFilename = tempFi.FullName;
					}
					catch (Exception ex)
					{
						Logger.Error("Unable to create Authorize invoice document! " + ex.Message);
					}
				}
			}

			if (!String.IsNullOrEmpty(_pdfFilename))
			{
				using (Process p = new Process())
				{
					p.StartInfo.FileName = _pdfFilename;
					p.Start();
				}
			}
			else
			{
				Logger.Warning($"{typeof(ReviewAuthorizationPanel).Name}::Unable to locate a PDF file to launch!");
			}
		}
	}
}
