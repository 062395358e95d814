/*
 * Drives business entity requests end to end through IIntegratedApplication and checks the XML
 * that comes back. The requests cover create, find, modify, lock, erase, totals, reports and slip
 * actions. The static constructor prepares the installation folder and registry path once, before
 * any test runs. InDataArea then gives each test a fresh data folder, a new host and a session
 * logged on to data area P0001, and shuts the host down afterwards. Xml turns a result into its
 * XML root while asserting success, Values pulls element texts out of it, and the other helpers
 * build request XML. StandInAnswerTests reuses these helpers through a static import.
 */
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
        /// <summary>
        /// Runs once, before the first use of the class, including calls made from
        /// StandInAnswerTests. This way the installation and the registry path are ready before any
        /// host starts.
        /// </summary>
        static PelrinixIntegrationTests()
        {
            // The installation of stubs/install.sh; .ci/test lays it out in run/ beside bin/.
            var bin = AppDomain.CurrentDomain.BaseDirectory;
            // The environment variable, when set, replaces the default run folder beside the build
            // output.
            var run = Environment.GetEnvironmentVariable("TORMETO_STANDIN_DIR") ?? Path.GetFullPath(Path.Combine(bin, "..", "run"));
            // An existing registry folder means the installation is already there, so install.sh
            // runs only when that folder is missing.
            if (!Directory.Exists(Path.Combine(run, "registry")))
            {
                // Both paths are quoted so that folders with spaces reach the script as single
                // arguments. With UseShellExecute false, bash is started directly.
                using (var install = Process.Start(new ProcessStartInfo("bash", string.Format("\"{0}\" \"{1}\"", Path.Combine(bin, "..", "stubs", "install.sh"), run)) { UseShellExecute = false }))
                {
                    // The registry folder must exist before its path is published below, so the
                    // install has to finish first.
                    install.WaitForExit();
                }
            }
            // This is set even when the installation already existed, so processes started later
            // inherit the registry location.
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(run, "registry"));
        }

        /// <summary>
        /// Logs on to data area P0001 of the stand-in installation (a new host, so an empty store).
        /// </summary>
        internal static void InDataArea(Action<IIntegratedApplication> test)
        {
            // Drops the factory for tests that need only one session.
            InDataArea((factory, app) => test(app));
        }

        /// <summary>
        /// As above; the test may log on a second session to the same host with <see cref="LogOn"/>.
        /// </summary>
        private static void InDataArea(Action<IntegrationFactory, IIntegratedApplication> test)
        {
            // The host inherits an empty data folder for the Pelrinix stand-in.
            Environment.SetEnvironmentVariable("PELRINIX_STANDIN_DATA", Path.Combine(Path.GetTempPath(), "pelrinix-" + Guid.NewGuid().ToString("N")));
            // Each call builds its own factory, so no two tests share a host.
            var factory = new IntegrationFactory { AppId = "Pelrinix" };
            try
            {
                // LogOn asserts success, so a failed log-on ends the test before the body runs.
                var app = LogOn(factory);
                test(factory, app);
                // Log-off and close happen only when the body succeeds. On failure, the finally
                // block still shuts the host down.
                app.LogOffSystem();
                app.Close();
            }
            finally
            {
                // Shutting the host down in finally keeps a failing test from leaving its host
                // running.
                factory.ShutDownHost();
            }
        }

        /// <summary>
        /// Fills in the program and user fields before LogOnSystem, then selects P0001. Both steps
        /// must report Success.
        /// </summary>
        private static IIntegratedApplication LogOn(IntegrationFactory factory)
        {
            var app = factory.CreateApplication();
            app.ProgramId = "HSConv";
            app.ProgramName = "連携テスト";
            app.UserId = "hsuser";
            app.Password = "hspass";
            Assert.Equal(IntegratedStatus.Success, app.LogOnSystem().Status);
            Assert.Equal(IntegratedStatus.Success, app.SelectDataArea("P0001").Status);
            return app;
        }

        internal static XElement Xml(IIntegratedResult result)
        {
            // The result's ErrorMessage becomes the assertion message, so a failing call shows why
            // it failed.
            Assert.True(IntegratedStatus.Success == result.Status, result.ErrorMessage);
            return XDocument.Parse(result.BusinessValue).Root;
        }

        internal static string[] Values(XElement root, string name)
        {
            // Descendants matches at any depth and keeps document order, so the results compare
            // directly with ordered arrays.
            return root.Descendants(name).Select(e => e.Value).ToArray();
        }

        private static string Customers(params string[] codes)
        {
            // Codes go into the XML unescaped. Each customer's name is 得意先 followed by its code,
            // which the name search below relies on.
            return "<ArrayOfBEMasterTms>" + string.Concat(codes.Select(code => "<BEMasterTms><TokuisakiCode>" + code + "</TokuisakiCode><TokuisakiMei1>得意先" + code + "</TokuisakiMei1></BEMasterTms>")) + "</ArrayOfBEMasterTms>";
        }

        [Fact]
        public void MasterIsFoundByEachOperatorModifiedLockedAndErased()
        {
            InDataArea(app =>
            {
                Xml(app.Create("MasterTms", Customers("C01", "C02", "C03")));
                // Each call wraps one condition in BEMasterTmsCondition and returns the customer
                // codes found, in answer order.
                Func<string, string[]> codes = condition => Values(Xml(app.FindByCondition("MasterTms", "<BEMasterTmsCondition>" + condition + "</BEMasterTmsCondition>")), "TokuisakiCode");

                // 005's ConditionBase chooses the operator the business server filters by.
                Assert.Equal(new[] { "C02", "C03" }, codes("<TokuisakiCodeFrom>C02</TokuisakiCodeFrom><TokuisakiCodeTo>C03</TokuisakiCodeTo>"));
                Assert.Equal(new[] { "C02" }, codes("<TokuisakiCode>C02</TokuisakiCode>"));
                // The list gives C03 before C01, yet the answer is C01, C03, so the result order
                // does not follow the list order.
                Assert.Equal(new[] { "C01", "C03" }, codes("<TokuisakiCodeList><TokuisakiCode>C03</TokuisakiCode><TokuisakiCode>C01</TokuisakiCode></TokuisakiCodeList>"));
                // From alone is open upward, giving C02 and later.
                Assert.Equal(new[] { "C02", "C03" }, codes("<TokuisakiCodeFrom>C02</TokuisakiCodeFrom>"));
                // To alone gives C01 and earlier.
                Assert.Equal(new[] { "C01" }, codes("<TokuisakiCodeTo>C01</TokuisakiCodeTo>"));
                // 先C03 is only part of the name 得意先C03, so the name condition matches on a
                // substring.
                Assert.Equal(new[] { "C03" }, codes("<TokuisakiMei>先C03</TokuisakiMei>"));

                // The modify has to send this Kosinbi back with the record.
                var kosinbi = Values(Xml(app.Find("MasterTms?Code=C02")), "Kosinbi").Single();
                var modify = "<BEMasterTms><TokuisakiCode>C02</TokuisakiCode><TokuisakiMei1>新得意先</TokuisakiMei1><Kosinbi>" + kosinbi + "</Kosinbi></BEMasterTms>";
                Assert.Equal("Success", Xml(app.Modify("MasterTms", modify)).Element("InnerStatus").Value);
                Assert.Equal("新得意先", Values(Xml(app.Find("MasterTms?Code=C02")), "TokuisakiMei1").Single());
                // The Kosinbi read before that modify is stale now.
                var stale = app.Modify("MasterTms", modify);
                // A stale Kosinbi gives an overall Failure, and the message says another user has
                // updated the record.
                Assert.Equal(IntegratedStatus.Failure, stale.Status);
                Assert.Contains("他のユーザーによって更新されています", stale.ErrorMessage);

                // A lock answer carries both the lock list and the locked record.
                var locked = Xml(app.InvokeVerb("Lock", "MasterTms", "<BEMasterTms><TokuisakiCode>C01</TokuisakiCode></BEMasterTms>"));
                Assert.Equal("C01", locked.Element("ArrayOfBELock").Element("BELock").Element("TargetCode").Value);
                Assert.Equal("C01", Values(locked.Element("ArrayOfBEMasterTms"), "TokuisakiCode").Single());

                Xml(app.Erase("MasterTms", "<BEMasterTms><TokuisakiCode>C03</TokuisakiCode></BEMasterTms>"));
                // After C03 is erased, only the other two customers remain.
                Assert.Equal(new[] { "C01", "C02" }, Values(Xml(app.Find("MasterTms")), "TokuisakiCode"));
            });
        }

        [Fact]
        public void WholeTransactionSavesNothingWhenOneItemFails()
        {
            InDataArea(app =>
            {
                Xml(app.Create("MasterTms", Customers("C01")));

                // With Whole scope, C02 is valid but C01 duplicates the stored customer. The whole
                // batch therefore fails and C02 is not saved either.
                var whole = app.Create("MasterTms?TransactionScope=Whole", Customers("C02", "C01"));
                Assert.Equal(IntegratedStatus.Failure, whole.Status);
                Assert.Equal(new[] { "C01" }, Values(Xml(app.Find("MasterTms")), "TokuisakiCode"));

                // Without the scope, each item stands alone: C02 is saved and the duplicate C01
                // fails. The overall status is Failure, with one InnerStatus per item.
                var individual = app.Create("MasterTms", Customers("C02", "C01"));
                Assert.Equal(IntegratedStatus.Failure, individual.Status);
                // BusinessValue is parsed directly here because Xml would assert on the Failure
                // status.
                Assert.Equal(new[] { "Success", "Failure" }, Values(XDocument.Parse(individual.BusinessValue).Root, "InnerStatus"));
                Assert.Equal(new[] { "C01", "C02" }, Values(Xml(app.Find("MasterTms")), "TokuisakiCode"));
            });
        }

        [Fact]
        public void RecordLockedByAnotherSessionIsRefusedUntilUnlocked()
        {
            InDataArea((factory, app) =>
            {
                Xml(app.Create("MasterTms", Customers("C01")));
                // The lock Id is kept so this lock can be released later.
                var lockId = Xml(app.InvokeVerb("Lock", "MasterTms", "<BEMasterTms><TokuisakiCode>C01</TokuisakiCode></BEMasterTms>")).Descendants("BELock").Single().Element("Id").Value;

                // A second session from the same factory shares the host, so it sees the first
                // session's lock.
                var other = LogOn(factory);
                var refused = other.InvokeVerb("Lock", "MasterTms", "<BEMasterTms><TokuisakiCode>C01</TokuisakiCode></BEMasterTms>");
                Assert.Equal(IntegratedStatus.Failure, refused.Status);
                Assert.Contains("他のユーザーが使用中", refused.ErrorMessage);

                // Unlock names the lock by its Id, not the record.
                Assert.Equal(IntegratedStatus.Success, app.InvokeVerb("Unlock", "MasterTms", "<ArrayOfBELock><BELock><Id>" + lockId + "</Id></BELock></ArrayOfBELock>").Status);
                // Once the lock is released, the other session can take it.
                Xml(other.InvokeVerb("Lock", "MasterTms", "<BEMasterTms><TokuisakiCode>C01</TokuisakiCode></BEMasterTms>"));
                other.LogOffSystem();
            });
        }

        private static string Purchase(string date, string item, decimal kingaku, string header = "")
        {
            // header goes at the start of InputNYKH, so a modify can pass Id, DenpyoNo and Kosinbi
            // there. The slip has one line at tax rate 10.
            return string.Format("<BEInputNYK><InputNYKH>{0}<Shirebi>{1}</Shirebi><ShiresakiCode>R01</ShiresakiCode></InputNYKH><InputNYKDList>"
                + "<BEInputNYKD><SyohinCode>{2}</SyohinCode><Kingaku>{3}</Kingaku><ZeiRitsu>10</ZeiRitsu></BEInputNYKD></InputNYKDList></BEInputNYK>", header, date, item, kingaku);
        }

        [Fact]
        public void SlipIsTotalledFoundModifiedLockedAnnotatedAndErased()
        {
            InDataArea(app =>
            {
                // CalcTotal and CalcTax make the server fill in the totals. An amount of 1000 at
                // rate 10 gives tax 100, both in InputNYKT and in the single InputNYKZList entry.
                var created = Xml(app.Create("InputNYK?CalcTotal=True&CalcTax=True", Purchase("20261201", "G1", 1000))).Element("Target");
                Assert.Equal(new[] { 1000m, 100m, 100m }, new[] { created.Element("InputNYKT").Element("KingakuGokei"), created.Element("InputNYKT").Element("SotoZeiGokei"), created.Element("InputNYKZList").Elements().Single().Element("SotoZeiGokei") }.Select(e => (decimal)e));
                Xml(app.Create("InputNYK?CalcTotal=True&CalcTax=True", Purchase("20261215", "G2", 2000)));

                // The date lower bound leaves out the first slip and G2 matches only the second,
                // which was numbered 2.
                var found = Xml(app.FindByCondition("InputNYK", "<BEInputNYKCondition><ShirebiFrom>20261210</ShirebiFrom><SyohinCode>G2</SyohinCode></BEInputNYKCondition>")).Element("BEInputNYK").Element("InputNYKH");
                Assert.Equal("2", found.Element("DenpyoNo").Value);
                var id = found.Element("Id").Value;

                // A modify needs the slip's Id, its number and its current Kosinbi.
                var header = "<Id>" + id + "</Id><DenpyoNo>2</DenpyoNo><Kosinbi>" + found.Element("Kosinbi").Value + "</Kosinbi>";
                // The amount rises to 3000, so the recalculated tax is 300.
                var modified = Xml(app.Modify("InputNYK?CalcTotal=True&CalcTax=True", Purchase("20261215", "G2", 3000, header))).Element("Target");
                Assert.Equal(300m, (decimal)modified.Element("InputNYKT").Element("SotoZeiGokei"));

                // A slip lock names the slip by its Id in TargetId.
                Assert.Equal(id, Xml(app.InvokeVerb("Lock", "InputNYK", "<BEInputNYK><InputNYKH><Id>" + id + "</Id></InputNYKH></BEInputNYK>")).Descendants("BELock").Single().Element("TargetId").Value);

                // The Kosinbi comes from the modify result, because the modify replaced the one
                // read during the find.
                var fusen = "<BEInputFusen><Id>" + id + "</Id><FusenComment>1</FusenComment><FusenString>要確認</FusenString><Kosinbi>" + modified.Element("InputNYKH").Element("Kosinbi").Value + "</Kosinbi></BEInputFusen>";
                Xml(app.InvokeVerb("FusenUpdate", "InputNYK", fusen));
                Assert.Equal("要確認", Xml(app.Find("InputNYK?DenpyoNo=2")).Descendants("FusenString").Single().Value);

                Xml(app.Erase("InputNYK", "<BEInputNYK><InputNYKH><Id>" + id + "</Id></InputNYKH></BEInputNYK>"));
                // Erasing by Id leaves only slip 1.
                Assert.Equal(new[] { "1" }, Values(Xml(app.Find("InputNYK")), "DenpyoNo"));
            });
        }

        private static string Sale(string date, decimal kingaku)
        {
            // Builds one sale line for customer C01 and goods G1 at tax rate 10.
            return string.Format("<BEInputSYK><InputSYKH><Uriagebi>{0}</Uriagebi><TokuisakiCode>C01</TokuisakiCode></InputSYKH><InputSYKDList>"
                + "<BEInputSYKD><SyohinCode>G1</SyohinCode><Kingaku>{1}</Kingaku><ZeiRitsu>10</ZeiRitsu></BEInputSYKD></InputSYKDList></BEInputSYK>", date, kingaku);
        }

        [Fact]
        public void ReceivableBalanceIsWorkedOutForThePeriodAndOnlyCalculateIsAccepted()
        {
            InDataArea(app =>
            {
                // The first sale falls before the period and the second falls inside it.
                Xml(app.Create("InputSYK?CalcTotal=True&CalcTax=True", Sale("20261120", 5000)));
                Xml(app.Create("InputSYK?CalcTotal=True&CalcTax=True", Sale("20261210", 10000)));

                // 005 passes the period on and returns Uriagedaka as ZeinukiUriagedaka.
                var row = Xml(app.CalculateOutput("UrikakeZandakaHyo", "Calculate", "<BEUrikakeZandakaHyoCondition><SyukeiKikanFrom>20261201</SyukeiKikanFrom><SyukeiKikanTo>20261231</SyukeiKikanTo></BEUrikakeZandakaHyoCondition>")).Elements().Single();
                // The earlier 5000 plus tax at 10 percent gives a carried-forward balance of 5500.
                Assert.Equal(5500m, (decimal)row.Element("KurikoshiZandaka"));
                // The in-period sale of 10000 is reported without tax.
                Assert.Equal(10000m, (decimal)row.Element("ZeinukiUriagedaka"));

                // An unsupported behaviour throws instead of returning a Failure result, which is
                // why Record.Exception is used.
                var error = Record.Exception(() => app.CalculateOutput("UrikakeZandakaHyo", "Print", "<BEUrikakeZandakaHyoCondition />"));
                Assert.Contains("BEHAVIOR 'Print' が正しくありません。", error.Message);
            });
        }

        [Fact]
        public void SlipActionsWorkOnStoredSlips()
        {
            InDataArea(app =>
            {
                // The first Id in document order is the one passed to the approve and reconcile
                // requests below.
                var id = Xml(app.Create("InputSYK", Sale("20261210", 10000))).Descendants("Id").First().Value;

                // With one slip already stored, the number answered for this type and date is 2.
                var number = Xml(app.InvokeVerb("Get", "DenpyoNo", "<BEDenpyoNoCondition><DenpyoNoType>2</DenpyoNoType><DenpyoHizuke>20261210</DenpyoHizuke></BEDenpyoNoCondition>"));
                Assert.Equal("2", number.Element("BusinessValue").Value);

                // GetDataTime is set a minute ahead of the clock, which puts it later than the
                // time the slip was stored.
                var approval = "<BESlipApproveCondition><InquiryDenpyo>1</InquiryDenpyo><GetDataTime>" + DateTime.Now.AddMinutes(1).ToString("s") + "</GetDataTime><SlipApproveIdList><SlipApproveId>" + id + "</SlipApproveId></SlipApproveIdList></BESlipApproveCondition>";
                Assert.Equal("Success", Xml(app.InvokeVerb("Approve", "SlipApprove", approval)).Descendants("InnerStatus").Single().Value);
                // Approval sets SyoninFlag to 1 on the stored slip.
                Assert.Equal("1", Xml(app.Find("InputSYK")).Descendants("SyoninFlag").Single().Value);

                var reconcile = "<BENyukinKeshikomiCondition><GetDataTime>" + DateTime.Now.AddMinutes(1).ToString("s") + "</GetDataTime><ConditionList><BENyukinDenpyoCondition><Id>" + id + "</Id><SequenceList><Sequence>1</Sequence></SequenceList></BENyukinDenpyoCondition></ConditionList></BENyukinKeshikomiCondition>";
                // Only success is checked here, and Xml asserts it.
                Xml(app.InvokeVerb("Reconcile", "NyukinKeshikomi", reconcile));
            });
        }

        [Fact]
        public void SettlementHistoryDeletionWithNoClosingFails()
        {
            InDataArea(app =>
            {
                // No closing was recorded in this fresh data area, so there is no history to
                // delete.
                var none = app.InvokeVerb("Cancel", "SeisanRirekiNoSakujo", "<BESeisanRirekiNoSakujoCondition><ShiharaiShimebi>31</ShiharaiShimebi><ShiharaisakiCode>R01</ShiharaisakiCode></BESeisanRirekiNoSakujoCondition>");
                Assert.Equal(IntegratedStatus.Failure, none.Status);
                Assert.Equal("削除する締切の履歴がありません。", none.ErrorMessage);
            });
        }

        [Fact]
        public void UnknownEntityFails()
        {
            InDataArea(app =>
            {
                // An unknown entity path throws instead of returning a Failure result.
                var error = Record.Exception(() => app.Find("MasterUnknown"));
                Assert.NotNull(error);
                Assert.Contains("URIに含まれるエンティティパス 'MasterUnknown' が正しくありません。", error.Message);
            });
        }
    }
}
