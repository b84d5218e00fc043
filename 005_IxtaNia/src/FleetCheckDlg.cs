/*
 * Runs a small modal question-and-answer dialog. It fills in missing FleetCheck data one field at
 * a time and then submits it through a SecurePostFleetCheck object supplied by the caller. On load
 * it builds a queue of fields from the chosen action. Each Next click validates the typed text,
 * writes it to the matching property of that shared object, dequeues the field and shows the next
 * question. When the queue runs empty, the create or status request runs. Its result then ends the
 * dialog, triggers the sale, or puts one more field reported missing or invalid back on the queue
 * so the loop repeats.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using IxtaNia.Properties;

namespace IxtaNia
{
    public class FleetCheckDlg : Form
    {
        /// <summary>
        /// Operation the dialog performs. Only Create and Status get a starting queue and a submit
        /// case, so Update or Sale load with an empty queue and run nothing.
        /// </summary>
        public enum FleetCheckActions
        {
            FleetCheck_Create,
            FleetCheck_Update,
            FleetCheck_Status,
            FleetCheck_Sale
        }

        /// <summary>
        /// Each member names one answer the dialog can ask for. btnNext_Click maps a member to a
        /// property of securePostFleetCheck, and UpdateNextQuery maps it to the question text
        /// shown.
        /// </summary>
        private enum FleetCheckFields
        {
            firstName,
            lastName,
            expressCode,
            driverNum,
            phone,
            email,
            billaddr,
            billcity,
            billstate,
            billzip,
            driverId,
            unitNum,
            tripNum,
            odometer,
            hubReading,
            trailerNum,
            trailerHub,
            trailerHours,
            dlNum,
            driverState,
            orderId,
            historyId
        }

        /// <summary>
        /// Request object shared with the caller. Every accepted answer is written into it, and the
        /// dialog runs its ProcessCreate, ProcessStatus and ProcessSale calls and reads its Result.
        /// </summary>
        private readonly SecurePostFleetCheck securePostFleetCheck;

        /// <summary>
        /// Fields still to ask, in asking order; the head is the field whose question is on screen.
        /// It is created in the Load handler, so it is null until the form loads.
        /// </summary>
        private Queue<FleetCheckFields> queue;

        /// <summary>
        /// The constructor always overwrites this default. The value picks both the starting queue
        /// and which request runs once the queue is empty.
        /// </summary>
        private readonly FleetCheckActions _action = FleetCheckActions.FleetCheck_Create;

        /// <summary>
        /// Order and transaction IDs taken from the last create or status result, copied onto
        /// securePostFleetCheck just before ProcessSale.
        /// </summary>
        private string _orderID;
        private string _historyId;

        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private TextBox txtResponse;
        private Label lblQuestion;
        private Label lblPrompt;
        private GroupBox grpFleetCheck;
        private Button btnNext;
        private Button Cancel;

        /// <summary>
        /// Stores the action and the caller's request object. InitializeComponent runs after the
        /// form settings here; it sets TopMost and StartPosition again and sets a title that the
        /// Load handler later replaces.
        /// </summary>
        internal FleetCheckDlg(FleetCheckActions action, ref SecurePostFleetCheck sp)
        {
            securePostFleetCheck = sp;
            TopLevel = true;
            TopMost = true;
            _action = action;
            StartPosition = FormStartPosition.CenterScreen;
            Icon = Resources.DraviLio;
            InitializeComponent();
        }

        /// <summary>
        /// Builds the first queue. For Create it holds only the name and express code values that
        /// are null or empty; for Status it always holds order ID, then history ID. It then calls
        /// UpdateNextQuery, so if Create finds all three values filled, the queue is empty and the
        /// create request runs during load without showing any question.
        /// </summary>
        private void FleetCheckDlg_Load(object sender, EventArgs e)
        {
            queue = new Queue<FleetCheckFields>();
            Text = "Additional Information Required";
            if (_action == FleetCheckActions.FleetCheck_Create)
            {
                securePostFleetCheck.action = FleetCheckActions.FleetCheck_Create;
                if (string.IsNullOrEmpty(securePostFleetCheck.firstName))
                    queue.Enqueue(FleetCheckFields.firstName);
                if (string.IsNullOrEmpty(securePostFleetCheck.lastName))
                    queue.Enqueue(FleetCheckFields.lastName);
                if (string.IsNullOrEmpty(securePostFleetCheck.expressCode))
                    queue.Enqueue(FleetCheckFields.expressCode);
            }
            else if (_action == FleetCheckActions.FleetCheck_Status)
            {
                securePostFleetCheck.action = FleetCheckActions.FleetCheck_Status;
                queue.Enqueue(FleetCheckFields.orderId);
                queue.Enqueue(FleetCheckFields.historyId);
            }
            UpdateNextQuery();
        }

        /// <summary>
        /// Accepts the current answer. Rejected text leaves the queue untouched and keeps the same
        /// question up. Otherwise the answer goes to the property for the head field, the head is
        /// dequeued, and UpdateNextQuery shows the next question or, after the last one, submits.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            if (!ValidateText(txtResponse.Text))
            {
                MessageBox.Show("Please Correct the Information", "Error");
                return;
            }
            // With one field left, this click leads to the request being submitted, so the wait
            // cursor is shown; the Create path in UpdateNextQuery resets it after ProcessCreate.
            if (queue.Count == 1)
                Cursor = Cursors.WaitCursor;
            else
                Cursor = Cursor = Cursors.Default;
            // An empty queue makes the click do nothing beyond validation.
            if (queue.Count != 0)
                switch (queue.First())
                {
                    case FleetCheckFields.firstName:
                        securePostFleetCheck.firstName = txtResponse.Text;
                        queue.Dequeue();
                        UpdateNextQuery();
                        break;
                    case FleetCheckFields.lastName:
                        securePostFleetCheck.lastName = txtResponse.Text;
                        queue.Dequeue();
                        UpdateNextQuery();
                        break;
                    case FleetCheckFields.expressCode:
                        securePostFleetCheck.expressCode = txtResponse.Text;
                        queue.Dequeue();
                        UpdateNextQuery();
                        break;
                    case FleetCheckFields.orderId:
                        // An order ID typed here feeds the status request; if that result is
                        // accepted, the result's own order ID replaces it before ProcessSale.
                        securePostFleetCheck.orderID = txtResponse.Text;
                        queue.Dequeue();
                        UpdateNextQuery();
                        break;
                    case FleetCheckFields.historyId:
                        securePostFleetCheck.historyID = txtResponse.Text;
                        queue.Dequeue();
                        UpdateNextQuery();
                        break;
                    case FleetCheckFields.email:
                        securePostFleetCheck.email = txtResponse.Text;
                        queue.Dequeue();
                        UpdateNextQuery();
                        break;
                    case FleetCheckFields.phone:
                        securePostFleetCheck.phone = txtResponse.Text;
                        queue.Dequeue();
                        UpdateNextQuery();
                        break;
                    case FleetCheckFields.unitNum:
                        securePostFleetCheck.unitNumber = txtResponse.Text;
                        queue.Dequeue();
                        UpdateNextQuery();
                        break;
                    // Both driverNum and driverId write the same driverId property.
                    case FleetCheckFields.driverNum:
                        securePostFleetCheck.driverId = txtResponse.Text;
                        queue.Dequeue();
                        UpdateNextQuery();
                        break;
                    case FleetCheckFields.dlNum:
                        securePostFleetCheck.dlNumber = txtResponse.Text;
                        queue.Dequeue();
                        UpdateNextQuery();
                        break;
                    case FleetCheckFields.tripNum:
                        securePostFleetCheck.tripNumber = txtResponse.Text;
                        queue.Dequeue();
                        UpdateNextQuery();
                        break;
                    case FleetCheckFields.trailerNum:
                        securePostFleetCheck.vehicleTrailerNumber = txtResponse.Text;
                        queue.Dequeue();
                        UpdateNextQuery();
                        break;
                    case FleetCheckFields.billaddr:
                        securePostFleetCheck.address = txtResponse.Text;
                        queue.Dequeue();
                        UpdateNextQuery();
                        break;
                    case FleetCheckFields.billcity:
                        securePostFleetCheck.city = txtResponse.Text;
                        queue.Dequeue();
                        UpdateNextQuery();
                        break;
                    case FleetCheckFields.billstate:
                        securePostFleetCheck.state = txtResponse.Text;
                        queue.Dequeue();
                        UpdateNextQuery();
                        break;
                    case FleetCheckFields.billzip:
                        securePostFleetCheck.zipCode = txtResponse.Text;
                        queue.Dequeue();
                        UpdateNextQuery();
                        break;
                    case FleetCheckFields.odometer:
                        securePostFleetCheck.odometerReading = txtResponse.Text;
                        queue.Dequeue();
                        UpdateNextQuery();
                        break;
                    case FleetCheckFields.trailerHub:
                        securePostFleetCheck.trailerHubReading = txtResponse.Text;
                        queue.Dequeue();
                        UpdateNextQuery();
                        break;
                    case FleetCheckFields.trailerHours:
                        securePostFleetCheck.trailerHours = txtResponse.Text;
                        queue.Dequeue();
                        UpdateNextQuery();
                        break;
                    case FleetCheckFields.driverState:
                        securePostFleetCheck.dlState = txtResponse.Text;
                        queue.Dequeue();
                        UpdateNextQuery();
                        break;
                    case FleetCheckFields.driverId:
                        securePostFleetCheck.driverId = txtResponse.Text;
                        queue.Dequeue();
                        UpdateNextQuery();
                        break;
                }
        }

        /// <summary>
        /// Checks the text after removing spaces. It must be at least one ASCII letter or digit,
        /// contain nothing else, and be shorter than 64 characters. For example "AB 12" becomes
        /// "AB12" and passes; "" and "   " fail, as does anything containing '-', '.' or '@'. The
        /// value stored afterwards is still the unstripped text box content.
        /// </summary>
        private bool ValidateText(string text)
        {
            text = text.Replace(" ", "");
            return Regex.IsMatch(text, "^[a-zA-Z0-9]+$") && text.Length < 64;
        }

        /// <summary>
        /// Decides what follows a create or status request. A rejected result with no
        /// REQUIREDFIELDMISSING entry closes the dialog with OK and no sale. Otherwise the order
        /// and transaction IDs are kept. With no missing field, which after the first check means
        /// the result was accepted, the sale runs and the dialog closes. With a missing field, that
        /// field is queued and asked, so the next Process click reruns the same action.
        /// </summary>
        private void HandleFleetCheckResult(SecurePostResult result)
        {
            if (!result.Accepted && string.IsNullOrEmpty(result?["REQUIREDFIELDMISSING"]))
            {
                DialogResult = DialogResult.OK;
                Close();
                return;
            }

            // Read again here to choose between finishing with a sale and asking one more
            // question.
            var missingField = result?["REQUIREDFIELDMISSING"];
            _orderID = result.OrderID;
            _historyId = result.TransactionID;
            if (string.IsNullOrEmpty(missingField))
            {
                securePostFleetCheck.orderID = _orderID;
                securePostFleetCheck.historyID = _historyId;
                securePostFleetCheck.ProcessSale();
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                // UpdateNextQuery shows the question for the field just queued or, if nothing was
                // queued, submits the action again at once.
                QueueMissingField(missingField);
                UpdateNextQuery();
            }
        }

        /// <summary>
        /// Maps one server code to the field to ask for and sets the prompt: REQUIRED codes ask the
        /// user to collect the data, INVALID codes ask the user to correct it. A code not listed
        /// queues nothing and leaves the prompt as it was. The UpdateNextQuery call that follows
        /// then finds an empty queue and submits again immediately.
        /// </summary>
        private void QueueMissingField(string missingField)
        {
            switch (missingField)
            {
                case "DRIVER_NUMBER_REQUIRED":
                    lblPrompt.Text = "Please Collect The Following Data";
                    queue.Enqueue(FleetCheckFields.driverId);
                    break;
                case "UNIT_NUMBER_REQUIRED":
                    lblPrompt.Text = "Please Collect The Following Data";
                    queue.Enqueue(FleetCheckFields.unitNum);
                    break;
                case "TRIP_NUMBER_REQUIRED":
                    lblPrompt.Text = "Please Collect The Following Data";
                    queue.Enqueue(FleetCheckFields.tripNum);
                    break;
                // hubReading has no question case in UpdateNextQuery, so queueing it reaches the
                // default branch there.
                case "HUB_READING_REQUIRED":
                    lblPrompt.Text = "Please Collect The Following Data";
                    queue.Enqueue(FleetCheckFields.hubReading);
                    break;
                case "TRAILER_HOURS_REQUIRED":
                    lblPrompt.Text = "Please Collect The Following Data";
                    queue.Enqueue(FleetCheckFields.trailerHours);
                    break;
                case "TRAILER_NUMBER_REQUIRED":
                    lblPrompt.Text = "Please Collect The Following Data";
                    queue.Enqueue(FleetCheckFields.trailerNum);
                    break;
                case "TRAILER_HUB_READING_REQUIRED":
                    lblPrompt.Text = "Please Collect The Following Data";
                    queue.Enqueue(FleetCheckFields.trailerHub);
                    break;
                case "LICENSE_STATE_REQUIRED":
                    lblPrompt.Text = "Please Collect The Following Data";
                    queue.Enqueue(FleetCheckFields.driverState);
                    break;
                case "LICENSE_NUMBER_REQUIRED":
                    lblPrompt.Text = "Please Collect The Following Data";
                    queue.Enqueue(FleetCheckFields.dlNum);
                    break;
                case "DRIVER_NUMBER_INVALID":
                    queue.Enqueue(FleetCheckFields.driverId);
                    lblPrompt.Text = "Please correct the following information";
                    break;
                case "UNIT_NUMBER_INVALID":
                    lblPrompt.Text = "Please correct the following information";
                    queue.Enqueue(FleetCheckFields.unitNum);
                    break;
                case "TRIP_NUMBER_INVALID":
                    lblPrompt.Text = "Please correct the following information";
                    queue.Enqueue(FleetCheckFields.tripNum);
                    break;
                case "HUB_READING_INVALID":
                    lblPrompt.Text = "Please correct the following information";
                    queue.Enqueue(FleetCheckFields.hubReading);
                    break;
                case "TRAILER_HOURS_INVALID":
                    lblPrompt.Text = "Please correct the following information";
                    queue.Enqueue(FleetCheckFields.trailerHours);
                    break;
                case "TRAILER_NUMBER_INVALID":
                    lblPrompt.Text = "Please correct the following information";
                    queue.Enqueue(FleetCheckFields.trailerNum);
                    break;
                case "TRAILER_HUB_READING_INVALID":
                    lblPrompt.Text = "Please correct the following information";
                    queue.Enqueue(FleetCheckFields.trailerHub);
                    break;
                case "LICENSE_STATE_INVALID":
                    lblPrompt.Text = "Please correct the following information";
                    queue.Enqueue(FleetCheckFields.driverState);
                    break;
                case "LICENSE_NUMBER_INVALID":
                    lblPrompt.Text = "Please correct the following information";
                    queue.Enqueue(FleetCheckFields.dlNum);
                    break;
                // EXPRESS_CODE_INVALID is the only code here that points back to a field from the
                // starting Create queue.
                case "EXPRESS_CODE_INVALID":
                    lblPrompt.Text = "Please correct the following information";
                    queue.Enqueue(FleetCheckFields.expressCode);
                    break;
            }
        }

        /// <summary>
        /// Shows the question for the head of the queue or, when the queue is empty, submits the
        /// request for the current action. The text box is cleared first so each question starts
        /// blank. With exactly one field left the button reads Process, because the next click will
        /// submit. It runs after every dequeue and after QueueMissingField, and calls back into
        /// itself through HandleFleetCheckResult when a result queues another field.
        /// </summary>
        private void UpdateNextQuery()
        {
            txtResponse.Clear();
            if (queue.Count == 1)
                btnNext.Text = "Process";
            if (queue.Count != 0)
                switch (queue.First())
                {
                    case FleetCheckFields.firstName:
                        lblQuestion.Text = "First Name of Customer";
                        break;
                    case FleetCheckFields.lastName:
                        lblQuestion.Text = "Last Name of Customer";
                        break;
                    case FleetCheckFields.expressCode:
                        lblQuestion.Text = "Express Code";
                        break;
                    case FleetCheckFields.historyId:
                        lblQuestion.Text = "History ID";
                        break;
                    case FleetCheckFields.orderId:
                        lblQuestion.Text = "Order ID";
                        break;
                    case FleetCheckFields.phone:
                        lblQuestion.Text = "Customer Phone";
                        break;
                    case FleetCheckFields.email:
                        lblQuestion.Text = "Customer Email";
                        break;
                    case FleetCheckFields.billaddr:
                        lblQuestion.Text = "Customer's Address";
                        break;
                    case FleetCheckFields.billcity:
                        lblQuestion.Text = "Customer's City";
                        break;
                    case FleetCheckFields.billstate:
                        lblQuestion.Text = "Customer's State";
                        break;
                    case FleetCheckFields.billzip:
                        lblQuestion.Text = "Customer's Zip";
                        break;
                    case FleetCheckFields.driverId:
                        lblQuestion.Text = "Driver Number:";
                        break;
                    case FleetCheckFields.unitNum:
                        lblQuestion.Text = "Unit Number:";
                        break;
                    case FleetCheckFields.tripNum:
                        lblQuestion.Text = "Trip Number:";
                        break;
                    case FleetCheckFields.odometer:
                        lblQuestion.Text = "Odometer Reading";
                        break;
                    case FleetCheckFields.trailerNum:
                        lblQuestion.Text = "Trailer Number:";
                        break;
                    case FleetCheckFields.trailerHub:
                        lblQuestion.Text = "Trailer Hub Reading";
                        break;
                    case FleetCheckFields.trailerHours:
                        lblQuestion.Text = "Trailer Hours";
                        break;
                    case FleetCheckFields.driverNum:
                        lblQuestion.Text = "Driver License Number";
                        break;
                    case FleetCheckFields.driverState:
                        lblQuestion.Text = "Driver License State";
                        break;
                    // A queued field with no question case ends the collection: the error is
                    // logged and the form closes without setting DialogResult, so a ShowDialog
                    // caller sees Cancel.
                    default:
                        Logger.Log("Error collecting FleetCheck Information");
                        Close();
                        break;
                }
            else
                switch (_action)
                {
                    case FleetCheckActions.FleetCheck_Create:
                        // After ProcessCreate returns, the cursor goes back to default, undoing
                        // the wait cursor set on the last Next click.
                        securePostFleetCheck.ProcessCreate();
                        Cursor = Cursors.Default;
                        HandleFleetCheckResult(securePostFleetCheck.Result);
                        break;
                    case FleetCheckActions.FleetCheck_Status:
                        // Runs the status request with the order and history IDs collected above.
                        // Its Result goes to the same handler as Create, which may go on to
                        // ProcessSale.
                        securePostFleetCheck.ProcessStatus();
                        DialogResult = DialogResult.OK;
                        HandleFleetCheckResult(securePostFleetCheck.Result);
                        break;
                }
        }

        /// <summary>
        /// Closes without setting DialogResult, so a ShowDialog caller gets Cancel. The cursor is
        /// reset in case the wait cursor from a last Next click is still showing.
        /// </summary>
        private void Cancel_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.Default;
            Close();
        }

        /// <summary>
        /// Whenever the answer box loses focus, focus moves to Next; the two controls share tab
        /// index 1.
        /// </summary>
        private void txtResponse_Leave(object sender, EventArgs e)
        {
            btnNext.Focus();
        }

        /// <summary>
        /// Disposes the designer container when one exists, then lets the base form dispose its
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a two-column, three-row table inside a group box that fills the form. The prompt
        /// spans row 0, the question label and answer box sit in row 1, and Cancel and Next sit in
        /// row 2. ControlBox is off, so the title bar has no close button and Cancel is the visible
        /// way out. The Load handler that starts the flow is wired here.
        /// </summary>
        private void InitializeComponent()
        {
            tableLayoutPanel1 = new TableLayoutPanel();
            btnNext = new Button();
            lblQuestion = new Label();
            lblPrompt = new Label();
            txtResponse = new TextBox();
            Cancel = new Button();
            grpFleetCheck = new GroupBox();
            tableLayoutPanel1.SuspendLayout();
            grpFleetCheck.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.AutoSize = true;
            tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.Controls.Add(btnNext, 1, 2);
            tableLayoutPanel1.Controls.Add(lblQuestion, 0, 1);
            tableLayoutPanel1.Controls.Add(lblPrompt, 0, 0);
            tableLayoutPanel1.Controls.Add(txtResponse, 1, 1);
            tableLayoutPanel1.Controls.Add(Cancel, 0, 2);
            tableLayoutPanel1.Location = new Point(6, 19);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 3;
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.Size = new Size(256, 68);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // btnNext
            // 
            btnNext.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnNext.Location = new Point(178, 42);
            btnNext.Name = "btnNext";
            btnNext.Size = new Size(75, 23);
            btnNext.TabIndex = 1;
            btnNext.Text = "Next";
            btnNext.UseVisualStyleBackColor = true;
            btnNext.Click += btnNext_Click;
            // 
            // lblQuestion
            // 
            lblQuestion.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lblQuestion.AutoSize = true;
            lblQuestion.Location = new Point(3, 13);
            lblQuestion.Name = "lblQuestion";
            lblQuestion.Size = new Size(122, 26);
            lblQuestion.TabIndex = 2;
            lblQuestion.Text = "First Name of Customer: ";
            lblQuestion.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblPrompt
            // 
            lblPrompt.AutoSize = true;
            tableLayoutPanel1.SetColumnSpan(lblPrompt, 2);
            lblPrompt.Dock = DockStyle.Fill;
            lblPrompt.Location = new Point(3, 0);
            lblPrompt.Name = "lblPrompt";
            lblPrompt.Size = new Size(250, 13);
            lblPrompt.TabIndex = 3;
            lblPrompt.Text = "Please Collect The Following Data";
            lblPrompt.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // txtResponse
            // 
            txtResponse.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtResponse.Location = new Point(131, 16);
            txtResponse.Name = "txtResponse";
            txtResponse.Size = new Size(122, 20);
            txtResponse.TabIndex = 1;
            txtResponse.Leave += txtResponse_Leave;
            // 
            // Cancel
            // 
            Cancel.Location = new Point(3, 42);
            Cancel.Name = "Cancel";
            Cancel.Size = new Size(75, 23);
            Cancel.TabIndex = 4;
            Cancel.Text = "Cancel";
            Cancel.UseVisualStyleBackColor = true;
            Cancel.Click += Cancel_Click;
            // 
            // grpFleetCheck
            // 
            grpFleetCheck.AutoSize = true;
            grpFleetCheck.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            grpFleetCheck.Controls.Add(tableLayoutPanel1);
            grpFleetCheck.Dock = DockStyle.Fill;
            grpFleetCheck.Location = new Point(0, 0);
            grpFleetCheck.Name = "grpFleetCheck";
            grpFleetCheck.Size = new Size(411, 215);
            grpFleetCheck.TabIndex = 1;
            grpFleetCheck.TabStop = false;
            // 
            // FleetCheckDlg
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            ClientSize = new Size(411, 215);
            ControlBox = false;
            Controls.Add(grpFleetCheck);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Name = "FleetCheckDlg";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "FleetCheck";
            TopMost = true;
            Load += FleetCheckDlg_Load;
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            grpFleetCheck.ResumeLayout(false);
            grpFleetCheck.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
