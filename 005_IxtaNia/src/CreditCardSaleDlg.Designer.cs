namespace IxtaNia
{
    internal partial class CreditCardSaleDlg
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grpVAC = new System.Windows.Forms.GroupBox();
            this.vacPanel = new System.Windows.Forms.Panel();
            this.lblVoiceAuthCode = new System.Windows.Forms.Label();
            this.txtVoiceAuthCode = new System.Windows.Forms.TextBox();
            this.ttVAC = new System.Windows.Forms.CheckBox();
            this.grpAddress = new System.Windows.Forms.GroupBox();
            this.tableAddress = new System.Windows.Forms.TableLayoutPanel();
            this.lblBillCity = new System.Windows.Forms.Label();
            this.txtBillZip = new System.Windows.Forms.TextBox();
            this.lblEmail = new System.Windows.Forms.Label();
            this.lblBillZip = new System.Windows.Forms.Label();
            this.cmbBillState = new System.Windows.Forms.ComboBox();
            this.lblBillState = new System.Windows.Forms.Label();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.lblPhone = new System.Windows.Forms.Label();
            this.txtBillAddr1 = new System.Windows.Forms.TextBox();
            this.txtBillAddr2 = new System.Windows.Forms.TextBox();
            this.txtPhone = new System.Windows.Forms.TextBox();
            this.txtBillCity = new System.Windows.Forms.TextBox();
            this.grpCC = new System.Windows.Forms.GroupBox();
            this.tableCC = new System.Windows.Forms.TableLayoutPanel();
            this.lblPromoCode = new System.Windows.Forms.Label();
            this.pictSig = new System.Windows.Forms.PictureBox();
            this.tableSig = new System.Windows.Forms.TableLayoutPanel();
            this.panelSigImg = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnClearSig = new System.Windows.Forms.Button();
            this.btnRequestSig = new System.Windows.Forms.Button();
            this.btnPhoneAuth = new System.Windows.Forms.Button();
            this.flowCCNumber = new System.Windows.Forms.FlowLayoutPanel();
            this.txtCCNumber = new System.Windows.Forms.TextBox();
            this.txtCCMask = new System.Windows.Forms.TextBox();
            this.tableFCPrompts = new System.Windows.Forms.TableLayoutPanel();
            this.lblFCOdometer = new System.Windows.Forms.Label();
            this.txtFCOdometer = new System.Windows.Forms.TextBox();
            this.lblFCVehicleID = new System.Windows.Forms.Label();
            this.txtFCVehicleID = new System.Windows.Forms.TextBox();
            this.lblFCDriverID = new System.Windows.Forms.Label();
            this.txtFCDriverID = new System.Windows.Forms.TextBox();
            this.lblFCDepartmentNum = new System.Windows.Forms.Label();
            this.txtFCDepartmentNum = new System.Windows.Forms.TextBox();
            this.lblFCJobNum = new System.Windows.Forms.Label();
            this.txtFCJobNum = new System.Windows.Forms.TextBox();
            this.txtFCDLNum = new System.Windows.Forms.TextBox();
            this.lblFCMiscNumericData = new System.Windows.Forms.Label();
            this.txtFCMiscNumericData = new System.Windows.Forms.TextBox();
            this.lblFCIDNumber = new System.Windows.Forms.Label();
            this.txtFCIDNumber = new System.Windows.Forms.TextBox();
            this.lblFCPurDevSeqNum = new System.Windows.Forms.Label();
            this.txtFCPurDevSeqNum = new System.Windows.Forms.TextBox();
            this.btnFCLineItems = new System.Windows.Forms.Button();
            this.lblFCLineItems = new System.Windows.Forms.Label();
            this.lblFCDLNum = new System.Windows.Forms.Label();
            this.txtFCPONumber = new System.Windows.Forms.TextBox();
            this.lblFCPONumber = new System.Windows.Forms.Label();
            this.panelSwipeBtn = new System.Windows.Forms.FlowLayoutPanel();
            this.btnSwipe = new System.Windows.Forms.Button();
            this.btnLookup = new IxtaNia.SplitButton();
            this.mnuAccountLookup = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuLookupGEMY = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLookupGDYR = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLookupSERV = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLookupCFSS = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLookupFTVA = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLookupGNES = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLookupAMFF = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLookupEZPY = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLookupACMA = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLookupLORVALIN = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLookupALNC = new System.Windows.Forms.ToolStripMenuItem();
            this.btnOpenLoans = new System.Windows.Forms.Button();
            this.chkCardPresent = new System.Windows.Forms.CheckBox();
            this.txtCCName = new System.Windows.Forms.TextBox();
            this.lblCCName = new System.Windows.Forms.Label();
            this.lblCCNumber = new System.Windows.Forms.Label();
            this.tableFCRC = new System.Windows.Forms.TableLayoutPanel();
            this.txtFCRC = new System.Windows.Forms.TextBox();
            this.lblFCRC = new System.Windows.Forms.Label();
            this.lblCCExp = new System.Windows.Forms.Label();
            this.lblTicketTerms = new System.Windows.Forms.Label();
            this.tableExpCVV = new System.Windows.Forms.TableLayoutPanel();
            this.txtCVV2 = new System.Windows.Forms.TextBox();
            this.lblCVV2 = new System.Windows.Forms.Label();
            this.flowLayoutExp = new System.Windows.Forms.FlowLayoutPanel();
            this.cmbExpMo = new IxtaNia.MaskedComboBox();
            this.cmbExpYr = new IxtaNia.MaskedComboBox();
            this.cmbTicketTerms = new System.Windows.Forms.ComboBox();
            this.panelPromoCode = new System.Windows.Forms.FlowLayoutPanel();
            this.txtPromoCode = new System.Windows.Forms.TextBox();
            this.comboPromoCodes = new System.Windows.Forms.ComboBox();
            this.chkAccountLookup = new System.Windows.Forms.CheckBox();
            this.tableP3 = new System.Windows.Forms.TableLayoutPanel();
            this.btnP3LineItems = new System.Windows.Forms.Button();
            this.lblP3LineItems = new System.Windows.Forms.Label();
            this.tbRecurring = new System.Windows.Forms.TableLayoutPanel();
            this.chkRecurActive = new System.Windows.Forms.CheckBox();
            this.tbRecurParameters = new System.Windows.Forms.TableLayoutPanel();
            this.lblRecurAmount = new System.Windows.Forms.Label();
            this.dateStartRecur = new System.Windows.Forms.DateTimePicker();
            this.txtRecurAmount = new System.Windows.Forms.TextBox();
            this.lblRecurStartDate = new System.Windows.Forms.Label();
            this.lblBillingCycle = new System.Windows.Forms.Label();
            this.lblNumofBill = new System.Windows.Forms.Label();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.txtRecurCycleNum = new System.Windows.Forms.TextBox();
            this.chkRecurNoLimit = new System.Windows.Forms.CheckBox();
            this.cmbRecurBillCycle = new System.Windows.Forms.ComboBox();
            this.panelRalnetra = new System.Windows.Forms.Panel();
            this.grpOrder = new System.Windows.Forms.GroupBox();
            this.tableOrder = new System.Windows.Forms.TableLayoutPanel();
            this.lblOrderTotal = new System.Windows.Forms.Label();
            this.txtAmount = new System.Windows.Forms.TextBox();
            this.txtTaxAmount = new System.Windows.Forms.TextBox();
            this.lblCashback = new System.Windows.Forms.Label();
            this.lblMerchantOrderNumber = new System.Windows.Forms.Label();
            this.chkTaxExempt = new System.Windows.Forms.CheckBox();
            this.lblTaxAmount = new System.Windows.Forms.Label();
            this.lblTotalHealthCareAmount = new System.Windows.Forms.Label();
            this.lblVisionAmount = new System.Windows.Forms.Label();
            this.lblDentalAmount = new System.Windows.Forms.Label();
            this.lblRXAmount = new System.Windows.Forms.Label();
            this.lblClinicAmount = new System.Windows.Forms.Label();
            this.txtCashback = new System.Windows.Forms.TextBox();
            this.txtVisionAmount = new System.Windows.Forms.TextBox();
            this.txtTotalHealthCareAmount = new System.Windows.Forms.TextBox();
            this.txtDentalAmount = new System.Windows.Forms.TextBox();
            this.txtRXAmount = new System.Windows.Forms.TextBox();
            this.lblOrderAmount = new System.Windows.Forms.Label();
            this.txtClinicAmount = new System.Windows.Forms.TextBox();
            this.txtOrderAmount = new System.Windows.Forms.TextBox();
            this.txtMerchantOrderNumber = new System.Windows.Forms.TextBox();
            this.lblOptCashDisc = new System.Windows.Forms.Label();
            this.txtOptCashDisc = new System.Windows.Forms.TextBox();
            this.lblVoucherSerialNum = new System.Windows.Forms.Label();
            this.txtVoucherSerialNumber = new System.Windows.Forms.TextBox();
            this.layoutButtons = new System.Windows.Forms.TableLayoutPanel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnProcess = new System.Windows.Forms.Button();
            this.errors = new System.Windows.Forms.ErrorProvider(this.components);
            this.tableLayoutPanelForm = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanelLeft = new System.Windows.Forms.FlowLayoutPanel();
            this.GrpTrans = new System.Windows.Forms.GroupBox();
            this.tableTransType = new System.Windows.Forms.TableLayoutPanel();
            this.rdRetail = new System.Windows.Forms.RadioButton();
            this.rdHealthCare = new System.Windows.Forms.RadioButton();
            this.rdEBT = new System.Windows.Forms.RadioButton();
            this.cmbEBTType = new System.Windows.Forms.ComboBox();
            this.grpID = new System.Windows.Forms.GroupBox();
            this.tableID = new System.Windows.Forms.TableLayoutPanel();
            this.lblPhotoIDState = new System.Windows.Forms.Label();
            this.cmbPhotoIDState = new System.Windows.Forms.ComboBox();
            this.lblPhotoIDExpDate = new System.Windows.Forms.Label();
            this.lblPhotoIDNumber = new System.Windows.Forms.Label();
            this.lblPhotoIDExpDateHelp = new System.Windows.Forms.Label();
            this.lblSSN = new System.Windows.Forms.Label();
            this.txtPhotoIDExpDate = new IxtaNia.SensitiveMaskedTextBox();
            this.txtSSN = new System.Windows.Forms.MaskedTextBox();
            this.cmbPhotoIDType = new System.Windows.Forms.ComboBox();
            this.lblPhotoIDType = new System.Windows.Forms.Label();
            this.txtPhotoIDNumber = new IxtaNia.SensitiveMaskedTextBox();
            this.flowLayoutPanelRight = new System.Windows.Forms.FlowLayoutPanel();
            this.grpTokenization = new System.Windows.Forms.GroupBox();
            this.tableTokenization = new System.Windows.Forms.TableLayoutPanel();
            this.tableToken = new System.Windows.Forms.TableLayoutPanel();
            this.lblToken = new System.Windows.Forms.Label();
            this.txtToken = new IxtaNia.SensitiveTextBox();
            this.btnTokenClear = new System.Windows.Forms.Button();
            this.tableTokenize = new System.Windows.Forms.TableLayoutPanel();
            this.lblTokenize = new System.Windows.Forms.Label();
            this.flowTokenizeOpts = new System.Windows.Forms.FlowLayoutPanel();
            this.radioTokenizeYes = new System.Windows.Forms.RadioButton();
            this.radioTokenizeNo = new System.Windows.Forms.RadioButton();
            this.btnTokenLookup = new System.Windows.Forms.Button();
            this.grpEbtVAC = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.txtEBTApprovalCode = new System.Windows.Forms.TextBox();
            this.lblApprovalCode = new System.Windows.Forms.Label();
            this.grpGiftCard = new System.Windows.Forms.GroupBox();
            this.btnGiftCard = new IxtaNia.SplitButton();
            this.mnuGiftCard = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuGiftCardActivate = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuGiftCardBalance = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuGiftCardAddValue = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuGiftCardDeactivate = new System.Windows.Forms.ToolStripMenuItem();
            this.grpPay = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnSendPayLink = new System.Windows.Forms.Button();
            this.btnPaidPayments = new System.Windows.Forms.Button();
            this.flowVersion = new System.Windows.Forms.FlowLayoutPanel();
            this.lblVersion = new System.Windows.Forms.Label();
            this.linkOcdOverride = new System.Windows.Forms.LinkLabel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.grpVAC.SuspendLayout();
            this.vacPanel.SuspendLayout();
            this.grpAddress.SuspendLayout();
            this.tableAddress.SuspendLayout();
            this.grpCC.SuspendLayout();
            this.tableCC.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictSig)).BeginInit();
            this.tableSig.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.flowCCNumber.SuspendLayout();
            this.tableFCPrompts.SuspendLayout();
            this.panelSwipeBtn.SuspendLayout();
            this.mnuAccountLookup.SuspendLayout();
            this.tableFCRC.SuspendLayout();
            this.tableExpCVV.SuspendLayout();
            this.flowLayoutExp.SuspendLayout();
            this.panelPromoCode.SuspendLayout();
            this.tableP3.SuspendLayout();
            this.tbRecurring.SuspendLayout();
            this.tbRecurParameters.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.grpOrder.SuspendLayout();
            this.tableOrder.SuspendLayout();
            this.layoutButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errors)).BeginInit();
            this.tableLayoutPanelForm.SuspendLayout();
            this.flowLayoutPanelLeft.SuspendLayout();
            this.GrpTrans.SuspendLayout();
            this.tableTransType.SuspendLayout();
            this.grpID.SuspendLayout();
            this.tableID.SuspendLayout();
            this.flowLayoutPanelRight.SuspendLayout();
            this.grpTokenization.SuspendLayout();
            this.tableTokenization.SuspendLayout();
            this.tableToken.SuspendLayout();
            this.tableTokenize.SuspendLayout();
            this.flowTokenizeOpts.SuspendLayout();
            this.grpEbtVAC.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.grpGiftCard.SuspendLayout();
            this.mnuGiftCard.SuspendLayout();
            this.grpPay.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            this.flowVersion.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpVAC
            // 
            this.grpVAC.Controls.Add(this.vacPanel);
            this.grpVAC.Controls.Add(this.ttVAC);
            this.grpVAC.Location = new System.Drawing.Point(309, 109);
            this.grpVAC.Name = "grpVAC";
            this.grpVAC.Size = new System.Drawing.Size(300, 65);
            this.grpVAC.TabIndex = 3;
            this.grpVAC.TabStop = false;
            this.grpVAC.Text = "Voice Auth Capture";
            // 
            // vacPanel
            // 
            this.vacPanel.Controls.Add(this.lblVoiceAuthCode);
            this.vacPanel.Controls.Add(this.txtVoiceAuthCode);
            this.vacPanel.Enabled = false;
            this.vacPanel.Location = new System.Drawing.Point(9, 39);
            this.vacPanel.Margin = new System.Windows.Forms.Padding(0);
            this.vacPanel.Name = "vacPanel";
            this.vacPanel.Size = new System.Drawing.Size(282, 20);
            this.vacPanel.TabIndex = 1;
            // 
            // lblVoiceAuthCode
            // 
            this.lblVoiceAuthCode.AutoSize = true;
            this.lblVoiceAuthCode.Location = new System.Drawing.Point(4, 3);
            this.lblVoiceAuthCode.Name = "lblVoiceAuthCode";
            this.lblVoiceAuthCode.Size = new System.Drawing.Size(60, 13);
            this.lblVoiceAuthCode.TabIndex = 0;
            this.lblVoiceAuthCode.Text = "Auth Code:";
            // 
            // txtVoiceAuthCode
            // 
            this.txtVoiceAuthCode.Location = new System.Drawing.Point(70, 0);
            this.txtVoiceAuthCode.MaxLength = 32;
            this.txtVoiceAuthCode.Name = "txtVoiceAuthCode";
            this.txtVoiceAuthCode.Size = new System.Drawing.Size(191, 20);
            this.txtVoiceAuthCode.TabIndex = 1;
            // 
            // ttVAC
            // 
            this.ttVAC.AutoSize = true;
            this.ttVAC.Location = new System.Drawing.Point(72, 20);
            this.ttVAC.Name = "ttVAC";
            this.ttVAC.Size = new System.Drawing.Size(157, 17);
            this.ttVAC.TabIndex = 0;
            this.ttVAC.Text = "V&oice Authorization Capture";
            this.ttVAC.UseVisualStyleBackColor = true;
            this.ttVAC.CheckedChanged += new System.EventHandler(this.ttVAC_CheckedChanged);
            // 
            // grpAddress
            // 
            this.grpAddress.Controls.Add(this.tableAddress);
            this.grpAddress.Location = new System.Drawing.Point(3, 435);
            this.grpAddress.Name = "grpAddress";
            this.grpAddress.Size = new System.Drawing.Size(228, 203);
            this.grpAddress.TabIndex = 2;
            this.grpAddress.TabStop = false;
            this.grpAddress.Text = "Address";
            // 
            // tableAddress
            // 
            this.tableAddress.ColumnCount = 2;
            this.tableAddress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableAddress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableAddress.Controls.Add(this.lblBillCity, 0, 2);
            this.tableAddress.Controls.Add(this.txtBillZip, 1, 4);
            this.tableAddress.Controls.Add(this.lblEmail, 0, 6);
            this.tableAddress.Controls.Add(this.lblBillZip, 0, 4);
            this.tableAddress.Controls.Add(this.cmbBillState, 1, 3);
            this.tableAddress.Controls.Add(this.lblBillState, 0, 3);
            this.tableAddress.Controls.Add(this.txtEmail, 1, 6);
            this.tableAddress.Controls.Add(this.lblPhone, 0, 5);
            this.tableAddress.Controls.Add(this.txtBillAddr1, 0, 0);
            this.tableAddress.Controls.Add(this.txtBillAddr2, 0, 1);
            this.tableAddress.Controls.Add(this.txtPhone, 1, 5);
            this.tableAddress.Controls.Add(this.txtBillCity, 1, 2);
            this.tableAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableAddress.Location = new System.Drawing.Point(3, 16);
            this.tableAddress.Name = "tableAddress";
            this.tableAddress.RowCount = 7;
            this.tableAddress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableAddress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableAddress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableAddress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableAddress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableAddress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableAddress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableAddress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableAddress.Size = new System.Drawing.Size(222, 184);
            this.tableAddress.TabIndex = 0;
            // 
            // lblBillCity
            // 
            this.lblBillCity.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBillCity.AutoSize = true;
            this.lblBillCity.Location = new System.Drawing.Point(20, 52);
            this.lblBillCity.Name = "lblBillCity";
            this.lblBillCity.Size = new System.Drawing.Size(27, 26);
            this.lblBillCity.TabIndex = 2;
            this.lblBillCity.Text = "City:";
            this.lblBillCity.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtBillZip
            // 
            this.txtBillZip.Location = new System.Drawing.Point(53, 107);
            this.txtBillZip.MaxLength = 16;
            this.txtBillZip.Name = "txtBillZip";
            this.txtBillZip.Size = new System.Drawing.Size(78, 20);
            this.txtBillZip.TabIndex = 8;
            // 
            // lblEmail
            // 
            this.lblEmail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblEmail.AutoSize = true;
            this.lblEmail.Location = new System.Drawing.Point(12, 156);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(35, 28);
            this.lblEmail.TabIndex = 11;
            this.lblEmail.Text = "Email:";
            this.lblEmail.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblBillZip
            // 
            this.lblBillZip.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBillZip.AutoSize = true;
            this.lblBillZip.Location = new System.Drawing.Point(22, 104);
            this.lblBillZip.Name = "lblBillZip";
            this.lblBillZip.Size = new System.Drawing.Size(25, 26);
            this.lblBillZip.TabIndex = 7;
            this.lblBillZip.Text = "Zip:";
            this.lblBillZip.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbBillState
            // 
            this.cmbBillState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBillState.FormattingEnabled = true;
            this.cmbBillState.Location = new System.Drawing.Point(53, 81);
            this.cmbBillState.Name = "cmbBillState";
            this.cmbBillState.Size = new System.Drawing.Size(144, 21);
            this.cmbBillState.TabIndex = 5;
            // 
            // lblBillState
            // 
            this.lblBillState.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBillState.AutoSize = true;
            this.lblBillState.Location = new System.Drawing.Point(12, 78);
            this.lblBillState.Name = "lblBillState";
            this.lblBillState.Size = new System.Drawing.Size(35, 26);
            this.lblBillState.TabIndex = 4;
            this.lblBillState.Text = "State:";
            this.lblBillState.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new System.Drawing.Point(53, 159);
            this.txtEmail.MaxLength = 64;
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(144, 20);
            this.txtEmail.TabIndex = 12;
            // 
            // lblPhone
            // 
            this.lblPhone.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPhone.AutoSize = true;
            this.lblPhone.Location = new System.Drawing.Point(6, 130);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Size = new System.Drawing.Size(41, 26);
            this.lblPhone.TabIndex = 9;
            this.lblPhone.Text = "Phone:";
            this.lblPhone.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtBillAddr1
            // 
            this.tableAddress.SetColumnSpan(this.txtBillAddr1, 2);
            this.txtBillAddr1.Location = new System.Drawing.Point(3, 3);
            this.txtBillAddr1.MaxLength = 64;
            this.txtBillAddr1.Name = "txtBillAddr1";
            this.txtBillAddr1.Size = new System.Drawing.Size(194, 20);
            this.txtBillAddr1.TabIndex = 0;
            // 
            // txtBillAddr2
            // 
            this.tableAddress.SetColumnSpan(this.txtBillAddr2, 2);
            this.txtBillAddr2.Location = new System.Drawing.Point(3, 29);
            this.txtBillAddr2.MaxLength = 64;
            this.txtBillAddr2.Name = "txtBillAddr2";
            this.txtBillAddr2.Size = new System.Drawing.Size(194, 20);
            this.txtBillAddr2.TabIndex = 1;
            // 
            // txtPhone
            // 
            this.txtPhone.AccessibleName = "";
            this.txtPhone.Location = new System.Drawing.Point(53, 133);
            this.txtPhone.MaxLength = 16;
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new System.Drawing.Size(144, 20);
            this.txtPhone.TabIndex = 10;
            // 
            // txtBillCity
            // 
            this.txtBillCity.Location = new System.Drawing.Point(53, 55);
            this.txtBillCity.MaxLength = 64;
            this.txtBillCity.Name = "txtBillCity";
            this.txtBillCity.Size = new System.Drawing.Size(144, 20);
            this.txtBillCity.TabIndex = 3;
            // 
            // grpCC
            // 
            this.grpCC.AutoSize = true;
            this.grpCC.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.grpCC.Controls.Add(this.tableCC);
            this.grpCC.Location = new System.Drawing.Point(3, 3);
            this.grpCC.Name = "grpCC";
            this.grpCC.Size = new System.Drawing.Size(300, 916);
            this.grpCC.TabIndex = 0;
            this.grpCC.TabStop = false;
            this.grpCC.Text = "Credit Card";
            // 
            // tableCC
            // 
            this.tableCC.AutoSize = true;
            this.tableCC.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableCC.ColumnCount = 2;
            this.tableCC.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 84F));
            this.tableCC.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableCC.Controls.Add(this.lblPromoCode, 0, 5);
            this.tableCC.Controls.Add(this.pictSig, 0, 13);
            this.tableCC.Controls.Add(this.tableSig, 0, 14);
            this.tableCC.Controls.Add(this.flowCCNumber, 1, 1);
            this.tableCC.Controls.Add(this.tableFCPrompts, 0, 12);
            this.tableCC.Controls.Add(this.panelSwipeBtn, 0, 6);
            this.tableCC.Controls.Add(this.chkCardPresent, 0, 8);
            this.tableCC.Controls.Add(this.txtCCName, 1, 0);
            this.tableCC.Controls.Add(this.lblCCName, 0, 0);
            this.tableCC.Controls.Add(this.lblCCNumber, 0, 1);
            this.tableCC.Controls.Add(this.tableFCRC, 1, 2);
            this.tableCC.Controls.Add(this.lblCCExp, 0, 3);
            this.tableCC.Controls.Add(this.lblTicketTerms, 0, 4);
            this.tableCC.Controls.Add(this.tableExpCVV, 1, 3);
            this.tableCC.Controls.Add(this.cmbTicketTerms, 1, 4);
            this.tableCC.Controls.Add(this.panelPromoCode, 1, 5);
            this.tableCC.Controls.Add(this.chkAccountLookup, 0, 11);
            this.tableCC.Controls.Add(this.tableP3, 0, 11);
            this.tableCC.Controls.Add(this.tbRecurring, 1, 10);
            this.tableCC.Controls.Add(this.panelRalnetra, 0, 7);
            this.tableCC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableCC.Location = new System.Drawing.Point(3, 16);
            this.tableCC.Margin = new System.Windows.Forms.Padding(0);
            this.tableCC.MaximumSize = new System.Drawing.Size(294, 1000);
            this.tableCC.MinimumSize = new System.Drawing.Size(294, 100);
            this.tableCC.Name = "tableCC";
            this.tableCC.RowCount = 16;
            this.tableCC.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableCC.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableCC.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableCC.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableCC.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableCC.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableCC.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableCC.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableCC.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableCC.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableCC.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableCC.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableCC.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableCC.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableCC.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableCC.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableCC.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableCC.Size = new System.Drawing.Size(294, 897);
            this.tableCC.TabIndex = 0;
            // 
            // lblPromoCode
            // 
            this.lblPromoCode.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblPromoCode.AutoSize = true;
            this.lblPromoCode.Location = new System.Drawing.Point(13, 138);
            this.lblPromoCode.Name = "lblPromoCode";
            this.lblPromoCode.Size = new System.Drawing.Size(68, 13);
            this.lblPromoCode.TabIndex = 10;
            this.lblPromoCode.Text = "Promo Code:";
            this.lblPromoCode.Visible = false;
            // 
            // pictSig
            // 
            this.pictSig.BackColor = System.Drawing.SystemColors.Window;
            this.pictSig.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tableCC.SetColumnSpan(this.pictSig, 2);
            this.pictSig.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictSig.Location = new System.Drawing.Point(3, 696);
            this.pictSig.Name = "pictSig";
            this.pictSig.Size = new System.Drawing.Size(288, 78);
            this.pictSig.TabIndex = 10;
            this.pictSig.TabStop = false;
            this.pictSig.Visible = false;
            // 
            // tableSig
            // 
            this.tableSig.AutoSize = true;
            this.tableSig.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableSig.ColumnCount = 1;
            this.tableCC.SetColumnSpan(this.tableSig, 2);
            this.tableSig.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableSig.Controls.Add(this.panelSigImg, 0, 0);
            this.tableSig.Controls.Add(this.flowLayoutPanel1, 0, 1);
            this.tableSig.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableSig.Location = new System.Drawing.Point(0, 777);
            this.tableSig.Margin = new System.Windows.Forms.Padding(0);
            this.tableSig.Name = "tableSig";
            this.tableSig.RowCount = 2;
            this.tableSig.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tableSig.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableSig.Size = new System.Drawing.Size(294, 120);
            this.tableSig.TabIndex = 20;
            // 
            // panelSigImg
            // 
            this.panelSigImg.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelSigImg.BackColor = System.Drawing.SystemColors.Window;
            this.panelSigImg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelSigImg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSigImg.Location = new System.Drawing.Point(3, 3);
            this.panelSigImg.Name = "panelSigImg";
            this.panelSigImg.Size = new System.Drawing.Size(288, 79);
            this.panelSigImg.TabIndex = 0;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = System.Windows.Forms.AnchorStyles.Bottom|System.Windows.Forms.AnchorStyles.Right;
            this.flowLayoutPanel1.Controls.Add(this.btnClearSig);
            this.flowLayoutPanel1.Controls.Add(this.btnRequestSig);
            this.flowLayoutPanel1.Controls.Add(this.btnPhoneAuth);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(10, 88);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(281, 29);
            this.flowLayoutPanel1.TabIndex = 2;
            // 
            // btnClearSig
            // 
            this.btnClearSig.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClearSig.Location = new System.Drawing.Point(203, 3);
            this.btnClearSig.Name = "btnClearSig";
            this.btnClearSig.Size = new System.Drawing.Size(75, 23);
            this.btnClearSig.TabIndex = 11;
            this.btnClearSig.Text = "Clear";
            this.btnClearSig.UseVisualStyleBackColor = true;
            this.btnClearSig.Click += new System.EventHandler(this.btnClearSig_Click);
            // 
            // btnRequestSig
            // 
            this.btnRequestSig.Location = new System.Drawing.Point(87, 3);
            this.btnRequestSig.Name = "btnRequestSig";
            this.btnRequestSig.Size = new System.Drawing.Size(110, 23);
            this.btnRequestSig.TabIndex = 0;
            this.btnRequestSig.Text = "Request Signature";
            this.btnRequestSig.UseVisualStyleBackColor = true;
            this.btnRequestSig.Visible = false;
            this.btnRequestSig.Click += new System.EventHandler(this.btnRequestSig_Click);
            // 
            // btnPhoneAuth
            // 
            this.btnPhoneAuth.Location = new System.Drawing.Point(6, 3);
            this.btnPhoneAuth.Name = "btnPhoneAuth";
            this.btnPhoneAuth.Size = new System.Drawing.Size(75, 23);
            this.btnPhoneAuth.TabIndex = 12;
            this.btnPhoneAuth.Text = "Phone Auth";
            this.btnPhoneAuth.UseVisualStyleBackColor = true;
            this.btnPhoneAuth.Visible = false;
            this.btnPhoneAuth.Click += new System.EventHandler(this.btnPhoneAuth_Click);
            // 
            // flowCCNumber
            // 
            this.flowCCNumber.Controls.Add(this.txtCCNumber);
            this.flowCCNumber.Controls.Add(this.txtCCMask);
            this.flowCCNumber.Location = new System.Drawing.Point(84, 26);
            this.flowCCNumber.Margin = new System.Windows.Forms.Padding(0);
            this.flowCCNumber.Name = "flowCCNumber";
            this.flowCCNumber.Size = new System.Drawing.Size(193, 26);
            this.flowCCNumber.TabIndex = 4;
            this.flowCCNumber.WrapContents = false;
            // 
            // txtCCNumber
            // 
            this.txtCCNumber.BackColor = System.Drawing.SystemColors.Window;
            this.txtCCNumber.Location = new System.Drawing.Point(3, 3);
            this.txtCCNumber.MaxLength = 20;
            this.txtCCNumber.Name = "txtCCNumber";
            this.txtCCNumber.Size = new System.Drawing.Size(190, 20);
            this.txtCCNumber.TabIndex = 4;
            this.txtCCNumber.TextChanged += new System.EventHandler(this.txtCCNumber_TextChanged);
            // 
            // txtCCMask
            // 
            this.txtCCMask.Location = new System.Drawing.Point(199, 3);
            this.txtCCMask.Name = "txtCCMask";
            this.txtCCMask.Size = new System.Drawing.Size(190, 20);
            this.txtCCMask.TabIndex = 5;
            this.txtCCMask.Visible = false;
            // 
            // tableFCPrompts
            // 
            this.tableFCPrompts.AutoSize = true;
            this.tableFCPrompts.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableFCPrompts.ColumnCount = 2;
            this.tableCC.SetColumnSpan(this.tableFCPrompts, 2);
            this.tableFCPrompts.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableFCPrompts.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableFCPrompts.Controls.Add(this.lblFCOdometer, 0, 0);
            this.tableFCPrompts.Controls.Add(this.txtFCOdometer, 1, 0);
            this.tableFCPrompts.Controls.Add(this.lblFCVehicleID, 0, 1);
            this.tableFCPrompts.Controls.Add(this.txtFCVehicleID, 1, 1);
            this.tableFCPrompts.Controls.Add(this.lblFCDriverID, 0, 2);
            this.tableFCPrompts.Controls.Add(this.txtFCDriverID, 1, 2);
            this.tableFCPrompts.Controls.Add(this.lblFCDepartmentNum, 0, 3);
            this.tableFCPrompts.Controls.Add(this.txtFCDepartmentNum, 1, 3);
            this.tableFCPrompts.Controls.Add(this.lblFCJobNum, 0, 4);
            this.tableFCPrompts.Controls.Add(this.txtFCJobNum, 1, 4);
            this.tableFCPrompts.Controls.Add(this.txtFCDLNum, 1, 5);
            this.tableFCPrompts.Controls.Add(this.lblFCMiscNumericData, 0, 6);
            this.tableFCPrompts.Controls.Add(this.txtFCMiscNumericData, 1, 6);
            this.tableFCPrompts.Controls.Add(this.lblFCIDNumber, 0, 7);
            this.tableFCPrompts.Controls.Add(this.txtFCIDNumber, 1, 7);
            this.tableFCPrompts.Controls.Add(this.lblFCPurDevSeqNum, 0, 9);
            this.tableFCPrompts.Controls.Add(this.txtFCPurDevSeqNum, 1, 9);
            this.tableFCPrompts.Controls.Add(this.btnFCLineItems, 1, 10);
            this.tableFCPrompts.Controls.Add(this.lblFCLineItems, 0, 10);
            this.tableFCPrompts.Controls.Add(this.lblFCDLNum, 0, 5);
            this.tableFCPrompts.Controls.Add(this.txtFCPONumber, 1, 8);
            this.tableFCPrompts.Controls.Add(this.lblFCPONumber, 0, 8);
            this.tableFCPrompts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableFCPrompts.Location = new System.Drawing.Point(3, 401);
            this.tableFCPrompts.Name = "tableFCPrompts";
            this.tableFCPrompts.RowCount = 11;
            this.tableFCPrompts.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableFCPrompts.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableFCPrompts.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableFCPrompts.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableFCPrompts.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableFCPrompts.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableFCPrompts.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableFCPrompts.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableFCPrompts.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableFCPrompts.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableFCPrompts.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableFCPrompts.Size = new System.Drawing.Size(288, 289);
            this.tableFCPrompts.TabIndex = 13;
            // 
            // lblFCOdometer
            // 
            this.lblFCOdometer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFCOdometer.AutoSize = true;
            this.lblFCOdometer.Location = new System.Drawing.Point(3, 6);
            this.lblFCOdometer.Name = "lblFCOdometer";
            this.lblFCOdometer.Size = new System.Drawing.Size(113, 13);
            this.lblFCOdometer.TabIndex = 0;
            this.lblFCOdometer.Text = "Odometer:";
            this.lblFCOdometer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtFCOdometer
            // 
            this.txtFCOdometer.Location = new System.Drawing.Point(122, 3);
            this.txtFCOdometer.Name = "txtFCOdometer";
            this.txtFCOdometer.Size = new System.Drawing.Size(100, 20);
            this.txtFCOdometer.TabIndex = 1;
            // 
            // lblFCVehicleID
            // 
            this.lblFCVehicleID.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFCVehicleID.AutoSize = true;
            this.lblFCVehicleID.Location = new System.Drawing.Point(3, 32);
            this.lblFCVehicleID.Name = "lblFCVehicleID";
            this.lblFCVehicleID.Size = new System.Drawing.Size(113, 13);
            this.lblFCVehicleID.TabIndex = 2;
            this.lblFCVehicleID.Text = "Vehicle #";
            this.lblFCVehicleID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtFCVehicleID
            // 
            this.txtFCVehicleID.Location = new System.Drawing.Point(122, 29);
            this.txtFCVehicleID.Name = "txtFCVehicleID";
            this.txtFCVehicleID.Size = new System.Drawing.Size(100, 20);
            this.txtFCVehicleID.TabIndex = 3;
            // 
            // lblFCDriverID
            // 
            this.lblFCDriverID.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFCDriverID.AutoSize = true;
            this.lblFCDriverID.Location = new System.Drawing.Point(3, 58);
            this.lblFCDriverID.Name = "lblFCDriverID";
            this.lblFCDriverID.Size = new System.Drawing.Size(113, 13);
            this.lblFCDriverID.TabIndex = 4;
            this.lblFCDriverID.Text = "Driver #";
            this.lblFCDriverID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtFCDriverID
            // 
            this.txtFCDriverID.Location = new System.Drawing.Point(122, 55);
            this.txtFCDriverID.Name = "txtFCDriverID";
            this.txtFCDriverID.Size = new System.Drawing.Size(100, 20);
            this.txtFCDriverID.TabIndex = 5;
            // 
            // lblFCDepartmentNum
            // 
            this.lblFCDepartmentNum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFCDepartmentNum.AutoSize = true;
            this.lblFCDepartmentNum.Location = new System.Drawing.Point(3, 84);
            this.lblFCDepartmentNum.Name = "lblFCDepartmentNum";
            this.lblFCDepartmentNum.Size = new System.Drawing.Size(113, 13);
            this.lblFCDepartmentNum.TabIndex = 6;
            this.lblFCDepartmentNum.Text = "Department #";
            this.lblFCDepartmentNum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtFCDepartmentNum
            // 
            this.txtFCDepartmentNum.Location = new System.Drawing.Point(122, 81);
            this.txtFCDepartmentNum.Name = "txtFCDepartmentNum";
            this.txtFCDepartmentNum.Size = new System.Drawing.Size(100, 20);
            this.txtFCDepartmentNum.TabIndex = 7;
            // 
            // lblFCJobNum
            // 
            this.lblFCJobNum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFCJobNum.AutoSize = true;
            this.lblFCJobNum.Location = new System.Drawing.Point(3, 110);
            this.lblFCJobNum.Name = "lblFCJobNum";
            this.lblFCJobNum.Size = new System.Drawing.Size(113, 13);
            this.lblFCJobNum.TabIndex = 8;
            this.lblFCJobNum.Text = "Job #";
            this.lblFCJobNum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtFCJobNum
            // 
            this.txtFCJobNum.Location = new System.Drawing.Point(122, 107);
            this.txtFCJobNum.Name = "txtFCJobNum";
            this.txtFCJobNum.Size = new System.Drawing.Size(100, 20);
            this.txtFCJobNum.TabIndex = 9;
            // 
            // txtFCDLNum
            // 
            this.txtFCDLNum.Location = new System.Drawing.Point(122, 133);
            this.txtFCDLNum.Name = "txtFCDLNum";
            this.txtFCDLNum.Size = new System.Drawing.Size(100, 20);
            this.txtFCDLNum.TabIndex = 11;
            // 
            // lblFCMiscNumericData
            // 
            this.lblFCMiscNumericData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFCMiscNumericData.AutoSize = true;
            this.lblFCMiscNumericData.Location = new System.Drawing.Point(3, 162);
            this.lblFCMiscNumericData.Name = "lblFCMiscNumericData";
            this.lblFCMiscNumericData.Size = new System.Drawing.Size(113, 13);
            this.lblFCMiscNumericData.TabIndex = 12;
            this.lblFCMiscNumericData.Text = "Cust Data";
            this.lblFCMiscNumericData.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtFCMiscNumericData
            // 
            this.txtFCMiscNumericData.Location = new System.Drawing.Point(122, 159);
            this.txtFCMiscNumericData.Name = "txtFCMiscNumericData";
            this.txtFCMiscNumericData.Size = new System.Drawing.Size(100, 20);
            this.txtFCMiscNumericData.TabIndex = 13;
            // 
            // lblFCIDNumber
            // 
            this.lblFCIDNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFCIDNumber.AutoSize = true;
            this.lblFCIDNumber.Location = new System.Drawing.Point(3, 188);
            this.lblFCIDNumber.Name = "lblFCIDNumber";
            this.lblFCIDNumber.Size = new System.Drawing.Size(113, 13);
            this.lblFCIDNumber.TabIndex = 14;
            this.lblFCIDNumber.Text = "User ID:";
            this.lblFCIDNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtFCIDNumber
            // 
            this.txtFCIDNumber.Location = new System.Drawing.Point(122, 185);
            this.txtFCIDNumber.Name = "txtFCIDNumber";
            this.txtFCIDNumber.Size = new System.Drawing.Size(100, 20);
            this.txtFCIDNumber.TabIndex = 15;
            // 
            // lblFCPurDevSeqNum
            // 
            this.lblFCPurDevSeqNum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFCPurDevSeqNum.AutoSize = true;
            this.lblFCPurDevSeqNum.Location = new System.Drawing.Point(3, 240);
            this.lblFCPurDevSeqNum.Name = "lblFCPurDevSeqNum";
            this.lblFCPurDevSeqNum.Size = new System.Drawing.Size(113, 13);
            this.lblFCPurDevSeqNum.TabIndex = 16;
            this.lblFCPurDevSeqNum.Text = "Purchase Dev. Seq. #";
            this.lblFCPurDevSeqNum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtFCPurDevSeqNum
            // 
            this.txtFCPurDevSeqNum.Location = new System.Drawing.Point(122, 237);
            this.txtFCPurDevSeqNum.Name = "txtFCPurDevSeqNum";
            this.txtFCPurDevSeqNum.Size = new System.Drawing.Size(100, 20);
            this.txtFCPurDevSeqNum.TabIndex = 17;
            // 
            // btnFCLineItems
            // 
            this.btnFCLineItems.Location = new System.Drawing.Point(122, 263);
            this.btnFCLineItems.Name = "btnFCLineItems";
            this.btnFCLineItems.Size = new System.Drawing.Size(86, 23);
            this.btnFCLineItems.TabIndex = 19;
            this.btnFCLineItems.Text = "Edit Line Items";
            this.btnFCLineItems.UseVisualStyleBackColor = true;
            this.btnFCLineItems.Click += new System.EventHandler(this.btnFCLineItems_Click);
            // 
            // lblFCLineItems
            // 
            this.lblFCLineItems.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFCLineItems.AutoSize = true;
            this.lblFCLineItems.Location = new System.Drawing.Point(3, 268);
            this.lblFCLineItems.Name = "lblFCLineItems";
            this.lblFCLineItems.Size = new System.Drawing.Size(113, 13);
            this.lblFCLineItems.TabIndex = 18;
            this.lblFCLineItems.Text = "0 Line Items";
            this.lblFCLineItems.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblFCDLNum
            // 
            this.lblFCDLNum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFCDLNum.AutoSize = true;
            this.lblFCDLNum.Location = new System.Drawing.Point(3, 136);
            this.lblFCDLNum.Name = "lblFCDLNum";
            this.lblFCDLNum.Size = new System.Drawing.Size(113, 13);
            this.lblFCDLNum.TabIndex = 10;
            this.lblFCDLNum.Text = "License #";
            this.lblFCDLNum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtFCPONumber
            // 
            this.txtFCPONumber.Location = new System.Drawing.Point(122, 211);
            this.txtFCPONumber.Name = "txtFCPONumber";
            this.txtFCPONumber.Size = new System.Drawing.Size(100, 20);
            this.txtFCPONumber.TabIndex = 17;
            // 
            // lblFCPONumber
            // 
            this.lblFCPONumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFCPONumber.AutoSize = true;
            this.lblFCPONumber.Location = new System.Drawing.Point(3, 214);
            this.lblFCPONumber.Name = "lblFCPONumber";
            this.lblFCPONumber.Size = new System.Drawing.Size(113, 13);
            this.lblFCPONumber.TabIndex = 16;
            this.lblFCPONumber.Text = "P.O. Number:";
            this.lblFCPONumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panelSwipeBtn
            // 
            this.panelSwipeBtn.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panelSwipeBtn.AutoSize = true;
            this.panelSwipeBtn.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableCC.SetColumnSpan(this.panelSwipeBtn, 2);
            this.panelSwipeBtn.Controls.Add(this.btnSwipe);
            this.panelSwipeBtn.Controls.Add(this.btnLookup);
            this.panelSwipeBtn.Controls.Add(this.btnOpenLoans);
            this.panelSwipeBtn.Location = new System.Drawing.Point(7, 158);
            this.panelSwipeBtn.Margin = new System.Windows.Forms.Padding(0);
            this.panelSwipeBtn.Name = "panelSwipeBtn";
            this.panelSwipeBtn.Size = new System.Drawing.Size(280, 29);
            this.panelSwipeBtn.TabIndex = 0;
            this.panelSwipeBtn.WrapContents = false;
            // 
            // btnSwipe
            // 
            this.btnSwipe.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnSwipe.Location = new System.Drawing.Point(3, 3);
            this.btnSwipe.Name = "btnSwipe";
            this.btnSwipe.Size = new System.Drawing.Size(75, 23);
            this.btnSwipe.TabIndex = 0;
            this.btnSwipe.Text = "&Swipe...";
            this.btnSwipe.UseVisualStyleBackColor = true;
            this.btnSwipe.Click += new System.EventHandler(this.btnSwipe_Click);
            // 
            // btnLookup
            // 
            this.btnLookup.AutoSize = true;
            this.btnLookup.ContextMenuStrip = this.mnuAccountLookup;
            this.btnLookup.Location = new System.Drawing.Point(84, 3);
            this.btnLookup.Name = "btnLookup";
            this.btnLookup.Size = new System.Drawing.Size(71, 23);
            this.btnLookup.SplitMenuStrip = this.mnuAccountLookup;
            this.btnLookup.TabIndex = 0;
            this.btnLookup.Text = "Lookup";
            this.btnLookup.UseVisualStyleBackColor = true;
            this.btnLookup.Visible = false;
            this.btnLookup.Click += new System.EventHandler(this.btnLookup_Click);
            // 
            // mnuAccountLookup
            // 
            this.mnuAccountLookup.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.mnuAccountLookup.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuLookupGEMY,
            this.mnuLookupGDYR,
            this.mnuLookupSERV,
            this.mnuLookupCFSS,
            this.mnuLookupFTVA,
            this.mnuLookupGNES,
            this.mnuLookupAMFF,
            this.mnuLookupEZPY,
            this.mnuLookupACMA,
            this.mnuLookupLORVALIN,
            this.mnuLookupALNC});
            this.mnuAccountLookup.Name = "mnuLookup";
            this.mnuAccountLookup.Size = new System.Drawing.Size(195, 246);
            // 
            // mnuLookupGEMY
            // 
            this.mnuLookupGEMY.Name = "mnuLookupGEMY";
            this.mnuLookupGEMY.Size = new System.Drawing.Size(194, 22);
            this.mnuLookupGEMY.Tag = "NorleTra";
            this.mnuLookupGEMY.Text = "Synchrony Car Care";
            this.mnuLookupGEMY.Click += new System.EventHandler(this.mnuAccountLookup_Click);
            // 
            // mnuLookupGDYR
            // 
            this.mnuLookupGDYR.Name = "mnuLookupGDYR";
            this.mnuLookupGDYR.Size = new System.Drawing.Size(194, 22);
            this.mnuLookupGDYR.Tag = "Goodyear";
            this.mnuLookupGDYR.Text = "Goodyear";
            this.mnuLookupGDYR.Click += new System.EventHandler(this.mnuAccountLookup_Click);
            // 
            // mnuLookupSERV
            // 
            this.mnuLookupSERV.Name = "mnuLookupSERV";
            this.mnuLookupSERV.Size = new System.Drawing.Size(194, 22);
            this.mnuLookupSERV.Tag = "Service Central";
            this.mnuLookupSERV.Text = "Big O Tires";
            this.mnuLookupSERV.Click += new System.EventHandler(this.mnuAccountLookup_Click);
            // 
            // mnuLookupCFSS
            // 
            this.mnuLookupCFSS.Name = "mnuLookupCFSS";
            this.mnuLookupCFSS.Size = new System.Drawing.Size(194, 22);
            this.mnuLookupCFSS.Tag = "QUASADEX";
            this.mnuLookupCFSS.Text = "DigniFi";
            this.mnuLookupCFSS.Click += new System.EventHandler(this.mnuAccountLookup_Click);
            // 
            // mnuLookupFTVA
            // 
            this.mnuLookupFTVA.Name = "mnuLookupFTVA";
            this.mnuLookupFTVA.Size = new System.Drawing.Size(194, 22);
            this.mnuLookupFTVA.Tag = "Cydetec";
            this.mnuLookupFTVA.Text = "Cydetec Retail Credit";
            this.mnuLookupFTVA.Visible = false;
            this.mnuLookupFTVA.Click += new System.EventHandler(this.mnuAccountLookup_Click);
            // 
            // mnuLookupGNES
            // 
            this.mnuLookupGNES.Name = "mnuLookupGNES";
            this.mnuLookupGNES.Size = new System.Drawing.Size(194, 22);
            this.mnuLookupGNES.Tag = "GNES";
            this.mnuLookupGNES.Text = "Genesis Credit";
            this.mnuLookupGNES.Click += new System.EventHandler(this.mnuAccountLookup_Click);
            // 
            // mnuLookupAMFF
            // 
            this.mnuLookupAMFF.Name = "mnuLookupAMFF";
            this.mnuLookupAMFF.Size = new System.Drawing.Size(194, 22);
            this.mnuLookupAMFF.Tag = "JalnoLio Finance";
            this.mnuLookupAMFF.Text = "JalnoLio Finance";
            this.mnuLookupAMFF.Click += new System.EventHandler(this.mnuAccountLookup_Click);
            // 
            // mnuLookupEZPY
            // 
            this.mnuLookupEZPY.Name = "mnuLookupEZPY";
            this.mnuLookupEZPY.Size = new System.Drawing.Size(194, 22);
            this.mnuLookupEZPY.Tag = "GardaTro";
            this.mnuLookupEZPY.Text = "GardaTro";
            this.mnuLookupEZPY.Click += new System.EventHandler(this.mnuAccountLookup_Click);
            // 
            // mnuLookupACMA
            // 
            this.mnuLookupACMA.Name = "mnuLookupACMA";
            this.mnuLookupACMA.Size = new System.Drawing.Size(194, 22);
            this.mnuLookupACMA.Tag = "Ralnetra";
            this.mnuLookupACMA.Text = "Ralnetra";
            this.mnuLookupACMA.Click += new System.EventHandler(this.mnuAccountLookup_Click);
            // 
            // mnuLookupLORVALIN
            // 
            this.mnuLookupLORVALIN.Name = "mnuLookupLORVALIN";
            this.mnuLookupLORVALIN.Size = new System.Drawing.Size(194, 22);
            this.mnuLookupLORVALIN.Tag = "LORVALIN";
            this.mnuLookupLORVALIN.Text = "LORVALIN";
            this.mnuLookupLORVALIN.Click += new System.EventHandler(this.mnuAccountLookup_Click);
            // 
            // mnuLookupALNC
            // 
            this.mnuLookupALNC.Name = "mnuLookupALNC";
            this.mnuLookupALNC.Size = new System.Drawing.Size(194, 22);
            this.mnuLookupALNC.Tag = "ALNC";
            this.mnuLookupALNC.Text = "Comenity Capital";
            this.mnuLookupALNC.Click += new System.EventHandler(this.mnuAccountLookup_Click);
            // 
            // btnOpenLoans
            // 
            this.btnOpenLoans.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnOpenLoans.Location = new System.Drawing.Point(161, 3);
            this.btnOpenLoans.Name = "btnOpenLoans";
            this.btnOpenLoans.Size = new System.Drawing.Size(116, 23);
            this.btnOpenLoans.TabIndex = 5;
            this.btnOpenLoans.Text = "Open Loans...";
            this.btnOpenLoans.UseVisualStyleBackColor = true;
            this.btnOpenLoans.Visible = false;
            this.btnOpenLoans.Click += new System.EventHandler(this.btnOpenLoans_Click);
            // 
            // chkCardPresent
            // 
            this.chkCardPresent.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chkCardPresent.AutoSize = true;
            this.chkCardPresent.Checked = true;
            this.chkCardPresent.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tableCC.SetColumnSpan(this.chkCardPresent, 2);
            this.chkCardPresent.Location = new System.Drawing.Point(55, 204);
            this.chkCardPresent.Name = "chkCardPresent";
            this.chkCardPresent.Size = new System.Drawing.Size(184, 17);
            this.chkCardPresent.TabIndex = 12;
            this.chkCardPresent.Text = "This is a Card &Present transaction";
            this.chkCardPresent.UseVisualStyleBackColor = true;
            // 
            // txtCCName
            // 
            this.txtCCName.Location = new System.Drawing.Point(87, 3);
            this.txtCCName.MaxLength = 64;
            this.txtCCName.Name = "txtCCName";
            this.txtCCName.Size = new System.Drawing.Size(191, 20);
            this.txtCCName.TabIndex = 2;
            // 
            // lblCCName
            // 
            this.lblCCName.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCCName.AutoSize = true;
            this.lblCCName.Location = new System.Drawing.Point(43, 6);
            this.lblCCName.Name = "lblCCName";
            this.lblCCName.Size = new System.Drawing.Size(38, 13);
            this.lblCCName.TabIndex = 1;
            this.lblCCName.Text = "Na&me:";
            // 
            // lblCCNumber
            // 
            this.lblCCNumber.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCCNumber.AutoSize = true;
            this.lblCCNumber.Location = new System.Drawing.Point(34, 32);
            this.lblCCNumber.Name = "lblCCNumber";
            this.lblCCNumber.Size = new System.Drawing.Size(47, 13);
            this.lblCCNumber.TabIndex = 3;
            this.lblCCNumber.Text = "N&umber:";
            // 
            // tableFCRC
            // 
            this.tableFCRC.ColumnCount = 2;
            this.tableFCRC.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 158F));
            this.tableFCRC.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableFCRC.Controls.Add(this.txtFCRC, 0, 0);
            this.tableFCRC.Controls.Add(this.lblFCRC, 0, 0);
            this.tableFCRC.Location = new System.Drawing.Point(84, 52);
            this.tableFCRC.Margin = new System.Windows.Forms.Padding(0);
            this.tableFCRC.Name = "tableFCRC";
            this.tableFCRC.RowCount = 1;
            this.tableFCRC.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableFCRC.Size = new System.Drawing.Size(207, 26);
            this.tableFCRC.TabIndex = 5;
            this.tableFCRC.Visible = false;
            // 
            // txtFCRC
            // 
            this.txtFCRC.Location = new System.Drawing.Point(161, 3);
            this.txtFCRC.Name = "txtFCRC";
            this.txtFCRC.Size = new System.Drawing.Size(33, 20);
            this.txtFCRC.TabIndex = 1;
            // 
            // lblFCRC
            // 
            this.lblFCRC.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblFCRC.AutoSize = true;
            this.lblFCRC.Location = new System.Drawing.Point(67, 6);
            this.lblFCRC.Name = "lblFCRC";
            this.lblFCRC.Size = new System.Drawing.Size(88, 13);
            this.lblFCRC.TabIndex = 0;
            this.lblFCRC.Text = "Restriction Code:";
            this.lblFCRC.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCCExp
            // 
            this.lblCCExp.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCCExp.AutoSize = true;
            this.lblCCExp.Location = new System.Drawing.Point(25, 84);
            this.lblCCExp.Name = "lblCCExp";
            this.lblCCExp.Size = new System.Drawing.Size(56, 13);
            this.lblCCExp.TabIndex = 6;
            this.lblCCExp.Text = "E&xpiration:";
            // 
            // lblTicketTerms
            // 
            this.lblTicketTerms.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblTicketTerms.AutoSize = true;
            this.lblTicketTerms.Location = new System.Drawing.Point(42, 111);
            this.lblTicketTerms.Name = "lblTicketTerms";
            this.lblTicketTerms.Size = new System.Drawing.Size(39, 13);
            this.lblTicketTerms.TabIndex = 8;
            this.lblTicketTerms.Text = "Terms:";
            this.lblTicketTerms.Visible = false;
            // 
            // tableExpCVV
            // 
            this.tableExpCVV.ColumnCount = 3;
            this.tableExpCVV.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 118F));
            this.tableExpCVV.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableExpCVV.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableExpCVV.Controls.Add(this.txtCVV2, 2, 0);
            this.tableExpCVV.Controls.Add(this.lblCVV2, 1, 0);
            this.tableExpCVV.Controls.Add(this.flowLayoutExp, 0, 0);
            this.tableExpCVV.Location = new System.Drawing.Point(84, 78);
            this.tableExpCVV.Margin = new System.Windows.Forms.Padding(0);
            this.tableExpCVV.Name = "tableExpCVV";
            this.tableExpCVV.RowCount = 1;
            this.tableExpCVV.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableExpCVV.Size = new System.Drawing.Size(207, 26);
            this.tableExpCVV.TabIndex = 7;
            // 
            // txtCVV2
            // 
            this.txtCVV2.Location = new System.Drawing.Point(159, 3);
            this.txtCVV2.MaxLength = 4;
            this.txtCVV2.Name = "txtCVV2";
            this.txtCVV2.PasswordChar = '•';
            this.txtCVV2.Size = new System.Drawing.Size(33, 20);
            this.txtCVV2.TabIndex = 2;
            // 
            // lblCVV2
            // 
            this.lblCVV2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCVV2.AutoSize = true;
            this.lblCVV2.Location = new System.Drawing.Point(122, 6);
            this.lblCVV2.Name = "lblCVV2";
            this.lblCVV2.Size = new System.Drawing.Size(31, 13);
            this.lblCVV2.TabIndex = 1;
            this.lblCVV2.Text = "C&VV:";
            // 
            // flowLayoutExp
            // 
            this.flowLayoutExp.Controls.Add(this.cmbExpMo);
            this.flowLayoutExp.Controls.Add(this.cmbExpYr);
            this.flowLayoutExp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutExp.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutExp.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutExp.Name = "flowLayoutExp";
            this.flowLayoutExp.Size = new System.Drawing.Size(118, 26);
            this.flowLayoutExp.TabIndex = 0;
            // 
            // cmbExpMo
            // 
            this.cmbExpMo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExpMo.FormattingEnabled = true;
            this.cmbExpMo.Items.AddRange(new object[] {
            "01",
            "02",
            "03",
            "04",
            "05",
            "06",
            "07",
            "08",
            "09",
            "10",
            "11",
            "12"});
            this.cmbExpMo.Location = new System.Drawing.Point(3, 3);
            this.cmbExpMo.Name = "cmbExpMo";
            this.cmbExpMo.Size = new System.Drawing.Size(43, 21);
            this.cmbExpMo.TabIndex = 0;
            // 
            // cmbExpYr
            // 
            this.cmbExpYr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExpYr.FormattingEnabled = true;
            this.cmbExpYr.Location = new System.Drawing.Point(52, 3);
            this.cmbExpYr.Name = "cmbExpYr";
            this.cmbExpYr.Size = new System.Drawing.Size(51, 21);
            this.cmbExpYr.TabIndex = 1;
            // 
            // cmbTicketTerms
            // 
            this.cmbTicketTerms.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTicketTerms.FormattingEnabled = true;
            this.cmbTicketTerms.Location = new System.Drawing.Point(87, 107);
            this.cmbTicketTerms.Name = "cmbTicketTerms";
            this.cmbTicketTerms.Size = new System.Drawing.Size(191, 21);
            this.cmbTicketTerms.TabIndex = 9;
            this.cmbTicketTerms.Visible = false;
            // 
            // panelPromoCode
            // 
            this.panelPromoCode.Controls.Add(this.txtPromoCode);
            this.panelPromoCode.Controls.Add(this.comboPromoCodes);
            this.panelPromoCode.Location = new System.Drawing.Point(84, 131);
            this.panelPromoCode.Margin = new System.Windows.Forms.Padding(0);
            this.panelPromoCode.Name = "panelPromoCode";
            this.panelPromoCode.Size = new System.Drawing.Size(207, 27);
            this.panelPromoCode.TabIndex = 11;
            this.panelPromoCode.Visible = false;
            this.panelPromoCode.WrapContents = false;
            // 
            // txtPromoCode
            // 
            this.txtPromoCode.Location = new System.Drawing.Point(3, 3);
            this.txtPromoCode.Name = "txtPromoCode";
            this.txtPromoCode.Size = new System.Drawing.Size(40, 20);
            this.txtPromoCode.TabIndex = 1;
            this.txtPromoCode.Visible = false;
            // 
            // comboPromoCodes
            // 
            this.comboPromoCodes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPromoCodes.DropDownWidth = 200;
            this.comboPromoCodes.Location = new System.Drawing.Point(49, 3);
            this.comboPromoCodes.Name = "comboPromoCodes";
            this.comboPromoCodes.Size = new System.Drawing.Size(188, 21);
            this.comboPromoCodes.TabIndex = 2;
            this.comboPromoCodes.Visible = false;
            // 
            // chkAccountLookup
            // 
            this.chkAccountLookup.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chkAccountLookup.AutoSize = true;
            this.tableCC.SetColumnSpan(this.chkAccountLookup, 2);
            this.chkAccountLookup.Location = new System.Drawing.Point(43, 378);
            this.chkAccountLookup.Name = "chkAccountLookup";
            this.chkAccountLookup.Size = new System.Drawing.Size(208, 17);
            this.chkAccountLookup.TabIndex = 12;
            this.chkAccountLookup.Text = "This is an Account Lookup transaction";
            this.chkAccountLookup.UseVisualStyleBackColor = true;
            this.chkAccountLookup.Visible = false;
            // 
            // tableP3
            // 
            this.tableP3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.tableP3.AutoSize = true;
            this.tableP3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableP3.ColumnCount = 2;
            this.tableCC.SetColumnSpan(this.tableP3, 2);
            this.tableP3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableP3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableP3.Controls.Add(this.btnP3LineItems, 1, 0);
            this.tableP3.Controls.Add(this.lblP3LineItems, 0, 0);
            this.tableP3.Location = new System.Drawing.Point(0, 349);
            this.tableP3.Margin = new System.Windows.Forms.Padding(0);
            this.tableP3.MaximumSize = new System.Drawing.Size(294, 54);
            this.tableP3.MinimumSize = new System.Drawing.Size(294, 0);
            this.tableP3.Name = "tableP3";
            this.tableP3.RowCount = 2;
            this.tableP3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableP3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableP3.Size = new System.Drawing.Size(294, 26);
            this.tableP3.TabIndex = 13;
            this.tableP3.Visible = false;
            // 
            // btnP3LineItems
            // 
            this.btnP3LineItems.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnP3LineItems.Location = new System.Drawing.Point(150, 3);
            this.btnP3LineItems.Name = "btnP3LineItems";
            this.btnP3LineItems.Size = new System.Drawing.Size(86, 20);
            this.btnP3LineItems.TabIndex = 3;
            this.btnP3LineItems.Text = "Edit Line Items";
            this.btnP3LineItems.UseVisualStyleBackColor = true;
            this.btnP3LineItems.Visible = false;
            this.btnP3LineItems.Click += new System.EventHandler(this.btnP3LineItems_Click);
            // 
            // lblP3LineItems
            // 
            this.lblP3LineItems.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblP3LineItems.AutoSize = true;
            this.lblP3LineItems.Location = new System.Drawing.Point(3, 6);
            this.lblP3LineItems.Name = "lblP3LineItems";
            this.lblP3LineItems.Size = new System.Drawing.Size(141, 13);
            this.lblP3LineItems.TabIndex = 2;
            this.lblP3LineItems.Text = "1 Line Item";
            this.lblP3LineItems.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblP3LineItems.Visible = false;
            // 
            // tbRecurring
            // 
            this.tbRecurring.AutoSize = true;
            this.tbRecurring.ColumnCount = 1;
            this.tableCC.SetColumnSpan(this.tbRecurring, 2);
            this.tbRecurring.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbRecurring.Controls.Add(this.chkRecurActive, 0, 0);
            this.tbRecurring.Controls.Add(this.tbRecurParameters, 0, 1);
            this.tbRecurring.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbRecurring.Location = new System.Drawing.Point(0, 224);
            this.tbRecurring.Margin = new System.Windows.Forms.Padding(0);
            this.tbRecurring.Name = "tbRecurring";
            this.tbRecurring.RowCount = 2;
            this.tbRecurring.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tbRecurring.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tbRecurring.Size = new System.Drawing.Size(294, 125);
            this.tbRecurring.TabIndex = 21;
            this.tbRecurring.Visible = false;
            // 
            // chkRecurActive
            // 
            this.chkRecurActive.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.chkRecurActive.AutoSize = true;
            this.chkRecurActive.Location = new System.Drawing.Point(54, 3);
            this.chkRecurActive.Name = "chkRecurActive";
            this.chkRecurActive.Size = new System.Drawing.Size(185, 17);
            this.chkRecurActive.TabIndex = 0;
            this.chkRecurActive.Text = "Create a Recurring transaction     ";
            this.chkRecurActive.UseVisualStyleBackColor = true;
            this.chkRecurActive.CheckedChanged += new System.EventHandler(this.chkRecurActive_CheckedChanged);
            // 
            // tbRecurParameters
            // 
            this.tbRecurParameters.ColumnCount = 2;
            this.tbRecurParameters.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 44.33333F));
            this.tbRecurParameters.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 55.66667F));
            this.tbRecurParameters.Controls.Add(this.lblRecurAmount, 0, 3);
            this.tbRecurParameters.Controls.Add(this.dateStartRecur, 1, 2);
            this.tbRecurParameters.Controls.Add(this.txtRecurAmount, 1, 3);
            this.tbRecurParameters.Controls.Add(this.lblRecurStartDate, 0, 2);
            this.tbRecurParameters.Controls.Add(this.lblBillingCycle, 0, 0);
            this.tbRecurParameters.Controls.Add(this.lblNumofBill, 0, 1);
            this.tbRecurParameters.Controls.Add(this.flowLayoutPanel2, 1, 1);
            this.tbRecurParameters.Controls.Add(this.cmbRecurBillCycle, 1, 0);
            this.tbRecurParameters.Location = new System.Drawing.Point(0, 23);
            this.tbRecurParameters.Margin = new System.Windows.Forms.Padding(0);
            this.tbRecurParameters.Name = "tbRecurParameters";
            this.tbRecurParameters.RowCount = 4;
            this.tbRecurParameters.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tbRecurParameters.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tbRecurParameters.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tbRecurParameters.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tbRecurParameters.Size = new System.Drawing.Size(294, 102);
            this.tbRecurParameters.TabIndex = 5;
            this.tbRecurParameters.Visible = false;
            // 
            // lblRecurAmount
            // 
            this.lblRecurAmount.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblRecurAmount.AutoSize = true;
            this.lblRecurAmount.Location = new System.Drawing.Point(29, 82);
            this.lblRecurAmount.Name = "lblRecurAmount";
            this.lblRecurAmount.Size = new System.Drawing.Size(98, 13);
            this.lblRecurAmount.TabIndex = 7;
            this.lblRecurAmount.Text = "Recurring Amount: ";
            // 
            // dateStartRecur
            // 
            this.dateStartRecur.CustomFormat = "MM/dd/yyyy";
            this.dateStartRecur.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateStartRecur.Location = new System.Drawing.Point(133, 53);
            this.dateStartRecur.Name = "dateStartRecur";
            this.dateStartRecur.Size = new System.Drawing.Size(97, 20);
            this.dateStartRecur.TabIndex = 2;
            this.dateStartRecur.ValueChanged += new System.EventHandler(this.dateStartRecur_ValueChanged);
            // 
            // txtRecurAmount
            // 
            this.txtRecurAmount.Location = new System.Drawing.Point(133, 78);
            this.txtRecurAmount.Name = "txtRecurAmount";
            this.txtRecurAmount.Size = new System.Drawing.Size(100, 20);
            this.txtRecurAmount.TabIndex = 8;
            this.txtRecurAmount.TextChanged += new System.EventHandler(this.txtRecurAmount_TextChanged);
            // 
            // lblRecurStartDate
            // 
            this.lblRecurStartDate.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblRecurStartDate.AutoSize = true;
            this.lblRecurStartDate.Location = new System.Drawing.Point(66, 56);
            this.lblRecurStartDate.Name = "lblRecurStartDate";
            this.lblRecurStartDate.Size = new System.Drawing.Size(61, 13);
            this.lblRecurStartDate.TabIndex = 5;
            this.lblRecurStartDate.Text = "Start Date: ";
            // 
            // lblBillingCycle
            // 
            this.lblBillingCycle.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblBillingCycle.AutoSize = true;
            this.lblBillingCycle.Location = new System.Drawing.Point(58, 6);
            this.lblBillingCycle.Name = "lblBillingCycle";
            this.lblBillingCycle.Size = new System.Drawing.Size(69, 13);
            this.lblBillingCycle.TabIndex = 3;
            this.lblBillingCycle.Text = "Billing Cycle: ";
            // 
            // lblNumofBill
            // 
            this.lblNumofBill.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblNumofBill.AutoSize = true;
            this.lblNumofBill.Location = new System.Drawing.Point(30, 31);
            this.lblNumofBill.Name = "lblNumofBill";
            this.lblNumofBill.Size = new System.Drawing.Size(97, 13);
            this.lblNumofBill.TabIndex = 4;
            this.lblNumofBill.Text = "Number of Billings: ";
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.AutoSize = true;
            this.flowLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel2.Controls.Add(this.txtRecurCycleNum);
            this.flowLayoutPanel2.Controls.Add(this.chkRecurNoLimit);
            this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(130, 25);
            this.flowLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(164, 25);
            this.flowLayoutPanel2.TabIndex = 10;
            // 
            // txtRecurCycleNum
            // 
            this.txtRecurCycleNum.Location = new System.Drawing.Point(3, 3);
            this.txtRecurCycleNum.Name = "txtRecurCycleNum";
            this.txtRecurCycleNum.Size = new System.Drawing.Size(47, 20);
            this.txtRecurCycleNum.TabIndex = 1;
            this.txtRecurCycleNum.TextChanged += new System.EventHandler(this.txtRecurCycleNum_TextChanged);
            // 
            // chkRecurNoLimit
            // 
            this.chkRecurNoLimit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkRecurNoLimit.AutoSize = true;
            this.chkRecurNoLimit.Location = new System.Drawing.Point(56, 4);
            this.chkRecurNoLimit.Name = "chkRecurNoLimit";
            this.chkRecurNoLimit.Size = new System.Drawing.Size(64, 17);
            this.chkRecurNoLimit.TabIndex = 2;
            this.chkRecurNoLimit.Text = "No Limit";
            this.chkRecurNoLimit.UseVisualStyleBackColor = true;
            this.chkRecurNoLimit.CheckedChanged += new System.EventHandler(this.chkRecurNoLimit_CheckedChanged);
            // 
            // cmbRecurBillCycle
            // 
            this.cmbRecurBillCycle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRecurBillCycle.FormattingEnabled = true;
            this.cmbRecurBillCycle.Items.AddRange(new object[] {
            "No Recurring",
            "Weekly Recurring",
            "Monthly Recurring",
            "Quarterly Recurring",
            "Semi-Annual Recurring",
            "Annual Recurring",
            "Bi-Weekly Recurring",
            "Bi-Anually Recurring",
            "Quad Weekly Recurring (28 days)",
            "One Time Recurring",
            "Daily Recurring",
            "Bi-Monthly Recurring"});
            this.cmbRecurBillCycle.Location = new System.Drawing.Point(133, 3);
            this.cmbRecurBillCycle.Name = "cmbRecurBillCycle";
            this.cmbRecurBillCycle.Size = new System.Drawing.Size(151, 21);
            this.cmbRecurBillCycle.TabIndex = 0;
            this.cmbRecurBillCycle.SelectedIndexChanged += new System.EventHandler(this.cmbRecurBillCycle_SelectedIndexChanged);
            // 
            // panelRalnetra
            // 
            this.tableCC.SetColumnSpan(this.panelRalnetra, 2);
            this.panelRalnetra.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelRalnetra.Location = new System.Drawing.Point(0, 187);
            this.panelRalnetra.Margin = new System.Windows.Forms.Padding(0);
            this.panelRalnetra.Name = "panelRalnetra";
            this.panelRalnetra.Size = new System.Drawing.Size(294, 14);
            this.panelRalnetra.TabIndex = 22;
            this.panelRalnetra.Visible = false;
            // 
            // grpOrder
            // 
            this.grpOrder.AutoSize = true;
            this.grpOrder.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.grpOrder.Controls.Add(this.tableOrder);
            this.grpOrder.Location = new System.Drawing.Point(3, 101);
            this.grpOrder.Name = "grpOrder";
            this.grpOrder.Size = new System.Drawing.Size(228, 328);
            this.grpOrder.TabIndex = 1;
            this.grpOrder.TabStop = false;
            this.grpOrder.Text = "Order";
            // 
            // tableOrder
            // 
            this.tableOrder.AutoSize = true;
            this.tableOrder.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableOrder.ColumnCount = 2;
            this.tableOrder.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 98F));
            this.tableOrder.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 124F));
            this.tableOrder.Controls.Add(this.lblOrderTotal, 0, 16);
            this.tableOrder.Controls.Add(this.txtAmount, 1, 16);
            this.tableOrder.Controls.Add(this.txtTaxAmount, 1, 13);
            this.tableOrder.Controls.Add(this.lblCashback, 0, 12);
            this.tableOrder.Controls.Add(this.lblMerchantOrderNumber, 0, 1);
            this.tableOrder.Controls.Add(this.chkTaxExempt, 1, 14);
            this.tableOrder.Controls.Add(this.lblTaxAmount, 0, 13);
            this.tableOrder.Controls.Add(this.lblTotalHealthCareAmount, 0, 11);
            this.tableOrder.Controls.Add(this.lblVisionAmount, 0, 10);
            this.tableOrder.Controls.Add(this.lblDentalAmount, 0, 9);
            this.tableOrder.Controls.Add(this.lblRXAmount, 0, 8);
            this.tableOrder.Controls.Add(this.lblClinicAmount, 0, 7);
            this.tableOrder.Controls.Add(this.txtCashback, 1, 12);
            this.tableOrder.Controls.Add(this.txtVisionAmount, 1, 10);
            this.tableOrder.Controls.Add(this.txtTotalHealthCareAmount, 1, 11);
            this.tableOrder.Controls.Add(this.txtDentalAmount, 1, 9);
            this.tableOrder.Controls.Add(this.txtRXAmount, 1, 8);
            this.tableOrder.Controls.Add(this.lblOrderAmount, 0, 5);
            this.tableOrder.Controls.Add(this.txtClinicAmount, 1, 7);
            this.tableOrder.Controls.Add(this.txtOrderAmount, 1, 5);
            this.tableOrder.Controls.Add(this.txtMerchantOrderNumber, 1, 1);
            this.tableOrder.Controls.Add(this.lblOptCashDisc, 0, 15);
            this.tableOrder.Controls.Add(this.txtOptCashDisc, 1, 15);
            this.tableOrder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableOrder.Location = new System.Drawing.Point(3, 16);
            this.tableOrder.Margin = new System.Windows.Forms.Padding(0);
            this.tableOrder.MinimumSize = new System.Drawing.Size(222, 0);
            this.tableOrder.Name = "tableOrder";
            this.tableOrder.RowCount = 18;
            this.tableOrder.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableOrder.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableOrder.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableOrder.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableOrder.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableOrder.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableOrder.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableOrder.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableOrder.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableOrder.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableOrder.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableOrder.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableOrder.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableOrder.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableOrder.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableOrder.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableOrder.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableOrder.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableOrder.Size = new System.Drawing.Size(222, 309);
            this.tableOrder.TabIndex = 0;
            // 
            // lblOrderTotal
            // 
            this.lblOrderTotal.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblOrderTotal.AutoSize = true;
            this.lblOrderTotal.Location = new System.Drawing.Point(19, 289);
            this.lblOrderTotal.Name = "lblOrderTotal";
            this.lblOrderTotal.Size = new System.Drawing.Size(76, 13);
            this.lblOrderTotal.TabIndex = 19;
            this.lblOrderTotal.Text = "Total Amount: ";
            // 
            // txtAmount
            // 
            this.txtAmount.Location = new System.Drawing.Point(101, 286);
            this.txtAmount.MaxLength = 128;
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new System.Drawing.Size(100, 20);
            this.txtAmount.TabIndex = 20;
            this.txtAmount.Leave += new System.EventHandler(this.txtAmount_Leave);
            // 
            // txtTaxAmount
            // 
            this.txtTaxAmount.Location = new System.Drawing.Point(101, 211);
            this.txtTaxAmount.MaxLength = 17;
            this.txtTaxAmount.Name = "txtTaxAmount";
            this.txtTaxAmount.Size = new System.Drawing.Size(100, 20);
            this.txtTaxAmount.TabIndex = 15;
            // 
            // lblCashback
            // 
            this.lblCashback.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCashback.AutoSize = true;
            this.lblCashback.Location = new System.Drawing.Point(34, 188);
            this.lblCashback.Name = "lblCashback";
            this.lblCashback.Size = new System.Drawing.Size(61, 13);
            this.lblCashback.TabIndex = 12;
            this.lblCashback.Text = "Cashback: ";
            // 
            // lblMerchantOrderNumber
            // 
            this.lblMerchantOrderNumber.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblMerchantOrderNumber.AutoSize = true;
            this.lblMerchantOrderNumber.Location = new System.Drawing.Point(16, 6);
            this.lblMerchantOrderNumber.Name = "lblMerchantOrderNumber";
            this.lblMerchantOrderNumber.Size = new System.Drawing.Size(79, 13);
            this.lblMerchantOrderNumber.TabIndex = 0;
            this.lblMerchantOrderNumber.Text = "Order &Number: ";
            // 
            // chkTaxExempt
            // 
            this.chkTaxExempt.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkTaxExempt.AutoSize = true;
            this.chkTaxExempt.Location = new System.Drawing.Point(101, 237);
            this.chkTaxExempt.Name = "chkTaxExempt";
            this.chkTaxExempt.Size = new System.Drawing.Size(82, 17);
            this.chkTaxExempt.TabIndex = 16;
            this.chkTaxExempt.Text = "Tax Exempt";
            this.chkTaxExempt.UseVisualStyleBackColor = true;
            // 
            // lblTaxAmount
            // 
            this.lblTaxAmount.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblTaxAmount.AutoSize = true;
            this.lblTaxAmount.Location = new System.Drawing.Point(25, 214);
            this.lblTaxAmount.Name = "lblTaxAmount";
            this.lblTaxAmount.Size = new System.Drawing.Size(70, 13);
            this.lblTaxAmount.TabIndex = 14;
            this.lblTaxAmount.Text = "Tax Amount: ";
            // 
            // lblTotalHealthCareAmount
            // 
            this.lblTotalHealthCareAmount.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblTotalHealthCareAmount.AutoSize = true;
            this.lblTotalHealthCareAmount.Location = new System.Drawing.Point(24, 156);
            this.lblTotalHealthCareAmount.Name = "lblTotalHealthCareAmount";
            this.lblTotalHealthCareAmount.Size = new System.Drawing.Size(71, 26);
            this.lblTotalHealthCareAmount.TabIndex = 21;
            this.lblTotalHealthCareAmount.Text = "Total Health\nCare Amount:";
            this.lblTotalHealthCareAmount.Visible = false;
            // 
            // lblVisionAmount
            // 
            this.lblVisionAmount.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblVisionAmount.AutoSize = true;
            this.lblVisionAmount.Location = new System.Drawing.Point(15, 136);
            this.lblVisionAmount.Name = "lblVisionAmount";
            this.lblVisionAmount.Size = new System.Drawing.Size(80, 13);
            this.lblVisionAmount.TabIndex = 10;
            this.lblVisionAmount.Text = "Vision Amount: ";
            this.lblVisionAmount.Visible = false;
            // 
            // lblDentalAmount
            // 
            this.lblDentalAmount.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDentalAmount.AutoSize = true;
            this.lblDentalAmount.Location = new System.Drawing.Point(12, 110);
            this.lblDentalAmount.Name = "lblDentalAmount";
            this.lblDentalAmount.Size = new System.Drawing.Size(83, 13);
            this.lblDentalAmount.TabIndex = 8;
            this.lblDentalAmount.Text = "Dental Amount: ";
            this.lblDentalAmount.Visible = false;
            // 
            // lblRXAmount
            // 
            this.lblRXAmount.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblRXAmount.AutoSize = true;
            this.lblRXAmount.Location = new System.Drawing.Point(28, 84);
            this.lblRXAmount.Name = "lblRXAmount";
            this.lblRXAmount.Size = new System.Drawing.Size(67, 13);
            this.lblRXAmount.TabIndex = 6;
            this.lblRXAmount.Text = "RX Amount: ";
            this.lblRXAmount.Visible = false;
            // 
            // lblClinicAmount
            // 
            this.lblClinicAmount.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblClinicAmount.AutoSize = true;
            this.lblClinicAmount.Location = new System.Drawing.Point(18, 58);
            this.lblClinicAmount.Name = "lblClinicAmount";
            this.lblClinicAmount.Size = new System.Drawing.Size(77, 13);
            this.lblClinicAmount.TabIndex = 4;
            this.lblClinicAmount.Text = "Clinic Amount: ";
            this.lblClinicAmount.Visible = false;
            // 
            // txtCashback
            // 
            this.txtCashback.Location = new System.Drawing.Point(101, 185);
            this.txtCashback.Name = "txtCashback";
            this.txtCashback.Size = new System.Drawing.Size(100, 20);
            this.txtCashback.TabIndex = 13;
            // 
            // txtVisionAmount
            // 
            this.txtVisionAmount.Location = new System.Drawing.Point(101, 133);
            this.txtVisionAmount.MaxLength = 128;
            this.txtVisionAmount.Name = "txtVisionAmount";
            this.txtVisionAmount.Size = new System.Drawing.Size(100, 20);
            this.txtVisionAmount.TabIndex = 11;
            this.txtVisionAmount.Visible = false;
            // 
            // txtTotalHealthCareAmount
            // 
            this.txtTotalHealthCareAmount.Location = new System.Drawing.Point(101, 159);
            this.txtTotalHealthCareAmount.MaxLength = 128;
            this.txtTotalHealthCareAmount.Name = "txtTotalHealthCareAmount";
            this.txtTotalHealthCareAmount.Size = new System.Drawing.Size(100, 20);
            this.txtTotalHealthCareAmount.TabIndex = 12;
            this.txtTotalHealthCareAmount.Visible = false;
            // 
            // txtDentalAmount
            // 
            this.txtDentalAmount.Location = new System.Drawing.Point(101, 107);
            this.txtDentalAmount.MaxLength = 128;
            this.txtDentalAmount.Name = "txtDentalAmount";
            this.txtDentalAmount.Size = new System.Drawing.Size(100, 20);
            this.txtDentalAmount.TabIndex = 9;
            this.txtDentalAmount.Visible = false;
            // 
            // txtRXAmount
            // 
            this.txtRXAmount.Location = new System.Drawing.Point(101, 81);
            this.txtRXAmount.MaxLength = 128;
            this.txtRXAmount.Name = "txtRXAmount";
            this.txtRXAmount.Size = new System.Drawing.Size(100, 20);
            this.txtRXAmount.TabIndex = 7;
            this.txtRXAmount.Visible = false;
            // 
            // lblOrderAmount
            // 
            this.lblOrderAmount.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblOrderAmount.AutoSize = true;
            this.lblOrderAmount.Location = new System.Drawing.Point(17, 32);
            this.lblOrderAmount.Name = "lblOrderAmount";
            this.lblOrderAmount.Size = new System.Drawing.Size(78, 13);
            this.lblOrderAmount.TabIndex = 2;
            this.lblOrderAmount.Text = "Order Amount: ";
            // 
            // txtClinicAmount
            // 
            this.txtClinicAmount.Location = new System.Drawing.Point(101, 55);
            this.txtClinicAmount.MaxLength = 128;
            this.txtClinicAmount.Name = "txtClinicAmount";
            this.txtClinicAmount.Size = new System.Drawing.Size(100, 20);
            this.txtClinicAmount.TabIndex = 5;
            this.txtClinicAmount.Visible = false;
            // 
            // txtOrderAmount
            // 
            this.txtOrderAmount.Location = new System.Drawing.Point(101, 29);
            this.txtOrderAmount.MaxLength = 17;
            this.txtOrderAmount.Name = "txtOrderAmount";
            this.txtOrderAmount.Size = new System.Drawing.Size(100, 20);
            this.txtOrderAmount.TabIndex = 3;
            this.txtOrderAmount.TextChanged += new System.EventHandler(this.txtOrderAmount_TextChanged);
            // 
            // txtMerchantOrderNumber
            // 
            this.txtMerchantOrderNumber.Location = new System.Drawing.Point(101, 3);
            this.txtMerchantOrderNumber.MaxLength = 32;
            this.txtMerchantOrderNumber.Name = "txtMerchantOrderNumber";
            this.txtMerchantOrderNumber.Size = new System.Drawing.Size(100, 20);
            this.txtMerchantOrderNumber.TabIndex = 1;
            // 
            // lblOptCashDisc
            // 
            this.lblOptCashDisc.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblOptCashDisc.AutoSize = true;
            this.lblOptCashDisc.Location = new System.Drawing.Point(14, 263);
            this.lblOptCashDisc.Name = "lblOptCashDisc";
            this.lblOptCashDisc.Size = new System.Drawing.Size(81, 13);
            this.lblOptCashDisc.TabIndex = 17;
            this.lblOptCashDisc.Text = "Opt. Cash Disc:";
            this.lblOptCashDisc.Visible = false;
            // 
            // txtOptCashDisc
            // 
            this.txtOptCashDisc.Location = new System.Drawing.Point(101, 260);
            this.txtOptCashDisc.MaxLength = 128;
            this.txtOptCashDisc.Name = "txtOptCashDisc";
            this.txtOptCashDisc.ReadOnly = true;
            this.txtOptCashDisc.Size = new System.Drawing.Size(100, 20);
            this.txtOptCashDisc.TabIndex = 18;
            this.txtOptCashDisc.Visible = false;
            // 
            // lblVoucherSerialNum
            // 
            this.lblVoucherSerialNum.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblVoucherSerialNum.Location = new System.Drawing.Point(3, 6);
            this.lblVoucherSerialNum.Name = "lblVoucherSerialNum";
            this.lblVoucherSerialNum.Size = new System.Drawing.Size(84, 13);
            this.lblVoucherSerialNum.TabIndex = 2;
            this.lblVoucherSerialNum.Text = "Voucher Num:    ";
            this.lblVoucherSerialNum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtVoucherSerialNumber
            // 
            this.txtVoucherSerialNumber.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtVoucherSerialNumber.Location = new System.Drawing.Point(93, 3);
            this.txtVoucherSerialNumber.MaxLength = 15;
            this.txtVoucherSerialNumber.Name = "txtVoucherSerialNumber";
            this.txtVoucherSerialNumber.Size = new System.Drawing.Size(100, 20);
            this.txtVoucherSerialNumber.TabIndex = 3;
            // 
            // layoutButtons
            // 
            this.layoutButtons.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.layoutButtons.AutoSize = true;
            this.layoutButtons.ColumnCount = 2;
            this.layoutButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.layoutButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 74F));
            this.layoutButtons.Controls.Add(this.btnCancel, 1, 0);
            this.layoutButtons.Controls.Add(this.btnProcess, 0, 0);
            this.layoutButtons.Location = new System.Drawing.Point(700, 826);
            this.layoutButtons.MaximumSize = new System.Drawing.Size(400, 28);
            this.layoutButtons.MinimumSize = new System.Drawing.Size(146, 28);
            this.layoutButtons.Name = "layoutButtons";
            this.layoutButtons.RowCount = 1;
            this.layoutButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.layoutButtons.Size = new System.Drawing.Size(147, 28);
            this.layoutButtons.TabIndex = 1;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(76, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(67, 21);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            // 
            // btnProcess
            // 
            this.btnProcess.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnProcess.AutoSize = true;
            this.btnProcess.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnProcess.Location = new System.Drawing.Point(3, 3);
            this.btnProcess.MaximumSize = new System.Drawing.Size(400, 22);
            this.btnProcess.MinimumSize = new System.Drawing.Size(67, 22);
            this.btnProcess.Name = "btnProcess";
            this.btnProcess.Size = new System.Drawing.Size(67, 22);
            this.btnProcess.TabIndex = 0;
            this.btnProcess.Text = "Process";
            this.btnProcess.Click += new System.EventHandler(this.btnProcess_Click);
            // 
            // errors
            // 
            this.errors.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errors.ContainerControl = this;
            // 
            // tableLayoutPanelForm
            // 
            this.tableLayoutPanelForm.AutoSize = true;
            this.tableLayoutPanelForm.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelForm.ColumnCount = 2;
            this.tableLayoutPanelForm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 236F));
            this.tableLayoutPanelForm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelForm.Controls.Add(this.flowLayoutPanelLeft, 0, 0);
            this.tableLayoutPanelForm.Controls.Add(this.flowLayoutPanelRight, 1, 0);
            this.tableLayoutPanelForm.Controls.Add(this.layoutButtons, 1, 1);
            this.tableLayoutPanelForm.Controls.Add(this.flowVersion, 0, 1);
            this.tableLayoutPanelForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelForm.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelForm.Name = "tableLayoutPanelForm";
            this.tableLayoutPanelForm.RowCount = 2;
            this.tableLayoutPanelForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelForm.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelForm.Size = new System.Drawing.Size(850, 857);
            this.tableLayoutPanelForm.TabIndex = 0;
            // 
            // flowLayoutPanelLeft
            // 
            this.flowLayoutPanelLeft.AutoSize = true;
            this.flowLayoutPanelLeft.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanelLeft.Controls.Add(this.GrpTrans);
            this.flowLayoutPanelLeft.Controls.Add(this.grpOrder);
            this.flowLayoutPanelLeft.Controls.Add(this.grpAddress);
            this.flowLayoutPanelLeft.Controls.Add(this.grpID);
            this.flowLayoutPanelLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelLeft.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanelLeft.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanelLeft.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanelLeft.Name = "flowLayoutPanelLeft";
            this.flowLayoutPanelLeft.Size = new System.Drawing.Size(236, 823);
            this.flowLayoutPanelLeft.TabIndex = 0;
            // 
            // GrpTrans
            // 
            this.GrpTrans.AutoSize = true;
            this.GrpTrans.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GrpTrans.Controls.Add(this.tableTransType);
            this.GrpTrans.Location = new System.Drawing.Point(3, 3);
            this.GrpTrans.Name = "GrpTrans";
            this.GrpTrans.Size = new System.Drawing.Size(228, 92);
            this.GrpTrans.TabIndex = 0;
            this.GrpTrans.TabStop = false;
            this.GrpTrans.Text = "Transaction Type";
            this.GrpTrans.Visible = false;
            // 
            // tableTransType
            // 
            this.tableTransType.AutoSize = true;
            this.tableTransType.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableTransType.ColumnCount = 2;
            this.tableTransType.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableTransType.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 159F));
            this.tableTransType.Controls.Add(this.rdRetail, 0, 0);
            this.tableTransType.Controls.Add(this.rdHealthCare, 0, 1);
            this.tableTransType.Controls.Add(this.rdEBT, 0, 2);
            this.tableTransType.Controls.Add(this.cmbEBTType, 1, 2);
            this.tableTransType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableTransType.Location = new System.Drawing.Point(3, 16);
            this.tableTransType.Margin = new System.Windows.Forms.Padding(0);
            this.tableTransType.MinimumSize = new System.Drawing.Size(222, 0);
            this.tableTransType.Name = "tableTransType";
            this.tableTransType.RowCount = 3;
            this.tableTransType.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableTransType.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableTransType.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableTransType.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableTransType.Size = new System.Drawing.Size(222, 73);
            this.tableTransType.TabIndex = 0;
            // 
            // rdRetail
            // 
            this.rdRetail.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rdRetail.AutoSize = true;
            this.rdRetail.Checked = true;
            this.rdRetail.Location = new System.Drawing.Point(3, 3);
            this.rdRetail.Name = "rdRetail";
            this.rdRetail.Size = new System.Drawing.Size(52, 17);
            this.rdRetail.TabIndex = 0;
            this.rdRetail.TabStop = true;
            this.rdRetail.Text = "Retail";
            this.rdRetail.UseVisualStyleBackColor = true;
            this.rdRetail.CheckedChanged += new System.EventHandler(this.rdRetail_CheckedChanged);
            // 
            // rdHealthCare
            // 
            this.rdHealthCare.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rdHealthCare.AutoSize = true;
            this.tableTransType.SetColumnSpan(this.rdHealthCare, 2);
            this.rdHealthCare.Location = new System.Drawing.Point(3, 26);
            this.rdHealthCare.Name = "rdHealthCare";
            this.rdHealthCare.Size = new System.Drawing.Size(81, 17);
            this.rdHealthCare.TabIndex = 1;
            this.rdHealthCare.Text = "Health Care";
            this.rdHealthCare.UseVisualStyleBackColor = true;
            this.rdHealthCare.Visible = false;
            this.rdHealthCare.CheckedChanged += new System.EventHandler(this.rdHealthCare_CheckedChanged);
            // 
            // rdEBT
            // 
            this.rdEBT.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rdEBT.AutoSize = true;
            this.rdEBT.Location = new System.Drawing.Point(3, 51);
            this.rdEBT.Name = "rdEBT";
            this.rdEBT.Size = new System.Drawing.Size(49, 17);
            this.rdEBT.TabIndex = 2;
            this.rdEBT.Text = "EBT:";
            this.rdEBT.UseVisualStyleBackColor = true;
            this.rdEBT.Visible = false;
            this.rdEBT.CheckedChanged += new System.EventHandler(this.rdEBT_CheckedChanged);
            // 
            // cmbEBTType
            // 
            this.cmbEBTType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmbEBTType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEBTType.Enabled = false;
            this.cmbEBTType.FormattingEnabled = true;
            this.cmbEBTType.Items.AddRange(new object[] {
            "Cash Benefits",
            "Food Stamp",
            "Food Stamp Voucher",
            "Cash Benefit Withdrawal",
            "Balancy Inquiry"});
            this.cmbEBTType.Location = new System.Drawing.Point(66, 49);
            this.cmbEBTType.Name = "cmbEBTType";
            this.cmbEBTType.Size = new System.Drawing.Size(135, 21);
            this.cmbEBTType.TabIndex = 3;
            this.cmbEBTType.Visible = false;
            this.cmbEBTType.SelectedIndexChanged += new System.EventHandler(this.cmbEBTType_SelectedIndexChanged);
            // 
            // grpID
            // 
            this.grpID.AutoSize = true;
            this.grpID.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.grpID.Controls.Add(this.tableID);
            this.grpID.Location = new System.Drawing.Point(3, 644);
            this.grpID.Name = "grpID";
            this.grpID.Size = new System.Drawing.Size(228, 166);
            this.grpID.TabIndex = 3;
            this.grpID.TabStop = false;
            this.grpID.Text = "Identification";
            // 
            // tableID
            // 
            this.tableID.AutoSize = true;
            this.tableID.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableID.ColumnCount = 2;
            this.tableID.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 58F));
            this.tableID.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableID.Controls.Add(this.lblPhotoIDState, 0, 5);
            this.tableID.Controls.Add(this.cmbPhotoIDState, 1, 5);
            this.tableID.Controls.Add(this.lblPhotoIDExpDate, 0, 3);
            this.tableID.Controls.Add(this.lblPhotoIDNumber, 0, 2);
            this.tableID.Controls.Add(this.lblPhotoIDExpDateHelp, 1, 4);
            this.tableID.Controls.Add(this.lblSSN, 0, 0);
            this.tableID.Controls.Add(this.txtPhotoIDExpDate, 1, 3);
            this.tableID.Controls.Add(this.txtSSN, 1, 0);
            this.tableID.Controls.Add(this.cmbPhotoIDType, 1, 1);
            this.tableID.Controls.Add(this.lblPhotoIDType, 0, 1);
            this.tableID.Controls.Add(this.txtPhotoIDNumber, 1, 2);
            this.tableID.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableID.Location = new System.Drawing.Point(3, 16);
            this.tableID.MinimumSize = new System.Drawing.Size(222, 0);
            this.tableID.Name = "tableID";
            this.tableID.RowCount = 6;
            this.tableID.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableID.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableID.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableID.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableID.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableID.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableID.Size = new System.Drawing.Size(222, 147);
            this.tableID.TabIndex = 0;
            // 
            // lblPhotoIDState
            // 
            this.lblPhotoIDState.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPhotoIDState.AutoSize = true;
            this.lblPhotoIDState.Location = new System.Drawing.Point(20, 120);
            this.lblPhotoIDState.Name = "lblPhotoIDState";
            this.lblPhotoIDState.Size = new System.Drawing.Size(35, 27);
            this.lblPhotoIDState.TabIndex = 11;
            this.lblPhotoIDState.Text = "State:";
            this.lblPhotoIDState.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblPhotoIDState.Visible = false;
            // 
            // cmbPhotoIDState
            // 
            this.cmbPhotoIDState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPhotoIDState.Location = new System.Drawing.Point(61, 123);
            this.cmbPhotoIDState.Name = "cmbPhotoIDState";
            this.cmbPhotoIDState.Size = new System.Drawing.Size(136, 21);
            this.cmbPhotoIDState.TabIndex = 10;
            this.cmbPhotoIDState.Visible = false;
            // 
            // lblPhotoIDExpDate
            // 
            this.lblPhotoIDExpDate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPhotoIDExpDate.AutoSize = true;
            this.lblPhotoIDExpDate.Location = new System.Drawing.Point(27, 78);
            this.lblPhotoIDExpDate.Name = "lblPhotoIDExpDate";
            this.lblPhotoIDExpDate.Size = new System.Drawing.Size(28, 26);
            this.lblPhotoIDExpDate.TabIndex = 7;
            this.lblPhotoIDExpDate.Text = "Exp:";
            this.lblPhotoIDExpDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPhotoIDNumber
            // 
            this.lblPhotoIDNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPhotoIDNumber.AutoSize = true;
            this.lblPhotoIDNumber.Location = new System.Drawing.Point(8, 52);
            this.lblPhotoIDNumber.Name = "lblPhotoIDNumber";
            this.lblPhotoIDNumber.Size = new System.Drawing.Size(47, 26);
            this.lblPhotoIDNumber.TabIndex = 5;
            this.lblPhotoIDNumber.Text = "Number:";
            this.lblPhotoIDNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPhotoIDExpDateHelp
            // 
            this.lblPhotoIDExpDateHelp.AutoSize = true;
            this.lblPhotoIDExpDateHelp.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lblPhotoIDExpDateHelp.Location = new System.Drawing.Point(61, 104);
            this.lblPhotoIDExpDateHelp.Name = "lblPhotoIDExpDateHelp";
            this.lblPhotoIDExpDateHelp.Size = new System.Drawing.Size(145, 13);
            this.lblPhotoIDExpDateHelp.TabIndex = 9;
            this.lblPhotoIDExpDateHelp.Text = "MM/DD/YYYY or MM/YYYY";
            // 
            // lblSSN
            // 
            this.lblSSN.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSSN.AutoSize = true;
            this.lblSSN.Location = new System.Drawing.Point(23, 0);
            this.lblSSN.Name = "lblSSN";
            this.lblSSN.Size = new System.Drawing.Size(32, 26);
            this.lblSSN.TabIndex = 1;
            this.lblSSN.Text = "SSN:";
            this.lblSSN.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPhotoIDExpDate
            // 
            this.txtPhotoIDExpDate.Location = new System.Drawing.Point(61, 81);
            this.txtPhotoIDExpDate.Name = "txtPhotoIDExpDate";
            this.txtPhotoIDExpDate.Size = new System.Drawing.Size(70, 20);
            this.txtPhotoIDExpDate.TabIndex = 8;
            // 
            // txtSSN
            // 
            this.txtSSN.HidePromptOnLeave = true;
            this.txtSSN.Location = new System.Drawing.Point(61, 3);
            this.txtSSN.Mask = "000-00-0000";
            this.txtSSN.Name = "txtSSN";
            this.txtSSN.PasswordChar = '•';
            this.txtSSN.Size = new System.Drawing.Size(70, 20);
            this.txtSSN.TabIndex = 2;
            this.txtSSN.Tag = "S";
            // 
            // cmbPhotoIDType
            // 
            this.cmbPhotoIDType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPhotoIDType.Items.AddRange(new object[] {
            "Driver License",
            "Green Card",
            "Military ID",
            "Passport",
            "State ID Card"});
            this.cmbPhotoIDType.Location = new System.Drawing.Point(61, 29);
            this.cmbPhotoIDType.Name = "cmbPhotoIDType";
            this.cmbPhotoIDType.Size = new System.Drawing.Size(136, 21);
            this.cmbPhotoIDType.TabIndex = 4;
            // 
            // lblPhotoIDType
            // 
            this.lblPhotoIDType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPhotoIDType.AutoSize = true;
            this.lblPhotoIDType.Location = new System.Drawing.Point(21, 26);
            this.lblPhotoIDType.Name = "lblPhotoIDType";
            this.lblPhotoIDType.Size = new System.Drawing.Size(34, 26);
            this.lblPhotoIDType.TabIndex = 3;
            this.lblPhotoIDType.Text = "Type:";
            this.lblPhotoIDType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPhotoIDNumber
            // 
            this.txtPhotoIDNumber.Location = new System.Drawing.Point(61, 55);
            this.txtPhotoIDNumber.Name = "txtPhotoIDNumber";
            this.txtPhotoIDNumber.Size = new System.Drawing.Size(136, 20);
            this.txtPhotoIDNumber.TabIndex = 6;
            // 
            // flowLayoutPanelRight
            // 
            this.flowLayoutPanelRight.AutoSize = true;
            this.flowLayoutPanelRight.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanelRight.Controls.Add(this.grpCC);
            this.flowLayoutPanelRight.Controls.Add(this.grpTokenization);
            this.flowLayoutPanelRight.Controls.Add(this.grpVAC);
            this.flowLayoutPanelRight.Controls.Add(this.grpEbtVAC);
            this.flowLayoutPanelRight.Controls.Add(this.grpGiftCard);
            this.flowLayoutPanelRight.Controls.Add(this.grpPay);
            this.flowLayoutPanelRight.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanelRight.Location = new System.Drawing.Point(236, 0);
            this.flowLayoutPanelRight.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanelRight.Name = "flowLayoutPanelRight";
            this.flowLayoutPanelRight.Size = new System.Drawing.Size(612, 823);
            this.flowLayoutPanelRight.TabIndex = 1;
            // 
            // grpTokenization
            // 
            this.grpTokenization.AutoSize = true;
            this.grpTokenization.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.grpTokenization.Controls.Add(this.tableTokenization);
            this.grpTokenization.Location = new System.Drawing.Point(309, 3);
            this.grpTokenization.MaximumSize = new System.Drawing.Size(300, 100);
            this.grpTokenization.MinimumSize = new System.Drawing.Size(300, 0);
            this.grpTokenization.Name = "grpTokenization";
            this.grpTokenization.Size = new System.Drawing.Size(300, 100);
            this.grpTokenization.TabIndex = 1;
            this.grpTokenization.TabStop = false;
            this.grpTokenization.Text = "Account on File";
            this.grpTokenization.Visible = false;
            // 
            // tableTokenization
            // 
            this.tableTokenization.AutoSize = true;
            this.tableTokenization.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableTokenization.ColumnCount = 1;
            this.tableTokenization.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableTokenization.Controls.Add(this.tableToken, 0, 1);
            this.tableTokenization.Controls.Add(this.tableTokenize, 0, 0);
            this.tableTokenization.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableTokenization.Location = new System.Drawing.Point(3, 16);
            this.tableTokenization.Name = "tableTokenization";
            this.tableTokenization.RowCount = 2;
            this.tableTokenization.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableTokenization.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableTokenization.Size = new System.Drawing.Size(294, 81);
            this.tableTokenization.TabIndex = 5;
            // 
            // tableToken
            // 
            this.tableToken.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.tableToken.ColumnCount = 3;
            this.tableToken.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.tableToken.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableToken.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 81F));
            this.tableToken.Controls.Add(this.lblToken, 0, 0);
            this.tableToken.Controls.Add(this.txtToken, 1, 0);
            this.tableToken.Controls.Add(this.btnTokenClear, 2, 0);
            this.tableToken.Location = new System.Drawing.Point(17, 54);
            this.tableToken.Margin = new System.Windows.Forms.Padding(0);
            this.tableToken.Name = "tableToken";
            this.tableToken.RowCount = 1;
            this.tableToken.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableToken.Size = new System.Drawing.Size(259, 29);
            this.tableToken.TabIndex = 1;
            this.tableToken.Visible = false;
            // 
            // lblToken
            // 
            this.lblToken.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblToken.AutoSize = true;
            this.lblToken.Location = new System.Drawing.Point(3, 10);
            this.lblToken.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.lblToken.Name = "lblToken";
            this.lblToken.Size = new System.Drawing.Size(50, 13);
            this.lblToken.TabIndex = 0;
            this.lblToken.Text = "Account:";
            // 
            // txtToken
            // 
            this.txtToken.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtToken.LengthDataShown = 4;
            this.txtToken.Location = new System.Drawing.Point(59, 4);
            this.txtToken.Name = "txtToken";
            this.txtToken.SetTabStop = false;
            this.txtToken.Size = new System.Drawing.Size(100, 20);
            this.txtToken.TabIndex = 1;
            // 
            // btnTokenClear
            // 
            this.btnTokenClear.Location = new System.Drawing.Point(181, 3);
            this.btnTokenClear.Name = "btnTokenClear";
            this.btnTokenClear.Size = new System.Drawing.Size(75, 23);
            this.btnTokenClear.TabIndex = 2;
            this.btnTokenClear.Text = "Clear";
            this.btnTokenClear.UseVisualStyleBackColor = true;
            this.btnTokenClear.Click += new System.EventHandler(this.btnTokenClear_Click);
            // 
            // tableTokenize
            // 
            this.tableTokenize.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.tableTokenize.ColumnCount = 1;
            this.tableTokenize.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableTokenize.Controls.Add(this.lblTokenize, 0, 0);
            this.tableTokenize.Controls.Add(this.flowTokenizeOpts, 0, 1);
            this.tableTokenize.Location = new System.Drawing.Point(52, 0);
            this.tableTokenize.Margin = new System.Windows.Forms.Padding(0);
            this.tableTokenize.Name = "tableTokenize";
            this.tableTokenize.RowCount = 2;
            this.tableTokenize.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableTokenize.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableTokenize.Size = new System.Drawing.Size(190, 54);
            this.tableTokenize.TabIndex = 0;
            // 
            // lblTokenize
            // 
            this.lblTokenize.AutoSize = true;
            this.lblTokenize.Location = new System.Drawing.Point(3, 3);
            this.lblTokenize.Margin = new System.Windows.Forms.Padding(3);
            this.lblTokenize.Name = "lblTokenize";
            this.lblTokenize.Size = new System.Drawing.Size(112, 13);
            this.lblTokenize.TabIndex = 0;
            this.lblTokenize.Text = "Store this card on file?";
            // 
            // flowTokenizeOpts
            // 
            this.flowTokenizeOpts.Controls.Add(this.radioTokenizeYes);
            this.flowTokenizeOpts.Controls.Add(this.radioTokenizeNo);
            this.flowTokenizeOpts.Controls.Add(this.btnTokenLookup);
            this.flowTokenizeOpts.Location = new System.Drawing.Point(12, 22);
            this.flowTokenizeOpts.Margin = new System.Windows.Forms.Padding(12, 3, 3, 3);
            this.flowTokenizeOpts.Name = "flowTokenizeOpts";
            this.flowTokenizeOpts.Size = new System.Drawing.Size(175, 29);
            this.flowTokenizeOpts.TabIndex = 1;
            // 
            // radioTokenizeYes
            // 
            this.radioTokenizeYes.AutoSize = true;
            this.radioTokenizeYes.Location = new System.Drawing.Point(3, 7);
            this.radioTokenizeYes.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.radioTokenizeYes.Name = "radioTokenizeYes";
            this.radioTokenizeYes.Size = new System.Drawing.Size(43, 17);
            this.radioTokenizeYes.TabIndex = 0;
            this.radioTokenizeYes.Text = "Yes";
            this.radioTokenizeYes.UseVisualStyleBackColor = true;
            // 
            // radioTokenizeNo
            // 
            this.radioTokenizeNo.AutoSize = true;
            this.radioTokenizeNo.Checked = true;
            this.radioTokenizeNo.Location = new System.Drawing.Point(52, 7);
            this.radioTokenizeNo.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.radioTokenizeNo.Name = "radioTokenizeNo";
            this.radioTokenizeNo.Size = new System.Drawing.Size(39, 17);
            this.radioTokenizeNo.TabIndex = 1;
            this.radioTokenizeNo.TabStop = true;
            this.radioTokenizeNo.Text = "No";
            this.radioTokenizeNo.UseVisualStyleBackColor = true;
            // 
            // btnTokenLookup
            // 
            this.btnTokenLookup.Location = new System.Drawing.Point(97, 3);
            this.btnTokenLookup.Name = "btnTokenLookup";
            this.btnTokenLookup.Size = new System.Drawing.Size(75, 23);
            this.btnTokenLookup.TabIndex = 2;
            this.btnTokenLookup.Text = "Lookup";
            this.btnTokenLookup.UseVisualStyleBackColor = true;
            this.btnTokenLookup.Click += new System.EventHandler(this.btnTokenLookup_Click);
            // 
            // grpEbtVAC
            // 
            this.grpEbtVAC.AutoSize = true;
            this.grpEbtVAC.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.grpEbtVAC.Controls.Add(this.tableLayoutPanel1);
            this.grpEbtVAC.Location = new System.Drawing.Point(309, 180);
            this.grpEbtVAC.Name = "grpEbtVAC";
            this.grpEbtVAC.Size = new System.Drawing.Size(297, 71);
            this.grpEbtVAC.TabIndex = 3;
            this.grpEbtVAC.TabStop = false;
            this.grpEbtVAC.Text = "EBT Voucher Approval Code";
            this.grpEbtVAC.Visible = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30.95238F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 69.04762F));
            this.tableLayoutPanel1.Controls.Add(this.txtEBTApprovalCode, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblApprovalCode, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblVoucherSerialNum, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtVoucherSerialNumber, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(291, 52);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // txtEBTApprovalCode
            // 
            this.txtEBTApprovalCode.Location = new System.Drawing.Point(93, 29);
            this.txtEBTApprovalCode.MaxLength = 32;
            this.txtEBTApprovalCode.Name = "txtEBTApprovalCode";
            this.txtEBTApprovalCode.Size = new System.Drawing.Size(181, 20);
            this.txtEBTApprovalCode.TabIndex = 1;
            // 
            // lblApprovalCode
            // 
            this.lblApprovalCode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblApprovalCode.AutoSize = true;
            this.lblApprovalCode.Location = new System.Drawing.Point(3, 32);
            this.lblApprovalCode.Name = "lblApprovalCode";
            this.lblApprovalCode.Size = new System.Drawing.Size(80, 13);
            this.lblApprovalCode.TabIndex = 0;
            this.lblApprovalCode.Text = "Approval Code:";
            // 
            // grpGiftCard
            // 
            this.grpGiftCard.Controls.Add(this.btnGiftCard);
            this.grpGiftCard.Location = new System.Drawing.Point(309, 257);
            this.grpGiftCard.Name = "grpGiftCard";
            this.grpGiftCard.Size = new System.Drawing.Size(300, 48);
            this.grpGiftCard.TabIndex = 4;
            this.grpGiftCard.TabStop = false;
            this.grpGiftCard.Text = "Gift Card Manager";
            this.grpGiftCard.Visible = false;
            // 
            // btnGiftCard
            // 
            this.btnGiftCard.AutoSize = true;
            this.btnGiftCard.ContextMenuStrip = this.mnuGiftCard;
            this.btnGiftCard.Location = new System.Drawing.Point(96, 20);
            this.btnGiftCard.Name = "btnGiftCard";
            this.btnGiftCard.Size = new System.Drawing.Size(133, 27);
            this.btnGiftCard.SplitMenuStrip = this.mnuGiftCard;
            this.btnGiftCard.TabIndex = 0;
            this.btnGiftCard.Text = "Balance Inquiry";
            this.btnGiftCard.UseVisualStyleBackColor = true;
            this.btnGiftCard.Click += new System.EventHandler(this.btnGiftCard_Click);
            // 
            // mnuGiftCard
            // 
            this.mnuGiftCard.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.mnuGiftCard.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuGiftCardActivate,
            this.mnuGiftCardBalance,
            this.mnuGiftCardAddValue,
            this.mnuGiftCardDeactivate});
            this.mnuGiftCard.Name = "mnuGiftCard";
            this.mnuGiftCard.Size = new System.Drawing.Size(156, 92);
            // 
            // mnuGiftCardActivate
            // 
            this.mnuGiftCardActivate.Name = "mnuGiftCardActivate";
            this.mnuGiftCardActivate.Size = new System.Drawing.Size(155, 22);
            this.mnuGiftCardActivate.Text = "Activate";
            this.mnuGiftCardActivate.Click += new System.EventHandler(this.mnuGiftCardActivate_Click);
            // 
            // mnuGiftCardBalance
            // 
            this.mnuGiftCardBalance.Name = "mnuGiftCardBalance";
            this.mnuGiftCardBalance.Size = new System.Drawing.Size(155, 22);
            this.mnuGiftCardBalance.Text = "Balance Inquiry";
            this.mnuGiftCardBalance.Click += new System.EventHandler(this.mnuGiftCardBalance_Click);
            // 
            // mnuGiftCardAddValue
            // 
            this.mnuGiftCardAddValue.Name = "mnuGiftCardAddValue";
            this.mnuGiftCardAddValue.Size = new System.Drawing.Size(155, 22);
            this.mnuGiftCardAddValue.Text = "Add Value";
            this.mnuGiftCardAddValue.Click += new System.EventHandler(this.mnuGiftCardAddValue_Click);
            // 
            // mnuGiftCardDeactivate
            // 
            this.mnuGiftCardDeactivate.Name = "mnuGiftCardDeactivate";
            this.mnuGiftCardDeactivate.Size = new System.Drawing.Size(155, 22);
            this.mnuGiftCardDeactivate.Text = "Deactivate";
            this.mnuGiftCardDeactivate.Click += new System.EventHandler(this.mnuGiftCardDeactivate_Click);
            // 
            // grpPay
            // 
            this.grpPay.AutoSize = true;
            this.grpPay.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.grpPay.Controls.Add(this.tableLayoutPanel2);
            this.grpPay.Location = new System.Drawing.Point(309, 311);
            this.grpPay.MaximumSize = new System.Drawing.Size(300, 0);
            this.grpPay.MinimumSize = new System.Drawing.Size(300, 0);
            this.grpPay.Name = "grpPay";
            this.grpPay.Size = new System.Drawing.Size(300, 52);
            this.grpPay.TabIndex = 6;
            this.grpPay.TabStop = false;
            this.grpPay.Text = "Pay";
            this.grpPay.Visible = false;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.Controls.Add(this.flowLayoutPanel3, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(294, 33);
            this.tableLayoutPanel2.TabIndex = 3;
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.flowLayoutPanel3.AutoSize = true;
            this.flowLayoutPanel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel3.Controls.Add(this.btnSendPayLink);
            this.flowLayoutPanel3.Controls.Add(this.btnPaidPayments);
            this.flowLayoutPanel3.Location = new System.Drawing.Point(37, 3);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Size = new System.Drawing.Size(220, 27);
            this.flowLayoutPanel3.TabIndex = 2;
            // 
            // btnSendPayLink
            // 
            this.btnSendPayLink.Location = new System.Drawing.Point(2, 2);
            this.btnSendPayLink.Margin = new System.Windows.Forms.Padding(2);
            this.btnSendPayLink.Name = "btnSendPayLink";
            this.btnSendPayLink.Size = new System.Drawing.Size(100, 23);
            this.btnSendPayLink.TabIndex = 3;
            this.btnSendPayLink.Text = "Send Pay Link...";
            this.btnSendPayLink.UseVisualStyleBackColor = true;
            this.btnSendPayLink.Click += new System.EventHandler(this.BtnSendPayLink_Click);
            // 
            // btnPaidPayments
            // 
            this.btnPaidPayments.AutoSize = true;
            this.btnPaidPayments.Enabled = false;
            this.btnPaidPayments.Location = new System.Drawing.Point(106, 2);
            this.btnPaidPayments.Margin = new System.Windows.Forms.Padding(2);
            this.btnPaidPayments.MinimumSize = new System.Drawing.Size(75, 23);
            this.btnPaidPayments.Name = "btnPaidPayments";
            this.btnPaidPayments.Size = new System.Drawing.Size(112, 23);
            this.btnPaidPayments.TabIndex = 4;
            this.btnPaidPayments.Text = "Remote Payments...";
            this.btnPaidPayments.UseVisualStyleBackColor = true;
            this.btnPaidPayments.Click += new System.EventHandler(this.BtnPaidLinks_Click);
            // 
            // flowVersion
            // 
            this.flowVersion.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.flowVersion.AutoSize = true;
            this.flowVersion.Controls.Add(this.lblVersion);
            this.flowVersion.Controls.Add(this.linkOcdOverride);
            this.flowVersion.Location = new System.Drawing.Point(3, 833);
            this.flowVersion.Name = "flowVersion";
            this.flowVersion.Size = new System.Drawing.Size(113, 13);
            this.flowVersion.TabIndex = 5;
            // 
            // lblVersion
            // 
            this.lblVersion.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblVersion.AutoSize = true;
            this.lblVersion.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lblVersion.Location = new System.Drawing.Point(3, 0);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(51, 13);
            this.lblVersion.TabIndex = 99;
            this.lblVersion.Text = "#.#.##.#";
            this.lblVersion.Click += new System.EventHandler(this.lblVersion_Click);
            // 
            // linkOcdOverride
            // 
            this.linkOcdOverride.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(63)))), ((int)(((byte)(153)))));
            this.linkOcdOverride.AutoSize = true;
            this.linkOcdOverride.Cursor = System.Windows.Forms.Cursors.Hand;
            this.linkOcdOverride.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkOcdOverride.LinkColor = System.Drawing.SystemColors.ControlText;
            this.linkOcdOverride.Location = new System.Drawing.Point(63, 0);
            this.linkOcdOverride.Margin = new System.Windows.Forms.Padding(6, 0, 3, 0);
            this.linkOcdOverride.Name = "linkOcdOverride";
            this.linkOcdOverride.Size = new System.Drawing.Size(47, 13);
            this.linkOcdOverride.TabIndex = 100;
            this.linkOcdOverride.TabStop = true;
            this.linkOcdOverride.Text = "Override";
            this.linkOcdOverride.Visible = false;
            this.linkOcdOverride.VisitedLinkColor = System.Drawing.SystemColors.ControlText;
            this.linkOcdOverride.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkOcdOverride_LinkClicked);
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 15);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.Size = new System.Drawing.Size(294, 151);
            this.tableLayoutPanel3.TabIndex = 6;
            // 
            // CreditCardSaleDlg
            // 
            this.AcceptButton = this.btnProcess;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(850, 857);
            this.Controls.Add(this.tableLayoutPanelForm);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CreditCardSaleDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Credit Card Sale";
            this.grpVAC.ResumeLayout(false);
            this.grpVAC.PerformLayout();
            this.vacPanel.ResumeLayout(false);
            this.vacPanel.PerformLayout();
            this.grpAddress.ResumeLayout(false);
            this.tableAddress.ResumeLayout(false);
            this.tableAddress.PerformLayout();
            this.grpCC.ResumeLayout(false);
            this.grpCC.PerformLayout();
            this.tableCC.ResumeLayout(false);
            this.tableCC.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictSig)).EndInit();
            this.tableSig.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowCCNumber.ResumeLayout(false);
            this.flowCCNumber.PerformLayout();
            this.tableFCPrompts.ResumeLayout(false);
            this.tableFCPrompts.PerformLayout();
            this.panelSwipeBtn.ResumeLayout(false);
            this.panelSwipeBtn.PerformLayout();
            this.mnuAccountLookup.ResumeLayout(false);
            this.tableFCRC.ResumeLayout(false);
            this.tableFCRC.PerformLayout();
            this.tableExpCVV.ResumeLayout(false);
            this.tableExpCVV.PerformLayout();
            this.flowLayoutExp.ResumeLayout(false);
            this.panelPromoCode.ResumeLayout(false);
            this.panelPromoCode.PerformLayout();
            this.tableP3.ResumeLayout(false);
            this.tableP3.PerformLayout();
            this.tbRecurring.ResumeLayout(false);
            this.tbRecurring.PerformLayout();
            this.tbRecurParameters.ResumeLayout(false);
            this.tbRecurParameters.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.grpOrder.ResumeLayout(false);
            this.grpOrder.PerformLayout();
            this.tableOrder.ResumeLayout(false);
            this.tableOrder.PerformLayout();
            this.layoutButtons.ResumeLayout(false);
            this.layoutButtons.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errors)).EndInit();
            this.tableLayoutPanelForm.ResumeLayout(false);
            this.tableLayoutPanelForm.PerformLayout();
            this.flowLayoutPanelLeft.ResumeLayout(false);
            this.flowLayoutPanelLeft.PerformLayout();
            this.GrpTrans.ResumeLayout(false);
            this.GrpTrans.PerformLayout();
            this.tableTransType.ResumeLayout(false);
            this.tableTransType.PerformLayout();
            this.grpID.ResumeLayout(false);
            this.grpID.PerformLayout();
            this.tableID.ResumeLayout(false);
            this.tableID.PerformLayout();
            this.flowLayoutPanelRight.ResumeLayout(false);
            this.flowLayoutPanelRight.PerformLayout();
            this.grpTokenization.ResumeLayout(false);
            this.grpTokenization.PerformLayout();
            this.tableTokenization.ResumeLayout(false);
            this.tableToken.ResumeLayout(false);
            this.tableToken.PerformLayout();
            this.tableTokenize.ResumeLayout(false);
            this.tableTokenize.PerformLayout();
            this.flowTokenizeOpts.ResumeLayout(false);
            this.flowTokenizeOpts.PerformLayout();
            this.grpEbtVAC.ResumeLayout(false);
            this.grpEbtVAC.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.grpGiftCard.ResumeLayout(false);
            this.grpGiftCard.PerformLayout();
            this.mnuGiftCard.ResumeLayout(false);
            this.grpPay.ResumeLayout(false);
            this.grpPay.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.flowLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel3.PerformLayout();
            this.flowVersion.ResumeLayout(false);
            this.flowVersion.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
