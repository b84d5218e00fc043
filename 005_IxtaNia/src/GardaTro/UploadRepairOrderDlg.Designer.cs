using System.Drawing;
using System.Windows.Forms;

namespace IxtaNia.GardaTro
{
    partial class UploadRepairOrderDlg
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableOrder = new System.Windows.Forms.TableLayoutPanel();
            this.btnLookup = new System.Windows.Forms.Button();
            this.lblOrderId = new System.Windows.Forms.Label();
            this.txtTransactionId = new System.Windows.Forms.TextBox();
            this.lblTransactionId = new System.Windows.Forms.Label();
            this.txtOrderId = new System.Windows.Forms.TextBox();
            this.tableRepairOrder = new System.Windows.Forms.TableLayoutPanel();
            this.flowBrowse = new System.Windows.Forms.FlowLayoutPanel();
            this.txtROFile = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.lblROFile = new System.Windows.Forms.Label();
            this.panelButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.btnUpload = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.errors = new System.Windows.Forms.ErrorProvider(this.components);
            this.OpenFileDlg = new System.Windows.Forms.OpenFileDialog();
            this.lblVersion = new System.Windows.Forms.Label();
            this.tableOrder.SuspendLayout();
            this.tableRepairOrder.SuspendLayout();
            this.flowBrowse.SuspendLayout();
            this.panelButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errors)).BeginInit();
            this.SuspendLayout();
            // 
            // tableOrder
            // 
            this.tableOrder.ColumnCount = 3;
            this.tableOrder.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 128F));
            this.tableOrder.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 128F));
            this.tableOrder.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableOrder.Controls.Add(this.btnLookup, 2, 1);
            this.tableOrder.Controls.Add(this.lblOrderId, 0, 0);
            this.tableOrder.Controls.Add(this.txtTransactionId, 1, 1);
            this.tableOrder.Controls.Add(this.lblTransactionId, 1, 0);
            this.tableOrder.Controls.Add(this.txtOrderId, 0, 1);
            this.tableOrder.Location = new System.Drawing.Point(16, 15);
            this.tableOrder.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tableOrder.Name = "tableOrder";
            this.tableOrder.RowCount = 2;
            this.tableOrder.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableOrder.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableOrder.Size = new System.Drawing.Size(364, 59);
            this.tableOrder.TabIndex = 0;
            // 
            // btnLookup
            // 
            this.btnLookup.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnLookup.Location = new System.Drawing.Point(260, 27);
            this.btnLookup.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnLookup.Name = "btnLookup";
            this.btnLookup.Size = new System.Drawing.Size(100, 28);
            this.btnLookup.TabIndex = 4;
            this.btnLookup.Text = "Lookup";
            this.btnLookup.UseVisualStyleBackColor = true;
            this.btnLookup.Click += new System.EventHandler(this.btnLookup_Click);
            // 
            // lblOrderId
            // 
            this.lblOrderId.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblOrderId.AutoSize = true;
            this.lblOrderId.Location = new System.Drawing.Point(4, 3);
            this.lblOrderId.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblOrderId.Name = "lblOrderId";
            this.lblOrderId.Size = new System.Drawing.Size(66, 17);
            this.lblOrderId.TabIndex = 0;
            this.lblOrderId.Text = "&Order ID:";
            // 
            // txtTransactionId
            // 
            this.txtTransactionId.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtTransactionId.Location = new System.Drawing.Point(132, 30);
            this.txtTransactionId.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtTransactionId.MaxLength = 32;
            this.txtTransactionId.Name = "txtTransactionId";
            this.txtTransactionId.Size = new System.Drawing.Size(119, 22);
            this.txtTransactionId.TabIndex = 3;
            // 
            // lblTransactionId
            // 
            this.lblTransactionId.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTransactionId.AutoSize = true;
            this.lblTransactionId.Location = new System.Drawing.Point(132, 3);
            this.lblTransactionId.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTransactionId.Name = "lblTransactionId";
            this.lblTransactionId.Size = new System.Drawing.Size(104, 17);
            this.lblTransactionId.TabIndex = 2;
            this.lblTransactionId.Text = "&Transaction ID:";
            // 
            // txtOrderId
            // 
            this.txtOrderId.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtOrderId.Location = new System.Drawing.Point(4, 30);
            this.txtOrderId.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtOrderId.MaxLength = 32;
            this.txtOrderId.Name = "txtOrderId";
            this.txtOrderId.Size = new System.Drawing.Size(119, 22);
            this.txtOrderId.TabIndex = 1;
            // 
            // tableRepairOrder
            // 
            this.tableRepairOrder.ColumnCount = 1;
            this.tableRepairOrder.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 364F));
            this.tableRepairOrder.Controls.Add(this.flowBrowse, 0, 1);
            this.tableRepairOrder.Controls.Add(this.lblROFile, 0, 0);
            this.tableRepairOrder.Location = new System.Drawing.Point(16, 81);
            this.tableRepairOrder.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tableRepairOrder.Name = "tableRepairOrder";
            this.tableRepairOrder.RowCount = 2;
            this.tableRepairOrder.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableRepairOrder.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableRepairOrder.Size = new System.Drawing.Size(364, 55);
            this.tableRepairOrder.TabIndex = 1;
            // 
            // flowBrowse
            // 
            this.flowBrowse.Controls.Add(this.txtROFile);
            this.flowBrowse.Controls.Add(this.btnBrowse);
            this.flowBrowse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowBrowse.Location = new System.Drawing.Point(0, 20);
            this.flowBrowse.Margin = new System.Windows.Forms.Padding(0);
            this.flowBrowse.Name = "flowBrowse";
            this.flowBrowse.Size = new System.Drawing.Size(364, 35);
            this.flowBrowse.TabIndex = 1;
            // 
            // txtROFile
            // 
            this.txtROFile.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtROFile.Location = new System.Drawing.Point(4, 7);
            this.txtROFile.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtROFile.MaxLength = 32;
            this.txtROFile.Name = "txtROFile";
            this.txtROFile.ReadOnly = true;
            this.txtROFile.Size = new System.Drawing.Size(312, 22);
            this.txtROFile.TabIndex = 0;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnBrowse.Location = new System.Drawing.Point(324, 4);
            this.btnBrowse.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(35, 28);
            this.btnBrowse.TabIndex = 1;
            this.btnBrowse.Text = "...";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // lblROFile
            // 
            this.lblROFile.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblROFile.AutoSize = true;
            this.lblROFile.Location = new System.Drawing.Point(4, 1);
            this.lblROFile.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblROFile.Name = "lblROFile";
            this.lblROFile.Size = new System.Drawing.Size(95, 17);
            this.lblROFile.TabIndex = 0;
            this.lblROFile.Text = "&Repair Order:";
            // 
            // panelButtons
            // 
            this.panelButtons.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.panelButtons.Controls.Add(this.btnUpload);
            this.panelButtons.Controls.Add(this.btnCancel);
            this.panelButtons.Location = new System.Drawing.Point(164, 144);
            this.panelButtons.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(216, 34);
            this.panelButtons.TabIndex = 2;
            // 
            // btnUpload
            // 
            this.btnUpload.Location = new System.Drawing.Point(4, 4);
            this.btnUpload.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Size = new System.Drawing.Size(100, 28);
            this.btnUpload.TabIndex = 0;
            this.btnUpload.Text = "Upload";
            this.btnUpload.Click += new System.EventHandler(this.btnUpload_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.CausesValidation = false;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(112, 4);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 28);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            // 
            // errors
            // 
            this.errors.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errors.ContainerControl = this;
            // 
            // lblVersion
            // 
            this.lblVersion.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblVersion.AutoSize = true;
            this.lblVersion.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lblVersion.Location = new System.Drawing.Point(4, 174);
            this.lblVersion.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(60, 17);
            this.lblVersion.TabIndex = 102;
            this.lblVersion.Text = "#.#.##.#";
            // 
            // UploadRepairOrderDlg
            // 
            this.AcceptButton = this.btnUpload;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(396, 193);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.panelButtons);
            this.Controls.Add(this.tableRepairOrder);
            this.Controls.Add(this.tableOrder);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UploadRepairOrderDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Upload Repair Order";
            this.tableOrder.ResumeLayout(false);
            this.tableOrder.PerformLayout();
            this.tableRepairOrder.ResumeLayout(false);
            this.tableRepairOrder.PerformLayout();
            this.flowBrowse.ResumeLayout(false);
            this.flowBrowse.PerformLayout();
            this.panelButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errors)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
