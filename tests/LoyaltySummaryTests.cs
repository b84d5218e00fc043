// LoyaltySummary.exe (006): started as 005's LoyaltyUtil starts it, on a DTO file in the temp folder.
// What the dialog shows is read off the X server's window names (xwininfo); Finish is clicked with XTest.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace Tests
{
    public class LoyaltySummaryTests
    {
        [DllImport("libX11.so.6")] private static extern IntPtr XOpenDisplay(IntPtr name);
        [DllImport("libX11.so.6")] private static extern int XCloseDisplay(IntPtr display);
        [DllImport("libXtst.so.6")] private static extern int XTestFakeMotionEvent(IntPtr display, int screen, int x, int y, IntPtr delay);
        [DllImport("libXtst.so.6")] private static extern int XTestFakeButtonEvent(IntPtr display, uint button, bool down, IntPtr delay);

        private static Process Start(string args)
        {
            var psi = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LoyaltySummary.exe") + "\" " + args) { UseShellExecute = false };
            psi.EnvironmentVariables["LANG"] = "en_US.UTF-8";
            return Process.Start(psi);
        }

        /// <summary>
        /// The X server's window tree (xwininfo -root -tree), read again until the condition holds on
        /// it (a pop-up names its windows while it lays itself out) or 30 seconds have passed.
        /// </summary>
        internal static string WindowTree(Func<string, bool> shows)
        {
            string tree;
            DateTime end = DateTime.Now.AddSeconds(30);
            while (true)
            {
                var xwininfo = Process.Start(new ProcessStartInfo("xwininfo", "-root -tree") { UseShellExecute = false, RedirectStandardOutput = true });
                tree = xwininfo.StandardOutput.ReadToEnd();
                xwininfo.WaitForExit();
                if (shows(tree) || DateTime.Now > end)
                    return tree;
                Thread.Sleep(100);
            }
        }

        private static List<string> Names(string tree) => Regex.Matches(tree, "\"(.*)\": \\(").Cast<Match>().Select(m => m.Groups[1].Value).ToList();

        [Fact]
        public void ShowsTheSummaryAndFinishCloses()
        {
            string file = Path.Combine(Path.GetTempPath(), "misaRoLoyaltySummaryDTO-" + Guid.NewGuid().ToString("N") + ".json");
            File.WriteAllText(file, "{\"AccountName\":\"Jane Doe\",\"MerchantOrderNumber\":\"A-000123\",\"Subtotal\":\"70.00\",\"TotalRedemptionValue\":5.00," +
                "\"BalanceResult\":true,\"MemberId\":\"100200300400\",\"MobilePhone\":\"425-555-0134\",\"RedeemResult\":true,\"PointsBalance\":1450," +
                "\"PointsRedeemed\":500,\"CashOtherSaleResult\":true,\"PointsEarned\":65,\"ValueEarned\":6.50,\"CenterScreen\":true,\"TopMost\":false}");
            using (Process p = Start("\"" + file + "\""))
            {
                try
                {
                    // The dialog removes the file once it is shown.
                    for (int i = 0; i < 300 && File.Exists(file); i++) Thread.Sleep(100);
                    Assert.False(File.Exists(file));

                    string[] texts = { "Jane Doe", "A-000123", "100200300400", "425-555-0134", "1450", "$70.00",
                                       "500 Points", "($5.00)", "$65.00", "65 Points", "$6.50", "Finish in POS" };
                    string tree = WindowTree(t => texts.All(Names(t).Contains));
                    foreach (string shown in texts)
                        Assert.Contains(shown, Names(tree));

                    Match finish = Regex.Match(tree, "\"Finish in POS\":.*\\+(\\d+)\\+(\\d+)\\s*$", RegexOptions.Multiline);
                    IntPtr display = XOpenDisplay(IntPtr.Zero);
                    XTestFakeMotionEvent(display, -1, int.Parse(finish.Groups[1].Value) + 10, int.Parse(finish.Groups[2].Value) + 10, IntPtr.Zero);
                    XTestFakeButtonEvent(display, 1, true, IntPtr.Zero);
                    XTestFakeButtonEvent(display, 1, false, IntPtr.Zero);
                    XCloseDisplay(display);

                    Assert.True(p.WaitForExit(20000));
                    Assert.Equal(0, p.ExitCode);
                }
                finally
                {
                    if (!p.HasExited) p.Kill();
                }
            }
        }

        // No argument, or a file that is not there: no window opens and the program ends.
        [Theory]
        [InlineData("")]
        [InlineData("\"no-such-loyalty-summary.json\"")]
        public void EndsWithoutAWindowWhenThereIsNoFile(string args)
        {
            using (Process p = Start(args))
            {
                bool exited = p.WaitForExit(30000);
                if (!exited) p.Kill();
                Assert.True(exited);
                Assert.Equal(0, p.ExitCode);
            }
        }
    }
}
