/*
 * Runs the integration API against a real host process. The static constructor makes sure the
 * installation and its registry exist. WithApplication starts a host through IntegrationFactory
 * and shuts it down whatever the test does, and InDataArea adds log-on and data area selection.
 * Each WithApplication test gets a fresh, empty Pelrinix data folder, because the environment
 * variable is set before the factory starts the host. The tests cover discovery, log-on failures
 * with the server's messages, editions chosen by AppId, and which factory may stop the host.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Linq;

using TORMETO.ApplicationIntegration;
using Xunit;

namespace TORMETO.ApplicationIntegration.Tests
{
    /// <summary>
    /// The API through the real chain: IntegrationFactory finds the stand-in installation in the
    /// registry, starts TORMETO.IntegrationHost.exe and talks to its session over IPC remoting.
    /// </summary>
    public partial class IntegrationChainTests
    {
        /// <summary>
        /// Runs once per test process before any test; the registry folder marks an installation
        /// already laid out, so install.sh runs only when that folder is missing.
        /// </summary>
        static IntegrationChainTests()
        {
            // The installation of stubs/install.sh; .ci/test lays it out in run/ beside bin/.
            var bin = AppDomain.CurrentDomain.BaseDirectory;
            // TORMETO_STANDIN_DIR, when set, replaces the default run folder beside bin.
            var run = Environment.GetEnvironmentVariable("TORMETO_STANDIN_DIR") ?? Path.GetFullPath(Path.Combine(bin, "..", "run"));
            if (!Directory.Exists(Path.Combine(run, "registry")))
            {
                using (var install = Process.Start(new ProcessStartInfo("bash", string.Format("\"{0}\" \"{1}\"", Path.Combine(bin, "..", "stubs", "install.sh"), run)) { UseShellExecute = false }))
                {
                    // Waits for the install, so the registry exists before MONO_REGISTRY_PATH
                    // points at it.
                    install.WaitForExit();
                }
            }
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(run, "registry"));
        }

        private static void WithApplication(string appId, Action<IIntegratedApplication> test)
        {
            // The host inherits an empty data folder for the Pelrinix stand-in.
            Environment.SetEnvironmentVariable("PELRINIX_STANDIN_DATA", Path.Combine(Path.GetTempPath(), "pelrinix-" + Guid.NewGuid().ToString("N")));
            var factory = new IntegrationFactory { AppId = appId };
            try
            {
                var app = factory.CreateApplication();
                app.ProgramId = "HSConv";
                app.ProgramName = "連携テスト";
                test(app);
                // Close is reached only when test returns normally; ShutDownHost in finally stops
                // the host on failure too.
                app.Close();
            }
            finally
            {
                factory.ShutDownHost();
            }
        }

        /// <summary>Logs on as hsuser and selects data area P0001.</summary>
        private static void InDataArea(Action<IIntegratedApplication> test)
        {
            WithApplication("Pelrinix", app =>
            {
                app.UserId = "hsuser";
                app.Password = "hspass";
                // Both steps must succeed before test runs, and a failure here fails the calling
                // test.
                Assert.Equal(IntegratedStatus.Success, app.LogOnSystem().Status);
                Assert.Equal(IntegratedStatus.Success, app.SelectDataArea("P0001").Status);
                test(app);
            });
        }

        [Fact]
        public void DiscoveryListsTheInstalledApplication()
        {
            // Discovery needs no host session; the result lists installed applications as RegApp
            // elements in BusinessValue XML.
            var result = new IntegrationFactory().FindIntegratedApplications("");

            Assert.Equal(IntegratedStatus.Success, result.Status);
            var apps = XDocument.Parse(result.BusinessValue).Root.Elements("RegApp").ToList();
            // The installation registers Pelrinix with alias SQL and edition SQL.
            Assert.Contains(apps, a => (string)a.Element("AppId") == "Pelrinix" && (string)a.Element("AppAlias") == "SQL" && (string)a.Element("Edition") == "SQL");
        }

        [Fact]
        public void WrongPasswordAndUnknownDataAreaFailWithTheServersMessage()
        {
            WithApplication("Pelrinix", app =>
            {
                app.UserId = "hsuser";
                app.Password = "wrong";

                var logOn = app.LogOnSystem();
                Assert.Equal(IntegratedStatus.Failure, logOn.Status);
                // The server's own message comes back in ErrorMessage.
                Assert.Equal("ユーザーIDまたはパスワードが正しくありません。", logOn.ErrorMessage);

                app.Password = "hspass";
                // A failed log-on does not block a retry with the right password on the same
                // application.
                Assert.Equal(IntegratedStatus.Success, app.LogOnSystem().Status);

                // X9999 is a data area the installation does not have.
                var select = app.SelectDataArea("X9999");
                Assert.Equal(IntegratedStatus.Failure, select.Status);
                Assert.Equal("データ領域を選択できません。", select.ErrorMessage);
            });
        }

        [Fact]
        public void ApiEditionRefusesTheApiLicenseKey()
        {
            // The .API suffix selects the API edition of the application.
            WithApplication("Pelrinix.API", app =>
            {
                app.UserId = "hsuser";
                app.Password = "hspass";
                app.ApiLicenseKey = "ABCDEF-123456-78901";

                var logOn = app.LogOnSystem();
                Assert.Equal(IntegratedStatus.Failure, logOn.Status);
                // Only the message is checked: it must name the API licence key.
                Assert.Contains("API ライセンスキー", logOn.ErrorMessage);
            });
        }

        [Fact]
        public void AppIdWithoutEditionDropsTheEditionSetBefore()
        {
            var factory = new IntegrationFactory { AppId = "Pelrinix.API" };
            // Setting AppId again without an edition clears the API edition set by the
            // initializer, so the log-on below succeeds with no licence key.
            factory.AppId = "Pelrinix";
            try
            {
                var app = factory.CreateApplication();
                app.UserId = "hsuser";
                app.Password = "hspass";
                Assert.Equal(IntegratedStatus.Success, app.LogOnSystem().Status);
                app.Close();
            }
            finally
            {
                factory.ShutDownHost();
            }
        }

        [Fact]
        public void DisposeShutsDownTheHostItStartedOnly()
        {
            var started = new IntegrationFactory { AppId = "Pelrinix" };
            var attached = new IntegrationFactory { AppId = "Pelrinix" };
            try
            {
                // started finds no host and starts one; attached, created second, finds that host
                // running.
                started.CreateApplication().Close();
                attached.CreateApplication().Close();

                // The second factory found the host running and only attached to it.
                attached.Dispose();
                // Disposing the factory that only attached leaves the host up.
                Assert.True(started.IsHostRunning());

                started.Dispose();
                var stopwatch = Stopwatch.StartNew();
                // Shutdown does not end the host at once, so this polls every 10 ms for up to 10
                // seconds.
                while (started.IsHostRunning() && stopwatch.Elapsed < TimeSpan.FromSeconds(10))
                {
                    Thread.Sleep(10);
                }
                Assert.False(started.IsHostRunning());
            }
            finally
            {
                // Runs even when an assertion failed, so no host outlives the test.
                started.ShutDownHost();
            }
        }
    }
}
