/*
 * Shows a fixed-size dialog titled "Duplicate Transaction" for a payment result and lets the user
 * pick Accept plus either Retry or Cancel. The constructor stores the result and keeps only one of
 * Retry or Cancel visible, chosen by QuataTra.Parameters.MP. On Load a hidden two-column table is
 * filled with label and read-only value rows taken from the result, and the details link shows or
 * hides that table. Each choice link sets DialogResult and closes the form. Cancel and Accept also
 * write DuplicateAccepted on the stored result.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace IxtaNia
{
    internal class DuplicateDlg : Form
    {
        /// <summary>
        /// Read in Load to build the detail rows; the Cancel and Accept handlers write
        /// DuplicateAccepted on it.
        /// </summary>
        private SecurePostUIResult m_Result;

        private IContainer components;
        private FlowLayoutPanel flowDialog;
        private TableLayoutPanel tableTitle;
        private PictureBox iconDialog;
        private Label lblDuplicate;
        private FlowLayoutPanel flowChoices;
        private TableLayoutPanel tableRetry;
        private PictureBox iconRetry;
        private LinkLabel linkRetry;
        private Label txtRetry;
        private TableLayoutPanel tableCancel;
        private PictureBox iconCancel;
        private LinkLabel linkCancel;
        private Label txtCancel;
        private TableLayoutPanel tableAccept;
        private RichTextBox txtAccept;
        private PictureBox iconAccept;
        private LinkLabel linkAccept;
        private FlowLayoutPanel flowDetailsLink;
        private PictureBox iconToggleDetails;
        private LinkLabel linkDetails;
        private TableLayoutPanel tableDetails;

        /// <summary>
        /// Events are wired after InitializeComponent because the controls they attach to exist
        /// only from then on.
        /// </summary>
        public DuplicateDlg(SecurePostUIResult result)
        {
            m_Result = result;
            InitializeComponent();

            // ===== Event Handlers =====
            this.Load += new EventHandler(DuplicateDlg_Load);
            this.Shown += new EventHandler(DuplicateDlg_Shown);
            this.txtRetry.MouseHover += new EventHandler(txtRetry_MouseHover);
            this.txtCancel.MouseHover += new EventHandler(txtCancel_MouseHover);
            this.txtAccept.MouseHover += new EventHandler(txtAccept_MouseHover);

            // Accept is always shown. When MP is true Cancel is hidden and Retry remains;
            // otherwise Retry is hidden and Cancel remains.
            if (QuataTra.Parameters.MP)
            {
                tableCancel.Hide();
            }
            else
            {
                tableRetry.Hide();
            }
        }

        /// <summary>
        /// Only the "AuthCode:" label gets a multiline box. Any other label, such as "Date:", gets
        /// a single-line box.
        /// </summary>
        private void AddDetailRow(string strLabel, string strValue)
        {
            AddDetailRow(strLabel, strValue, strLabel == "AuthCode:");
        }

        /// <summary>
        /// Appends one row to tableDetails, with the label in column 0 and a read-only TextBox in
        /// column 1. The row index comes from RowStyles.Add, so rows line up only if RowStyles was
        /// cleared first, as Load does.
        /// </summary>
        private void AddDetailRow(string strLabel, string strValue, bool bMultilineValue)
        {
            Label lbl = new Label();
            lbl.Text = strLabel;
            lbl.AutoSize = true;
            lbl.Padding = new Padding(0, 3, 0, 0);

            TextBox txt = new TextBox();
            txt.ReadOnly = true;
            txt.BackColor = SystemColors.Window;
            txt.Text = strValue;

            if (bMultilineValue)
            {
                txt.Size = new Size(178, 40);
                txt.Multiline = true;
                txt.WordWrap = true;
            }
            else
            {
                txt.Size = new Size(178, 20);
            }

            // The row height is the box height plus 3: a multiline box of 40 gives a row of 43,
            // and a single-line box of 20 gives 23.
            int rowIndex = tableDetails.RowStyles.Add(new RowStyle(SizeType.Absolute, txt.Height + 3));
            tableDetails.Controls.Add(lbl, 0, rowIndex);
            tableDetails.Controls.Add(txt, 1, rowIndex);
        }

        private void DuplicateDlg_Load(object sender, EventArgs e)
        {
            // Rows are added in the order this loop enumerates the dictionary. Every key is a
            // distinct literal, so Add never meets a duplicate. Merchant, Date, Transaction Type
            // and AuthCode are added even when their value is empty.
            Dictionary<string, string> details = new Dictionary<string, string>();

            if (!string.IsNullOrEmpty(m_Result.MerchantOrderNumber))
            {
                details.Add("Order#", m_Result.MerchantOrderNumber);
            }
            details.Add("Merchant:", QuataTra.Parameters.ATSID_GALVEFENSubID);
            details.Add("Date:", m_Result.Timestamp);
            if (!string.IsNullOrEmpty(m_Result.Amount))
            {
                details.Add("Amount:", m_Result.Amount);
            }
            details.Add("Transaction Type:", m_Result.TransactionType.ToString());
            if (!string.IsNullOrEmpty(m_Result.AccountHolder))
            {
                // ACH payments are labelled "Account Holder:". Every other payment type is
                // labelled "Cardholder:".
                details.Add(m_Result.PaymentType == PaymentTypes.ACH ? "Account Holder:" : "Cardholder:", m_Result.AccountHolder);
            }
            if (!string.IsNullOrEmpty(m_Result.AccountNumber))
            {
                // A check number, when present, is appended to the account number. For example,
                // account "XXXX1234" with check "1001" shows "XXXX1234 / 1001".
                string strPayment = m_Result.AccountNumber;
                if (!string.IsNullOrEmpty(m_Result.CheckNumber))
                {
                    strPayment += " / " + m_Result.CheckNumber;
                }
                details.Add("Payment:", strPayment);
            }
            if (!string.IsNullOrEmpty(m_Result.OrderID))
            {
                details.Add("Order ID:", m_Result.OrderID);
            }
            if (!string.IsNullOrEmpty(m_Result.TransactionID))
            {
                details.Add("Transaction ID:", m_Result.TransactionID);
            }
            if (!string.IsNullOrEmpty(m_Result.RefCode))
            {
                details.Add("RefCode:", m_Result.RefCode);
            }
            if (!string.IsNullOrEmpty(m_Result.Token))
            {
                details.Add("Account on File:", m_Result.Token);
            }
            details.Add("AuthCode:", m_Result.AuthCode);

            // Removes the designer's placeholder row and any earlier rows, so that the indices
            // from AddDetailRow start at 0.
            tableDetails.Controls.Clear();
            tableDetails.RowStyles.Clear();
            tableDetails.RowCount = details.Count;

            foreach (KeyValuePair<string, string> pair in details)
            {
                AddDetailRow(pair.Key, pair.Value);
            }

            // RTF must be assigned in code, as the designer strips rtf fons properties
            txtAccept.Rtf = @"{\rtf1\ansi\ansicpg1252\deff0\deflang1033{\fonttbl{\f0\fnil\fcharset0 Microsoft Sans Serif;}}\viewkind4\uc1\pard\f0\fs17 If you \b DO NOT\b0  want to charge the card again, click \b Accept\b0 .\par}";
        }

        private void DuplicateDlg_Shown(object sender, EventArgs e)
        {
            // TopMost is applied only when the parameter asks for it. Activate and
            // SetForegroundWindow run in every case to bring the dialog to the front.
            if (QuataTra.Parameters.TopMost)
            {
                // Display the dialogbox panel on top.
                TopLevel = true;
                TopMost = true;
            }
            this.Activate();
            bool ret = PInvoke.SetForegroundWindow(this.Handle);
        }

        /// <summary>
        /// Hovering over a description moves keyboard focus to its matching link. The two handlers
        /// below do the same for Cancel and Accept.
        /// </summary>
        private void txtRetry_MouseHover(object sender, EventArgs e)
        {
            linkRetry.Focus();
        }

        private void txtCancel_MouseHover(object sender, EventArgs e)
        {
            linkCancel.Focus();
        }

        private void txtAccept_MouseHover(object sender, EventArgs e)
        {
            linkAccept.Focus();
        }

        /// <summary>
        /// The current state is kept only in the link text. Toggling depends on an exact match with
        /// "Show Details"; any other text counts as shown and hides the table.
        /// </summary>
        private void linkDetails_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (linkDetails.Text == "Show Details")
            {
                linkDetails.Text = "Hide Details";
                iconToggleDetails.Image = Properties.Resources.bullet_toggle_minus;
                tableDetails.Show();
            }
            else
            {
                linkDetails.Text = "Show Details";
                iconToggleDetails.Image = Properties.Resources.bullet_toggle_plus;
                tableDetails.Hide();
            }
        }

        private void linkRetry_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Retry leaves DuplicateAccepted untouched. The caller can tell it apart only by
            // DialogResult.Retry.
            DialogResult = DialogResult.Retry;
            this.Close();
        }

        private void linkCancel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            m_Result.DuplicateAccepted = false;
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void linkAccept_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            m_Result.DuplicateAccepted = true;
            DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Disposes the components container when it was created, then lets the base form dispose
        /// the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout as one top-down flow: title, the three choice panels, the details
        /// toggle, then tableDetails, which starts hidden. Accept is set as the AcceptButton and
        /// Cancel as the CancelButton.
        /// </summary>
        private void InitializeComponent()
        {
            this.flowDialog = new FlowLayoutPanel();
            this.tableTitle = new TableLayoutPanel();
            this.iconDialog = new PictureBox();
            this.lblDuplicate = new Label();
            this.flowChoices = new FlowLayoutPanel();
            this.tableRetry = new TableLayoutPanel();
            this.iconRetry = new PictureBox();
            this.linkRetry = new LinkLabel();
            this.txtRetry = new Label();
            this.tableCancel = new TableLayoutPanel();
            this.iconCancel = new PictureBox();
            this.linkCancel = new LinkLabel();
            this.txtCancel = new Label();
            this.tableAccept = new TableLayoutPanel();
            this.txtAccept = new RichTextBox();
            this.iconAccept = new PictureBox();
            this.linkAccept = new LinkLabel();
            this.flowDetailsLink = new FlowLayoutPanel();
            this.iconToggleDetails = new PictureBox();
            this.linkDetails = new LinkLabel();
            this.tableDetails = new TableLayoutPanel();
            this.flowDialog.SuspendLayout();
            this.tableTitle.SuspendLayout();
            ((ISupportInitialize)(this.iconDialog)).BeginInit();
            this.flowChoices.SuspendLayout();
            this.tableRetry.SuspendLayout();
            ((ISupportInitialize)(this.iconRetry)).BeginInit();
            this.tableCancel.SuspendLayout();
            ((ISupportInitialize)(this.iconCancel)).BeginInit();
            this.tableAccept.SuspendLayout();
            ((ISupportInitialize)(this.iconAccept)).BeginInit();
            this.flowDetailsLink.SuspendLayout();
            ((ISupportInitialize)(this.iconToggleDetails)).BeginInit();
            this.SuspendLayout();
            //
            // flowDialog
            //
            this.flowDialog.AutoSize = true;
            this.flowDialog.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.flowDialog.Controls.Add(this.tableTitle);
            this.flowDialog.Controls.Add(this.flowChoices);
            this.flowDialog.Controls.Add(this.flowDetailsLink);
            this.flowDialog.Controls.Add(this.tableDetails);
            this.flowDialog.FlowDirection = FlowDirection.TopDown;
            this.flowDialog.Location = new Point(12, 12);
            this.flowDialog.Name = "flowDialog";
            this.flowDialog.Size = new Size(290, 310);
            this.flowDialog.TabIndex = 1;
            //
            // tableTitle
            //
            this.tableTitle.ColumnCount = 2;
            this.tableTitle.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 38F));
            this.tableTitle.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableTitle.Controls.Add(this.iconDialog, 0, 0);
            this.tableTitle.Controls.Add(this.lblDuplicate, 1, 0);
            this.tableTitle.Location = new Point(3, 3);
            this.tableTitle.Name = "tableTitle";
            this.tableTitle.RowCount = 1;
            this.tableTitle.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableTitle.Size = new Size(284, 38);
            this.tableTitle.TabIndex = 1;
            //
            // iconDialog
            //
            this.iconDialog.Image = Properties.Resources.error;
            this.iconDialog.Location = new Point(3, 3);
            this.iconDialog.Name = "iconDialog";
            this.iconDialog.Size = new Size(32, 32);
            this.iconDialog.TabIndex = 0;
            this.iconDialog.TabStop = false;
            //
            // lblDuplicate
            //
            this.lblDuplicate.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lblDuplicate.AutoSize = true;
            this.lblDuplicate.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblDuplicate.Location = new Point(41, 0);
            this.lblDuplicate.Name = "lblDuplicate";
            this.lblDuplicate.Size = new Size(240, 38);
            this.lblDuplicate.TabIndex = 0;
            this.lblDuplicate.Text = "Duplicate Transaction!";
            this.lblDuplicate.TextAlign = ContentAlignment.MiddleCenter;
            //
            // flowChoices
            //
            this.flowChoices.AutoSize = true;
            this.flowChoices.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.flowChoices.Controls.Add(this.tableRetry);
            this.flowChoices.Controls.Add(this.tableCancel);
            this.flowChoices.Controls.Add(this.tableAccept);
            this.flowChoices.Location = new Point(3, 47);
            this.flowChoices.MaximumSize = new Size(284, 1000);
            this.flowChoices.MinimumSize = new Size(284, 0);
            this.flowChoices.Name = "flowChoices";
            this.flowChoices.Size = new Size(284, 200);
            this.flowChoices.TabIndex = 2;
            //
            // tableRetry
            //
            this.tableRetry.ColumnCount = 2;
            this.tableRetry.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 32F));
            this.tableRetry.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableRetry.Controls.Add(this.iconRetry, 0, 0);
            this.tableRetry.Controls.Add(this.linkRetry, 1, 0);
            this.tableRetry.Controls.Add(this.txtRetry, 1, 1);
            this.tableRetry.Location = new Point(3, 3);
            this.tableRetry.Name = "tableRetry";
            this.tableRetry.RowCount = 2;
            this.tableRetry.RowStyles.Add(new RowStyle());
            this.tableRetry.RowStyles.Add(new RowStyle());
            this.tableRetry.Size = new Size(278, 61);
            this.tableRetry.TabIndex = 2;
            //
            // iconRetry
            //
            this.iconRetry.Image = Properties.Resources.arrow_right;
            this.iconRetry.Location = new Point(3, 3);
            this.iconRetry.Name = "iconRetry";
            this.iconRetry.Size = new Size(16, 16);
            this.iconRetry.TabIndex = 9;
            this.iconRetry.TabStop = false;
            //
            // linkRetry
            //
            this.linkRetry.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.linkRetry.AutoSize = true;
            this.linkRetry.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.linkRetry.LinkBehavior = LinkBehavior.HoverUnderline;
            this.linkRetry.Location = new Point(35, 3);
            this.linkRetry.Margin = new Padding(3, 3, 3, 0);
            this.linkRetry.Name = "linkRetry";
            this.linkRetry.Size = new Size(41, 19);
            this.linkRetry.TabIndex = 0;
            this.linkRetry.TabStop = true;
            this.linkRetry.Text = "Retry";
            this.linkRetry.TextAlign = ContentAlignment.MiddleLeft;
            this.linkRetry.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkRetry_LinkClicked);
            //
            // txtRetry
            //
            this.txtRetry.AutoSize = true;
            this.txtRetry.Location = new Point(35, 22);
            this.txtRetry.Name = "txtRetry";
            this.txtRetry.Size = new Size(239, 39);
            this.txtRetry.TabIndex = 1;
            this.txtRetry.Text = "If you intended to charge the card a second time, click Retry to return to the form and make the Order Number unique by adding '-1' or '-2'.";
            //
            // tableCancel
            //
            this.tableCancel.ColumnCount = 2;
            this.tableCancel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 32F));
            this.tableCancel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableCancel.Controls.Add(this.iconCancel, 0, 0);
            this.tableCancel.Controls.Add(this.linkCancel, 1, 0);
            this.tableCancel.Controls.Add(this.txtCancel, 1, 1);
            this.tableCancel.Location = new Point(3, 70);
            this.tableCancel.Name = "tableCancel";
            this.tableCancel.RowCount = 2;
            this.tableCancel.RowStyles.Add(new RowStyle());
            this.tableCancel.RowStyles.Add(new RowStyle());
            this.tableCancel.Size = new Size(278, 67);
            this.tableCancel.TabIndex = 3;
            //
            // iconCancel
            //
            this.iconCancel.Image = Properties.Resources.arrow_right;
            this.iconCancel.Location = new Point(3, 3);
            this.iconCancel.Name = "iconCancel";
            this.iconCancel.Size = new Size(16, 16);
            this.iconCancel.TabIndex = 9;
            this.iconCancel.TabStop = false;
            //
            // linkCancel
            //
            this.linkCancel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.linkCancel.AutoSize = true;
            this.linkCancel.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.linkCancel.LinkBehavior = LinkBehavior.HoverUnderline;
            this.linkCancel.Location = new Point(35, 3);
            this.linkCancel.Margin = new Padding(3, 3, 3, 0);
            this.linkCancel.Name = "linkCancel";
            this.linkCancel.Size = new Size(46, 19);
            this.linkCancel.TabIndex = 0;
            this.linkCancel.TabStop = true;
            this.linkCancel.Text = "Cancel";
            this.linkCancel.TextAlign = ContentAlignment.MiddleLeft;
            this.linkCancel.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkCancel_LinkClicked);
            //
            // txtCancel
            //
            this.txtCancel.AutoSize = true;
            this.txtCancel.Location = new Point(35, 25);
            this.txtCancel.Margin = new Padding(3);
            this.txtCancel.Name = "txtCancel";
            this.txtCancel.Size = new Size(239, 39);
            this.txtCancel.TabIndex = 1;
            this.txtCancel.Text = "If you intended to charge the card a second time, perform another payment from within your POS – or call their support department for assistance.";
            //
            // tableAccept
            //
            this.tableAccept.ColumnCount = 2;
            this.tableAccept.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 32F));
            this.tableAccept.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableAccept.Controls.Add(this.txtAccept, 1, 1);
            this.tableAccept.Controls.Add(this.iconAccept, 0, 0);
            this.tableAccept.Controls.Add(this.linkAccept, 1, 0);
            this.tableAccept.Location = new Point(3, 143);
            this.tableAccept.MinimumSize = new Size(278, 0);
            this.tableAccept.Name = "tableAccept";
            this.tableAccept.RowCount = 2;
            this.tableAccept.RowStyles.Add(new RowStyle());
            this.tableAccept.RowStyles.Add(new RowStyle());
            this.tableAccept.Size = new Size(278, 54);
            this.tableAccept.TabIndex = 1;
            //
            // txtAccept
            //
            this.txtAccept.BorderStyle = BorderStyle.None;
            this.txtAccept.Cursor = Cursors.Default;
            this.txtAccept.Location = new Point(35, 25);
            this.txtAccept.Name = "txtAccept";
            this.txtAccept.ReadOnly = true;
            this.txtAccept.Size = new Size(229, 26);
            this.txtAccept.TabIndex = 1;
            this.txtAccept.TabStop = false;
            this.txtAccept.Text = "If you DO NOT want to charge the card again, click Accept.";
            //
            // iconAccept
            //
            this.iconAccept.Image = Properties.Resources.arrow_right;
            this.iconAccept.Location = new Point(3, 3);
            this.iconAccept.Name = "iconAccept";
            this.iconAccept.Size = new Size(16, 16);
            this.iconAccept.TabIndex = 9;
            this.iconAccept.TabStop = false;
            //
            // linkAccept
            //
            this.linkAccept.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.linkAccept.AutoSize = true;
            this.linkAccept.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.linkAccept.LinkBehavior = LinkBehavior.HoverUnderline;
            this.linkAccept.Location = new Point(35, 3);
            this.linkAccept.Margin = new Padding(3, 3, 3, 0);
            this.linkAccept.Name = "linkAccept";
            this.linkAccept.Size = new Size(49, 19);
            this.linkAccept.TabIndex = 0;
            this.linkAccept.TabStop = true;
            this.linkAccept.Text = "Accept";
            this.linkAccept.TextAlign = ContentAlignment.MiddleLeft;
            this.linkAccept.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkAccept_LinkClicked);
            //
            // flowDetailsLink
            //
            this.flowDetailsLink.Anchor = AnchorStyles.Right;
            this.flowDetailsLink.Controls.Add(this.iconToggleDetails);
            this.flowDetailsLink.Controls.Add(this.linkDetails);
            this.flowDetailsLink.Location = new Point(196, 253);
            this.flowDetailsLink.Name = "flowDetailsLink";
            this.flowDetailsLink.Size = new Size(91, 22);
            this.flowDetailsLink.TabIndex = 3;
            this.flowDetailsLink.WrapContents = false;
            //
            // iconToggleDetails
            //
            this.iconToggleDetails.Image = Properties.Resources.bullet_toggle_plus;
            this.iconToggleDetails.Location = new Point(3, 3);
            this.iconToggleDetails.Margin = new Padding(3, 3, 0, 3);
            this.iconToggleDetails.Name = "iconToggleDetails";
            this.iconToggleDetails.Size = new Size(16, 16);
            this.iconToggleDetails.TabIndex = 0;
            this.iconToggleDetails.TabStop = false;
            //
            // linkDetails
            //
            this.linkDetails.AutoSize = true;
            this.linkDetails.LinkBehavior = LinkBehavior.HoverUnderline;
            this.linkDetails.Location = new Point(19, 3);
            this.linkDetails.Margin = new Padding(0, 3, 3, 3);
            this.linkDetails.Name = "linkDetails";
            this.linkDetails.Size = new Size(69, 13);
            this.linkDetails.TabIndex = 0;
            this.linkDetails.TabStop = true;
            this.linkDetails.Text = "Show Details";
            this.linkDetails.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkDetails_LinkClicked);
            //
            // tableDetails
            //
            this.tableDetails.AutoSize = true;
            this.tableDetails.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableDetails.ColumnCount = 2;
            this.tableDetails.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            this.tableDetails.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableDetails.Location = new Point(3, 281);
            this.tableDetails.MinimumSize = new Size(284, 0);
            this.tableDetails.Name = "tableDetails";
            this.tableDetails.RowCount = 1;
            this.tableDetails.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            this.tableDetails.Size = new Size(284, 26);
            this.tableDetails.TabIndex = 4;
            this.tableDetails.Visible = false;
            //
            // DuplicateDlg
            //
            this.AcceptButton = this.linkAccept;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.CancelButton = this.linkCancel;
            this.ClientSize = new Size(314, 334);
            this.Controls.Add(this.flowDialog);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DuplicateDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Duplicate Transaction";
            this.flowDialog.ResumeLayout(false);
            this.flowDialog.PerformLayout();
            this.tableTitle.ResumeLayout(false);
            this.tableTitle.PerformLayout();
            ((ISupportInitialize)(this.iconDialog)).EndInit();
            this.flowChoices.ResumeLayout(false);
            this.tableRetry.ResumeLayout(false);
            this.tableRetry.PerformLayout();
            ((ISupportInitialize)(this.iconRetry)).EndInit();
            this.tableCancel.ResumeLayout(false);
            this.tableCancel.PerformLayout();
            ((ISupportInitialize)(this.iconCancel)).EndInit();
            this.tableAccept.ResumeLayout(false);
            this.tableAccept.PerformLayout();
            ((ISupportInitialize)(this.iconAccept)).EndInit();
            this.flowDetailsLink.ResumeLayout(false);
            this.flowDetailsLink.PerformLayout();
            ((ISupportInitialize)(this.iconToggleDetails)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
