/*
 * Builds the result card for one credit application. The left cell holds a lender logo above
 * stacked detail lines, the right cell holds a colored status block with a large status word, and
 * an optional full-width row of next-step instructions sits below. The constructor stores the
 * result and runs the designer layout, then Initialize picks the logo and hands off to one content
 * method chosen from the application name. That method collects labels through AddDetailLine and
 * AddInstructionLine, sets the status color and text for the case it finds, moves the lists onto
 * the panels through ApplyDetailLines and ApplyInstructionLines, and drops the instructions row
 * when it has nothing to show there. Instruction links keep their target in AccessibleDescription,
 * which LinkLabel_LinkClicked reads back on a click.
 */
using IxtaNia.JalnoLio;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace IxtaNia.CreditFacility
{
    internal partial class CreditApplicationResultPanel : UserControl
    {
        /// <summary>
        /// Tells callers outside the panel whether the lender accepted the application. It reads
        /// the Accepted flag from the stored result, not from what was drawn. So a pre-approved
        /// result that the panel displays as Accepted still reports false here unless its Accepted
        /// flag is set. A missing applicationResult counts as not accepted.
        /// </summary>
        public bool IsAcceptedPanel
        {
            get
            {
                var result = false;
                // Guarded because a result that was never applied for has no applicationResult.
                // Without the check, the getter would throw for a Not Applied card.
                if (_appResult.applicationResult != null)
                    result = _appResult.applicationResult.Accepted;
                return result;
            }
        }

        /// <summary>
        /// Kept only so IsAcceptedPanel can read the result after layout. The content methods take
        /// the result as an argument instead of using this field.
        /// </summary>
        private CreditAppResult _appResult;
        /// <summary>
        /// Read only by InitializeFailedToProcess to ask for QUASADEX state terms. When it is null,
        /// a failed QUASADEX card falls back to the generic failure line.
        /// </summary>
        private CreditApplicationController _creditAppController;

        /// <summary>
        /// Background of the status block for the in-between outcomes: Referred, Pending, Pending
        /// Approval and Pending Decision. Green marks acceptance and red marks declines.
        /// </summary>
        private Color MP_GOLD = Color.FromArgb(0xf7, 0x93, 0x1d);

        /// <summary>
        /// Both arguments are stored before InitializeComponent. Initialize runs last because every
        /// Initialize* method writes to controls that InitializeComponent creates. appResult must
        /// be non-null; creditAppController may be null and is only used for the QUASADEX failure check.
        /// </summary>
        public CreditApplicationResultPanel(CreditAppResult appResult, CreditApplicationController creditAppController)
        {
            _appResult = appResult;
            _creditAppController = creditAppController;

            InitializeComponent();
            // Passes the same 6 by 13 scale that the designer writes to AutoScaleDimensions.
            MonoLayout.Apply(this, new SizeF(6F, 13F));
            // Mono sizes the details before a long line wraps, and the wrapped line went to a second column.
            panelDetails.WrapContents = false;

            Initialize(appResult);
        }

        /// <summary>
        /// Creates one wrapping label for the details column and appends it to detailLines. Nothing
        /// appears on screen until ApplyDetailLines runs, and a null list makes the call do
        /// nothing. Bold lines, and any line with allTextSameSize set, use a 10-point font in the
        /// label's own family. Other lines keep the label's default font, so regular and bold lines
        /// differ in size as well as weight.
        /// </summary>
        private void AddDetailLine(List<Label> detailLines, String detail, Boolean bold, Boolean allTextSameSize = false)
        {
            if (detailLines != null)
            {
                var lbl = new Label()
                {
                    Text = detail,
                };

                // Bold text appears larger so it does not conflict with header text.
                Font font = null;
                // Example: bold false and allTextSameSize false keep the default font; bold true
                // gives 10-point bold; bold false with allTextSameSize true gives 10-point
                // regular.
                if (bold || allTextSameSize)
                    font = new Font(lbl.Font.FontFamily, 10F); // Slighty larger than the default 8.25F
                else
                    font = lbl.Font;

                // The style is applied after the size is chosen, so allTextSameSize never makes a
                // line bold; only the bold argument does.
                lbl.Font = new Font(font, bold ? FontStyle.Bold : FontStyle.Regular);

                lbl.AutoSize = true;
                // The width is capped at the details panel's own MaximumSize width, and a height
                // of 0 leaves height unlimited. Long lender messages therefore wrap onto more
                // lines inside the column instead of widening the card.
                lbl.MaximumSize = new Size(panelDetails.MaximumSize.Width, 0);
                lbl.Margin = new Padding(3);
                // Turned off so that an ampersand in lender-supplied text shows as typed instead
                // of underlining the next character as an access key.
                lbl.UseMnemonic = false;

                detailLines.Add(lbl);
            }
        }

        /// <summary>
        /// Builds one line for the instructions row and appends it to instructionLines; a null list
        /// makes the call do nothing. A non-empty link turns the line into a LinkLabel that keeps
        /// its target in AccessibleDescription for LinkLabel_LinkClicked. Without a link, a plain
        /// label gets the bold and underline styles requested. A positive numOfSpaces indents the
        /// line by placing a label of that many spaces in front of it.
        /// </summary>
        private void AddInstructionLine(List<Control> instructionLines, String instruction, Boolean bold, Boolean underline, String link, Int32 numOfSpaces = 0)
        {
            if (instructionLines != null)
            {
                Label spaces = null;
                Label label = new Label();
                // All instruction text, link or not, is 10 point in the label's default family;
                // only the style differs between lines.
                Font normalFont = new Font(label.Font.FontFamily, 10F); // Slighty larger than the default 8.25F

                // The indent is a separate label, not leading spaces in the instruction text, and
                // its right margin is 0 so the text sits right after the gap. Callers pass 0 for
                // headings, 3 for numbered steps and 15 for the guide link, so the link sits
                // further in than the steps.
                if (numOfSpaces > 0)
                {
                    spaces = new Label()
                    {
                        Text = new String(' ', numOfSpaces),
                        AutoSize = true,
                        Margin = new Padding(3, 3, 0, 3)
                    };
                }

                // Used only for plain-text lines. Bold and underline can both apply, which gives
                // the bold underlined heading used for the next-steps line.
                FontStyle style = FontStyle.Regular;
                if (!String.IsNullOrEmpty(link))
                {
                    //set link label color to blue and underline
                    label.ForeColor = Color.Blue;
                    underline = true;
                }
                else if (String.IsNullOrEmpty(link))
                {
                    if (bold)
                        style |= FontStyle.Bold;
                    if (underline)
                        style |= FontStyle.Underline;
                }

                // The LinkLabel replaces the plain label created above, so the wrapper panel and
                // the list below see only the link.
                if (!String.IsNullOrEmpty(link))
                {
                    var linkLabel = new LinkLabel();
                    linkLabel.Text = instruction;
                    linkLabel.AutoSize = true;
                    // The URL is kept in AccessibleDescription because LinkLabel_LinkClicked reads
                    // it back from the sender; no other field holds it.
                    linkLabel.AccessibleDescription = link;

                    // Register the event that starts the process.
                    linkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(LinkLabel_LinkClicked);

                    // Takes the 10-point size but keeps the LinkLabel's own style, so the bold
                    // argument does not apply to links.
                    linkLabel.Font = new Font(normalFont, linkLabel.Font.Style);
                    label = linkLabel;
                }
                else
                {
                    label.Text = instruction;
                    label.Font = new Font(normalFont, style);
                    label.AutoSize = true;
                    label.Margin = new Padding(3);
                }

                // Without an indent, the label itself is the line. With an indent, both labels go
                // into a left-to-right FlowLayoutPanel with no margin, so the pair takes one row
                // of the top-down instructions panel. Example: numOfSpaces 3 gives a panel holding
                // a three-space label followed by the text label.
                Control ctrl = label;
                if (spaces != null)
                {
                    ctrl = new FlowLayoutPanel()
                    {
                        Controls = { spaces, label },
                        AutoSize = true,
                        AutoSizeMode = AutoSizeMode.GrowAndShrink,
                        FlowDirection = FlowDirection.LeftToRight,
                        Margin = new Padding(0)
                    };
                }

                instructionLines.Add(ctrl);
            }
        }

        /// <summary>
        /// Moves the collected labels onto panelDetails in list order. panelDetails flows top-down,
        /// so the order of the AddDetailLine calls is the order on screen. A null list adds
        /// nothing.
        /// </summary>
        private void ApplyDetailLines(List<Label> details)
        {
            if (details != null)
            {
                foreach (var detail in details)
                {
                    panelDetails.Controls.Add(detail);
                }
            }
        }

        /// <summary>
        /// Works like ApplyDetailLines but for the instructions row. AutoSize is forced on every
        /// control, including the indent wrapper panels, so each one sizes to its content inside
        /// panelInstructions.
        /// </summary>
        private void ApplyInstructionLines(List<Control> instructions)
        {
            if (instructions != null)
            {
                foreach (var instruction in instructions)
                {
                    instruction.AutoSize = true;

                    panelInstructions.Controls.Add(instruction);
                }
            }
        }

        /// <summary>
        /// Sets the logo first, then fills the content. When treatAppAsFailed is false, the lender
        /// tests are skipped and the card shows the terms-declined content. When it is true, the
        /// lender tests run in the order written and the first name that matches wins.
        /// </summary>
        private void Initialize(CreditAppResult appResult)
        {
            // Runs before the branch below, so the logo is set for terms-declined and failed cards
            // as well.
            SetPictureBoxImage(appResult);

            // If treatAppAsFailed is true and the name matches none of the lender tests, no
            // content method runs. lblResult keeps its designer text, the details panel stays
            // empty but visible, and both table rows remain.
            if (appResult.treatAppAsFailed)
            {
                // failedToProcess is tested before any lender, so a QUASADEX application that failed to
                // process goes to InitializeFailedToProcess and never reaches InitializeQUASADEX.
                if (appResult.failedToProcess)
                {
                    InitializeFailedToProcess(appResult);
                }
                else if (CreditAppUtil.IsLORVALIN(appResult.applicationName))
                {
                    InitializeForLORVALIN(appResult);
                }
                else if (CreditAppUtil.IsCallaria(appResult.applicationName))
                {
                    InitializeForCallaria(appResult);
                }
                else if (CreditAppUtil.IsSynchrony(appResult.applicationName))
                {
                    InitializeSynchrony(appResult);
                }
                else if (CreditAppUtil.IsQuickScreen(appResult.applicationName))
                {
                    InitializeQuickScreen(appResult);
                }
                else if (CreditAppUtil.IsQuasadex(appResult.applicationName))
                {
                    InitializeQUASADEX(appResult);
                }
                else if (CreditAppUtil.IsCydetec(appResult.applicationName))
                {
                    InitializeCydetec(appResult);
                }
                else if (CreditAppUtil.IsGenesis(appResult.applicationName))
                {
                    InitializeGenesis(appResult);
                }
                else if (CreditAppUtil.IsFenveto(appResult.applicationName))
                {
                    InitializeFENVETO(appResult);
                }
                else if (CreditAppUtil.IsGardaTro(appResult.applicationName))
                {
                    // Tested before the Quickscreen variant, so a name that passed both tests
                    // would get the plain GardaTro content. The two methods draw the same card
                    // anyway.
                    InitializeGardaTro(appResult);
                }
                else if (CreditAppUtil.IsGardaTroQuickscreen(appResult.applicationName))
                {
                    InitializeGardaTroQuickscreen(appResult);
                }
                else if(CreditAppUtil.IsRalnetra(appResult.applicationName))
                {
                    InitializeRalnetra(appResult);
                }
            }
            else
            {
                // Reached for every result with treatAppAsFailed false, whatever the lender. The
                // fail reason or the default terms text is the only content.
                InitializeTermsDeclined(appResult);
            }
        }

        /// <summary>
        /// Fills the card for Ralnetra results. Accepted, Referral and everything else are checked
        /// in that order, and the last group is split again on the exact customer message. This
        /// lender never adds instruction lines.
        /// </summary>
        private void InitializeRalnetra(CreditAppResult appResult)
        {
            var detailLines = new List<Label>();

            // With no result and no apply attempt, the card shows Not Applied. With no result
            // after an attempt, nothing is set: the status keeps its designer text and the details
            // panel is hidden.
            if (appResult.applicationResult != null)
            {
                var leaseNumber = appResult.applicationResult.LeaseNumber;
                var approvalAmount = appResult.applicationResult.CreditLimit;

                if (appResult.applicationResult.Accepted)
                {
                    panelResultText.BackColor = Color.Green;
                    lblResult.Text = "Accepted";

                    AddDetailLine(detailLines, "Customer Application has been APPROVED!", false);
                    if (!String.IsNullOrEmpty(leaseNumber))
                        AddDetailLine(detailLines, "Lease Number: " + leaseNumber, true);
                    if (!String.IsNullOrEmpty(approvalAmount))
                    {
                        // Shows whole dollars. With a culture that uses a point for decimals and a
                        // comma for grouping, 1500.40 shows as $1,500 and 12345.6 as $12,346,
                        // because the format has no decimal places and rounds. Text that does not
                        // parse is shown unchanged and without the dollar sign.
                        decimal aAmount = 0;
                        //Get rid of cents on approved amounts here.
                        if (decimal.TryParse(approvalAmount, out aAmount))
                            AddDetailLine(detailLines, "Approval Amount: $" + aAmount.ToString("#,##0"), true);
                        else
                            AddDetailLine(detailLines, "Approval Amount: " + approvalAmount, true);
                    }
                    AddDetailLine(detailLines, "Please update the repair order to proceed.", false);
                }
                else if (appResult.applicationResult.Referral)
                {
                    panelResultText.BackColor = MP_GOLD;
                    lblResult.Text = "Referred";

                    // The lease number is in regular weight here but bold on an accepted card.
                    if (!String.IsNullOrEmpty(leaseNumber))
                        AddDetailLine(detailLines, "Lease Number: " + leaseNumber, false);
                    AddDetailLine(detailLines, "We are unable to fully process this application", false);
                    AddDetailLine(detailLines, "Please call the Ralnetra Support at", false);
                    AddDetailLine(detailLines, "(513) 428-6600", true);
                    AddDetailLine(detailLines, "Provide the above lease number to an Ralnetra processor to assist in completing this application", false);
                }
                else
                {
                    panelResultText.BackColor = Color.Red;
                    lblResult.Text = "Declined";

                    if (!String.IsNullOrEmpty(leaseNumber))
                        AddDetailLine(detailLines, "Lease Number: " + leaseNumber, false);

                    /*
                     * If the message is "Awaiting Decision", the status of the application is still pending.
                     * In this case we need to display a "Pending Approval" instead of Decline.
                     */
                    if (appResult.applicationResult.CustomerMessage == "Awaiting Decision")
                    {
                        // Overrides the red Declined set above. The match is exact and
                        // case-sensitive, so any other wording, or the same words in other casing,
                        // stays Declined.
                        panelResultText.BackColor = MP_GOLD;
                        lblResult.Text = "Pending Approval";
                        AddDetailLine(detailLines, "The application is still pending. Please check the application status later or call Ralnetra Support at (513) 428-6600", false);
                    }
                    else
                    {
                        //if messages are avail from business, show them
                        if (!String.IsNullOrEmpty(appResult.applicationResult.CustomerMessage))
                            AddDetailLine(detailLines, appResult.applicationResult.CustomerMessage, false);
                        else
                        {
                            // Used only when the lender sent no customer message.
                            AddDetailLine(detailLines, "Unfortunately we cannot approve this application at this time. The customer will receive a written notification from Ralnetra within 30 days.", false);
                        }

                        //if the status api failed, show the decline reason from the app result
                        if (String.IsNullOrEmpty(appResult.applicationResult.RalnetraStatus))
                            AddDetailLine(detailLines, appResult.applicationResult.DeclineReason, false);
                        
                    }
                }
            }
            else if (!appResult.applicationApplyAttempted)
            {
                // Not Applied has its own fixed color, separate from the green, gold and red
                // outcome colors.
                panelResultText.BackColor = Color.FromArgb(0x66, 0x66, 0x66);
                lblResult.Text = "Not Applied";
            }

            // detailLines is empty only when applicationResult is null, because every outcome
            // branch above adds at least one line. Hiding the empty panel leaves only the logo in
            // the left cell.
            if (detailLines.Count > 0)
                ApplyDetailLines(detailLines);
            else
                panelDetails.Visible = false;

            // Row 1 of tableAppResults holds panelInstructions, which spans both columns. Going
            // from the designer's 2 rows to 1 drops that row. Ralnetra never builds instructions, so
            // the row is always removed here.
            tableAppResults.RowCount--;
        }

        /// <summary>
        /// Fills the card for FENVETO results with three outcomes: accepted, pending and declined.
        /// Only the accepted outcome adds checkout instructions. Pending is recognized from either
        /// of two result keys compared with the string 1. With no instructions, the instructions
        /// panel is hidden and its row removed, so only accepted cards keep two rows.
        /// </summary>
        private void InitializeFENVETO(CreditAppResult appResult)
        {
            var detailLines = new List<Label>();
            var instructionLines = new List<Control>();

            if (appResult.applicationResult != null)
            {
                var lender = appResult.applicationResult.Lender;
                // Read through the string indexer rather than the CreditLimit property. It is
                // shown with a dollar sign when accepted and without one when pending.
                var creditLimit = appResult.applicationResult["CREDITLIMIT"];
                var orderId = appResult.applicationResult.OrderID;
                var transactionId = appResult.applicationResult.TransactionID;
                var customerMessage = appResult.applicationResult.CustomerMessage;

                var apr = appResult.applicationResult.Apr;
                // Built for every outcome, though only the accepted branch uses it. Example: a
                // count of 12, a frequency of Monthly and an amount of 85 give "12 Monthly
                // payments of $85.00" under a US culture, since c formats currency in the current
                // culture. The text always holds the fixed words, so the schedule line below is
                // added on every accepted card even when the count and frequency are empty.
                var nbrPayments = appResult.applicationResult["TOTALNBRRECURRINGPAYMENTS"] + " " + appResult.applicationResult.PaymentFrequency + " payments of " + appResult.applicationResult.PaymentAmountValue.ToString("c");
                // A zero down payment counts as none and gets no line.
                var downPayment = appResult.applicationResult.DownPaymentValue;
                // When legal text is present, it becomes a footnote: the schedule line gains a
                // leading asterisk, and the legal text is added later as its own asterisked line.
                var legal = appResult.applicationResult["LEGAL"];

                if (appResult.applicationResult.Accepted)
                {
                    panelResultText.BackColor = Color.Green;
                    lblResult.Text = "Accepted";
                    // The secondary label is hidden in the designer. Only the accepted branches of
                    // FENVETO, QUASADEX and both GardaTro methods turn it on, under the main
                    // status.
                    lblSecondaryResult.Visible = true;
                    lblSecondaryResult.Text = "Pending Checkout";

                    AddDetailLine(detailLines, "Customer Application is APPROVED", false);

                    if (!String.IsNullOrEmpty(orderId))
                        AddDetailLine(detailLines, "Order ID: " + orderId, false);
                    if (!String.IsNullOrEmpty(transactionId))
                        AddDetailLine(detailLines, "Transaction ID: " + transactionId, false);
                    // The lender line is left out when it names JalnoLio Finance itself. The
                    // comparison ignores case through ToUpper on both sides.
                    if(!String.IsNullOrEmpty(lender))
                       if(lender.ToUpper() != FenvetoApi.JALNOLIOFINANCE.ToUpper())
                            AddDetailLine(detailLines, "Lender: " + lender, true);
                    if (!String.IsNullOrEmpty(creditLimit))
                        AddDetailLine(detailLines, "Approval Limit: $" + creditLimit, true);
                    // The APR is shown as received with a percent sign added; it is not parsed or
                    // rounded.
                    if (!String.IsNullOrEmpty(apr))
                        AddDetailLine(detailLines, "Estimated APR: " + apr + "%", true);

                    if (!String.IsNullOrEmpty(nbrPayments))
                    {
                        String text = "Estimated Schedule:";
                        if (!String.IsNullOrEmpty(legal))
                            text = "*" + text;

                        AddDetailLine(detailLines, text + " " + nbrPayments, true);
                    }
                    if (downPayment != decimal.Zero)
                        AddDetailLine(detailLines, "Down Payment: " + downPayment.ToString("c"), true);

                    if (!String.IsNullOrEmpty(legal))
                        AddDetailLine(detailLines, "*" + legal, true);

                    if (!String.IsNullOrEmpty(customerMessage))
                        AddDetailLine(detailLines, customerMessage, false);

                    // Add instructions for checkout process
                    string urlFENVETOToolKitDoc = "https://portal.example/docs/downloads/fm/1stMILE_JalnoLioFinance_Checkout.pdf";
                    // The heading is bold, underlined and not indented. The two numbered steps are
                    // indented 3 spaces and the guide link 15. The link opens through
                    // LinkLabel_LinkClicked using the URL passed as the link argument.
                    AddInstructionLine(instructionLines, "Next steps for the repair shop to complete?:", true, true, String.Empty, 0);
                    AddInstructionLine(instructionLines, "1. Complete the work order for the customer's vehicle", false, false, String.Empty, 3);
                    AddInstructionLine(instructionLines, "2. Complete the checkout process for a loan in 1stMILE", false, false, String.Empty, 3);
                    AddInstructionLine(instructionLines, "JalnoLio Finance Loan checkout training guide.", false, true, urlFENVETOToolKitDoc, 15);
                }
                else if (appResult.applicationResult["PENDINGAPPFLAG"] == "1" || appResult.applicationResult["PENDINGAPP"] == "1")
                {
                    // Chosen when either PENDINGAPPFLAG or PENDINGAPP equals the string 1; values
                    // such as true or 01 do not count. Pending cards show no instruction lines, so
                    // the row is dropped at the end.
                    panelResultText.BackColor = MP_GOLD;
                    lblResult.Text = "Pending Decision";

                    AddDetailLine(detailLines, "Customer Application is PENDING", false);

                    if (!String.IsNullOrEmpty(orderId))
                        AddDetailLine(detailLines, "Order ID: " + orderId, false);
                    if (!String.IsNullOrEmpty(transactionId))
                        AddDetailLine(detailLines, "Transaction ID: " + transactionId, false);

                    // credit limit might be blank
                    if (!String.IsNullOrEmpty(creditLimit))
                        AddDetailLine(detailLines, "Approval Limit: " + creditLimit, false);

                    AddDetailLine(detailLines, "Consumer will receive an email from FENVETO with requirements for next steps necessary to process the application.", false);

                    if (!String.IsNullOrEmpty(customerMessage))
                    {
                        // Only the local copy gains the prefix; the stored result keeps the
                        // lender's original message.
                        var requirements = "Requirements Include: ";
                        customerMessage = requirements + customerMessage;
                        AddDetailLine(detailLines, customerMessage, false);
                    }

                    // there are no additional instructions for a pending application
                    // they are contained in the customerMessage field as returned by applyforcredit
                }
                else
                {
                    panelResultText.BackColor = Color.Red;
                    lblResult.Text = "Declined";

                    AddDetailLine(detailLines, "Application Declined", false);

                    // The message is chosen in this order: the lender's customer message, then the
                    // reason decoded from AuthCode, then "Reason unknown.". Only the &apos; entity
                    // is turned back into an apostrophe. Other encoded characters are shown as
                    // received.
                    String declineFromAuthCode = SecurePostBase.GetDeclineReason(appResult.applicationResult.AuthCode);
                    // The decoded AuthCode reason is computed even when a customer message exists,
                    // but it is used only when the message is empty. Example: an empty message and
                    // an AuthCode that decodes to nothing show "Reason unknown."; a message of
                    // "Can&apos;t verify" shows "Can't verify".
                    if (String.IsNullOrEmpty(customerMessage))
                        customerMessage = declineFromAuthCode;

                    if (String.IsNullOrEmpty(customerMessage))
                        customerMessage = "Reason unknown.";
                    else if (customerMessage.Contains("&apos;"))
                        customerMessage = customerMessage.Replace("&apos;", "'");

                    AddDetailLine(detailLines, customerMessage, false);

                    // there are no additional instructions for declined
                }
            }
            else if (!appResult.applicationApplyAttempted)
            {
                panelResultText.BackColor = Color.FromArgb(0x66, 0x66, 0x66);
                lblResult.Text = "Not Applied";
            }

            // Every outcome branch adds at least a heading line, so the details panel is hidden
            // only when applicationResult is null.
            if (detailLines.Count > 0)
                ApplyDetailLines(detailLines);
            else
                panelDetails.Visible = false;

            // Only the accepted branch adds instructions. For pending, declined and missing
            // results, the row is hidden and removed from the table.
            if (instructionLines.Count > 0)
                ApplyInstructionLines(instructionLines);
            else
            {
                panelInstructions.Visible = false;
                tableAppResults.RowCount--;
            }
        }

        /// <summary>
        /// Follows the same structure and checks as InitializeFENVETO but shows fewer fields: no
        /// lender, APR, schedule, down payment or legal lines. The credit limit shows as Max
        /// Approved with a dollar sign when accepted, and as Credit Limit without one when pending.
        /// </summary>
        private void InitializeQUASADEX(CreditAppResult appResult)
        {
            var detailLines = new List<Label>();
            var instructionLines = new List<Control>();

            if (appResult.applicationResult != null)
            {
                var creditLimit = appResult.applicationResult["CREDITLIMIT"];
                var orderId = appResult.applicationResult.OrderID;
                var transactionId = appResult.applicationResult.TransactionID;
                var customerMessage = appResult.applicationResult.CustomerMessage;

                if (appResult.applicationResult.Accepted)
                {
                    panelResultText.BackColor = Color.Green;
                    lblResult.Text = "Accepted";
                    lblSecondaryResult.Visible = true;
                    lblSecondaryResult.Text = "Pending Checkout";

                    AddDetailLine(detailLines, "Customer Application is APPROVED", false);

                    if (!String.IsNullOrEmpty(orderId))
                        AddDetailLine(detailLines, "Order ID: " + orderId, false);
                    if (!String.IsNullOrEmpty(transactionId))
                        AddDetailLine(detailLines, "Transaction ID: " + transactionId, false);
                    if (!String.IsNullOrEmpty(creditLimit))
                        AddDetailLine(detailLines, "Max Approved: $" + creditLimit, true);
                    if (!String.IsNullOrEmpty(customerMessage))
                        AddDetailLine(detailLines, customerMessage, false);

                    // Add instructions for checkout process
                    string urlQUASADEXToolKitDoc = "https://portal.example/docs/downloads/fm/1stMILE_New_DigniFi_Checkout.pdf";
                    // The checkout lines match the FENVETO ones in indent and style but point to a
                    // different guide.
                    AddInstructionLine(instructionLines, "Next steps for the repair shop to complete?", true, true, String.Empty, 0);
                    AddInstructionLine(instructionLines, "1. Complete the work order for the customer's vehicle.", false, false, String.Empty, 3);
                    AddInstructionLine(instructionLines, "2. Complete the checkout process for a loan in 1stMILE.", false, false, String.Empty, 3);
                    AddInstructionLine(instructionLines, "DigniFi checkout training guide", false, true, urlQUASADEXToolKitDoc, 15);
                }
                else if (appResult.applicationResult["PENDINGAPPFLAG"] == "1" || appResult.applicationResult["PENDINGAPP"] == "1")
                {
                    panelResultText.BackColor = MP_GOLD;
                    // Pending QUASADEX cards read Pending Approval, while pending FENVETO cards
                    // read Pending Decision.
                    lblResult.Text = "Pending Approval";

                    AddDetailLine(detailLines, "Customer Application is PENDING", false);

                    if (!String.IsNullOrEmpty(orderId))
                        AddDetailLine(detailLines, "Order ID: " + orderId, false);
                    if (!String.IsNullOrEmpty(transactionId))
                        AddDetailLine(detailLines, "Transaction ID: " + transactionId, false);

                    // Shown as received, without a dollar sign, unlike the accepted Max Approved
                    // line.
                    if (!String.IsNullOrEmpty(creditLimit))
                        AddDetailLine(detailLines, "Credit Limit: " + creditLimit, false);
                }
                else
                {
                    panelResultText.BackColor = Color.Red;
                    lblResult.Text = "Declined";

                    // Every declined card gets at least this heading and a second line, because of
                    // the "Reason unknown." fallback below.
                    AddDetailLine(detailLines, "Application Declined", false);

                    // The same fallback order as FENVETO: customer message, then the decline reason
                    // from AuthCode, then "Reason unknown.".
                    String declineFromAuthCode = SecurePostBase.GetDeclineReason(appResult.applicationResult.AuthCode);
                    if (String.IsNullOrEmpty(customerMessage))
                        customerMessage = declineFromAuthCode;

                    if (String.IsNullOrEmpty(customerMessage))
                        customerMessage = "Reason unknown.";
                    else if (customerMessage.Contains("&apos;"))
                        customerMessage = customerMessage.Replace("&apos;", "'");

                    AddDetailLine(detailLines, customerMessage, false);
                }
            }
            else if (!appResult.applicationApplyAttempted)
            {
                panelResultText.BackColor = Color.FromArgb(0x66, 0x66, 0x66);
                lblResult.Text = "Not Applied";
            }

            if (detailLines.Count > 0)
                ApplyDetailLines(detailLines);
            else
                panelDetails.Visible = false;

            if (instructionLines.Count > 0)
                ApplyInstructionLines(instructionLines);
            else
            {
                panelInstructions.Visible = false;
                tableAppResults.RowCount--;
            }
        }

        /// <summary>
        /// Fills the card for GardaTro results. The credit limit comes from the CreditLimit
        /// property and gets a dollar sign on both accepted and pending cards. The Florida stamp
        /// tax flag adds an indented note after the limit in both of those cases.
        /// </summary>
        private void InitializeGardaTro(CreditAppResult appResult)
        {
            var detailLines = new List<Label>();
            var instructionLines = new List<Control>();

            if (appResult.applicationResult != null)
            {
                var creditLimit = appResult.applicationResult.CreditLimit;
                var orderId = appResult.applicationResult.OrderID;
                var transactionId = appResult.applicationResult.TransactionID;
                var customerMessage = appResult.applicationResult.CustomerMessage;
                // A boolean flag. When it is true, the note is added whether or not a credit limit
                // line was shown.
                var stampTax = appResult.applicationResult.FloridaStampTaxRequired;

                if (appResult.applicationResult.Accepted)
                {
                    //create approved message
                    panelResultText.BackColor = Color.Green;
                    lblResult.Text = "Accepted";
                    lblSecondaryResult.Visible = true;
                    lblSecondaryResult.Text = "Pending Checkout";

                    AddDetailLine(detailLines, "Customer Application is APPROVED", false);

                    if (!String.IsNullOrEmpty(orderId))
                        AddDetailLine(detailLines, "Order ID: " + orderId, false);
                    if (!String.IsNullOrEmpty(transactionId))
                        AddDetailLine(detailLines, "Transaction ID: " + transactionId, false);
                    if (!String.IsNullOrEmpty(creditLimit))
                        AddDetailLine(detailLines, "Credit Limit: $" + creditLimit, true);
                    if (stampTax)
                        AddDetailLine(detailLines, "     * Florida Stamp Tax may apply", false);
                    if (!String.IsNullOrEmpty(customerMessage))
                        AddDetailLine(detailLines, customerMessage, false);

                    // Add instructions for checkout process
                    string urlEPFToolKitDoc = "https://portal.example/docs/downloads/fm/1stMILE_GardaTroFinance_Checkout.pdf";
                    // The checkout heading, steps and guide are the same ones
                    // InitializeGardaTroQuickscreen adds.
                    AddInstructionLine(instructionLines, "Next steps for the repair shop to complete?:", true, true, String.Empty, 0);
                    AddInstructionLine(instructionLines, "1. Complete the work order for the customer's vehicle", false, false, String.Empty, 3);
                    AddInstructionLine(instructionLines, "2. Complete the checkout process for a loan in 1stMILE", false, false, String.Empty, 3);
                    AddInstructionLine(instructionLines, "GardaTro Finance Loan checkout training guide.", false, true, urlEPFToolKitDoc, 15);
                }
                else if (appResult.applicationResult["PENDINGAPPFLAG"] == "1" || appResult.applicationResult["PENDINGAPP"] == "1")
                {
                    //create pending message
                    panelResultText.BackColor = MP_GOLD;
                    lblResult.Text = "Pending Approval";

                    AddDetailLine(detailLines, "Customer Application is PENDING", false);

                    if (!String.IsNullOrEmpty(orderId))
                        AddDetailLine(detailLines, "Order ID: " + orderId, false);
                    if (!String.IsNullOrEmpty(transactionId))
                        AddDetailLine(detailLines, "Transaction ID: " + transactionId, false);
                    if (!String.IsNullOrEmpty(creditLimit))
                        AddDetailLine(detailLines, "Credit Limit: $" + creditLimit, false);
                    if (stampTax)
                        AddDetailLine(detailLines, "     * Florida Stamp Tax may apply", false);
                    if (!String.IsNullOrEmpty(customerMessage))
                        AddDetailLine(detailLines, customerMessage, false);
                }
                else
                {
                    //create decline message
                    panelResultText.BackColor = Color.Red;
                    lblResult.Text = "Declined";

                    // When no reason text is found below, this heading is the only detail line on
                    // a declined card.
                    AddDetailLine(detailLines, "Application Declined", false);

                    // Unlike FENVETO and QUASADEX, there is no "Reason unknown." fallback. When both
                    // sources are empty, only "Application Declined" is shown.
                    String declineFromAuthCode = SecurePostBase.GetDeclineReason(appResult.applicationResult.AuthCode);
                    if (String.IsNullOrEmpty(customerMessage))
                        customerMessage = declineFromAuthCode;
                    if (!String.IsNullOrEmpty(customerMessage))
                        AddDetailLine(detailLines, customerMessage, false);
                }
            }
            else if (!appResult.applicationApplyAttempted)
            {
                //create not applied message
                panelResultText.BackColor = Color.FromArgb(0x66, 0x66, 0x66);
                lblResult.Text = "Not Applied";
            }

            // Every outcome branch adds the status heading line, so the details panel is hidden
            // only when applicationResult is null.
            if (detailLines.Count > 0)
                ApplyDetailLines(detailLines);
            else
                panelDetails.Visible = false;

            if (instructionLines.Count > 0)
                ApplyInstructionLines(instructionLines);
            else
            {
                panelInstructions.Visible = false;
                tableAppResults.RowCount--;
            }
        }

        /// <summary>
        /// Matches InitializeGardaTro line for line, including the checkout guide and the stamp tax
        /// note. Initialize reaches it through its own name test, so any change to the GardaTro
        /// content has to be repeated here to keep both cards alike.
        /// </summary>
        private void InitializeGardaTroQuickscreen(CreditAppResult appResult)
        {
            var detailLines = new List<Label>();
            var instructionLines = new List<Control>();

            if (appResult.applicationResult != null)
            {
                var creditLimit = appResult.applicationResult.CreditLimit;
                var orderId = appResult.applicationResult.OrderID;
                var transactionId = appResult.applicationResult.TransactionID;
                var customerMessage = appResult.applicationResult.CustomerMessage;
                var stampTax = appResult.applicationResult.FloridaStampTaxRequired;

                if (appResult.applicationResult.Accepted)
                {
                    //create approved message
                    panelResultText.BackColor = Color.Green;
                    lblResult.Text = "Accepted";
                    lblSecondaryResult.Visible = true;
                    lblSecondaryResult.Text = "Pending Checkout";

                    AddDetailLine(detailLines, "Customer Application is APPROVED", false);

                    if (!String.IsNullOrEmpty(orderId))
                        AddDetailLine(detailLines, "Order ID: " + orderId, false);
                    if (!String.IsNullOrEmpty(transactionId))
                        AddDetailLine(detailLines, "Transaction ID: " + transactionId, false);
                    if (!String.IsNullOrEmpty(creditLimit))
                        AddDetailLine(detailLines, "Credit Limit: $" + creditLimit, true);
                    if (stampTax)
                        AddDetailLine(detailLines, "     * Florida Stamp Tax may apply", false);
                    if (!String.IsNullOrEmpty(customerMessage))
                        AddDetailLine(detailLines, customerMessage, false);

                    // Add instructions for checkout process
                    string urlEPFToolKitDoc = "https://portal.example/docs/downloads/fm/1stMILE_GardaTroFinance_Checkout.pdf";
                    AddInstructionLine(instructionLines, "Next steps for the repair shop to complete?:", true, true, String.Empty, 0);
                    AddInstructionLine(instructionLines, "1. Complete the work order for the customer's vehicle", false, false, String.Empty, 3);
                    AddInstructionLine(instructionLines, "2. Complete the checkout process for a loan in 1stMILE", false, false, String.Empty, 3);
                    AddInstructionLine(instructionLines, "GardaTro Finance Loan checkout training guide.", false, true, urlEPFToolKitDoc, 15);
                }
                else if (appResult.applicationResult["PENDINGAPPFLAG"] == "1" || appResult.applicationResult["PENDINGAPP"] == "1")
                {
                    //create pending message
                    panelResultText.BackColor = MP_GOLD;
                    lblResult.Text = "Pending Approval";

                    AddDetailLine(detailLines, "Customer Application is PENDING", false);

                    if (!String.IsNullOrEmpty(orderId))
                        AddDetailLine(detailLines, "Order ID: " + orderId, false);
                    if (!String.IsNullOrEmpty(transactionId))
                        AddDetailLine(detailLines, "Transaction ID: " + transactionId, false);
                    if (!String.IsNullOrEmpty(creditLimit))
                        AddDetailLine(detailLines, "Credit Limit: $" + creditLimit, false);
                    if (stampTax)
                        AddDetailLine(detailLines, "     * Florida Stamp Tax may apply", false);
                    if (!String.IsNullOrEmpty(customerMessage))
                        AddDetailLine(detailLines, customerMessage, false);
                }
                else
                {
                    //create decline message
                    panelResultText.BackColor = Color.Red;
                    lblResult.Text = "Declined";

                    AddDetailLine(detailLines, "Application Declined", false);

                    // The same fallback as GardaTro: when neither the message nor AuthCode yields
                    // text, only the heading line is shown.
                    String declineFromAuthCode = SecurePostBase.GetDeclineReason(appResult.applicationResult.AuthCode);
                    if (String.IsNullOrEmpty(customerMessage))
                        customerMessage = declineFromAuthCode;
                    if (!String.IsNullOrEmpty(customerMessage))
                        AddDetailLine(detailLines, customerMessage, false);
                }
            }
            else if (!appResult.applicationApplyAttempted)
            {
                //create not applied message
                panelResultText.BackColor = Color.FromArgb(0x66, 0x66, 0x66);
                lblResult.Text = "Not Applied";
            }

            if (detailLines.Count > 0)
                ApplyDetailLines(detailLines);
            else
                panelDetails.Visible = false;

            if (instructionLines.Count > 0)
                ApplyInstructionLines(instructionLines);
            else
            {
                panelInstructions.Visible = false;
                tableAppResults.RowCount--;
            }
        }

        /// <summary>
        /// Shows a red Error card for results marked as failed to process. It has at most one
        /// detail line and never any instructions.
        /// </summary>
        private void InitializeFailedToProcess(CreditAppResult appResult)
        {
            var detailLines = new List<Label>();

            panelResultText.BackColor = Color.Red;
            lblResult.Text = "Error";

            // The licensing check applies only to QUASADEX, and only when a controller was supplied. A
            // QUASADEX application without a controller gets the generic failure line. A QUASADEX
            // application whose terms lookup returns text gets no detail line, so the details
            // panel is hidden and the label stays "Error".
            if (CreditAppUtil.IsQuasadex(appResult.applicationName) && _creditAppController != null)
            {
                // Only whether the returned text is empty matters here; non-empty text is never
                // displayed.
                var stateImg = _creditAppController.GetQuasadexTerms(true);
                if (String.IsNullOrEmpty(stateImg))
                {
                    // An empty terms result means QUASADEX could not supply state terms. This is shown
                    // as Incomplete rather than Error.
                    AddDetailLine(detailLines, CreditAppUtil.GetAppName("CFSS") + " not licensed in the consumer's state.", false);
                    lblResult.Text = "Incomplete";
                }
            }
            else
                AddDetailLine(detailLines, "Failed to process application.", false);

            if (detailLines.Count > 0)
                ApplyDetailLines(detailLines);
            else
                panelDetails.Visible = false;

            // The row is removed unconditionally, since this card never has instructions.
            tableAppResults.RowCount--;
        }

        /// <summary>
        /// Fills the card for LORVALIN results by testing, in order: accepted, an existing account
        /// number, referral, three AuthCode text patterns, and finally a plain decline. Order
        /// matters: an account number on a result that is not accepted is reported as an existing
        /// account before referral or AuthCode are looked at. The error outcomes change only the
        /// status text color and set no background.
        /// </summary>
        private void InitializeForLORVALIN(CreditAppResult appResult)
        {
            var detailLines = new List<Label>();

            if (appResult.applicationResult != null)
            {
                // CARDNUMBER has two roles. On an accepted result it is the new account number; on
                // any other result, a non-empty value produces the existing-account error.
                var accountno = appResult.applicationResult["CARDNUMBER"];
                var creditLimit = appResult.applicationResult["CREDITLIMIT"];
                var authCode = appResult.applicationResult.AuthCode;

                if (appResult.applicationResult.Accepted)
                {
                    panelResultText.BackColor = Color.Green;
                    lblResult.Text = "Accepted";

                    AddDetailLine(detailLines, "Customer Application has been APPROVED!", false);
                    if (!String.IsNullOrEmpty(accountno))
                        AddDetailLine(detailLines, "Account Number: " + accountno, true);
                    // Shows whole dollars with comma grouping when the value parses, as in the
                    // Ralnetra approval amount. Text that does not parse is shown as received,
                    // without a dollar sign.
                    if (!String.IsNullOrEmpty(creditLimit))
                    {
                        decimal cAmount = 0;
                        //Get rid of cents on approved amounts here.
                        if (decimal.TryParse(creditLimit, out cAmount))
                            AddDetailLine(detailLines, "Credit Limit: $" + cAmount.ToString("#,##0"), true);
                        else
                            AddDetailLine(detailLines, "Credit Limit: " + creditLimit, true);

                    }
                    AddDetailLine(detailLines, "Please write the account number and the credit limit on the Customer Application", false);
                }
                else if (!String.IsNullOrEmpty(accountno))
                {
                    // Only the text color changes; no background is set in this branch, so the
                    // status block keeps its default color.
                    lblResult.ForeColor = Color.Black;
                    lblResult.Text = "Error";
                    AddDetailLine(detailLines, "The customer has an existing account", false);
                }
                else if (appResult.applicationResult.Referral)
                {
                    panelResultText.BackColor = MP_GOLD;
                    lblResult.Text = "Referred";
                    AddDetailLine(detailLines, "The customer application requires investigation", false);

                    AddDetailLine(detailLines, "LORVALIN investigation department will contact your location within 15 minutes", false);
                }
                else if (authCode != null && authCode.Contains("element is invalid"))
                {
                    lblResult.ForeColor = Color.Black;
                    lblResult.Text = "Error";
                    String invalidField = "Unknown field";
                    // Example: an AuthCode holding ns:ZipCode' element is invalid captures ZipCode
                    // and shows the line "ZipCode is invalid". The Contains test above is
                    // case-sensitive while the pattern ignores case. Without a colon and a word
                    // before the quote, nothing is captured and the line reads "Unknown field is
                    // invalid".
                    MatchCollection matches = Regex.Matches(authCode, ":(\\w+)' element is invalid", RegexOptions.Multiline | RegexOptions.IgnoreCase);
                    if (matches.Count > 0 && matches[0].Groups.Count > 1)
                        invalidField = matches[0].Groups[1].Value;
                    AddDetailLine(detailLines, invalidField + " is invalid", false);
                }
                else if (authCode != null && authCode.Contains("Error while creating"))
                {
                    lblResult.ForeColor = Color.Black;
                    lblResult.Text = "Error";
                    AddDetailLine(detailLines, "An error occurred while submitting the application", false);
                }
                else if (authCode != null && (authCode.Contains("ERROR") || authCode.Contains("CALL CUSTOMER SERVICE")))
                {
                    // Tested after the two narrower patterns, so an AuthCode that holds both
                    // "Error while creating" and "ERROR" gets the creating message. The "ERROR"
                    // test is case-sensitive, so lowercase error text falls through to Declined.
                    lblResult.ForeColor = Color.Black;
                    lblResult.Text = "Error";
                    AddDetailLine(detailLines, "There was a problem submitting your application, please call 800.527.3536 to complete this application", false);
                }
                else
                {
                    panelResultText.BackColor = Color.Red;
                    lblResult.Text = "Declined";
                    AddDetailLine(detailLines, "Application Declined!", false);

                    // The decline wording comes from CreditAppUtil under the lender's code, not
                    // from the result itself.
                    AddDetailLine(detailLines, CreditAppUtil.GetAppDeclineDetails("LORVALIN"), false);
                }
            }
            else if (!appResult.applicationApplyAttempted)
            {
                panelResultText.BackColor = Color.FromArgb(0x66, 0x66, 0x66);
                lblResult.Text = "Not Applied";
            }

            if (detailLines.Count > 0)
                ApplyDetailLines(detailLines);
            else
                panelDetails.Visible = false;

            // This lender never adds instructions, so the second row is always removed.
            tableAppResults.RowCount--;
        }

        /// <summary>
        /// Fills the card for Callaria results with four cases: accepted, referral, a pending case
        /// recognized only by a confirmation number, and a decline. The referral text depends on
        /// IsServiceCentral. A result that is neither accepted nor referred but has a
        /// CONFIRMATIONNUMBER shows as Pending on a red block, not as Declined.
        /// </summary>
        private void InitializeForCallaria(CreditAppResult appResult)
        {
            var detailLines = new List<Label>();

            if (appResult.applicationResult != null)
            {
                var accountno = appResult.applicationResult["CARDNUMBER"];
                var creditLimit = appResult.applicationResult["CREDITLIMIT"];
                var referenceNumber = appResult.applicationResult["CONFIRMATIONNUMBER"];
                var authCode = appResult.applicationResult.AuthCode;

                if (appResult.applicationResult.Accepted)
                {
                    // Only the order of the AddDetailLine calls sets the order on screen, so
                    // adding the heading before the status is set has no visible effect.
                    AddDetailLine(detailLines, "Customer Application has been APPROVED!", false);
                    panelResultText.BackColor = Color.Green;
                    lblResult.Text = "Accepted";
                    if (!String.IsNullOrEmpty(referenceNumber))
                        AddDetailLine(detailLines, "Confirmation Number: " + referenceNumber, true);
                    if (!String.IsNullOrEmpty(accountno))
                        AddDetailLine(detailLines, "Account Number: " + accountno, true);
                    if (!String.IsNullOrEmpty(creditLimit))
                    {
                        decimal cAmount = 0;
                        //Get rid of cents on approved amounts here.
                        if (decimal.TryParse(creditLimit, out cAmount))
                            AddDetailLine(detailLines, "Credit Limit: $" + cAmount.ToString("#,##0"), true);
                        else
                            AddDetailLine(detailLines, "Credit Limit: " + creditLimit, true);
                    }
                    AddDetailLine(detailLines, "Please write the account number and the credit limit on the Customer Application", false);
                }
                else if (appResult.applicationResult.Referral)
                {
                    AddDetailLine(detailLines, "Customer Application Referred", false);
                    panelResultText.BackColor = MP_GOLD;
                    lblResult.Text = "Referred";

                    // Service Central referrals use a different support number and the
                    // Pending/Reference wording. Other Callaria referrals use the New Accounts
                    // prompts.
                    if (CreditAppUtil.IsServiceCentral(appResult.applicationName))
                    {
                        // Added even when the reference number is empty, unlike the accepted
                        // branch, which checks it first.
                        AddDetailLine(detailLines, "Pending/Reference #: " + referenceNumber, true);
                        AddDetailLine(detailLines, "We are unable to fully process this application", false);
                        AddDetailLine(detailLines, "Please call the Callaria Card Support Center at 877-901-7488", true);
                        AddDetailLine(detailLines, "Follow the prompts for “New Applications that have received a pending number” and use the above Pending/Reference Number to complete the application process.\r\n\r\nPlease write the Pending/Reference Number on the Customer application.", false);
                    }
                    else
                    {
                        AddDetailLine(detailLines, "Confirmation Number: " + referenceNumber, true);
                        AddDetailLine(detailLines, "We are unable to fully process this application", false);
                        AddDetailLine(detailLines, "Please call the Callaria Card Support Center at 1-800-767-1114", true);
                        AddDetailLine(detailLines, "Follow the prompts for “New Accounts” using the above Confirmation Number to complete the application process. ", false);
                        AddDetailLine(detailLines, "Please write the Pending / Reference Number on the Customer application.", false);
                    }
                }
                else if (!String.IsNullOrEmpty(referenceNumber))
                {
                    panelResultText.BackColor = Color.Red;
                    lblResult.Text = "Pending";
                    AddDetailLine(detailLines, "Customer Application Pending", false);
                    AddDetailLine(detailLines, "Confirmation Number: " + referenceNumber, true);
                    // Decline details are looked up under the GDYR code, not under a Callaria
                    // code.
                    AddDetailLine(detailLines, CreditAppUtil.GetAppDeclineDetails("GDYR"), false);
                }
                else
                {
                    // Reached only when the confirmation number is empty, since a non-empty one is
                    // taken by the Pending branch above.
                    panelResultText.BackColor = Color.Red;
                    lblResult.Text = "Declined";
                    if (!String.IsNullOrEmpty(authCode))
                    {
                        lblResult.Text = "Declined";

                        // An AuthCode of the form prefix:code:reason whose code starts with 1 is
                        // rewritten as "prefix: reason (code)", and a blank reason becomes Gateway
                        // Decline. Example: D:101:Bad address gives "D: Bad address (101)", and
                        // D:1: gives "D: Gateway Decline (1)". Text after a third colon is
                        // dropped, and any other AuthCode is shown as received.
                        string[] parts = authCode.Split(':');
                        if (parts.Length > 2 && parts[1][0] == '1')
                        {
                            string reason = parts[2].Trim();
                            if (String.IsNullOrEmpty(reason))
                                reason = "Gateway Decline";
                            authCode = parts[0] + ": " + reason + " (" + parts[1] + ")";
                        }

                        AddDetailLine(detailLines, authCode, false);
                    }

                    if (!String.IsNullOrEmpty(referenceNumber))
                        AddDetailLine(detailLines, "Conf# " + referenceNumber, true);
                }
            }
            else if (!appResult.applicationApplyAttempted)
            {
                panelResultText.BackColor = Color.FromArgb(0x66, 0x66, 0x66);
                lblResult.Text = "Not Applied";
            }

            if (detailLines.Count > 0)
                ApplyDetailLines(detailLines);
            else
                panelDetails.Visible = false;

            tableAppResults.RowCount--;
        }

        /// <summary>
        /// Fills the card for Cydetec results. Two checks on the CreditAppResult itself,
        /// IsOfferDeclined and then IsPreApproved, come before the Accepted flag, so a declined
        /// offer wins even over a pre-approval. With no applicationResult nothing is set: the
        /// status keeps its designer text and the details panel is hidden.
        /// </summary>
        private void InitializeCydetec(CreditAppResult appResult)
        {
            var detailLines = new List<Label>();

            if (appResult.applicationResult != null)
            {
                var creditLimit = appResult.applicationResult.CreditLimit;
                var customerMessage = appResult.applicationResult.CustomerMessage;
                var apr = appResult.applicationResult.Apr;
                var duration = appResult.applicationResult["DURATION"];
                var annualFee = appResult.applicationResult["ANNUALFEE"];

                if (appResult.IsOfferDeclined())
                {
                    panelResultText.BackColor = Color.Red;
                    lblResult.Text = "Offer Declined";

                    // The lender's display name comes from CreditAppTypes.CreditAppDescriptions
                    // under the FTVA key.
                    AddDetailLine(detailLines, "The customer has chosen to decline the " + CreditAppTypes.CreditAppDescriptions["FTVA"] + " pre-approval offer.", false);
                }
                else if (appResult.IsPreApproved())
                {
                    panelResultText.BackColor = Color.Green;
                    lblResult.Text = "Pre-Approved";

                    //Update to be max value of all approved credit lines
                    int maxCreditLimit = 0;
                    // Takes the largest CreditLimit among all offers. Example: offers of 1000,
                    // 2500 and 1500 give 2500, which c0 shows as $2,500 in a US culture. An empty
                    // offer list leaves 0, shown as $0.
                    for (int i = 0; i < appResult.applicationResult.CydetecOffers.Count; i++)
                    {
                        CydetecOffer offer = appResult.applicationResult.CydetecOffers[i];
                        maxCreditLimit = Math.Max(maxCreditLimit, offer.CreditLimit);
                    }

                    AddDetailLine(detailLines, "Customer Application has been pre-approved by " + CreditAppTypes.CreditAppDescriptions["FTVA"] + " for up to " + maxCreditLimit.ToString("c0") + ".", false);
                    AddDetailLine(detailLines, "Additional information is required to complete the application", false);

                }
                else if (appResult.applicationResult.Accepted)
                {
                    panelResultText.BackColor = Color.Green;
                    lblResult.Text = "Accepted";

                    AddDetailLine(detailLines, "Customer Application has been APPROVED!", false);
                    // Accepted values are shown as received; the dollar sign, percent sign and
                    // Months are added around the raw text without parsing.
                    if (!String.IsNullOrEmpty(creditLimit))
                        AddDetailLine(detailLines, "Credit Limit: $" + creditLimit, true);
                    if (!String.IsNullOrEmpty(apr))
                        AddDetailLine(detailLines, "APR: " + apr + "%", true);
                    if (!String.IsNullOrEmpty(duration))
                        AddDetailLine(detailLines, "Term: " + duration + " Months", true);
                    if (!String.IsNullOrEmpty(annualFee))
                        AddDetailLine(detailLines, "Annual Fee: $" + annualFee, true);
                }
                else
                {
                    panelResultText.BackColor = Color.Red;
                    lblResult.Text = "Declined";

                    AddDetailLine(detailLines, "Unable to pre-approve customer application", false);

                    // Uses the same fallback as FENVETO declines: the customer message, then the
                    // decoded AuthCode reason, then "Reason unknown.".
                    String declineFromAuthCode = SecurePostBase.GetDeclineReason(appResult.applicationResult.AuthCode);
                    if (String.IsNullOrEmpty(customerMessage))
                        customerMessage = declineFromAuthCode;

                    if (String.IsNullOrEmpty(customerMessage))
                        customerMessage = "Reason unknown.";
                    else if (customerMessage.Contains("&apos;"))
                        customerMessage = customerMessage.Replace("&apos;", "'");

                    AddDetailLine(detailLines, customerMessage, false);
                }

            }

            if (detailLines.Count > 0)
                ApplyDetailLines(detailLines);
            else
                panelDetails.Visible = false;

            tableAppResults.RowCount--;
        }

        /// <summary>
        /// Fills the card with the same three outcomes as InitializeCydetec but without the offer
        /// list. The declined-offer case can also show when the offer expires.
        /// </summary>
        private void InitializeGenesis(CreditAppResult appResult)
        {
            var detailLines = new List<Label>();

            if (appResult.applicationResult != null)
            {
                var creditLimit = appResult.applicationResult.CreditLimit;
                var customerMessage = appResult.applicationResult.CustomerMessage;
                var apr = appResult.applicationResult.Apr;

                // Offer declined is checked first. Pre-approved and accepted results share the
                // Accepted display. Like Cydetec, a missing result has no Not Applied display.
                if (appResult.IsOfferDeclined())
                {
                    panelResultText.BackColor = Color.Red;
                    lblResult.Text = "Offer Declined";
                    // The lender's display name comes from the GNES key.
                    AddDetailLine(detailLines, "The customer has chosen to decline the " + CreditAppTypes.CreditAppDescriptions["GNES"] + " pre-approval offer.", false);

                    // Add offer expiration info if available.
                    var preApprovalExpDate = appResult.applicationResult["PREAPPROVALEXPDATE"];
                    if (!String.IsNullOrEmpty(preApprovalExpDate))
                    {
                        try
                        {
                            //source date format is: 02/17/2020 00:00:00
                            DateTime preapprovalDateTime = DateTime.MinValue;
                            // The date starts at DateTime.MinValue, so a value still equal to it
                            // afterwards counts as not parsed and adds no line.
                            CreditAppUtil.ParseExactDate(ref preapprovalDateTime, "MM/dd/yyyy HH:mm:ss", preApprovalExpDate);
                            if (!preapprovalDateTime.Equals(DateTime.MinValue))
                                AddDetailLine(detailLines, "Offer Valid Until: " + preapprovalDateTime.ToString("MM/dd/yyyy"), true);
                        }
                        catch (Exception ex)
                        {
                            // Only the expiry line is lost on an exception; the Offer Declined
                            // status and its heading line are already set, so the card still
                            // shows.
                            Logger.Error("Error parsing offer expiration date: " + ex.Message);
                        }
                    }
                }
                else if (appResult.IsPreApproved() || appResult.applicationResult.Accepted)
                {
                    // Pre-approved results get the same Accepted display as accepted ones here,
                    // while InitializeCydetec shows them as Pre-Approved.
                    panelResultText.BackColor = Color.Green;
                    lblResult.Text = "Accepted";
                    AddDetailLine(detailLines, "Customer Application has been APPROVED!", false);
                    if (!String.IsNullOrEmpty(creditLimit))
                        AddDetailLine(detailLines, "Credit Limit: $" + creditLimit, true);
                    if (!String.IsNullOrEmpty(apr))
                        AddDetailLine(detailLines, "APR: " + apr + "%", true);
                }
                else
                {
                    panelResultText.BackColor = Color.Red;
                    lblResult.Text = "Declined";

                    AddDetailLine(detailLines, "Unable to pre-approve customer application", false);

                    String declineFromAuthCode = SecurePostBase.GetDeclineReason(appResult.applicationResult.AuthCode);
                    if (String.IsNullOrEmpty(customerMessage))
                        customerMessage = declineFromAuthCode;

                    if (String.IsNullOrEmpty(customerMessage))
                        customerMessage = "Reason unknown.";
                    else if (customerMessage.Contains("&apos;"))
                        customerMessage = customerMessage.Replace("&apos;", "'");

                    AddDetailLine(detailLines, customerMessage, false);
                }

            }

            if (detailLines.Count > 0)
                ApplyDetailLines(detailLines);
            else
                panelDetails.Visible = false;

            tableAppResults.RowCount--;
        }

        /// <summary>
        /// Fills the card for QuickScreen results using only the Accepted flag: true shows
        /// Pre-Approved and anything else shows Declined. A missing applicationResult also shows as
        /// Pre-Approved with the two standard lines, never as Not Applied, whatever
        /// applicationApplyAttempted holds.
        /// </summary>
        private void InitializeQuickScreen(CreditAppResult appResult)
        {
            var detailLines = new List<Label>();

            if (appResult.applicationResult != null)
            {
                if (appResult.applicationResult.Accepted)
                {
                    panelResultText.BackColor = Color.Green;
                    lblResult.Text = "Pre-Approved";

                    AddDetailLine(detailLines, "Customer Application has been pre-approved for " + CreditAppTypes.CreditAppDescriptions["GEMY"], false);
                    AddDetailLine(detailLines, "Additional information is required to complete the application", false);

                    // Raw text with a dollar sign added; it is not parsed or rounded.
                    var creditLimit = appResult.applicationResult.CreditLimit;
                    if (!String.IsNullOrEmpty(creditLimit))
                        AddDetailLine(detailLines, "Credit Limit: $" + creditLimit, true);

                    //Get preapproval date
                    var preApprovalExpiryDateString = appResult.applicationResult["PREAPPROVALEXPDATE"];
                    if (!String.IsNullOrEmpty(preApprovalExpiryDateString))
                    {
                        try
                        {
                            //source date format is: 20200217
                            string origDateFormat = "yyyyMMdd";
                            DateTime preapprovalDateTime = DateTime.MinValue;
                            // The compact year-month-day text is reparsed and shown as
                            // month/day/year. A value that stays DateTime.MinValue adds no line,
                            // and an exception is logged without stopping the card.
                            CreditAppUtil.ParseExactDate(ref preapprovalDateTime, origDateFormat, preApprovalExpiryDateString);
                            if (!preapprovalDateTime.Equals(DateTime.MinValue))
                                AddDetailLine(detailLines, "Offer Expiration: " + preapprovalDateTime.ToString("MM/dd/yyyy"), true);
                        }
                        catch (Exception ex)
                        {
                            Logger.Error("Error parsing offer expiration date: " + ex.Message);
                        }
                    }
                }
                else
                {
                    panelResultText.BackColor = Color.Red;
                    lblResult.Text = "Declined";

                    AddDetailLine(detailLines, "Unable to pre-approve customer application", false);
                }
            }
            else
            {
                // This branch adds the same two lines as the accepted branch but no credit limit
                // or expiry, since there is no result to read them from.
                panelResultText.BackColor = Color.Green;
                lblResult.Text = "Pre-Approved";

                AddDetailLine(detailLines, "Customer Application has been pre-approved for " + CreditAppTypes.CreditAppDescriptions["GEMY"], false);
                AddDetailLine(detailLines, "Additional information is required to complete the application", false);
            }

            if (detailLines.Count > 0)
                ApplyDetailLines(detailLines);
            else
                panelDetails.Visible = false;

            tableAppResults.RowCount--;
        }

        /// <summary>
        /// Fills the card for this lender by testing, in order: accepted, an existing account
        /// number, the pending flag, and finally an error branch that becomes a decline when the
        /// message has a certain prefix. The error branch always ends with the decline details
        /// looked up under GEMY.
        /// </summary>
        private void InitializeSynchrony(CreditAppResult appResult)
        {
            var detailLines = new List<Label>();

            if (appResult.applicationResult != null)
            {
                var accountno = appResult.applicationResult["CARDNUMBER"];
                var creditLimit = appResult.applicationResult["CREDITLIMIT"];
                var referenceNumber = appResult.applicationResult["CONFIRMATIONNUMBER"];
                var authCode = appResult.applicationResult.AuthCode;
                var pendingApp = appResult.applicationResult["PENDINGAPP"];
                var reason = appResult.applicationResult["REASON"];
                var transactionId = appResult.applicationResult.TransactionID;

                if (appResult.applicationResult.Accepted)
                {
                    panelResultText.BackColor = Color.Green;
                    lblResult.Text = "Accepted";

                    AddDetailLine(detailLines, "Customer Application has been APPROVED!", false);
                    if (!String.IsNullOrEmpty(referenceNumber))
                        AddDetailLine(detailLines, "Confirmation Number: " + referenceNumber, true);
                    if (!String.IsNullOrEmpty(accountno))
                        AddDetailLine(detailLines, "Account Number: " + accountno, true);
                    if (!String.IsNullOrEmpty(creditLimit))
                    {
                        decimal cAmount = 0;
                        //Get rid of cents on approved amounts here.
                        if (decimal.TryParse(creditLimit, out cAmount))
                            AddDetailLine(detailLines, "Credit Limit: $" + cAmount.ToString("#,##0"), true);
                        else
                            AddDetailLine(detailLines, "Credit Limit: " + creditLimit, true);
                    }
                    AddDetailLine(detailLines, "The customer will receive a credit card in the mail in 7-10 business days", false);
                    AddDetailLine(detailLines, "Use Account Lookup to issue a charge without the credit card.", false);
                }
                else if (!String.IsNullOrEmpty(accountno))
                {
                    lblResult.ForeColor = Color.Black;
                    lblResult.Text = "Error";
                    AddDetailLine(detailLines, "The customer has an existing account", false);
                }
                else if (pendingApp != null && pendingApp == "1")
                {
                    // Only PENDINGAPP is checked here, not PENDINGAPPFLAG as in FENVETO, QUASADEX
                    // and GardaTro.
                    panelResultText.BackColor = MP_GOLD;
                    lblResult.Text = "Pending";

                    if (!String.IsNullOrEmpty(referenceNumber))
                        AddDetailLine(detailLines, "Confirmation Number:" + referenceNumber, true);
                    AddDetailLine(detailLines, "The customer application requires investigation", false);
                    AddDetailLine(detailLines, "Please try Credit Decision in 10 minutes", false);
                }
                else
                {
                    lblResult.ForeColor = Color.Black;
                    lblResult.Text = "Error";

                    // The REASON field is preferred over AuthCode when it has text.
                    string errMsg = !String.IsNullOrEmpty(reason) ? reason : authCode;
                    if (String.IsNullOrEmpty(errMsg))
                    {
                        // Example: no reason, no AuthCode and transaction id 778 give "Unknown
                        // error (HistID: 778)". Without a transaction id, the line is just
                        // "Unknown error".
                        errMsg = "Unknown error";
                        if (!String.IsNullOrEmpty(transactionId))
                            errMsg = String.Format("{0} (HistID: {1})", errMsg, transactionId);
                    }
                    else if (errMsg.StartsWith("DECLINED:"))
                    {
                        panelResultText.BackColor = Color.Red;
                        lblResult.Text = "Declined";
                        // Resets the black text color set at the top of this branch, so the status
                        // reads in white on the red block.
                        lblResult.ForeColor = Color.White;
                        // Substring(9) removes exactly the nine characters of "DECLINED:", so
                        // "DECLINED: Low score" becomes " Low score" with its leading space kept.
                        // The prefix test is case-sensitive, so other casings stay on the black
                        // Error display.
                        errMsg = errMsg.Substring(9);
                    }

                    AddDetailLine(detailLines, errMsg, false);
                    if (!String.IsNullOrEmpty(referenceNumber))
                        AddDetailLine(detailLines, "Confirmation Number: " + referenceNumber, true);
                    // Added in every error and decline case here, after the message and any
                    // confirmation number.
                    AddDetailLine(detailLines, CreditAppUtil.GetAppDeclineDetails("GEMY"), false);
                }
            }
            else if (!appResult.applicationApplyAttempted)
            {
                panelResultText.BackColor = Color.FromArgb(0x66, 0x66, 0x66);
                lblResult.Text = "Not Applied";
            }

            if (detailLines.Count > 0)
                ApplyDetailLines(detailLines);
            else
                panelDetails.Visible = false;

            tableAppResults.RowCount--;
        }

        /// <summary>
        /// Builds the card for results with treatAppAsFailed false: a red Incomplete block with one
        /// line. That line is the result's failReason when it has text, or else the default terms
        /// message. detailLines always holds that one line, so the details panel stays visible,
        /// while the instructions row is always removed.
        /// </summary>
        private void InitializeTermsDeclined(CreditAppResult appResult)
        {
            var detailLines = new List<Label>();

            panelResultText.BackColor = Color.Red;
            lblResult.Text = "Incomplete";

            var description = !String.IsNullOrEmpty(appResult.failReason) ? appResult.failReason : "Customer did not accept the application terms and agreements.";
            AddDetailLine(detailLines, description, false);

            if (detailLines.Count > 0)
                ApplyDetailLines(detailLines);
            else
                panelDetails.Visible = false;

            tableAppResults.RowCount--;
        }

        /// <summary>
        ///  Event handler for when user clicks the link (in case of a link control).
        /// </summary>
        private void LinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Stays empty when the sender is not a LinkLabel, so a click from any other control
            // opens nothing.
            string URL = string.Empty;
            //check if the sender object is actually a link control
            if (sender is LinkLabel)
            {
                // Change the color of the link text by setting LinkVisited
                // to true.
                LinkLabel linkLabel = (LinkLabel)sender;
                linkLabel.LinkVisited = true;

                // Reads back the URL that AddInstructionLine stored in AccessibleDescription.
                URL = linkLabel.AccessibleDescription;
            }

            // Only a non-empty URL is passed to Process.Start.
            if (!String.IsNullOrEmpty(URL))
                Process.Start(URL);
        }

        /// <summary>
        /// Replaces the designer's default logo according to the application name. The tests run in
        /// the order written and the first match wins. A name that matches none hides the picture
        /// box, so the card shows no logo. The QuickScreen branch and the one before it share one
        /// image, and both GardaTro variants share another.
        /// </summary>
        private void SetPictureBoxImage(CreditAppResult appResult)
        {
            if (CreditAppUtil.IsLORVALIN(appResult.applicationName))
            {
                // Assigns the same image the designer already sets, so for this name the logo is
                // unchanged from the default.
                pictureBox.Image = IxtaNia.Properties.Resources.CF_LORVALIN_1x;
            }
            else if (CreditAppUtil.IsQuasadex(appResult.applicationName))
            {
                // Used for a limited time only while both QUASADEX and Digniff logos are in use.

                var date = new DateTime(2019, 03, 01);
                // Compares a fixed cutoff with the current local time. While the cutoff is still
                // ahead, the difference is positive and the transitional logo is used; from the
                // cutoff on, the current logo is shown. The choice is made once, when the panel is
                // built.
                var daysToShowOldLogo = (date - DateTime.Now).TotalDays;
                if (daysToShowOldLogo > 0)
                    pictureBox.Image = IxtaNia.Properties.Resources.DigniFi_FormerlyQUASADEX_Logo_Color_RGB;
                else
                    pictureBox.Image = IxtaNia.Properties.Resources.DigniFi_Logo_Color_RGB;
            }
            else if (CreditAppUtil.IsFenveto(appResult.applicationName))
            {
                // The height drops from the designer's 46 to 34 for this image, which shortens the
                // logo row above the details.
                pictureBox.Image = IxtaNia.Properties.Resources.CF_AMFF_1x;
                // this image is slightly smaller than the others so resize it
                pictureBox.Height = 34;
            }
            else if (CreditAppUtil.IsGoodyear(appResult.applicationName))
            {
                pictureBox.Image = IxtaNia.Properties.Resources.CF_Goodyear_1x;
            }
            else if (CreditAppUtil.IsServiceCentral(appResult.applicationName))
            {
                pictureBox.Image = IxtaNia.Properties.Resources.CF_Big_O_Tires_1x;
            }
            else if (CreditAppUtil.IsSynchrony(appResult.applicationName))
            {
                pictureBox.Image = IxtaNia.Properties.Resources.CF_sychrony_FINANCIAL_1x;
            }
            else if (CreditAppUtil.IsQuickScreen(appResult.applicationName))
            {
                pictureBox.Image = IxtaNia.Properties.Resources.CF_sychrony_FINANCIAL_1x;
            }
            else if (CreditAppUtil.IsRalnetra(appResult.applicationName))
            {
                pictureBox.Image = IxtaNia.Properties.Resources.CF_Ralnetra_1x_large;
            }
            else if (CreditAppUtil.IsGardaTro(appResult.applicationName) || CreditAppUtil.IsGardaTroQuickscreen(appResult.applicationName))
            {
                pictureBox.Image = IxtaNia.Properties.Resources.CF_GardaTro_1x;
            }
            else if (CreditAppUtil.IsGenesis(appResult.applicationName))
            {
                pictureBox.Image = IxtaNia.Properties.Resources.CF_Genesis_1x;
            }
            else
            {
                // Hidden instead of cleared, so the designer's default image stays assigned but is
                // not drawn for names with no logo.
                pictureBox.Visible = false;
            }
        }
    }
}
