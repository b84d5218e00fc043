/*
 * Shows the ENROLLMENT card of the Authorize Launcher. It keeps the latest enrollment details the
 * controller announces and, each time the panel is shown, fills the title, the gateway message and
 * the texting instructions from them. Apply and validate always succeed because nothing is entered
 * here.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace IxtaNia.Mobile.TextToAuthorize.AuthorizeLauncherPanels
{
    /// <summary>
    /// The ENROLLMENT card: the customer's phone has not opted in to texts yet, so the link waits
    /// until the customer texts the keyword to the shortcode. Shows the gateway's message and the
    /// keyword and shortcode of the latest enrollment the controller announced.
    /// </summary>
    internal class EnrollmentPanel : UserControl, IAuthorizeLauncherPanel
    {
        private readonly AuthorizeLauncherController _controller;
        /// <summary>
        /// Set from the controller's event, which can come on a thread-pool thread, and only read
        /// when the panel is shown.
        /// </summary>
        private volatile EnrollmentDetails _enrollmentDetails;

        private IContainer components;
        private TableLayoutPanel tableMain;
        private Label lblTitle;
        private Label lblMessage;
        private Label lblInstructions;

        public EnrollmentPanel(AuthorizeLauncherController controller)
        {
            _controller = controller;
            // A later announcement replaces the earlier one, and nothing clears it, so a panel
            // shown again still shows the last enrollment received.
            _controller.EnrollmentDetailsChanged += (sender, details) => _enrollmentDetails = details;
            InitializeComponent();
        }

        public bool ApplyPanelValues() => true;

        public bool ValidatePanel(bool setErrorFlags) => true;

        /// <summary>
        /// The name equals the ENROLLMENT state's name, so a lookup by state name finds this panel.
        /// </summary>
        public override string ToString() => AuthorizeLauncherController.ControllerState.ENROLLMENT.ToString();

        public void SetPanelShown(bool shown, out string error)
        {
            // Hiding the panel changes nothing, and no error is ever reported.
            error = null;
            if (shown)
            {
                // Read once into a local so an event arriving on another thread cannot swap the
                // details midway through filling the labels.
                EnrollmentDetails details = _enrollmentDetails;
                // The keyword and shortcode of the link being viewed stand in when no event came.
                string keyword = details?.keyword ?? _controller.DetailsInvoice?.keyword;
                string shortcode = details?.shortcode ?? _controller.DetailsInvoice?.shortcode;
                // The phone of the link being viewed wins over the launcher's MobilePhone.
                Validation.ValidatePhone(_controller.DetailsInvoice?.phone ?? _controller.MobilePhone ?? string.Empty, out string phone);

                lblTitle.Text = "Enrollment Required: " + phone;
                lblMessage.Text = details?.message ?? string.Empty;
                lblInstructions.Text = $"Ask the customer to text {keyword} to {shortcode}. "
                    + "The Authorize Link is sent to the customer's phone as soon as the customer has enrolled.";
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
            tableMain = new TableLayoutPanel();
            lblTitle = new Label();
            lblMessage = new Label();
            lblInstructions = new Label();
            tableMain.SuspendLayout();
            SuspendLayout();
            // 
            // tableMain
            // 
            tableMain.Anchor = AnchorStyles.Top;
            tableMain.AutoSize = true;
            tableMain.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableMain.ColumnCount = 1;
            tableMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableMain.Controls.Add(lblTitle, 0, 0);
            tableMain.Controls.Add(lblMessage, 0, 1);
            tableMain.Controls.Add(lblInstructions, 0, 2);
            tableMain.Location = new Point(3, 3);
            tableMain.Name = "tableMain";
            tableMain.RowCount = 3;
            tableMain.RowStyles.Add(new RowStyle());
            tableMain.RowStyles.Add(new RowStyle());
            tableMain.RowStyles.Add(new RowStyle());
            tableMain.Size = new Size(376, 200);
            tableMain.TabIndex = 0;
            // 
            // lblTitle
            // 
            lblTitle.AutoSize = true;
            lblTitle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblTitle.ForeColor = Color.FromArgb(33, 63, 153);
            lblTitle.Margin = new Padding(3, 3, 3, 12);
            lblTitle.Name = "lblTitle";
            lblTitle.Text = "Enrollment Required";
            // 
            // lblMessage
            // 
            lblMessage.AutoSize = true;
            lblMessage.MaximumSize = new Size(370, 0);
            lblMessage.Margin = new Padding(3, 3, 3, 9);
            lblMessage.Name = "lblMessage";
            // 
            // lblInstructions
            // 
            lblInstructions.AutoSize = true;
            lblInstructions.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblInstructions.MaximumSize = new Size(370, 0);
            lblInstructions.Name = "lblInstructions";
            // 
            // EnrollmentPanel
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tableMain);
            Name = "EnrollmentPanel";
            Size = new Size(390, 390);
            tableMain.ResumeLayout(false);
            tableMain.PerformLayout();
            ResumeLayout(false);
        }
    }
}
