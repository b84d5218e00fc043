namespace IxtaNia.CreditFacility.CreditAppPanels
{
    internal partial class IdPanel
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
            this.txtDLExp = new SensitiveMaskedTextBox();
            this.lblDlState = new System.Windows.Forms.Label();
            this.cmbDLState = new System.Windows.Forms.ComboBox();
            this.lblDlExp = new System.Windows.Forms.Label();
            this.cmbIdType = new System.Windows.Forms.ComboBox();
            this.lblDlNumber = new System.Windows.Forms.Label();
            this.txtDLNum = new SensitiveMaskedTextBox();
            this.lblPrimaryId = new System.Windows.Forms.Label();
            this.txtDOB = new System.Windows.Forms.MaskedTextBox();
            this.lblDob = new System.Windows.Forms.Label();
            this.lblSSN = new System.Windows.Forms.Label();
            this.txtSSN = new System.Windows.Forms.MaskedTextBox();
            this.grpPrimary = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panelPrimaryIdInfo = new System.Windows.Forms.FlowLayoutPanel();
            this.panelDOB = new System.Windows.Forms.FlowLayoutPanel();
            this.panelSSN = new System.Windows.Forms.FlowLayoutPanel();
            this.panelPrimaryIdDetails = new System.Windows.Forms.FlowLayoutPanel();
            this.panelPrimaryIdState = new System.Windows.Forms.FlowLayoutPanel();
            this.panelPrimaryIdExp = new System.Windows.Forms.FlowLayoutPanel();
            this.panelPrimaryIdTypes = new System.Windows.Forms.FlowLayoutPanel();
            this.panelPrimaryIdType = new System.Windows.Forms.FlowLayoutPanel();
            this.panelPrimaryIdNumber = new System.Windows.Forms.FlowLayoutPanel();
            this.errors = new System.Windows.Forms.ErrorProvider(this.components);
            this.grpSecondary = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.panelSecondaryIdTypes = new System.Windows.Forms.FlowLayoutPanel();
            this.panelSecondaryIdType = new System.Windows.Forms.FlowLayoutPanel();
            this.lblSecondaryId = new System.Windows.Forms.Label();
            this.cmbSecondaryIdType = new System.Windows.Forms.ComboBox();
            this.panelSecondaryIdIssuer = new System.Windows.Forms.FlowLayoutPanel();
            this.lblSecondaryIdIssuer = new System.Windows.Forms.Label();
            this.txtSecondaryIdIssuer = new System.Windows.Forms.TextBox();
            this.panelSecondaryIdDetails = new System.Windows.Forms.FlowLayoutPanel();
            this.panelSecondaryExp = new System.Windows.Forms.FlowLayoutPanel();
            this.lblSecondaryExp = new System.Windows.Forms.Label();
            this.txtSecondaryExp = new SensitiveMaskedTextBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.grpPrimary.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panelPrimaryIdInfo.SuspendLayout();
            this.panelDOB.SuspendLayout();
            this.panelSSN.SuspendLayout();
            this.panelPrimaryIdDetails.SuspendLayout();
            this.panelPrimaryIdState.SuspendLayout();
            this.panelPrimaryIdExp.SuspendLayout();
            this.panelPrimaryIdTypes.SuspendLayout();
            this.panelPrimaryIdType.SuspendLayout();
            this.panelPrimaryIdNumber.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errors)).BeginInit();
            this.grpSecondary.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panelSecondaryIdTypes.SuspendLayout();
            this.panelSecondaryIdType.SuspendLayout();
            this.panelSecondaryIdIssuer.SuspendLayout();
            this.panelSecondaryIdDetails.SuspendLayout();
            this.panelSecondaryExp.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtDLExp
            // 
            this.txtDLExp.Location = new System.Drawing.Point(3, 22);
            this.txtDLExp.Margin = new System.Windows.Forms.Padding(3, 3, 25, 3);
            this.txtDLExp.Mask = "00/00/0000";
            this.txtDLExp.Name = "txtDLExp";
            this.txtDLExp.Size = new System.Drawing.Size(72, 20);
            this.txtDLExp.TabIndex = 1;
            this.txtDLExp.ValidatingType = typeof(System.DateTime);
            // 
            // lblDlState
            // 
            this.lblDlState.AutoSize = true;
            this.lblDlState.Location = new System.Drawing.Point(3, 3);
            this.lblDlState.Margin = new System.Windows.Forms.Padding(3);
            this.lblDlState.Name = "lblDlState";
            this.lblDlState.Size = new System.Drawing.Size(32, 13);
            this.lblDlState.TabIndex = 1;
            this.lblDlState.Text = "State";
            // 
            // cmbDLState
            // 
            this.cmbDLState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDLState.FormattingEnabled = true;
            this.cmbDLState.Location = new System.Drawing.Point(3, 22);
            this.cmbDLState.Margin = new System.Windows.Forms.Padding(3, 3, 25, 3);
            this.cmbDLState.Name = "cmbDLState";
            this.cmbDLState.Size = new System.Drawing.Size(108, 21);
            this.cmbDLState.TabIndex = 0;
            // 
            // lblDlExp
            // 
            this.lblDlExp.AutoSize = true;
            this.lblDlExp.Location = new System.Drawing.Point(3, 3);
            this.lblDlExp.Margin = new System.Windows.Forms.Padding(3);
            this.lblDlExp.Name = "lblDlExp";
            this.lblDlExp.Size = new System.Drawing.Size(25, 13);
            this.lblDlExp.TabIndex = 1;
            this.lblDlExp.Text = "Exp";
            // 
            // cmbIdType
            // 
            this.cmbIdType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIdType.FormattingEnabled = true;
            this.cmbIdType.Location = new System.Drawing.Point(3, 22);
            this.cmbIdType.Margin = new System.Windows.Forms.Padding(3, 3, 25, 3);
            this.cmbIdType.Name = "cmbIdType";
            this.cmbIdType.Size = new System.Drawing.Size(154, 21);
            this.cmbIdType.TabIndex = 0;
            // 
            // lblDlNumber
            // 
            this.lblDlNumber.AutoSize = true;
            this.lblDlNumber.Location = new System.Drawing.Point(3, 3);
            this.lblDlNumber.Margin = new System.Windows.Forms.Padding(3);
            this.lblDlNumber.Name = "lblDlNumber";
            this.lblDlNumber.Size = new System.Drawing.Size(61, 13);
            this.lblDlNumber.TabIndex = 1;
            this.lblDlNumber.Text = "DL Number";
            // 
            // txtDLNum
            // 
            this.txtDLNum.Location = new System.Drawing.Point(3, 22);
            this.txtDLNum.Margin = new System.Windows.Forms.Padding(3, 3, 25, 3);
            this.txtDLNum.MaxLength = 32;
            this.txtDLNum.Name = "txtDLNum";
            this.txtDLNum.Size = new System.Drawing.Size(100, 20);
            this.txtDLNum.TabIndex = 1;
            // 
            // lblPrimaryId
            // 
            this.lblPrimaryId.AutoSize = true;
            this.lblPrimaryId.Location = new System.Drawing.Point(3, 3);
            this.lblPrimaryId.Margin = new System.Windows.Forms.Padding(3);
            this.lblPrimaryId.Name = "lblPrimaryId";
            this.lblPrimaryId.Size = new System.Drawing.Size(55, 13);
            this.lblPrimaryId.TabIndex = 7;
            this.lblPrimaryId.Text = "Primary ID";
            // 
            // txtDOB
            // 
            this.txtDOB.AccessibleName = "DOB";
            this.txtDOB.Location = new System.Drawing.Point(3, 22);
            this.txtDOB.Margin = new System.Windows.Forms.Padding(3, 3, 25, 3);
            this.txtDOB.Mask = "00/00/0000";
            this.txtDOB.Name = "txtDOB";
            this.txtDOB.Size = new System.Drawing.Size(72, 20);
            this.txtDOB.TabIndex = 0;
            this.txtDOB.ValidatingType = typeof(System.DateTime);
            // 
            // lblDob
            // 
            this.lblDob.AutoSize = true;
            this.lblDob.Location = new System.Drawing.Point(3, 3);
            this.lblDob.Margin = new System.Windows.Forms.Padding(3);
            this.lblDob.Name = "lblDob";
            this.lblDob.Size = new System.Drawing.Size(30, 13);
            this.lblDob.TabIndex = 0;
            this.lblDob.Text = "DOB";
            // 
            // lblSSN
            // 
            this.lblSSN.AutoSize = true;
            this.lblSSN.Location = new System.Drawing.Point(3, 3);
            this.lblSSN.Margin = new System.Windows.Forms.Padding(3);
            this.lblSSN.Name = "lblSSN";
            this.lblSSN.Size = new System.Drawing.Size(29, 13);
            this.lblSSN.TabIndex = 1;
            this.lblSSN.Text = "SSN";
            // 
            // txtSSN
            // 
            this.txtSSN.AccessibleName = "SSN";
            this.txtSSN.Location = new System.Drawing.Point(3, 22);
            this.txtSSN.Margin = new System.Windows.Forms.Padding(3, 3, 25, 3);
            this.txtSSN.Mask = "000-00-0000";
            this.txtSSN.Name = "txtSSN";
            this.txtSSN.Size = new System.Drawing.Size(72, 20);
            this.txtSSN.TabIndex = 1;
            this.txtSSN.UseSystemPasswordChar = false;
            this.txtSSN.PasswordChar = '•';
            this.txtSSN.Tag = "S";
            // 
            // grpPrimary
            // 
            this.grpPrimary.AutoSize = true;
            this.grpPrimary.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.grpPrimary.Controls.Add(this.tableLayoutPanel1);
            this.grpPrimary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpPrimary.Location = new System.Drawing.Point(3, 3);
            this.grpPrimary.Name = "grpPrimary";
            this.grpPrimary.Size = new System.Drawing.Size(557, 174);
            this.grpPrimary.TabIndex = 1;
            this.grpPrimary.TabStop = false;
            this.grpPrimary.Text = "Primary";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.panelPrimaryIdInfo, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panelPrimaryIdDetails, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.panelPrimaryIdTypes, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(551, 155);
            this.tableLayoutPanel1.TabIndex = 13;
            // 
            // panelPrimaryIdInfo
            // 
            this.panelPrimaryIdInfo.AutoSize = true;
            this.panelPrimaryIdInfo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelPrimaryIdInfo.Controls.Add(this.panelDOB);
            this.panelPrimaryIdInfo.Controls.Add(this.panelSSN);
            this.panelPrimaryIdInfo.Location = new System.Drawing.Point(3, 3);
            this.panelPrimaryIdInfo.Name = "panelPrimaryIdInfo";
            this.panelPrimaryIdInfo.Size = new System.Drawing.Size(200, 45);
            this.panelPrimaryIdInfo.TabIndex = 6;
            // 
            // panelDOB
            // 
            this.panelDOB.AutoSize = true;
            this.panelDOB.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelDOB.Controls.Add(this.lblDob);
            this.panelDOB.Controls.Add(this.txtDOB);
            this.panelDOB.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelDOB.Location = new System.Drawing.Point(0, 0);
            this.panelDOB.Margin = new System.Windows.Forms.Padding(0);
            this.panelDOB.Name = "panelDOB";
            this.panelDOB.Size = new System.Drawing.Size(100, 45);
            this.panelDOB.TabIndex = 4;
            // 
            // panelSSN
            // 
            this.panelSSN.AutoSize = true;
            this.panelSSN.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelSSN.Controls.Add(this.lblSSN);
            this.panelSSN.Controls.Add(this.txtSSN);
            this.panelSSN.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelSSN.Location = new System.Drawing.Point(100, 0);
            this.panelSSN.Margin = new System.Windows.Forms.Padding(0);
            this.panelSSN.Name = "panelSSN";
            this.panelSSN.Size = new System.Drawing.Size(100, 45);
            this.panelSSN.TabIndex = 5;
            // 
            // panelPrimaryIdDetails
            // 
            this.panelPrimaryIdDetails.AutoSize = true;
            this.panelPrimaryIdDetails.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelPrimaryIdDetails.Controls.Add(this.panelPrimaryIdState);
            this.panelPrimaryIdDetails.Controls.Add(this.panelPrimaryIdExp);
            this.panelPrimaryIdDetails.Location = new System.Drawing.Point(3, 106);
            this.panelPrimaryIdDetails.Name = "panelPrimaryIdDetails";
            this.panelPrimaryIdDetails.Size = new System.Drawing.Size(236, 46);
            this.panelPrimaryIdDetails.TabIndex = 12;
            // 
            // panelPrimaryIdState
            // 
            this.panelPrimaryIdState.AutoSize = true;
            this.panelPrimaryIdState.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelPrimaryIdState.Controls.Add(this.lblDlState);
            this.panelPrimaryIdState.Controls.Add(this.cmbDLState);
            this.panelPrimaryIdState.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelPrimaryIdState.Location = new System.Drawing.Point(0, 0);
            this.panelPrimaryIdState.Margin = new System.Windows.Forms.Padding(0);
            this.panelPrimaryIdState.Name = "panelPrimaryIdState";
            this.panelPrimaryIdState.Size = new System.Drawing.Size(136, 46);
            this.panelPrimaryIdState.TabIndex = 10;
            // 
            // panelPrimaryIdExp
            // 
            this.panelPrimaryIdExp.AutoSize = true;
            this.panelPrimaryIdExp.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelPrimaryIdExp.Controls.Add(this.lblDlExp);
            this.panelPrimaryIdExp.Controls.Add(this.txtDLExp);
            this.panelPrimaryIdExp.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelPrimaryIdExp.Location = new System.Drawing.Point(136, 0);
            this.panelPrimaryIdExp.Margin = new System.Windows.Forms.Padding(0);
            this.panelPrimaryIdExp.Name = "panelPrimaryIdExp";
            this.panelPrimaryIdExp.Size = new System.Drawing.Size(100, 45);
            this.panelPrimaryIdExp.TabIndex = 11;
            // 
            // panelPrimaryIdTypes
            // 
            this.panelPrimaryIdTypes.AutoSize = true;
            this.panelPrimaryIdTypes.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelPrimaryIdTypes.Controls.Add(this.panelPrimaryIdType);
            this.panelPrimaryIdTypes.Controls.Add(this.panelPrimaryIdNumber);
            this.panelPrimaryIdTypes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPrimaryIdTypes.Location = new System.Drawing.Point(3, 54);
            this.panelPrimaryIdTypes.Name = "panelPrimaryIdTypes";
            this.panelPrimaryIdTypes.Size = new System.Drawing.Size(545, 46);
            this.panelPrimaryIdTypes.TabIndex = 9;
            // 
            // panelPrimaryIdType
            // 
            this.panelPrimaryIdType.AutoSize = true;
            this.panelPrimaryIdType.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelPrimaryIdType.Controls.Add(this.lblPrimaryId);
            this.panelPrimaryIdType.Controls.Add(this.cmbIdType);
            this.panelPrimaryIdType.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelPrimaryIdType.Location = new System.Drawing.Point(0, 0);
            this.panelPrimaryIdType.Margin = new System.Windows.Forms.Padding(0);
            this.panelPrimaryIdType.Name = "panelPrimaryIdType";
            this.panelPrimaryIdType.Size = new System.Drawing.Size(182, 46);
            this.panelPrimaryIdType.TabIndex = 7;
            // 
            // panelPrimaryIdNumber
            // 
            this.panelPrimaryIdNumber.AutoSize = true;
            this.panelPrimaryIdNumber.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelPrimaryIdNumber.Controls.Add(this.lblDlNumber);
            this.panelPrimaryIdNumber.Controls.Add(this.txtDLNum);
            this.panelPrimaryIdNumber.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelPrimaryIdNumber.Location = new System.Drawing.Point(182, 0);
            this.panelPrimaryIdNumber.Margin = new System.Windows.Forms.Padding(0);
            this.panelPrimaryIdNumber.Name = "panelPrimaryIdNumber";
            this.panelPrimaryIdNumber.Size = new System.Drawing.Size(128, 45);
            this.panelPrimaryIdNumber.TabIndex = 8;
            // 
            // errors
            // 
            this.errors.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errors.ContainerControl = this;
            // 
            // grpSecondary
            // 
            this.grpSecondary.AutoSize = true;
            this.grpSecondary.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.grpSecondary.Controls.Add(this.tableLayoutPanel2);
            this.grpSecondary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpSecondary.Location = new System.Drawing.Point(3, 183);
            this.grpSecondary.Name = "grpSecondary";
            this.grpSecondary.Size = new System.Drawing.Size(557, 122);
            this.grpSecondary.TabIndex = 2;
            this.grpSecondary.TabStop = false;
            this.grpSecondary.Text = "Secondary";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.Controls.Add(this.panelSecondaryIdTypes, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.panelSecondaryIdDetails, 0, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(551, 103);
            this.tableLayoutPanel2.TabIndex = 9;
            // 
            // panelSecondaryIdTypes
            // 
            this.panelSecondaryIdTypes.AutoSize = true;
            this.panelSecondaryIdTypes.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelSecondaryIdTypes.Controls.Add(this.panelSecondaryIdType);
            this.panelSecondaryIdTypes.Controls.Add(this.panelSecondaryIdIssuer);
            this.panelSecondaryIdTypes.Location = new System.Drawing.Point(3, 3);
            this.panelSecondaryIdTypes.Name = "panelSecondaryIdTypes";
            this.panelSecondaryIdTypes.Size = new System.Drawing.Size(423, 46);
            this.panelSecondaryIdTypes.TabIndex = 6;
            // 
            // panelSecondaryIdType
            // 
            this.panelSecondaryIdType.AutoSize = true;
            this.panelSecondaryIdType.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelSecondaryIdType.Controls.Add(this.lblSecondaryId);
            this.panelSecondaryIdType.Controls.Add(this.cmbSecondaryIdType);
            this.panelSecondaryIdType.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelSecondaryIdType.Location = new System.Drawing.Point(0, 0);
            this.panelSecondaryIdType.Margin = new System.Windows.Forms.Padding(0);
            this.panelSecondaryIdType.Name = "panelSecondaryIdType";
            this.panelSecondaryIdType.Size = new System.Drawing.Size(182, 46);
            this.panelSecondaryIdType.TabIndex = 4;
            // 
            // lblSecondaryId
            // 
            this.lblSecondaryId.AutoSize = true;
            this.lblSecondaryId.Location = new System.Drawing.Point(3, 3);
            this.lblSecondaryId.Margin = new System.Windows.Forms.Padding(3);
            this.lblSecondaryId.Name = "lblSecondaryId";
            this.lblSecondaryId.Size = new System.Drawing.Size(72, 13);
            this.lblSecondaryId.TabIndex = 0;
            this.lblSecondaryId.Text = "Secondary ID";
            // 
            // cmbSecondaryIdType
            // 
            this.cmbSecondaryIdType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSecondaryIdType.FormattingEnabled = true;
            this.cmbSecondaryIdType.Location = new System.Drawing.Point(3, 22);
            this.cmbSecondaryIdType.Margin = new System.Windows.Forms.Padding(3, 3, 25, 3);
            this.cmbSecondaryIdType.Name = "cmbSecondaryIdType";
            this.cmbSecondaryIdType.Size = new System.Drawing.Size(154, 21);
            this.cmbSecondaryIdType.TabIndex = 0;
            // 
            // panelSecondaryIdIssuer
            // 
            this.panelSecondaryIdIssuer.AutoSize = true;
            this.panelSecondaryIdIssuer.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelSecondaryIdIssuer.Controls.Add(this.lblSecondaryIdIssuer);
            this.panelSecondaryIdIssuer.Controls.Add(this.txtSecondaryIdIssuer);
            this.panelSecondaryIdIssuer.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelSecondaryIdIssuer.Location = new System.Drawing.Point(182, 0);
            this.panelSecondaryIdIssuer.Margin = new System.Windows.Forms.Padding(0);
            this.panelSecondaryIdIssuer.Name = "panelSecondaryIdIssuer";
            this.panelSecondaryIdIssuer.Size = new System.Drawing.Size(241, 45);
            this.panelSecondaryIdIssuer.TabIndex = 5;
            // 
            // lblSecondaryIdIssuer
            // 
            this.lblSecondaryIdIssuer.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSecondaryIdIssuer.AutoSize = true;
            this.lblSecondaryIdIssuer.Location = new System.Drawing.Point(3, 3);
            this.lblSecondaryIdIssuer.Margin = new System.Windows.Forms.Padding(3);
            this.lblSecondaryIdIssuer.Name = "lblSecondaryIdIssuer";
            this.lblSecondaryIdIssuer.Size = new System.Drawing.Size(38, 13);
            this.lblSecondaryIdIssuer.TabIndex = 12;
            this.lblSecondaryIdIssuer.Text = "Issuer:";
            // 
            // txtSecondaryIdIssuer
            // 
            this.txtSecondaryIdIssuer.Location = new System.Drawing.Point(3, 22);
            this.txtSecondaryIdIssuer.Margin = new System.Windows.Forms.Padding(3, 3, 25, 3);
            this.txtSecondaryIdIssuer.MaxLength = 32;
            this.txtSecondaryIdIssuer.Name = "txtSecondaryIdIssuer";
            this.txtSecondaryIdIssuer.Size = new System.Drawing.Size(213, 20);
            this.txtSecondaryIdIssuer.TabIndex = 1;
            // 
            // panelSecondaryIdDetails
            // 
            this.panelSecondaryIdDetails.AutoSize = true;
            this.panelSecondaryIdDetails.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelSecondaryIdDetails.Controls.Add(this.panelSecondaryExp);
            this.panelSecondaryIdDetails.Location = new System.Drawing.Point(3, 55);
            this.panelSecondaryIdDetails.Name = "panelSecondaryIdDetails";
            this.panelSecondaryIdDetails.Size = new System.Drawing.Size(68, 45);
            this.panelSecondaryIdDetails.TabIndex = 8;
            // 
            // panelSecondaryExp
            // 
            this.panelSecondaryExp.AutoSize = true;
            this.panelSecondaryExp.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelSecondaryExp.Controls.Add(this.lblSecondaryExp);
            this.panelSecondaryExp.Controls.Add(this.txtSecondaryExp);
            this.panelSecondaryExp.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelSecondaryExp.Location = new System.Drawing.Point(0, 0);
            this.panelSecondaryExp.Margin = new System.Windows.Forms.Padding(0);
            this.panelSecondaryExp.Name = "panelSecondaryExp";
            this.panelSecondaryExp.Size = new System.Drawing.Size(68, 45);
            this.panelSecondaryExp.TabIndex = 7;
            // 
            // lblSecondaryExp
            // 
            this.lblSecondaryExp.AutoSize = true;
            this.lblSecondaryExp.Location = new System.Drawing.Point(3, 3);
            this.lblSecondaryExp.Margin = new System.Windows.Forms.Padding(3);
            this.lblSecondaryExp.Name = "lblSecondaryExp";
            this.lblSecondaryExp.Size = new System.Drawing.Size(25, 13);
            this.lblSecondaryExp.TabIndex = 3;
            this.lblSecondaryExp.Text = "Exp";
            // 
            // txtSecondaryExp
            // 
            this.txtSecondaryExp.Location = new System.Drawing.Point(3, 22);
            this.txtSecondaryExp.Margin = new System.Windows.Forms.Padding(3, 3, 25, 3);
            this.txtSecondaryExp.Mask = "00/00";
            this.txtSecondaryExp.Name = "txtSecondaryExp";
            this.txtSecondaryExp.Size = new System.Drawing.Size(40, 20);
            this.txtSecondaryExp.TabIndex = 2;
            this.txtSecondaryExp.ValidatingType = typeof(System.DateTime);
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.AutoSize = true;
            this.tableLayoutPanel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.Controls.Add(this.grpPrimary, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.grpSecondary, 0, 1);
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel3.MinimumSize = new System.Drawing.Size(563, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.Size = new System.Drawing.Size(563, 308);
            this.tableLayoutPanel3.TabIndex = 3;
            // 
            // IdPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel3);
            this.Name = "IdPanel";
            this.Size = new System.Drawing.Size(566, 330);
            this.grpPrimary.ResumeLayout(false);
            this.grpPrimary.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panelPrimaryIdInfo.ResumeLayout(false);
            this.panelPrimaryIdInfo.PerformLayout();
            this.panelDOB.ResumeLayout(false);
            this.panelDOB.PerformLayout();
            this.panelSSN.ResumeLayout(false);
            this.panelSSN.PerformLayout();
            this.panelPrimaryIdDetails.ResumeLayout(false);
            this.panelPrimaryIdDetails.PerformLayout();
            this.panelPrimaryIdState.ResumeLayout(false);
            this.panelPrimaryIdState.PerformLayout();
            this.panelPrimaryIdExp.ResumeLayout(false);
            this.panelPrimaryIdExp.PerformLayout();
            this.panelPrimaryIdTypes.ResumeLayout(false);
            this.panelPrimaryIdTypes.PerformLayout();
            this.panelPrimaryIdType.ResumeLayout(false);
            this.panelPrimaryIdType.PerformLayout();
            this.panelPrimaryIdNumber.ResumeLayout(false);
            this.panelPrimaryIdNumber.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errors)).EndInit();
            this.grpSecondary.ResumeLayout(false);
            this.grpSecondary.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.panelSecondaryIdTypes.ResumeLayout(false);
            this.panelSecondaryIdTypes.PerformLayout();
            this.panelSecondaryIdType.ResumeLayout(false);
            this.panelSecondaryIdType.PerformLayout();
            this.panelSecondaryIdIssuer.ResumeLayout(false);
            this.panelSecondaryIdIssuer.PerformLayout();
            this.panelSecondaryIdDetails.ResumeLayout(false);
            this.panelSecondaryIdDetails.PerformLayout();
            this.panelSecondaryExp.ResumeLayout(false);
            this.panelSecondaryExp.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblDlNumber;
        private System.Windows.Forms.Label lblDlState;
        private SensitiveMaskedTextBox txtDLNum;
        private System.Windows.Forms.ComboBox cmbDLState;
        private System.Windows.Forms.Label lblDlExp;
        private System.Windows.Forms.GroupBox grpPrimary;
        private System.Windows.Forms.ErrorProvider errors;
        private System.Windows.Forms.GroupBox grpSecondary;
        private System.Windows.Forms.Label lblSecondaryId;
        private System.Windows.Forms.ComboBox cmbSecondaryIdType;
        private System.Windows.Forms.TextBox txtSecondaryIdIssuer;
        private System.Windows.Forms.Label lblSecondaryExp;
        private System.Windows.Forms.Label lblSecondaryIdIssuer;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private SensitiveMaskedTextBox txtDLExp;
        private System.Windows.Forms.Label lblPrimaryId;
        private System.Windows.Forms.ComboBox cmbIdType;
        private System.Windows.Forms.MaskedTextBox txtDOB;
        private System.Windows.Forms.Label lblDob;
        private System.Windows.Forms.Label lblSSN;
        private System.Windows.Forms.MaskedTextBox txtSSN;
        private SensitiveMaskedTextBox txtSecondaryExp;
        private System.Windows.Forms.FlowLayoutPanel panelDOB;
        private System.Windows.Forms.FlowLayoutPanel panelSSN;
        private System.Windows.Forms.FlowLayoutPanel panelPrimaryIdInfo;
        private System.Windows.Forms.FlowLayoutPanel panelPrimaryIdType;
        private System.Windows.Forms.FlowLayoutPanel panelPrimaryIdNumber;
        private System.Windows.Forms.FlowLayoutPanel panelPrimaryIdTypes;
        private System.Windows.Forms.FlowLayoutPanel panelPrimaryIdState;
        private System.Windows.Forms.FlowLayoutPanel panelPrimaryIdExp;
        private System.Windows.Forms.FlowLayoutPanel panelPrimaryIdDetails;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel panelSecondaryIdType;
        private System.Windows.Forms.FlowLayoutPanel panelSecondaryIdIssuer;
        private System.Windows.Forms.FlowLayoutPanel panelSecondaryIdTypes;
        private System.Windows.Forms.FlowLayoutPanel panelSecondaryExp;
        private System.Windows.Forms.FlowLayoutPanel panelSecondaryIdDetails;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
    }
}
