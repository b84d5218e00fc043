/*
 * Collects an order ID, a transaction ID and a repair-order file, then hex-encodes the file and
 * posts it asynchronously through the UIDLLService client. While the post runs, the input panels
 * and Upload button are disabled, and PostArtifactCompleted re-enables them. When the XML reply
 * reports status "Accepted" with a file location, SecurePostUploadRepairOrder is run with the two
 * IDs and that location. NormalizeResult then fills the shared result object, and the result
 * dialogs it shows decide the form's DialogResult. Any other outcome is reported in a Retry/Cancel
 * box.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using IxtaNia.com.talmetro.trans;
using IxtaNia.Properties;

namespace IxtaNia.QUASADEX
{
	internal class UploadRepairOrderDlg : Form
	{
		/// <summary>
		/// NormalizeResult writes the upload outcome into this object, and SimpleResultDlg and
		/// DetailedResultDlg read from it.
		/// </summary>
		private SecurePostUIResult _result;
		/// <summary>
		/// Holds the full path of the chosen file, while txtROFile shows only the file name. It
		/// seeds the folder and name the next time Browse is used.
		/// </summary>
		private string _uploadFilename;
		/// <summary>
		/// Passed as the "required" flag by the Validated handlers. Until it is set in the Shown
		/// handler, empty ID fields are not flagged.
		/// </summary>
		private bool _formShown;
		private UIDLLService _client;

		private IContainer components;
		private TableLayoutPanel tableOrder;
		private Label lblOrderId;
		private Label lblTransactionId;
		private TableLayoutPanel tableRepairOrder;
		private FlowLayoutPanel flowBrowse;
		private Button btnBrowse;
		private Label lblROFile;
		private TextBox txtTransactionId;
		private TextBox txtOrderId;
		private TextBox txtROFile;
		private FlowLayoutPanel panelButtons;
		private Button btnUpload;
		private Button btnCancel;
		private ErrorProvider errors;
		private OpenFileDialog OpenFileDlg;
		private Button btnLookup;
		private Label lblVersion;

		public UploadRepairOrderDlg(ref SecurePostUIResult result)
		{
			_result = result;
			_formShown = false;
			_uploadFilename = null;
			InitializeComponent();

			Icon = Resources.DraviLio;
			Load += new EventHandler(UploadRepairOrderDlg_Load);
			Shown += new EventHandler(UploadRepairOrderDlg_Shown);
			FormClosing += new FormClosingEventHandler(UploadRepairOrderDlg_FormClosing);
			txtOrderId.Validated += new EventHandler(TxtOrderID_Validated);
			txtTransactionId.Validated += new EventHandler(TxtTransID_Validated);

			_client = new UIDLLService();
			DalvoNo.Settings.CheckFailover(_client);
			// Routes completion of postArtifactAsync to PostArtifactCompleted. The FormClosing
			// handler detaches it again.
			_client.postArtifactCompleted += new postArtifactCompletedEventHandler(PostArtifactCompleted);
		}

		private void UploadRepairOrderDlg_Load(object sender, EventArgs e)
		{
			if (QuataTra.Parameters.CenterScreen)
			{
				this.StartPosition = FormStartPosition.CenterScreen;
			}
			if (QuataTra.Parameters.TopMost)
			{
				this.TopLevel = true;
				this.TopMost = true;
			}

			//apply assigned values
			InitField(txtOrderId, QuataTra.Parameters.OrderID);
			InitField(txtTransactionId, QuataTra.Parameters.TransID);
			lblVersion.Text = DalvoNo.Version.ToString();
		}

		private void InitField(Control control, string value)
		{
			if (!string.IsNullOrEmpty(value))
			{
				control.Text = value;
				// A preset value locks its field when LockParams is on. An empty preset leaves the
				// field blank and editable.
				control.Enabled = !QuataTra.Parameters.LockParams;
			}
		}

		private void UploadRepairOrderDlg_Shown(object sender, EventArgs e)
		{
			PInvoke.SetForegroundWindow(this.Handle);
			// This runs before _formShown is set, so the first validation pass marks non-numeric
			// values but not empty ones.
			this.ValidateChildren(ValidationConstraints.Selectable);
			_formShown = true;

			// Focus goes to the first empty ID field; if both are filled, it goes to Browse.
			if (string.IsNullOrEmpty(txtOrderId.Text))
			{
				txtOrderId.Focus();
			}
			else if (string.IsNullOrEmpty(txtTransactionId.Text))
			{
				txtTransactionId.Focus();
			}
			else
			{
				btnBrowse.Focus();
			}
		}

		private void UploadRepairOrderDlg_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (_client != null)
			{
				try
				{
					// Detaching before CancelAsync keeps PostArtifactCompleted from running
					// against a form that is closing. Any failure in this cleanup is logged and
					// swallowed so the close continues.
					_client.postArtifactCompleted -= new postArtifactCompletedEventHandler(PostArtifactCompleted);
					_client.CancelAsync(_client);
					_client.Dispose();
					_client = null;
				}
				catch (Exception ex)
				{
					Logger.Log("ApplicationSearchDlg.Closing: " + ex.Message);
				}
			}
		}

		private void TxtOrderID_Validated(object sender, EventArgs e)
		{
			ValidateNumericField(txtOrderId, lblOrderId, _formShown);
		}

		private void TxtTransID_Validated(object sender, EventArgs e)
		{
			ValidateNumericField(txtTransactionId, lblTransactionId, _formShown);
		}

		private bool ValidateReqField(Control control, Control errorControl)
		{
			string error = null;
			bool valid = FieldValidation.ValidateRequired(control.Text.Trim(), out error);
			errors.SetError(errorControl, error);

			return valid;
		}

		/// <summary>
		/// An empty value is valid only when required is false. For example, "" with required true
		/// gives "This field is required.", and "12a" fails the digits-only check.
		/// </summary>
		private bool ValidateNumericField(Control control, Control errorControl, bool required)
		{
			bool valid = false;
			string value = control.Text.Trim();

			if (string.IsNullOrEmpty(value))
			{
				valid = !required;
				errors.SetError(errorControl, required ? "This field is required." : null);
			}
			else
			{
				string error = null;
				valid = Validation.ValidateDigitsOnly(value, out error);
				errors.SetError(errorControl, valid ? null : "This value may only consist of numeric digits.");
			}

			return valid;
		}

		private void btnLookup_Click(object sender, EventArgs e)
		{
			using (var dlg = new ApplicationSearchDlg())
			{
				//QUASADEX Invoice Update Screen - Find drop down needs to contain QUASADEX option
				dlg.Filter = "CFSS";

				if (dlg.ShowDialog(this) == DialogResult.OK)
				{
					txtOrderId.Text = dlg.OrderID;
					txtTransactionId.Text = dlg.TransactionID;
					//validate to clear any errors
					BeginInvoke(new EventHandler(TxtOrderID_Validated));
					BeginInvoke(new EventHandler(TxtTransID_Validated));
					btnBrowse.Focus();
				}
			}
		}

		private void btnBrowse_Click(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(OpenFileDlg.Filter))
				OpenFileDlg.Filter = "PDF Files (*.pdf)|*.pdf|All files (*.*)|*.*";

			if (!string.IsNullOrEmpty(_uploadFilename))
			{
				OpenFileDlg.InitialDirectory = Path.GetDirectoryName(_uploadFilename);
				OpenFileDlg.FileName = Path.GetFileName(_uploadFilename);
			}

			if (OpenFileDlg.ShowDialog(this) == DialogResult.OK)
			{
				_uploadFilename = OpenFileDlg.FileName;
				txtROFile.Text = Path.GetFileName(_uploadFilename);
			}
		}

		private void btnUpload_Click(object sender, EventArgs e)
		{
			bool valid = true;
			// The non-short-circuit & makes all three checks run, so every invalid field gets its
			// error icon in one click.
			valid = valid & ValidateNumericField(txtOrderId, lblOrderId, true);
			valid = valid & ValidateNumericField(txtTransactionId, lblTransactionId, true);
			valid = valid & ValidateReqField(txtROFile, lblROFile);
			if (valid)
			{
				Cursor = Cursors.AppStarting;
				tableOrder.Enabled = false;
				tableRepairOrder.Enabled = false;
				btnUpload.Enabled = false;

				string error = null;
				// The upload name is ATSID, then the sub-ID, an underscore, a 14-digit local
				// timestamp to the second, and the chosen file's extension, such as ".pdf".
				string filename = QuataTra.Parameters.ATSID + QuataTra.Parameters.GALVEFENSubID + "_" +
					DateTime.Now.ToString("yyyyMMddHHmmss") + Path.GetExtension(_uploadFilename);

				PostArtifactInfo info = new PostArtifactInfo();
				info.filename = Path.GetFileName(filename);
				// If encoding fails, error is set. The else branch then shows the message and
				// re-enables the controls that were disabled above.
				info.file = SecurePostBase.HexEncodeFile(_uploadFilename, out error);

				if (string.IsNullOrEmpty(error))
				{
					Logger.Log("PostArtifact(" + info.filename + ")...");
					// This call returns at once. The controls stay disabled until
					// PostArtifactCompleted runs.
					_client.postArtifactAsync(info);
				}
				else
				{
					MessageBox.Show(error, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);

					Cursor = Cursors.Default;
					tableOrder.Enabled = true;
					tableRepairOrder.Enabled = true;
					btnUpload.Enabled = true;
				}
			}
			else
			{
				MessageBox.Show("Please correct the indicated fields to continue.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// On success the result is initialised from sp.Result, and otherwise it takes
		/// sp.LastError. Order and transaction IDs are copied from sp only where the result lacks
		/// them.
		/// </summary>
		private void NormalizeResult(ref SecurePostUploadRepairOrder sp, bool succeeded)
		{
			if (succeeded)
			{
				_result.Init(sp.Result);
			}
			else
			{
				_result.SetError(sp.LastError);
			}
			if (string.IsNullOrEmpty(_result.OrderID))
				_result.OrderID = sp.OrderId;
			if (string.IsNullOrEmpty(_result.TransactionID))
				_result.TransactionID = sp.TransactionId;
		}

		private void PostArtifactCompleted(object sender, postArtifactCompletedEventArgs e)
		{
			// Controls are re-enabled before the response is examined, so the form is usable again
			// on every outcome path.
			Cursor = Cursors.Default;
			tableOrder.Enabled = true;
			tableRepairOrder.Enabled = true;
			btnUpload.Enabled = true;
			
			string error = null;

			if (e.Error != null)
			{
				error = e.Error.Message;
			}
			else if (e.Result == null)
			{
				error = "Empty response from upload service!";
			}
			else if (string.IsNullOrEmpty(e.Result.additionaldetails))
			{
				error = "Empty response details from upload service!";
			}
			else
			{
				string postArtifactResult = e.Result.additionaldetails;

				XmlDocument doc = new XmlDocument();
				// Clearing the resolver stops the parser from fetching external DTDs or entities
				// named in the response.
				doc.XmlResolver = null;
				doc.LoadXml(postArtifactResult);
				string status = null;
				string filelocation = null;

				//the node values help determine the result to send to secure post
				XmlNode node = doc.SelectSingleNode("Results/Record/status");
				if (node != null)
				{
					status = node.InnerText;
				}

				// Any status other than "Accepted" becomes the error message.
				if (status != "Accepted")
				{
					error = status;
				}
				else
				{
					node = doc.SelectSingleNode("Results/Record/filelocation");
					if (node != null)
					{
						filelocation = node.InnerText;
					}

					if (string.IsNullOrEmpty(filelocation))
					{
						error = "Upload service response missing file location details!";
					}
					else
					{
						SecurePostUploadRepairOrder secPost = new SecurePostUploadRepairOrder();
						secPost.OrderId = txtOrderId.Text;
						secPost.TransactionId = txtTransactionId.Text;
						secPost.Filename = filelocation;

						bool securePostResult = secPost.ProcessUploadRepairOrder();
						
						//start with our result
						NormalizeResult(ref secPost, securePostResult);
						var resultDlg = new SimpleResultDlg(_result);
						// Setting DialogResult on a modal form closes it unless the value is None.
						// Yes opens the detailed dialog, and Retry from that dialog is turned into
						// None so the form stays open for another upload.
						DialogResult = resultDlg.ShowDialog(this);
						if (DialogResult == DialogResult.Yes)
						{
							var detailDlg = new DetailedResultDlg(_result);
							DialogResult = detailDlg.ShowDialog(this);
							if (DialogResult == DialogResult.Retry)
								DialogResult = DialogResult.None;
						}
					}
				}
			}

			if (!string.IsNullOrEmpty(error))
			{
				Logger.Error("PostArtifact Error:" + error);
				// Retry leaves the form open with its fields enabled, while Cancel closes the
				// dialog.
				if (MessageBox.Show(error, this.Text, MessageBoxButtons.RetryCancel, MessageBoxIcon.Error) == DialogResult.Cancel)
				{
					DialogResult = DialogResult.Cancel;
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new Container();
			tableOrder = new TableLayoutPanel();
			btnLookup = new Button();
			lblOrderId = new Label();
			txtTransactionId = new TextBox();
			lblTransactionId = new Label();
			txtOrderId = new TextBox();
			tableRepairOrder = new TableLayoutPanel();
			flowBrowse = new FlowLayoutPanel();
			txtROFile = new TextBox();
			btnBrowse = new Button();
			lblROFile = new Label();
			panelButtons = new FlowLayoutPanel();
			btnUpload = new Button();
			btnCancel = new Button();
			errors = new ErrorProvider(components);
			OpenFileDlg = new OpenFileDialog();
			lblVersion = new Label();
			tableOrder.SuspendLayout();
			tableRepairOrder.SuspendLayout();
			flowBrowse.SuspendLayout();
			panelButtons.SuspendLayout();
			((ISupportInitialize)errors).BeginInit();
			this.SuspendLayout();
			// 
			// tableOrder
			// 
			tableOrder.ColumnCount = 3;
			tableOrder.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 128F));
			tableOrder.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 128F));
			tableOrder.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			tableOrder.Controls.Add(btnLookup, 2, 1);
			tableOrder.Controls.Add(lblOrderId, 0, 0);
			tableOrder.Controls.Add(txtTransactionId, 1, 1);
			tableOrder.Controls.Add(lblTransactionId, 1, 0);
			tableOrder.Controls.Add(txtOrderId, 0, 1);
			tableOrder.Location = new Point(16, 15);
			tableOrder.Margin = new Padding(4, 4, 4, 4);
			tableOrder.Name = "tableOrder";
			tableOrder.RowCount = 2;
			tableOrder.RowStyles.Add(new RowStyle(SizeType.Absolute, 23F));
			tableOrder.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
			tableOrder.Size = new Size(364, 59);
			tableOrder.TabIndex = 0;
			// 
			// btnLookup
			// 
			btnLookup.Anchor = AnchorStyles.Left;
			btnLookup.Location = new Point(260, 27);
			btnLookup.Margin = new Padding(4, 4, 4, 4);
			btnLookup.Name = "btnLookup";
			btnLookup.Size = new Size(100, 28);
			btnLookup.TabIndex = 4;
			btnLookup.Text = "Lookup";
			btnLookup.UseVisualStyleBackColor = true;
			btnLookup.Click += new EventHandler(btnLookup_Click);
			// 
			// lblOrderId
			// 
			lblOrderId.Anchor = AnchorStyles.Left;
			lblOrderId.AutoSize = true;
			lblOrderId.Location = new Point(4, 3);
			lblOrderId.Margin = new Padding(4, 0, 4, 0);
			lblOrderId.Name = "lblOrderId";
			lblOrderId.Size = new Size(66, 17);
			lblOrderId.TabIndex = 0;
			lblOrderId.Text = "&Order ID:";
			// 
			// txtTransactionId
			// 
			txtTransactionId.Anchor = AnchorStyles.Left;
			txtTransactionId.Location = new Point(132, 30);
			txtTransactionId.Margin = new Padding(4, 4, 4, 4);
			txtTransactionId.MaxLength = 32;
			txtTransactionId.Name = "txtTransactionId";
			txtTransactionId.Size = new Size(119, 22);
			txtTransactionId.TabIndex = 3;
			// 
			// lblTransactionId
			// 
			lblTransactionId.Anchor = AnchorStyles.Left;
			lblTransactionId.AutoSize = true;
			lblTransactionId.Location = new Point(132, 3);
			lblTransactionId.Margin = new Padding(4, 0, 4, 0);
			lblTransactionId.Name = "lblTransactionId";
			lblTransactionId.Size = new Size(104, 17);
			lblTransactionId.TabIndex = 2;
			lblTransactionId.Text = "&Transaction ID:";
			// 
			// txtOrderId
			// 
			txtOrderId.Anchor = AnchorStyles.Left;
			txtOrderId.Location = new Point(4, 30);
			txtOrderId.Margin = new Padding(4, 4, 4, 4);
			txtOrderId.MaxLength = 32;
			txtOrderId.Name = "txtOrderId";
			txtOrderId.Size = new Size(119, 22);
			txtOrderId.TabIndex = 1;
			// 
			// tableRepairOrder
			// 
			tableRepairOrder.ColumnCount = 1;
			tableRepairOrder.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 364F));
			tableRepairOrder.Controls.Add(flowBrowse, 0, 1);
			tableRepairOrder.Controls.Add(lblROFile, 0, 0);
			tableRepairOrder.Location = new Point(16, 81);
			tableRepairOrder.Margin = new Padding(4, 4, 4, 4);
			tableRepairOrder.Name = "tableRepairOrder";
			tableRepairOrder.RowCount = 2;
			tableRepairOrder.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
			tableRepairOrder.RowStyles.Add(new RowStyle(SizeType.Absolute, 32F));
			tableRepairOrder.Size = new Size(364, 55);
			tableRepairOrder.TabIndex = 1;
			// 
			// flowBrowse
			// 
			flowBrowse.Controls.Add(txtROFile);
			flowBrowse.Controls.Add(btnBrowse);
			flowBrowse.Dock = DockStyle.Fill;
			flowBrowse.Location = new Point(0, 20);
			flowBrowse.Margin = new Padding(0);
			flowBrowse.Name = "flowBrowse";
			flowBrowse.Size = new Size(364, 35);
			flowBrowse.TabIndex = 1;
			// 
			// txtROFile
			// 
			txtROFile.Anchor = AnchorStyles.Left;
			txtROFile.Location = new Point(4, 7);
			txtROFile.Margin = new Padding(4, 4, 4, 4);
			txtROFile.MaxLength = 32;
			txtROFile.Name = "txtROFile";
			txtROFile.ReadOnly = true;
			txtROFile.Size = new Size(312, 22);
			txtROFile.TabIndex = 0;
			// 
			// btnBrowse
			// 
			btnBrowse.Anchor = AnchorStyles.Left;
			btnBrowse.Location = new Point(324, 4);
			btnBrowse.Margin = new Padding(4, 4, 4, 4);
			btnBrowse.Name = "btnBrowse";
			btnBrowse.Size = new Size(35, 28);
			btnBrowse.TabIndex = 1;
			btnBrowse.Text = "...";
			btnBrowse.UseVisualStyleBackColor = true;
			btnBrowse.Click += new EventHandler(btnBrowse_Click);
			// 
			// lblROFile
			// 
			lblROFile.Anchor = AnchorStyles.Left;
			lblROFile.AutoSize = true;
			lblROFile.Location = new Point(4, 1);
			lblROFile.Margin = new Padding(4, 0, 4, 0);
			lblROFile.Name = "lblROFile";
			lblROFile.Size = new Size(95, 17);
			lblROFile.TabIndex = 0;
			lblROFile.Text = "&Repair Order:";
			// 
			// panelButtons
			// 
			panelButtons.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			panelButtons.Controls.Add(btnUpload);
			panelButtons.Controls.Add(btnCancel);
			panelButtons.Location = new Point(164, 144);
			panelButtons.Margin = new Padding(4, 4, 4, 4);
			panelButtons.Name = "panelButtons";
			panelButtons.Size = new Size(216, 34);
			panelButtons.TabIndex = 2;
			// 
			// btnUpload
			// 
			btnUpload.Location = new Point(4, 4);
			btnUpload.Margin = new Padding(4, 4, 4, 4);
			btnUpload.Name = "btnUpload";
			btnUpload.Size = new Size(100, 28);
			btnUpload.TabIndex = 0;
			btnUpload.Text = "Upload";
			btnUpload.Click += new EventHandler(btnUpload_Click);
			// 
			// btnCancel
			// 
			btnCancel.CausesValidation = false;
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Location = new Point(112, 4);
			btnCancel.Margin = new Padding(4, 4, 4, 4);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new Size(100, 28);
			btnCancel.TabIndex = 1;
			btnCancel.Text = "Cancel";
			// 
			// errors
			// 
			errors.BlinkStyle = ErrorBlinkStyle.NeverBlink;
			errors.ContainerControl = this;
			// 
			// lblVersion
			// 
			lblVersion.Anchor = AnchorStyles.Left;
			lblVersion.AutoSize = true;
			lblVersion.ForeColor = SystemColors.GrayText;
			lblVersion.Location = new Point(4, 174);
			lblVersion.Margin = new Padding(4, 0, 4, 0);
			lblVersion.Name = "lblVersion";
			lblVersion.Size = new Size(60, 17);
			lblVersion.TabIndex = 102;
			lblVersion.Text = "#.#.##.#";
			// 
			// UploadRepairOrderDlg
			// 
			AcceptButton = btnUpload;
			this.AutoScaleDimensions = new SizeF(8F, 16F);
			this.AutoScaleMode = AutoScaleMode.Font;
			CancelButton = btnCancel;
			ClientSize = new Size(396, 193);
			this.Controls.Add(lblVersion);
			this.Controls.Add(panelButtons);
			this.Controls.Add(tableRepairOrder);
			this.Controls.Add(tableOrder);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			this.Margin = new Padding(4, 4, 4, 4);
			MaximizeBox = false;
			MinimizeBox = false;
			this.Name = "UploadRepairOrderDlg";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			this.Text = "Upload Repair Order";
			tableOrder.ResumeLayout(false);
			tableOrder.PerformLayout();
			tableRepairOrder.ResumeLayout(false);
			tableRepairOrder.PerformLayout();
			flowBrowse.ResumeLayout(false);
			flowBrowse.PerformLayout();
			panelButtons.ResumeLayout(false);
			((ISupportInitialize)errors).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
