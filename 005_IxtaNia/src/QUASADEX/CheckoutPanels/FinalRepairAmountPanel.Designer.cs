using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace IxtaNia.QUASADEX.CheckoutPanels
{
    partial class FinalRepairAmountPanel
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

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
            this.grpRepairAmount = new System.Windows.Forms.GroupBox();
            this.tableRepairOrder = new System.Windows.Forms.TableLayoutPanel();
            this.txtApprovalAmount = new System.Windows.Forms.TextBox();
            this.flowRepairEndDate = new System.Windows.Forms.FlowLayoutPanel();
            this.chkRepairEndDate = new System.Windows.Forms.CheckBox();
            this.dtRepairEndDate = new System.Windows.Forms.DateTimePicker();
            this.flowRepairStartDate = new System.Windows.Forms.FlowLayoutPanel();
            this.chkRepairStartDate = new System.Windows.Forms.CheckBox();
            this.dtRepairStartDate = new System.Windows.Forms.DateTimePicker();
            this.lblRepairEndDate = new System.Windows.Forms.Label();
            this.lblRepairStartDate = new System.Windows.Forms.Label();
            this.txtRONumber = new System.Windows.Forms.TextBox();
            this.lblRONumber = new System.Windows.Forms.Label();
            this.lblFinanceAmount = new System.Windows.Forms.Label();
            this.lblLineItems = new System.Windows.Forms.Label();
            this.txtFinanceAmount = new System.Windows.Forms.TextBox();
            this.panelLineItems = new System.Windows.Forms.FlowLayoutPanel();
            this.lblLineItemCount = new System.Windows.Forms.Label();
            this.btnLineItems = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.lblApprovalAmount = new System.Windows.Forms.Label();
            this.lblAmount = new System.Windows.Forms.Label();
            this.txtAmount = new System.Windows.Forms.TextBox();
            this.grpRepairAmount.SuspendLayout();
            this.tableRepairOrder.SuspendLayout();
            this.flowRepairEndDate.SuspendLayout();
            this.flowRepairStartDate.SuspendLayout();
            this.panelLineItems.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpRepairAmount
            // 
            this.grpRepairAmount.Controls.Add(this.tableRepairOrder);
            this.grpRepairAmount.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpRepairAmount.Location = new System.Drawing.Point(0, 0);
            this.grpRepairAmount.Name = "grpRepairAmount";
            this.grpRepairAmount.Size = new System.Drawing.Size(280, 212);
            this.grpRepairAmount.TabIndex = 0;
            this.grpRepairAmount.TabStop = false;
            this.grpRepairAmount.Text = "Final Repair Amount";
            // 
            // tableRepairOrder
            // 
            this.tableRepairOrder.ColumnCount = 2;
            this.tableRepairOrder.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tableRepairOrder.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableRepairOrder.Controls.Add(this.txtApprovalAmount, 1, 5);
            this.tableRepairOrder.Controls.Add(this.flowRepairEndDate, 1, 2);
            this.tableRepairOrder.Controls.Add(this.flowRepairStartDate, 1, 1);
            this.tableRepairOrder.Controls.Add(this.lblRepairEndDate, 0, 2);
            this.tableRepairOrder.Controls.Add(this.lblRepairStartDate, 0, 1);
            this.tableRepairOrder.Controls.Add(this.txtRONumber, 1, 0);
            this.tableRepairOrder.Controls.Add(this.lblRONumber, 0, 0);
            this.tableRepairOrder.Controls.Add(this.lblFinanceAmount, 0, 7);
            this.tableRepairOrder.Controls.Add(this.lblLineItems, 0, 3);
            this.tableRepairOrder.Controls.Add(this.txtFinanceAmount, 1, 7);
            this.tableRepairOrder.Controls.Add(this.panelLineItems, 1, 3);
            this.tableRepairOrder.Controls.Add(this.label2, 0, 4);
            this.tableRepairOrder.Controls.Add(this.lblApprovalAmount, 0, 5);
            this.tableRepairOrder.Controls.Add(this.lblAmount, 0, 6);
            this.tableRepairOrder.Controls.Add(this.txtAmount, 1, 6);
            this.tableRepairOrder.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableRepairOrder.Location = new System.Drawing.Point(3, 16);
            this.tableRepairOrder.Name = "tableRepairOrder";
            this.tableRepairOrder.RowCount = 8;
            this.tableRepairOrder.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableRepairOrder.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableRepairOrder.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableRepairOrder.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableRepairOrder.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableRepairOrder.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableRepairOrder.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableRepairOrder.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableRepairOrder.Size = new System.Drawing.Size(274, 192);
            this.tableRepairOrder.TabIndex = 0;
            // 
            // txtApprovalAmount
            // 
            this.txtApprovalAmount.Location = new System.Drawing.Point(113, 117);
            this.txtApprovalAmount.MaxLength = 9;
            this.txtApprovalAmount.Name = "txtApprovalAmount";
            this.txtApprovalAmount.ReadOnly = true;
            this.txtApprovalAmount.Size = new System.Drawing.Size(100, 20);
            this.txtApprovalAmount.TabIndex = 10;
            this.txtApprovalAmount.TabStop = false;
            this.txtApprovalAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // flowRepairEndDate
            // 
            this.flowRepairEndDate.Controls.Add(this.chkRepairEndDate);
            this.flowRepairEndDate.Controls.Add(this.dtRepairEndDate);
            this.flowRepairEndDate.Location = new System.Drawing.Point(110, 52);
            this.flowRepairEndDate.Margin = new System.Windows.Forms.Padding(0);
            this.flowRepairEndDate.Name = "flowRepairEndDate";
            this.flowRepairEndDate.Size = new System.Drawing.Size(164, 26);
            this.flowRepairEndDate.TabIndex = 5;
            // 
            // chkRepairEndDate
            // 
            this.chkRepairEndDate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkRepairEndDate.AutoSize = true;
            this.chkRepairEndDate.Location = new System.Drawing.Point(3, 6);
            this.chkRepairEndDate.Name = "chkRepairEndDate";
            this.chkRepairEndDate.Size = new System.Drawing.Size(15, 14);
            this.chkRepairEndDate.TabIndex = 0;
            this.chkRepairEndDate.UseVisualStyleBackColor = true;
            this.chkRepairEndDate.CheckedChanged += new System.EventHandler(this.chkRepairEndDate_CheckedChanged);
            // 
            // dtRepairEndDate
            // 
            this.dtRepairEndDate.CustomFormat = "";
            this.dtRepairEndDate.Enabled = false;
            this.dtRepairEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtRepairEndDate.Location = new System.Drawing.Point(24, 3);
            this.dtRepairEndDate.Name = "dtRepairEndDate";
            this.dtRepairEndDate.Size = new System.Drawing.Size(103, 20);
            this.dtRepairEndDate.TabIndex = 1;
            this.dtRepairEndDate.Value = new System.DateTime(2016, 12, 31, 0, 0, 0, 0);
            this.dtRepairEndDate.Validated += new System.EventHandler(this.dtRepairEndDate_Validated);
            // 
            // flowRepairStartDate
            // 
            this.flowRepairStartDate.Controls.Add(this.chkRepairStartDate);
            this.flowRepairStartDate.Controls.Add(this.dtRepairStartDate);
            this.flowRepairStartDate.Location = new System.Drawing.Point(110, 26);
            this.flowRepairStartDate.Margin = new System.Windows.Forms.Padding(0);
            this.flowRepairStartDate.Name = "flowRepairStartDate";
            this.flowRepairStartDate.Size = new System.Drawing.Size(164, 26);
            this.flowRepairStartDate.TabIndex = 3;
            // 
            // chkRepairStartDate
            // 
            this.chkRepairStartDate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkRepairStartDate.AutoSize = true;
            this.chkRepairStartDate.Location = new System.Drawing.Point(3, 6);
            this.chkRepairStartDate.Name = "chkRepairStartDate";
            this.chkRepairStartDate.Size = new System.Drawing.Size(15, 14);
            this.chkRepairStartDate.TabIndex = 0;
            this.chkRepairStartDate.UseVisualStyleBackColor = true;
            this.chkRepairStartDate.CheckedChanged += new System.EventHandler(this.chkRepairStartDate_CheckedChanged);
            // 
            // dtRepairStartDate
            // 
            this.dtRepairStartDate.CustomFormat = "";
            this.dtRepairStartDate.Enabled = false;
            this.dtRepairStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtRepairStartDate.Location = new System.Drawing.Point(24, 3);
            this.dtRepairStartDate.Name = "dtRepairStartDate";
            this.dtRepairStartDate.Size = new System.Drawing.Size(103, 20);
            this.dtRepairStartDate.TabIndex = 1;
            this.dtRepairStartDate.Value = new System.DateTime(2016, 12, 31, 0, 0, 0, 0);
            this.dtRepairStartDate.Validated += new System.EventHandler(this.dtRepairStartDate_Validated);
            // 
            // lblRepairEndDate
            // 
            this.lblRepairEndDate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblRepairEndDate.AutoSize = true;
            this.lblRepairEndDate.Location = new System.Drawing.Point(3, 58);
            this.lblRepairEndDate.Name = "lblRepairEndDate";
            this.lblRepairEndDate.Size = new System.Drawing.Size(89, 13);
            this.lblRepairEndDate.TabIndex = 4;
            this.lblRepairEndDate.Text = "Repair &End Date:";
            // 
            // lblRepairStartDate
            // 
            this.lblRepairStartDate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblRepairStartDate.AutoSize = true;
            this.lblRepairStartDate.Location = new System.Drawing.Point(3, 32);
            this.lblRepairStartDate.Name = "lblRepairStartDate";
            this.lblRepairStartDate.Size = new System.Drawing.Size(92, 13);
            this.lblRepairStartDate.TabIndex = 2;
            this.lblRepairStartDate.Text = "Repair &Start Date:";
            // 
            // txtRONumber
            // 
            this.txtRONumber.Location = new System.Drawing.Point(113, 3);
            this.txtRONumber.MaxLength = 64;
            this.txtRONumber.Name = "txtRONumber";
            this.txtRONumber.Size = new System.Drawing.Size(124, 20);
            this.txtRONumber.TabIndex = 1;
            this.txtRONumber.Validated += new System.EventHandler(this.txtRONumber_Validated);
            // 
            // lblRONumber
            // 
            this.lblRONumber.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblRONumber.AutoSize = true;
            this.lblRONumber.Location = new System.Drawing.Point(3, 6);
            this.lblRONumber.Name = "lblRONumber";
            this.lblRONumber.Size = new System.Drawing.Size(77, 13);
            this.lblRONumber.TabIndex = 0;
            this.lblRONumber.Text = "&Repair Order #";
            // 
            // lblFinanceAmount
            // 
            this.lblFinanceAmount.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblFinanceAmount.AutoSize = true;
            this.lblFinanceAmount.Location = new System.Drawing.Point(3, 172);
            this.lblFinanceAmount.Name = "lblFinanceAmount";
            this.lblFinanceAmount.Size = new System.Drawing.Size(99, 13);
            this.lblFinanceAmount.TabIndex = 13;
            this.lblFinanceAmount.Text = "&Amount to Finance:";
            // 
            // lblLineItems
            // 
            this.lblLineItems.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblLineItems.AutoSize = true;
            this.lblLineItems.Location = new System.Drawing.Point(3, 84);
            this.lblLineItems.Name = "lblLineItems";
            this.lblLineItems.Size = new System.Drawing.Size(58, 13);
            this.lblLineItems.TabIndex = 6;
            this.lblLineItems.Text = "Line &Items:";
            // 
            // txtFinanceAmount
            // 
            this.txtFinanceAmount.Location = new System.Drawing.Point(113, 169);
            this.txtFinanceAmount.MaxLength = 32;
            this.txtFinanceAmount.Name = "txtFinanceAmount";
            this.txtFinanceAmount.Size = new System.Drawing.Size(100, 20);
            this.txtFinanceAmount.TabIndex = 14;
            this.txtFinanceAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtFinanceAmount.Validated += new System.EventHandler(this.txtAmount_Validated);
            // 
            // panelLineItems
            // 
            this.panelLineItems.Controls.Add(this.lblLineItemCount);
            this.panelLineItems.Controls.Add(this.btnLineItems);
            this.panelLineItems.Location = new System.Drawing.Point(110, 78);
            this.panelLineItems.Margin = new System.Windows.Forms.Padding(0);
            this.panelLineItems.Name = "panelLineItems";
            this.panelLineItems.Size = new System.Drawing.Size(164, 26);
            this.panelLineItems.TabIndex = 7;
            // 
            // lblLineItemCount
            // 
            this.lblLineItemCount.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblLineItemCount.AutoSize = true;
            this.lblLineItemCount.Location = new System.Drawing.Point(3, 8);
            this.lblLineItemCount.Name = "lblLineItemCount";
            this.lblLineItemCount.Size = new System.Drawing.Size(64, 13);
            this.lblLineItemCount.TabIndex = 0;
            this.lblLineItemCount.Text = "0 Line Items";
            // 
            // btnLineItems
            // 
            this.btnLineItems.Location = new System.Drawing.Point(73, 3);
            this.btnLineItems.Name = "btnLineItems";
            this.btnLineItems.Size = new System.Drawing.Size(26, 23);
            this.btnLineItems.TabIndex = 1;
            this.btnLineItems.Text = "...";
            this.btnLineItems.UseVisualStyleBackColor = true;
            this.btnLineItems.Click += new System.EventHandler(this.btnLineItems_Click);
            // 
            // label2
            // 
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tableRepairOrder.SetColumnSpan(this.label2, 2);
            this.label2.Location = new System.Drawing.Point(3, 110);
            this.label2.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(268, 1);
            this.label2.TabIndex = 8;
            this.label2.Text = "label2";
            // 
            // lblApprovalAmount
            // 
            this.lblApprovalAmount.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblApprovalAmount.AutoSize = true;
            this.lblApprovalAmount.Location = new System.Drawing.Point(3, 120);
            this.lblApprovalAmount.Name = "lblApprovalAmount";
            this.lblApprovalAmount.Size = new System.Drawing.Size(91, 13);
            this.lblApprovalAmount.TabIndex = 9;
            this.lblApprovalAmount.Text = "Approval Amount:";
            // 
            // lblAmount
            // 
            this.lblAmount.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblAmount.AutoSize = true;
            this.lblAmount.Location = new System.Drawing.Point(3, 146);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Size = new System.Drawing.Size(80, 13);
            this.lblAmount.TabIndex = 11;
            this.lblAmount.Text = "Repair A&mount:";
            // 
            // txtAmount
            // 
            this.txtAmount.Location = new System.Drawing.Point(113, 143);
            this.txtAmount.MaxLength = 32;
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new System.Drawing.Size(100, 20);
            this.txtAmount.TabIndex = 12;
            this.txtAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAmount.Validated += new System.EventHandler(this.txtRepairAmount_Validated);
            // 
            // FinalRepairAmountPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpRepairAmount);
            this.Name = "FinalRepairAmountPanel";
            this.Size = new System.Drawing.Size(280, 212);
            this.grpRepairAmount.ResumeLayout(false);
            this.tableRepairOrder.ResumeLayout(false);
            this.tableRepairOrder.PerformLayout();
            this.flowRepairEndDate.ResumeLayout(false);
            this.flowRepairEndDate.PerformLayout();
            this.flowRepairStartDate.ResumeLayout(false);
            this.flowRepairStartDate.PerformLayout();
            this.panelLineItems.ResumeLayout(false);
            this.panelLineItems.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private GroupBox grpRepairAmount;
        private TableLayoutPanel tableRepairOrder;
        private FlowLayoutPanel flowRepairEndDate;
        private CheckBox chkRepairEndDate;
        private DateTimePicker dtRepairEndDate;
        private FlowLayoutPanel flowRepairStartDate;
        private CheckBox chkRepairStartDate;
        private DateTimePicker dtRepairStartDate;
        private Label lblRepairEndDate;
        private Label lblRepairStartDate;
        private TextBox txtRONumber;
        private Label lblRONumber;
        private Label lblFinanceAmount;
        private Label lblLineItems;
        private TextBox txtFinanceAmount;
        private FlowLayoutPanel panelLineItems;
        private Label lblLineItemCount;
        private Button btnLineItems;
        private Label label2;
        private Label lblApprovalAmount;
        private TextBox txtApprovalAmount;
        private Label lblAmount;
        private TextBox txtAmount;
    }
}
