/*
 * Starts the Windows Forms app with MainForm, allowing one running instance per user name through
 * a named mutex.
 */
using System;
using System.Runtime.CompilerServices;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Threading;
using System.Windows.Forms;

namespace SecurePostListener
{
	internal static class Program
	{
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		private static void Main()
		{
			string mutexId = Environment.UserName;
			// Gives the world SID full control of the mutex, so processes running under other
			// accounts can open the same name.
			var allowEveryoneRule = new MutexAccessRule(new SecurityIdentifier(WellKnownSidType.WorldSid, null), MutexRights.FullControl, AccessControlType.Allow);
			var securitySettings = new MutexSecurity();
			bool isCreatedNew;
			securitySettings.AddAccessRule(allowEveryoneRule);

			using (var mutex = new Mutex(true, mutexId, out isCreatedNew, securitySettings))
			{
				// The mutex is requested as initially owned. If another process holds it, this
				// waits up to five seconds and then shows a message and exits.
				if (!mutex.WaitOne(TimeSpan.FromSeconds(5), false))
				{
					MessageBox.Show($"{mutexId} is already running SecurePostListener!\nOnly one instance can run at a time.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}

				Application.EnableVisualStyles();
				Application.SetCompatibleTextRenderingDefault(false);
				Application.Run(new MainForm());
			}
		}
	}
}
