using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml.Linq;

using TORMETO.ApplicationIntegration;
using Xunit;

namespace TORMETO.Pelrinix.Integration.Tests
{
    /// <summary>
    /// 005's jobs through the real chain: IntegratedApplication, the integration host, 005's
    /// DataAreaAccessor and Integrate* accessors, and the Pelrinix business server stand-in.
    /// </summary>
    public class PelrinixIntegrationTests
    {
        static PelrinixIntegrationTests()
        {
            // The installation of stubs/install.sh; .ci/test lays it out in run/ beside bin/.
            var bin = AppDomain.CurrentDomain.BaseDirectory;
            var run = Environment.GetEnvironmentVariable("TORMETO_STANDIN_DIR") ?? Path.GetFullPath(Path.Combine(bin, "..", "run"));
            if (!Directory.Exists(Path.Combine(run, "registry")))
            {
                using (var install = Process.Start(new ProcessStartInfo("bash", string.Format("\"{0}\" \"{1}\"", Path.Combine(bin, "..", "stubs", "install.sh"), run)) { UseShellExecute = false }))
                {
                    install.WaitForExit();
                }
            }
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(run, "registry"));
        }

        /// <summary>
        /// Logs on to data area P0001 of the stand-in installation (a new host, so an empty store).
        /// </summary>
        private static void InDataArea(Action<IIntegratedApplication> test)
        {
            var factory = new IntegrationFactory { AppId = "Pelrinix" };
            try
            {
                var app = factory.CreateApplication();
                app.ProgramId = "HSConv";
                app.ProgramName = "連携テスト";
                app.UserId = "hsuser";
                app.Password = "hspass";
                Assert.Equal(IntegratedStatus.Success, app.LogOnSystem().Status);
                Assert.Equal(IntegratedStatus.Success, app.SelectDataArea("P0001").Status);
                test(app);
                app.LogOffSystem();
                app.Close();
            }
            finally
            {
                factory.ShutDownHost();
            }
        }

        private static string Staff(string code, string name, string kosinbi = null)
        {
            return string.Format("<BEMasterTantosya><TantosyaCode>{0}</TantosyaCode><TantosyaMei>{1}</TantosyaMei><BumonCode>B1</BumonCode>{2}</BEMasterTantosya>",
                code, name, kosinbi == null ? "" : "<Kosinbi>" + kosinbi + "</Kosinbi>");
        }

        [Fact]
        public void CreatedStaffAreFoundByCode()
        {
            InDataArea(app =>
            {
                var created = app.Create("MasterTantosya", "<ArrayOfBEMasterTantosya>" + Staff("T01", "山田") + Staff("T02", "佐藤") + "</ArrayOfBEMasterTantosya>");
                Assert.Equal(IntegratedStatus.Success, created.Status);

                var found = app.Find("MasterTantosya?Code=T02");
                Assert.Equal(IntegratedStatus.Success, found.Status);
                var rows = XDocument.Parse(found.BusinessValue).Root.Elements("BEMasterTantosya").ToList();
                Assert.Equal("T02", (string)Assert.Single(rows).Element("TantosyaCode"));
                Assert.Equal("佐藤", (string)rows[0].Element("TantosyaMei"));
            });
        }

        [Fact]
        public void ModifyWithAStaleKosinbiFails()
        {
            InDataArea(app =>
            {
                Assert.Equal(IntegratedStatus.Success, app.Create("MasterTantosya", Staff("T01", "山田")).Status);

                var modified = app.Modify("MasterTantosya", Staff("T01", "山田太郎", "2000-01-01T00:00:00"));
                Assert.Equal(IntegratedStatus.Failure, modified.Status);
                Assert.Contains("他のユーザーによって更新されています", modified.ErrorMessage);
            });
        }

        [Fact]
        public void CreatedSlipIsTotalledWhenAsked()
        {
            InDataArea(app =>
            {
                var slip = "<BEInputNYK><InputNYKH><ShiresakiCode>S01</ShiresakiCode></InputNYKH><InputNYKDList>"
                    + "<BEInputNYKD><Kingaku>1000</Kingaku><ZeiRitsu>10</ZeiRitsu></BEInputNYKD>"
                    + "<BEInputNYKD><Kingaku>2500</Kingaku><ZeiRitsu>8</ZeiRitsu></BEInputNYKD>"
                    + "</InputNYKDList></BEInputNYK>";

                var created = app.Create("InputNYK?CalcTotal=True&CalcTax=True", slip);
                Assert.Equal(IntegratedStatus.Success, created.Status);

                var target = XDocument.Parse(created.BusinessValue).Root.Element("Target");
                Assert.Equal("1", (string)target.Element("InputNYKH").Element("DenpyoNo"));
                Assert.Equal(3500m, (decimal)target.Element("InputNYKT").Element("KingakuGokei"));
                Assert.Equal(300m, (decimal)target.Element("InputNYKT").Element("SotoZeiGokei"));
                Assert.Equal(new[] { 200m, 100m }, target.Element("InputNYKZList").Elements().Select(z => (decimal)z.Element("SotoZeiGokei")));
            });
        }

        [Fact]
        public void UnknownEntityFails()
        {
            InDataArea(app =>
            {
                var error = Record.Exception(() => app.Find("MasterUnknown"));
                Assert.NotNull(error);
                Assert.Contains("URIに含まれるエンティティパス 'MasterUnknown' が正しくありません。", error.Message);
            });
        }
    }
}
