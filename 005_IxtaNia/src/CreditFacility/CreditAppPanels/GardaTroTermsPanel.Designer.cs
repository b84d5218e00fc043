using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace IxtaNia.CreditFacility.CreditAppPanels
{
    partial class GardaTroTermsPanel
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grpEZPY = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblStatus = new System.Windows.Forms.Label();
            this.chckAgree = new System.Windows.Forms.CheckBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnPrint = new System.Windows.Forms.Button();
            this.errors = new System.Windows.Forms.ErrorProvider(this.components);
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.grpPrint = new System.Windows.Forms.GroupBox();
            this.panelCode = new System.Windows.Forms.TableLayoutPanel();
            this.lblPrint = new System.Windows.Forms.Label();
            this.grpEZPY.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errors)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.grpPrint.SuspendLayout();
            this.panelCode.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpEZPY
            // 
            this.grpEZPY.AutoSize = true;
            this.grpEZPY.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.grpEZPY.Controls.Add(this.tableLayoutPanel1);
            this.grpEZPY.Location = new System.Drawing.Point(3, 3);
            this.grpEZPY.MinimumSize = new System.Drawing.Size(557, 0);
            this.grpEZPY.Name = "grpEZPY";
            this.grpEZPY.Size = new System.Drawing.Size(557, 61);
            this.grpEZPY.TabIndex = 0;
            this.grpEZPY.TabStop = false;
            this.grpEZPY.Text = "GardaTro Terms";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.lblStatus, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.chckAgree, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(551, 42);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(3, 3);
            this.lblStatus.Margin = new System.Windows.Forms.Padding(3);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(282, 13);
            this.lblStatus.TabIndex = 3;
            this.lblStatus.Text = "Terms and Conditions have been prompted to the terminal.";
            // 
            // chckAgree
            // 
            this.chckAgree.AutoSize = true;
            this.chckAgree.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.chckAgree.Location = new System.Drawing.Point(3, 22);
            this.chckAgree.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.chckAgree.Name = "chckAgree";
            this.chckAgree.Size = new System.Drawing.Size(292, 17);
            this.chckAgree.TabIndex = 2;
            this.chckAgree.Text = TERMS_DEFAULT_TEXT;
            this.chckAgree.UseVisualStyleBackColor = true;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.btnPrint);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(83, 35);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(0, 0, 15, 0);
            this.flowLayoutPanel1.Size = new System.Drawing.Size(96, 29);
            this.flowLayoutPanel1.TabIndex = 2;
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnPrint.Location = new System.Drawing.Point(3, 3);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(75, 23);
            this.btnPrint.TabIndex = 1;
            this.btnPrint.Text = "Print";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // errors
            // 
            this.errors.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errors.ContainerControl = this;
            // 
            // webBrowser1
            // 
            this.webBrowser1.Location = new System.Drawing.Point(6, 7);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(289, 144);
            this.webBrowser1.TabIndex = 1;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.Controls.Add(this.grpEZPY, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.grpPrint, 0, 1);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(563, 159);
            this.tableLayoutPanel2.TabIndex = 4;
            // 
            // grpPrint
            // 
            this.grpPrint.Controls.Add(this.panelCode);
            this.grpPrint.Location = new System.Drawing.Point(3, 70);
            this.grpPrint.Name = "grpPrint";
            this.grpPrint.Size = new System.Drawing.Size(557, 86);
            this.grpPrint.TabIndex = 3;
            this.grpPrint.TabStop = false;
            this.grpPrint.Text = "Print";
            // 
            // panelCode
            // 
            this.panelCode.AutoSize = true;
            this.panelCode.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelCode.ColumnCount = 1;
            this.panelCode.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelCode.Controls.Add(this.lblPrint, 0, 0);
            this.panelCode.Controls.Add(this.flowLayoutPanel1, 0, 1);
            this.panelCode.Location = new System.Drawing.Point(3, 16);
            this.panelCode.Margin = new System.Windows.Forms.Padding(0);
            this.panelCode.Name = "panelCode";
            this.panelCode.RowCount = 2;
            this.panelCode.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelCode.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelCode.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.panelCode.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.panelCode.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.panelCode.Size = new System.Drawing.Size(263, 67);
            this.panelCode.TabIndex = 0;
            // 
            // lblPrint
            // 
            this.lblPrint.AutoSize = true;
            this.lblPrint.Location = new System.Drawing.Point(3, 3);
            this.lblPrint.Margin = new System.Windows.Forms.Padding(3);
            this.lblPrint.Name = "lblPrint";
            this.lblPrint.Size = new System.Drawing.Size(257, 26);
            this.lblPrint.TabIndex = 0;
            this.lblPrint.Text = "Click the Print button to deliver a physical copy of the\r\nTerms and Conditions.";
            // 
            // GardaTroTermsPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel2);
            this.Controls.Add(this.webBrowser1);
            this.Name = "GardaTroTermsPanel";
            this.Size = new System.Drawing.Size(566, 275);
            this.grpEZPY.ResumeLayout(false);
            this.grpEZPY.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errors)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.grpPrint.ResumeLayout(false);
            this.grpPrint.PerformLayout();
            this.panelCode.ResumeLayout(false);
            this.panelCode.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        public static readonly string PANEL_NAME = "GardaTro Terms";
        private const string TERMS_DEFAULT_TEXT = "By clicking 'Accept' I agree to the Terms and Conditions.";
        private const string TERMS_ELECTRONIC_DELIVERY = "Terms and Conditions have been sent to the customer via text and email.";
        private const string TERMS_NO_TERMINAL_TEXT = "By clicking 'Accept' I acknowledge I've received and agree to the Terms and Conditions\r\ndelivered via text and email.";
        private const string TermsFileIdentifier = "-gardaTroTerms.pdf";
        private string _mobilePhone;
        private string _customerEmail;
        private string _pdfFilename;
        private string _gardaTroToken;
        private bool _hasVisibleFields;
        private bool _supportsPinPadPrompts;
        private bool _setErrors = true;
        private bool _dataPrompted;
        private bool _shown;
        private bool _printed;
        private bool _termsDelivered;
        private readonly CreditApplicationController _creditAppController;
        private readonly CardReaderMgr _cardReaderMgr;
        private readonly List<UserControl> _creditAppPanels;
        private IxtaNia.GardaTro.GardaTroApi.GenerateTermsResponse _generateTermsResponse;
        private com.talmetro.trans.UIDLLService _client;

        private GroupBox grpEZPY;
        private Button btnPrint;
        private ErrorProvider errors;
        private WebBrowser webBrowser1;
        private FlowLayoutPanel flowLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private Label lblStatus;
        private GroupBox grpPrint;
        private TableLayoutPanel panelCode;
        private Label lblPrint;
        private CheckBox chckAgree;
    }
}
