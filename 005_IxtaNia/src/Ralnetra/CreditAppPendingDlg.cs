/*
 * A one-second timer counts _ticks down and refreshes the countdown label. At zero, the timer
 * stops and CheckApplicationStatus makes a status call, which either closes the dialog with a
 * result or resets the count and restarts the timer. The timer starts only on Shown, so the
 * give-up clock runs from when the dialog appears, and it is disposed when the form closes.
 */
using System;
using System.Windows.Forms;

namespace IxtaNia.Ralnetra
{
    /// <summary>
    /// Waits on a Ralnetra lease application that is still being processed: every 15 seconds it
    /// asks for the application status until a decision arrives, then closes with Yes (approved;
    /// LeaseStatus and CreditLimit hold the approval), No (referred) or Abort (declined;
    /// CustomerMessage holds the reason). After 150 seconds without a decision it stops and the
    /// cashier closes it (Cancel), as does Cancel at any time.
    /// </summary>
    internal class CreditAppPendingDlg : CreditAppNoticeDlg
    {
        private const int CheckIntervalSeconds = 15;
        private const int GiveUpSeconds = 150;

        private readonly Timer _timer = new Timer { Interval = 1000 };
        private readonly Label _wait;
        private readonly Button _cancel;
        private DateTime _started;
        /// <summary>
        /// Starts at the full interval, so the constructor's label reads 15 seconds and the first
        /// check comes 15 ticks after Shown.
        /// </summary>
        private int _ticks = CheckIntervalSeconds;

        public CreditAppPendingDlg(string leaseNumber, string orderId, string transactionId)
            : base("Application Pending", Properties.Resources.information, "Customer Lease Application is PENDING.")
        {
            LeaseNumber = leaseNumber;
            OrderId = orderId;
            TransactionId = transactionId;
            LeaseStatus = LeaseStatuses.Processing;

            AddValue("Lease Number:", leaseNumber);
            AddMessage("The lease decision is not ready yet. This window checks the application status until it is.");
            _wait = AddMessage(WaitText());
            _cancel = AddButton("Cancel", DialogResult.Cancel);

            _timer.Tick += Timer_Tick;
            Shown += (sender, e) => { _started = DateTime.Now; _timer.Start(); };
            FormClosed += (sender, e) => _timer.Dispose();
        }

        public string LeaseNumber { get; }
        public string OrderId { get; }
        public string TransactionId { get; }
        public LeaseStatuses LeaseStatus { get; private set; }
        public string CreditLimit { get; private set; }
        public string CustomerMessage { get; private set; }

        private string WaitText()
        {
            return $"Checking again in {_ticks} {(_ticks == 1 ? "second" : "seconds")}.";
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            // Pre-decrement: from 15, ticks show 14 down to 1, and the 15th tick reaches 0 and
            // runs the check.
            if (--_ticks > 0)
            {
                _wait.Text = WaitText();
                return;
            }
            // Stopping first keeps ticks from re-entering while the check runs, since DoEvents
            // there handles queued messages.
            _timer.Stop();
            CheckApplicationStatus();
        }

        private void CheckApplicationStatus()
        {
            _wait.Text = "Checking application status...";
            Cursor = Cursors.AppStarting;
            // Lets the new label and cursor paint before the status call holds the UI thread.
            Application.DoEvents();

            SecurePostRalnetra sp = new SecurePostRalnetra { OrderId = OrderId, TransactionId = TransactionId };
            bool succeeded = sp.ProcessGetApplicationStatus();
            Cursor = Cursors.Default;

            if (succeeded && sp.Result != null)
            {
                SecurePostResult result = sp.Result;
                LeaseStatuses status = SecurePostRalnetra.ParseLeaseStatus(result.RalnetraStatus);
                CustomerMessage = result.CustomerMessage;
                // A referral wins over any status value.
                if (result.Referral)
                {
                    Close(DialogResult.No);
                    return;
                }
                // Processing and both awaiting-funding statuses mean no decision yet and fall
                // through; any other status is final, and Accepted picks Yes or Abort.
                if (status != LeaseStatuses.Processing && status != LeaseStatuses.AwaitingFunding && status != LeaseStatuses.AwaitingFundingConditions)
                {
                    LeaseStatus = status;
                    CreditLimit = result.CreditLimit;
                    Close(result.Accepted ? DialogResult.Yes : DialogResult.Abort);
                    return;
                }
            }

            // Also reached on a failed call or a missing result. With 15-second waits plus each
            // call's time, about ten checks fit before the limit, after which the timer stays
            // stopped and only the button closes the dialog.
            if ((DateTime.Now - _started).TotalSeconds > GiveUpSeconds)
            {
                _wait.Text = "The application is still pending. Please record the lease number and check the application status later.";
                _cancel.Text = "Close";
                return;
            }
            _ticks = CheckIntervalSeconds;
            _wait.Text = WaitText();
            _timer.Start();
        }

        /// <summary>
        /// Setting DialogResult first makes it the value ShowDialog returns.
        /// </summary>
        private void Close(DialogResult result)
        {
            DialogResult = result;
            Close();
        }
    }
}
