// Updater.exe (001): an update run, started through the program's own Main, against a catalogue and
// package zips (tests/UpdaterData) served on 127.0.0.1 by an in-test HttpListener.
using System;
using System.IO;
using System.Net;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    public class UpdaterTests
    {
        /// <summary>
        /// CallerFilePath is filled in at compile time, so the packages are read from the source
        /// tree next to this file.
        /// </summary>
        private static string DataDir([CallerFilePath] string file = null) => Path.Combine(Path.GetDirectoryName(file), "UpdaterData");

        // Runs "Updater.exe update.xml" (in its own AppDomain, with its own config) for the given catalogue
        // entries (package, md5) and returns its exit code; clicks OK once the run is over.
        private static int Run(string dir, params string[][] entries)
        {
            int port = Shared.FreePort();
            string url = "http://127.0.0.1:" + port + "/";

            // Each entry adds a Library to the catalogue, whose href points at the local listener
            // and which carries the given md5. It also adds a library line to update.xml that
            // targets dir/app/IxtaNia.dll.
            string catalogue = "<SydaFenUISupportedHardware>", update = "<update>";
            foreach (string[] e in entries)
            {
                catalogue += "<Library><Name>" + e[0] + "</Name><Version date=\"\" size=\"\">1.0</Version><Package href=\"" + url + e[0] + "\" md5=\"" + e[1] + "\">" + e[0] + "</Package></Library>";
                update += "<library target=\"" + Path.Combine(dir, "app", "IxtaNia.dll") + "\">" + e[0] + "</library>";
            }
            File.WriteAllText(Path.Combine(dir, "SydaFenUISupportedHardware64.xml"), catalogue + "</SydaFenUISupportedHardware>");
            Directory.CreateDirectory(Path.Combine(dir, "app"));
            File.WriteAllText(Path.Combine(dir, "update.xml"), update + "</update>");
            // Points CatalogBaseUrl at the local listener. This file is the new AppDomain's
            // configuration, not the test's.
            File.WriteAllText(Path.Combine(dir, "Updater.exe.config"),
                "<configuration><appSettings><add key=\"CatalogBaseUrl\" value=\"" + url + "\" /></appSettings></configuration>");

            var http = new HttpListener();
            http.Prefixes.Add(url);
            http.Start();
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        HttpListenerContext ctx = http.GetContext();
                        string name = Path.GetFileName(ctx.Request.Url.AbsolutePath);
                        // Only the last path segment is used. .xml requests come from this run's
                        // folder, where the catalogue was written; everything else comes from
                        // UpdaterData.
                        byte[] body = File.ReadAllBytes(Path.Combine(name.EndsWith(".xml") ? dir : DataDir(), name));
                        ctx.Response.OutputStream.Write(body, 0, body.Length);
                        ctx.Response.Close();
                    }
                }
                catch (Exception) { }
            }) { IsBackground = true }.Start();

            // Its own domain so the Updater reads its own config file and its static state stays
            // apart from the test's. ApplicationBase lets it load the assemblies of the test's
            // output folder.
            AppDomain domain = AppDomain.CreateDomain("Updater", null, new AppDomainSetup
            {
                ApplicationBase = AppDomain.CurrentDomain.BaseDirectory,
                ConfigurationFile = Path.Combine(dir, "Updater.exe.config"),
            });
            try
            {
                // The Idle handler has to be added inside the new domain to reach that domain's
                // forms. It is static, so nothing of the test instance crosses over.
                domain.DoCallBack(ClickOkWhenDone);
                // Main's return value becomes the run's exit code.
                return domain.ExecuteAssembly(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Updater.exe"), new[] { Path.Combine(dir, "update.xml") });
            }
            finally
            {
                http.Close();
            }
        }

        private static void ClickOkWhenDone()
        {
            // Never removed: on every idle turn the first visible btnOK of any open form is
            // clicked, one click per turn.
            Application.Idle += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                {
                    Control[] ok = f.Controls.Find("btnOK", true);
                    if (ok.Length > 0 && ok[0].Visible)
                    {
                        ((Button)ok[0]).PerformClick();
                        return;
                    }
                }
            };
        }

        private static string Md5(string file)
        {
            using (var md5 = MD5.Create())
                return BitConverter.ToString(md5.ComputeHash(File.ReadAllBytes(Path.Combine(DataDir(), file)))).Replace("-", "").ToLower();
        }

        private static string NewDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "updater-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void UpdateRun_TwoLibraryPackages_AreDownloadedCheckedAndInstalledBesideTheTarget()
        {
            string dir = NewDir();

            int rc = Run(dir, new[] { "PkgA.zip", Md5("PkgA.zip") }, new[] { "PkgB.zip", Md5("PkgB.zip") });

            Assert.Equal(0, rc);
            Assert.Equal("one", File.ReadAllText(Path.Combine(dir, "app", "a.txt")).Trim());
            Assert.Equal("two", File.ReadAllText(Path.Combine(dir, "app", "b.txt")).Trim());
        }

        [Fact]
        public void UpdateRun_PackageWhoseMd5DoesNotMatch_IsDownloadedButNotExtractedOrInstalled()
        {
            string dir = NewDir();

            // 32 zeros do not match the package's hash; the exit code is not checked here.
            Run(dir, new[] { "PkgA.zip", new string('0', 32) });

            // The zip is still downloaded into the run's folder, but it is neither extracted nor
            // copied beside the target.
            Assert.True(File.Exists(Path.Combine(dir, "PkgA.zip")));
            Assert.False(Directory.Exists(Path.Combine(dir, "PkgA")));
            Assert.False(File.Exists(Path.Combine(dir, "app", "a.txt")));
        }
    }
}
