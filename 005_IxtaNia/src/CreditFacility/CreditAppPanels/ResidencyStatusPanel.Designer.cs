namespace IxtaNia.CreditFacility.CreditAppPanels
{
    partial class ResidencyStatusPanel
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

        #region Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grpResidencyInfo = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.panelResidentDetails = new System.Windows.Forms.FlowLayoutPanel();
            this.panelResidentStatus = new System.Windows.Forms.FlowLayoutPanel();
            this.lblResidentStatus = new System.Windows.Forms.Label();
            this.panelStatusOptions = new System.Windows.Forms.FlowLayoutPanel();
            this.radioButtonOwn = new System.Windows.Forms.RadioButton();
            this.radioButtonRent = new System.Windows.Forms.RadioButton();
            this.radioButtonOther = new System.Windows.Forms.RadioButton();
            this.panelMonthlyPayment = new System.Windows.Forms.FlowLayoutPanel();
            this.lblMonthlyPayment = new System.Windows.Forms.Label();
            this.flowLayoutMonthlyPayment = new System.Windows.Forms.FlowLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.txtMonthlyHousingCost = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.panelYearsAtResidence = new System.Windows.Forms.FlowLayoutPanel();
            this.lblYearsAtResidence = new System.Windows.Forms.Label();
            this.txtYearsAtAddress = new System.Windows.Forms.MaskedTextBox();
            this.grpPrev = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panelAddressDetails = new System.Windows.Forms.FlowLayoutPanel();
            this.panelCity = new System.Windows.Forms.FlowLayoutPanel();
            this.lblPrevCity = new System.Windows.Forms.Label();
            this.txtPrevCity = new System.Windows.Forms.TextBox();
            this.panelState = new System.Windows.Forms.FlowLayoutPanel();
            this.lblPrevState = new System.Windows.Forms.Label();
            this.cmbPrevState = new System.Windows.Forms.ComboBox();
            this.panelZip = new System.Windows.Forms.FlowLayoutPanel();
            this.lblPrevZip = new System.Windows.Forms.Label();
            this.txtPrevZip = new System.Windows.Forms.MaskedTextBox();
            this.panelAddressLines = new System.Windows.Forms.FlowLayoutPanel();
            this.panelAddress1 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblPrevAddress1 = new System.Windows.Forms.Label();
            this.txtPrevAddr1 = new System.Windows.Forms.TextBox();
            this.panelAddress2 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblPrevAddress2 = new System.Windows.Forms.Label();
            this.txtPrevAddr2 = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.errors = new System.Windows.Forms.ErrorProvider(this.components);
            this.grpResidencyInfo.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.panelResidentDetails.SuspendLayout();
            this.panelResidentStatus.SuspendLayout();
            this.panelStatusOptions.SuspendLayout();
            this.panelMonthlyPayment.SuspendLayout();
            this.flowLayoutMonthlyPayment.SuspendLayout();
            this.panelYearsAtResidence.SuspendLayout();
            this.grpPrev.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panelAddressDetails.SuspendLayout();
            this.panelCity.SuspendLayout();
            this.panelState.SuspendLayout();
            this.panelZip.SuspendLayout();
            this.panelAddressLines.SuspendLayout();
            this.panelAddress1.SuspendLayout();
            this.panelAddress2.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errors)).BeginInit();
            this.SuspendLayout();
            // 
            // grpResidencyInfo
            // 
            this.grpResidencyInfo.AutoSize = true;
            this.grpResidencyInfo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.grpResidencyInfo.Controls.Add(this.tableLayoutPanel3);
            this.grpResidencyInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpResidencyInfo.Location = new System.Drawing.Point(3, 3);
            this.grpResidencyInfo.Name = "grpResidencyInfo";
            this.grpResidencyInfo.Size = new System.Drawing.Size(557, 118);
            this.grpResidencyInfo.TabIndex = 9;
            this.grpResidencyInfo.TabStop = false;
            this.grpResidencyInfo.Text = "Residency Information";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.AutoSize = true;
            this.tableLayoutPanel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.Controls.Add(this.panelResidentDetails, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.panelYearsAtResidence, 0, 1);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.Size = new System.Drawing.Size(551, 99);
            this.tableLayoutPanel3.TabIndex = 17;
            // 
            // panelResidentDetails
            // 
            this.panelResidentDetails.AutoSize = true;
            this.panelResidentDetails.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelResidentDetails.Controls.Add(this.panelResidentStatus);
            this.panelResidentDetails.Controls.Add(this.panelMonthlyPayment);
            this.panelResidentDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelResidentDetails.Location = new System.Drawing.Point(3, 3);
            this.panelResidentDetails.Name = "panelResidentDetails";
            this.panelResidentDetails.Size = new System.Drawing.Size(545, 42);
            this.panelResidentDetails.TabIndex = 15;
            // 
            // panelResidentStatus
            // 
            this.panelResidentStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.panelResidentStatus.AutoSize = true;
            this.panelResidentStatus.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelResidentStatus.Controls.Add(this.lblResidentStatus);
            this.panelResidentStatus.Controls.Add(this.panelStatusOptions);
            this.panelResidentStatus.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelResidentStatus.Location = new System.Drawing.Point(0, 0);
            this.panelResidentStatus.Margin = new System.Windows.Forms.Padding(0);
            this.panelResidentStatus.Name = "panelResidentStatus";
            this.panelResidentStatus.Size = new System.Drawing.Size(164, 42);
            this.panelResidentStatus.TabIndex = 13;
            // 
            // lblResidentStatus
            // 
            this.lblResidentStatus.AutoSize = true;
            this.lblResidentStatus.Location = new System.Drawing.Point(3, 3);
            this.lblResidentStatus.Margin = new System.Windows.Forms.Padding(3, 3, 25, 3);
            this.lblResidentStatus.Name = "lblResidentStatus";
            this.lblResidentStatus.Size = new System.Drawing.Size(91, 13);
            this.lblResidentStatus.TabIndex = 0;
            this.lblResidentStatus.Text = "Residence Status";
            // 
            // panelStatusOptions
            // 
            this.panelStatusOptions.AutoSize = true;
            this.panelStatusOptions.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelStatusOptions.Controls.Add(this.radioButtonOwn);
            this.panelStatusOptions.Controls.Add(this.radioButtonRent);
            this.panelStatusOptions.Controls.Add(this.radioButtonOther);
            this.panelStatusOptions.Location = new System.Drawing.Point(0, 19);
            this.panelStatusOptions.Margin = new System.Windows.Forms.Padding(0);
            this.panelStatusOptions.Name = "panelStatusOptions";
            this.panelStatusOptions.Size = new System.Drawing.Size(164, 23);
            this.panelStatusOptions.TabIndex = 12;
            // 
            // radioButtonOwn
            // 
            this.radioButtonOwn.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radioButtonOwn.AutoSize = true;
            this.radioButtonOwn.Checked = true;
            this.radioButtonOwn.Location = new System.Drawing.Point(3, 3);
            this.radioButtonOwn.Name = "radioButtonOwn";
            this.radioButtonOwn.Size = new System.Drawing.Size(47, 17);
            this.radioButtonOwn.TabIndex = 0;
            this.radioButtonOwn.TabStop = true;
            this.radioButtonOwn.Text = "Own";
            this.radioButtonOwn.UseVisualStyleBackColor = true;
            this.radioButtonOwn.CheckedChanged += new System.EventHandler(this.radioButtonRentStatus_CheckedChanged);
            // 
            // radioButtonRent
            // 
            this.radioButtonRent.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radioButtonRent.AutoSize = true;
            this.radioButtonRent.Location = new System.Drawing.Point(56, 3);
            this.radioButtonRent.Name = "radioButtonRent";
            this.radioButtonRent.Size = new System.Drawing.Size(48, 17);
            this.radioButtonRent.TabIndex = 1;
            this.radioButtonRent.Text = "Rent";
            this.radioButtonRent.UseVisualStyleBackColor = true;
            this.radioButtonRent.CheckedChanged += new System.EventHandler(this.radioButtonRentStatus_CheckedChanged);
            // 
            // radioButtonOther
            // 
            this.radioButtonOther.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radioButtonOther.AutoSize = true;
            this.radioButtonOther.Location = new System.Drawing.Point(110, 3);
            this.radioButtonOther.Name = "radioButtonOther";
            this.radioButtonOther.Size = new System.Drawing.Size(51, 17);
            this.radioButtonOther.TabIndex = 2;
            this.radioButtonOther.Text = "Other";
            this.radioButtonOther.UseVisualStyleBackColor = true;
            this.radioButtonOther.CheckedChanged += new System.EventHandler(this.radioButtonRentStatus_CheckedChanged);
            // 
            // panelMonthlyPayment
            // 
            this.panelMonthlyPayment.AutoSize = true;
            this.panelMonthlyPayment.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelMonthlyPayment.Controls.Add(this.lblMonthlyPayment);
            this.panelMonthlyPayment.Controls.Add(this.flowLayoutMonthlyPayment);
            this.panelMonthlyPayment.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelMonthlyPayment.Location = new System.Drawing.Point(164, 0);
            this.panelMonthlyPayment.Margin = new System.Windows.Forms.Padding(0);
            this.panelMonthlyPayment.Name = "panelMonthlyPayment";
            this.panelMonthlyPayment.Size = new System.Drawing.Size(121, 42);
            this.panelMonthlyPayment.TabIndex = 14;
            this.panelMonthlyPayment.Visible = false;
            // 
            // lblMonthlyPayment
            // 
            this.lblMonthlyPayment.AutoSize = true;
            this.lblMonthlyPayment.Location = new System.Drawing.Point(3, 3);
            this.lblMonthlyPayment.Margin = new System.Windows.Forms.Padding(3);
            this.lblMonthlyPayment.Name = "lblMonthlyPayment";
            this.lblMonthlyPayment.Size = new System.Drawing.Size(88, 13);
            this.lblMonthlyPayment.TabIndex = 9;
            this.lblMonthlyPayment.Text = "Monthly Payment";
            // 
            // flowLayoutMonthlyPayment
            // 
            this.flowLayoutMonthlyPayment.AutoSize = true;
            this.flowLayoutMonthlyPayment.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutMonthlyPayment.Controls.Add(this.label2);
            this.flowLayoutMonthlyPayment.Controls.Add(this.txtMonthlyHousingCost);
            this.flowLayoutMonthlyPayment.Controls.Add(this.label3);
            this.flowLayoutMonthlyPayment.Location = new System.Drawing.Point(3, 19);
            this.flowLayoutMonthlyPayment.Margin = new System.Windows.Forms.Padding(3, 0, 25, 0);
            this.flowLayoutMonthlyPayment.Name = "flowLayoutMonthlyPayment";
            this.flowLayoutMonthlyPayment.Size = new System.Drawing.Size(93, 23);
            this.flowLayoutMonthlyPayment.TabIndex = 10;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(0, 5);
            this.label2.Margin = new System.Windows.Forms.Padding(0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(13, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "$";
            // 
            // txtMonthlyHousingCost
            // 
            this.txtMonthlyHousingCost.Location = new System.Drawing.Point(13, 3);
            this.txtMonthlyHousingCost.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.txtMonthlyHousingCost.MaxLength = 9;
            this.txtMonthlyHousingCost.Name = "txtMonthlyHousingCost";
            this.txtMonthlyHousingCost.Size = new System.Drawing.Size(58, 20);
            this.txtMonthlyHousingCost.TabIndex = 0;
            this.txtMonthlyHousingCost.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(71, 5);
            this.label3.Margin = new System.Windows.Forms.Padding(0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(22, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = ".00";
            // 
            // panelYearsAtResidence
            // 
            this.panelYearsAtResidence.AutoSize = true;
            this.panelYearsAtResidence.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelYearsAtResidence.Controls.Add(this.lblYearsAtResidence);
            this.panelYearsAtResidence.Controls.Add(this.txtYearsAtAddress);
            this.panelYearsAtResidence.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelYearsAtResidence.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelYearsAtResidence.Location = new System.Drawing.Point(3, 51);
            this.panelYearsAtResidence.Name = "panelYearsAtResidence";
            this.panelYearsAtResidence.Size = new System.Drawing.Size(545, 45);
            this.panelYearsAtResidence.TabIndex = 16;
            // 
            // lblYearsAtResidence
            // 
            this.lblYearsAtResidence.AutoSize = true;
            this.lblYearsAtResidence.Location = new System.Drawing.Point(3, 3);
            this.lblYearsAtResidence.Margin = new System.Windows.Forms.Padding(3);
            this.lblYearsAtResidence.Name = "lblYearsAtResidence";
            this.lblYearsAtResidence.Size = new System.Drawing.Size(100, 13);
            this.lblYearsAtResidence.TabIndex = 8;
            this.lblYearsAtResidence.Text = "Years at Residence";
            // 
            // txtYearsAtAddress
            // 
            this.txtYearsAtAddress.AccessibleName = "Years at Address";
            this.txtYearsAtAddress.AllowPromptAsInput = false;
            this.txtYearsAtAddress.CutCopyMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.txtYearsAtAddress.HidePromptOnLeave = true;
            this.txtYearsAtAddress.Location = new System.Drawing.Point(3, 22);
            this.txtYearsAtAddress.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
            this.txtYearsAtAddress.Mask = "00";
            this.txtYearsAtAddress.Name = "txtYearsAtAddress";
            this.txtYearsAtAddress.PromptChar = ' ';
            this.txtYearsAtAddress.RejectInputOnFirstFailure = true;
            this.txtYearsAtAddress.Size = new System.Drawing.Size(32, 20);
            this.txtYearsAtAddress.TabIndex = 8;
            this.txtYearsAtAddress.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.txtYearsAtAddress.TextChanged += new System.EventHandler(this.txtYearsAtAddress_Changed);
            // 
            // grpPrev
            // 
            this.grpPrev.AutoSize = true;
            this.grpPrev.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.grpPrev.Controls.Add(this.tableLayoutPanel1);
            this.grpPrev.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpPrev.Location = new System.Drawing.Point(3, 127);
            this.grpPrev.Name = "grpPrev";
            this.grpPrev.Size = new System.Drawing.Size(557, 122);
            this.grpPrev.TabIndex = 10;
            this.grpPrev.TabStop = false;
            this.grpPrev.Text = "Previous Address";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.panelAddressDetails, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panelAddressLines, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(551, 103);
            this.tableLayoutPanel1.TabIndex = 4;
            // 
            // panelAddressDetails
            // 
            this.panelAddressDetails.AutoSize = true;
            this.panelAddressDetails.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelAddressDetails.Controls.Add(this.panelCity);
            this.panelAddressDetails.Controls.Add(this.panelState);
            this.panelAddressDetails.Controls.Add(this.panelZip);
            this.panelAddressDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelAddressDetails.Location = new System.Drawing.Point(3, 54);
            this.panelAddressDetails.Name = "panelAddressDetails";
            this.panelAddressDetails.Size = new System.Drawing.Size(545, 46);
            this.panelAddressDetails.TabIndex = 18;
            // 
            // panelCity
            // 
            this.panelCity.AutoSize = true;
            this.panelCity.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelCity.Controls.Add(this.lblPrevCity);
            this.panelCity.Controls.Add(this.txtPrevCity);
            this.panelCity.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelCity.Location = new System.Drawing.Point(0, 0);
            this.panelCity.Margin = new System.Windows.Forms.Padding(0);
            this.panelCity.Name = "panelCity";
            this.panelCity.Size = new System.Drawing.Size(160, 45);
            this.panelCity.TabIndex = 15;
            // 
            // lblPrevCity
            // 
            this.lblPrevCity.AutoSize = true;
            this.lblPrevCity.Location = new System.Drawing.Point(3, 3);
            this.lblPrevCity.Margin = new System.Windows.Forms.Padding(3);
            this.lblPrevCity.Name = "lblPrevCity";
            this.lblPrevCity.Size = new System.Drawing.Size(24, 13);
            this.lblPrevCity.TabIndex = 2;
            this.lblPrevCity.Text = "City";
            // 
            // txtPrevCity
            // 
            this.txtPrevCity.Location = new System.Drawing.Point(3, 22);
            this.txtPrevCity.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
            this.txtPrevCity.MaxLength = 32;
            this.txtPrevCity.Name = "txtPrevCity";
            this.txtPrevCity.Size = new System.Drawing.Size(142, 20);
            this.txtPrevCity.TabIndex = 0;
            // 
            // panelState
            // 
            this.panelState.AutoSize = true;
            this.panelState.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelState.Controls.Add(this.lblPrevState);
            this.panelState.Controls.Add(this.cmbPrevState);
            this.panelState.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelState.Location = new System.Drawing.Point(160, 0);
            this.panelState.Margin = new System.Windows.Forms.Padding(0);
            this.panelState.Name = "panelState";
            this.panelState.Size = new System.Drawing.Size(126, 46);
            this.panelState.TabIndex = 16;
            // 
            // lblPrevState
            // 
            this.lblPrevState.AutoSize = true;
            this.lblPrevState.Location = new System.Drawing.Point(3, 3);
            this.lblPrevState.Margin = new System.Windows.Forms.Padding(3);
            this.lblPrevState.Name = "lblPrevState";
            this.lblPrevState.Size = new System.Drawing.Size(35, 13);
            this.lblPrevState.TabIndex = 4;
            this.lblPrevState.Text = "State:";
            // 
            // cmbPrevState
            // 
            this.cmbPrevState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPrevState.FormattingEnabled = true;
            this.cmbPrevState.Location = new System.Drawing.Point(3, 22);
            this.cmbPrevState.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
            this.cmbPrevState.Name = "cmbPrevState";
            this.cmbPrevState.Size = new System.Drawing.Size(108, 21);
            this.cmbPrevState.TabIndex = 0;
            // 
            // panelZip
            // 
            this.panelZip.AutoSize = true;
            this.panelZip.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelZip.Controls.Add(this.lblPrevZip);
            this.panelZip.Controls.Add(this.txtPrevZip);
            this.panelZip.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelZip.Location = new System.Drawing.Point(286, 0);
            this.panelZip.Margin = new System.Windows.Forms.Padding(0);
            this.panelZip.Name = "panelZip";
            this.panelZip.Size = new System.Drawing.Size(62, 45);
            this.panelZip.TabIndex = 17;
            // 
            // lblPrevZip
            // 
            this.lblPrevZip.AutoSize = true;
            this.lblPrevZip.Location = new System.Drawing.Point(3, 3);
            this.lblPrevZip.Margin = new System.Windows.Forms.Padding(3);
            this.lblPrevZip.Name = "lblPrevZip";
            this.lblPrevZip.Size = new System.Drawing.Size(25, 13);
            this.lblPrevZip.TabIndex = 6;
            this.lblPrevZip.Text = "Zip:";
            // 
            // txtPrevZip
            // 
            this.txtPrevZip.Location = new System.Drawing.Point(3, 22);
            this.txtPrevZip.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
            this.txtPrevZip.Mask = "00000";
            this.txtPrevZip.Name = "txtPrevZip";
            this.txtPrevZip.Size = new System.Drawing.Size(44, 20);
            this.txtPrevZip.TabIndex = 0;
            this.txtPrevZip.ValidatingType = typeof(int);
            // 
            // panelAddressLines
            // 
            this.panelAddressLines.AutoSize = true;
            this.panelAddressLines.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelAddressLines.Controls.Add(this.panelAddress1);
            this.panelAddressLines.Controls.Add(this.panelAddress2);
            this.panelAddressLines.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelAddressLines.Location = new System.Drawing.Point(3, 3);
            this.panelAddressLines.Name = "panelAddressLines";
            this.panelAddressLines.Size = new System.Drawing.Size(545, 45);
            this.panelAddressLines.TabIndex = 14;
            // 
            // panelAddress1
            // 
            this.panelAddress1.AutoSize = true;
            this.panelAddress1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelAddress1.Controls.Add(this.lblPrevAddress1);
            this.panelAddress1.Controls.Add(this.txtPrevAddr1);
            this.panelAddress1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelAddress1.Location = new System.Drawing.Point(0, 0);
            this.panelAddress1.Margin = new System.Windows.Forms.Padding(0);
            this.panelAddress1.Name = "panelAddress1";
            this.panelAddress1.Size = new System.Drawing.Size(310, 45);
            this.panelAddress1.TabIndex = 12;
            // 
            // lblPrevAddress1
            // 
            this.lblPrevAddress1.AutoSize = true;
            this.lblPrevAddress1.Location = new System.Drawing.Point(3, 3);
            this.lblPrevAddress1.Margin = new System.Windows.Forms.Padding(3);
            this.lblPrevAddress1.Name = "lblPrevAddress1";
            this.lblPrevAddress1.Size = new System.Drawing.Size(39, 13);
            this.lblPrevAddress1.TabIndex = 0;
            this.lblPrevAddress1.Text = "Adress";
            // 
            // txtPrevAddr1
            // 
            this.txtPrevAddr1.Location = new System.Drawing.Point(3, 22);
            this.txtPrevAddr1.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
            this.txtPrevAddr1.MaxLength = 64;
            this.txtPrevAddr1.Name = "txtPrevAddr1";
            this.txtPrevAddr1.Size = new System.Drawing.Size(292, 20);
            this.txtPrevAddr1.TabIndex = 0;
            // 
            // panelAddress2
            // 
            this.panelAddress2.AutoSize = true;
            this.panelAddress2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelAddress2.Controls.Add(this.lblPrevAddress2);
            this.panelAddress2.Controls.Add(this.txtPrevAddr2);
            this.panelAddress2.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelAddress2.Location = new System.Drawing.Point(310, 0);
            this.panelAddress2.Margin = new System.Windows.Forms.Padding(0);
            this.panelAddress2.Name = "panelAddress2";
            this.panelAddress2.Size = new System.Drawing.Size(232, 45);
            this.panelAddress2.TabIndex = 13;
            // 
            // lblPrevAddress2
            // 
            this.lblPrevAddress2.AutoSize = true;
            this.lblPrevAddress2.Location = new System.Drawing.Point(3, 3);
            this.lblPrevAddress2.Margin = new System.Windows.Forms.Padding(3);
            this.lblPrevAddress2.Name = "lblPrevAddress2";
            this.lblPrevAddress2.Size = new System.Drawing.Size(68, 13);
            this.lblPrevAddress2.TabIndex = 5;
            this.lblPrevAddress2.Text = "Apt / Suite #";
            // 
            // txtPrevAddr2
            // 
            this.txtPrevAddr2.Location = new System.Drawing.Point(3, 22);
            this.txtPrevAddr2.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
            this.txtPrevAddr2.MaxLength = 64;
            this.txtPrevAddr2.Name = "txtPrevAddr2";
            this.txtPrevAddr2.Size = new System.Drawing.Size(214, 20);
            this.txtPrevAddr2.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.Controls.Add(this.grpResidencyInfo, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.grpPrev, 0, 1);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.MinimumSize = new System.Drawing.Size(563, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(563, 252);
            this.tableLayoutPanel2.TabIndex = 11;
            // 
            // errors
            // 
            this.errors.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errors.ContainerControl = this;
            // 
            // ResidencyStatusPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel2);
            this.Name = "ResidencyStatusPanel";
            this.Size = new System.Drawing.Size(566, 266);
            this.grpResidencyInfo.ResumeLayout(false);
            this.grpResidencyInfo.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.panelResidentDetails.ResumeLayout(false);
            this.panelResidentDetails.PerformLayout();
            this.panelResidentStatus.ResumeLayout(false);
            this.panelResidentStatus.PerformLayout();
            this.panelStatusOptions.ResumeLayout(false);
            this.panelStatusOptions.PerformLayout();
            this.panelMonthlyPayment.ResumeLayout(false);
            this.panelMonthlyPayment.PerformLayout();
            this.flowLayoutMonthlyPayment.ResumeLayout(false);
            this.flowLayoutMonthlyPayment.PerformLayout();
            this.panelYearsAtResidence.ResumeLayout(false);
            this.panelYearsAtResidence.PerformLayout();
            this.grpPrev.ResumeLayout(false);
            this.grpPrev.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panelAddressDetails.ResumeLayout(false);
            this.panelAddressDetails.PerformLayout();
            this.panelCity.ResumeLayout(false);
            this.panelCity.PerformLayout();
            this.panelState.ResumeLayout(false);
            this.panelState.PerformLayout();
            this.panelZip.ResumeLayout(false);
            this.panelZip.PerformLayout();
            this.panelAddressLines.ResumeLayout(false);
            this.panelAddressLines.PerformLayout();
            this.panelAddress1.ResumeLayout(false);
            this.panelAddress1.PerformLayout();
            this.panelAddress2.ResumeLayout(false);
            this.panelAddress2.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errors)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox grpResidencyInfo;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutMonthlyPayment;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtMonthlyHousingCost;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.MaskedTextBox txtYearsAtAddress;
        private System.Windows.Forms.Label lblYearsAtResidence;
        private System.Windows.Forms.Label lblResidentStatus;
        private System.Windows.Forms.RadioButton radioButtonRent;
        private System.Windows.Forms.RadioButton radioButtonOwn;
        private System.Windows.Forms.RadioButton radioButtonOther;
        private System.Windows.Forms.Label lblMonthlyPayment;
        private System.Windows.Forms.GroupBox grpPrev;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.MaskedTextBox txtPrevZip;
        private System.Windows.Forms.Label lblPrevAddress1;
        private System.Windows.Forms.Label lblPrevZip;
        private System.Windows.Forms.TextBox txtPrevAddr1;
        private System.Windows.Forms.ComboBox cmbPrevState;
        private System.Windows.Forms.Label lblPrevState;
        private System.Windows.Forms.TextBox txtPrevCity;
        private System.Windows.Forms.Label lblPrevCity;
        private System.Windows.Forms.Label lblPrevAddress2;
        private System.Windows.Forms.TextBox txtPrevAddr2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.ErrorProvider errors;
        private System.Windows.Forms.FlowLayoutPanel panelAddress1;
        private System.Windows.Forms.FlowLayoutPanel panelAddress2;
        private System.Windows.Forms.FlowLayoutPanel panelAddressLines;
        private System.Windows.Forms.FlowLayoutPanel panelCity;
        private System.Windows.Forms.FlowLayoutPanel panelState;
        private System.Windows.Forms.FlowLayoutPanel panelZip;
        private System.Windows.Forms.FlowLayoutPanel panelAddressDetails;
        private System.Windows.Forms.FlowLayoutPanel panelStatusOptions;
        private System.Windows.Forms.FlowLayoutPanel panelResidentStatus;
        private System.Windows.Forms.FlowLayoutPanel panelMonthlyPayment;
        private System.Windows.Forms.FlowLayoutPanel panelResidentDetails;
        private System.Windows.Forms.FlowLayoutPanel panelYearsAtResidence;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
    }
}
