/*
 * Shows a small modal wait dialog that runs a QuickScreen credit application in the background
 * from an applicant's name and address, then closes itself with a DialogResult for the outcome.
 * The constructor packs the address into a parameter string. When the form is shown, a
 * BackgroundWorker runs TrySilentQuickScreen, which hands that string to
 * CreditApplicationController and stores the processed flag and last result. The completion
 * handler maps an exception to Abort, cancellation to Cancel and anything else to OK. Callers read
 * ApplicationProcessed, LastApplicationResult and Error after ShowDialog returns.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web.Script.Serialization;
using IxtaNia.NorleTra;
using static IxtaNia.QuataTra;

namespace IxtaNia.CreditFacility
{
   internal partial class AutoQuickScreenDlg : Form
   {
      private BackgroundWorker m_worker;
      private bool _applicationProcessed;
      private SecurePostResult _result;
      private string _error;
      private string _initParams;
      private string _firstName;
      private string _lastName;
      private string _addr1;
      private string _addr2;
      private string _city;
      private string _state;
      private string _zip;

      public AutoQuickScreenDlg(string firstName, string lastName, string addr1, string addr2,
                                string city, string state, string zip)
      {
         _firstName = firstName;
         _lastName = lastName;
         _addr1 = addr1;
         _addr2 = addr2;
         _city = city;
         _state = state;
         _zip = zip;

         InitializeComponent();
         // The worker is started from Shown rather than the constructor, so the wait dialog is
         // already visible while the work runs.
         this.Shown += new EventHandler(AutoQuickScreenDlg_Shown);

         // Each value becomes a "/Key:value" line ending in a newline; a null value leaves just
         // the key, as in "/Address2:".
         StringBuilder sb = new StringBuilder();
         sb.Append("/FirstName:").AppendLine(_firstName);
         sb.Append("/LastName:").AppendLine(_lastName);
         sb.Append("/Address1:").AppendLine(_addr1);
         sb.Append("/Address2:").AppendLine(_addr2);
         sb.Append("/City:").AppendLine(_city);
         // The state is passed through USStates.StateAbbr, so the controller receives the
         // abbreviation rather than the raw input.
         sb.Append("/State:").AppendLine(USStates.StateAbbr(_state));
         sb.Append("/Zip:").AppendLine(_zip);

         _initParams = sb.ToString();
      }

      /// <summary>
      /// These fields are written on the worker thread, so they are only meaningful once the dialog
      /// has closed.
      /// </summary>
      public bool ApplicationProcessed { get { return _applicationProcessed; } }
      public SecurePostResult LastApplicationResult { get { return _result; } }
      public string Error { get { return _error; } }
      public string InitParams { get { return _initParams; } }
      public SecurePostNorleTraCreditApp CreditApp { get { return null; } }

      private void AutoQuickScreenDlg_Shown(object sender, EventArgs e)
      {
         this.m_worker = new BackgroundWorker();
         this.m_worker.WorkerSupportsCancellation = true;
         this.m_worker.DoWork += QuickScreen_DoWork;
         this.m_worker.RunWorkerCompleted += QuickScreen_RunWorkerCompleted;

         m_worker.RunWorkerAsync();
      }

      private void QuickScreen_DoWork(object sender, DoWorkEventArgs e)
      {
         BackgroundWorker worker = sender as BackgroundWorker;
         SecurePostNorleTraCreditApp credApp = (SecurePostNorleTraCreditApp)e.Argument;

         // CancellationPending is checked once, before the QuickScreen starts; a request already
         // in progress runs to completion.
         if (!worker.CancellationPending)
         {
            e.Result = TrySilentQuickScreen();
         }
      }

      private bool TrySilentQuickScreen()
      {
         SecurePostNorleTraCreditApp securepostNorleTraApp = new SecurePostNorleTraCreditApp(Parameters.ATSID, Parameters.GALVEFENSubID, Parameters.MerchantPIN, Parameters.URL);
         string action = Parameters.Action;

         // The controller is given a single application name, "QuickScreen", plus the parameter
         // string built in the constructor.
         CreditApplicationController appController = new CreditApplicationController(new string[] { "QuickScreen" }, _initParams, false);
         _applicationProcessed = appController.ApplyForApp();
         _result = appController.LastApplicationResult;

         return _applicationProcessed;
      }

      private void QuickScreen_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
      {
         // e.Error is set when DoWork throws, for example inside ApplyForApp; only its message is
         // kept for the caller.
         if (e.Error != null)
         {
            _error = e.Error.Message;
            this.DialogResult = DialogResult.Abort;
         }
         else if (e.Cancelled)
         {
            this.DialogResult = DialogResult.Cancel;
         }
         else
         {
            this.DialogResult = DialogResult.OK;
         }

         this.Close();
      }

      private void btnCancel_Click(object sender, EventArgs e)
      {
         m_worker.CancelAsync();
      }
   }
}
