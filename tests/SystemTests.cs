/*
 * Tests registration, the update check and the debug log, through the Settings file the program
 * reads at start-up. The update test runs a small HTTP server script on a free loopback port,
 * serving a text file that holds a number, and checks that start-up stores it in lastUpdateTime
 * and shows the new-version message only when the number grows. The log test turns on debug mode
 * around one query and checks that its SQL reaches the log file only then.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using PriroVo.Utils;
using Xunit;

namespace PriroVo.Tests
{
    /// <summary>
    /// Registration, the update check against the stand-in server, and the debug log.
    /// </summary>
    public class SystemTests
    {
        /// <summary>
        /// The new-version message that start-up shows; tests look for it among the recorded
        /// messages.
        /// </summary>
        private const string NewVersion = "“族脉家谱”已有新版本，请您在“族脉网”上获取并下载安装。";

        [Fact]
        public void RegistrationRefusesAnEmptyOrMalformedCodeAndSavesNothing()
        {
            TestEnv.FreshStart();
            FormMain main = Ui.ShowMain();
            DialogRegistration d = Ui.Open<DialogRegistration>(main, "系统", "注册");
            // OK with the box empty counts as giving up, and no registration is saved.
            Assert.Equal(new[] { "这次您选择了放弃，但您可以随时来注册使用“族脉家谱”。" }, Ui.Press(d, "regOkBtn"));
            Assert.Equal("", new Settings().userRegistrationInfo);

            d = Ui.Open<DialogRegistration>(main, "系统", "注册");
            Ui.Set(d, "regTextBox", Convert.ToBase64String(new byte[] { 1, 2, 3, 4, 5, 6 }));
            // Base64 text that does not hold a valid code is refused.
            Assert.StartsWith("对不起，您输入的注册信息不正确。", Ui.Press(d, "regOkBtn").Single());
            Settings saved = new Settings();
            Assert.Equal("", saved.userRegistrationInfo);
            // A refused code leaves both the stored registration text and the user id unset.
            Assert.Equal(0L, saved.userId);
            main.Close();
        }

        [Fact]
        public void UpdateCheckRecordsThenReportsANewerNumberAndSurvivesNoServer()
        {
            string folder = Path.Combine(Path.GetTempPath(), "priro-update-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "PriroVoSetup.txt"), "20261201");
            // Port 0 lets the system pick a free port; the listener is stopped at once so the
            // server script can bind it.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            string script = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "stubs", "update-server");
            Process server = Process.Start(new ProcessStartInfo("sh", "\"" + script + "\" " + port + " \"" + folder + "\"") { UseShellExecute = false });
            try
            {
                string url = "http://127.0.0.1:" + port + "/PriroVoSetup.txt";
                // Waits until the server answers with the file's number before any start-up
                // depends on it.
                TestEnv.PumpUntil(() => Misc.DownloadWebPage(url) == "20261201");

                TestEnv.FreshStart(url);
                Assert.DoesNotContain(NewVersion, TestEnv.Messages);
                // After FreshStart lastUpdateTime is 0; the first check stores the number and
                // shows no message.
                Assert.Equal(20261201L, new Settings().lastUpdateTime);

                File.WriteAllText(Path.Combine(folder, "PriroVoSetup.txt"), "20261213");
                // A larger number on the server makes the next start-up warn and store it.
                Assert.Contains(NewVersion, TestEnv.Restart());
                Assert.Equal(20261213L, new Settings().lastUpdateTime);
                // The same number a second time brings no warning.
                Assert.DoesNotContain(NewVersion, TestEnv.Restart());
            }
            finally
            {
                // The server process is killed in finally, so it stops even when an assertion
                // fails.
                server.Kill();
                server.WaitForExit();
            }
            // With no server, start-up shows no message and keeps the last number, and the main
            // window still opens.
            Assert.DoesNotContain(NewVersion, TestEnv.Restart());
            Assert.Equal(20261213L, new Settings().lastUpdateTime);
            FormMain main = Ui.ShowMain();
            Assert.True(main.Visible);
            main.Close();
        }

        [Fact]
        public void DebugModeAppendsEverySqlCommandToTheLog()
        {
            TestEnv.FreshStart();
            // The log path from the settings, resolved as the program resolves it.
            string log = Misc.GetLegitimatePathname(new Settings().logFilePathname);
            PriroVoUponStart.SetRunningMode("debug");
            try
            {
                new PriroVo.DbComm.WelnotecFamilies(null).GetFamiliesForTreeview();
            }
            finally
            {
                // Release mode is restored in finally, so a failing query cannot leave later tests
                // logging.
                PriroVoUponStart.SetRunningMode("release");
            }
            Assert.Contains("select family_id, family_name from welnotec_families", File.ReadAllText(log));
            long length = new FileInfo(log).Length;
            new PriroVo.DbComm.WelnotecFamilies(null).GetFamiliesForTreeview();
            // In release mode the same query adds nothing, so the log's length is unchanged.
            Assert.Equal(length, new FileInfo(log).Length);
        }
    }
}
