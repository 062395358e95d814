/*
 * Checks answers that the business server works out from stored data or from the installation,
 * rather than records echoed back. The checks cover look-ups, basic information, banks, a stock
 * report and closings. Each test runs inside InDataArea, reached through the static import, so
 * every test starts with an empty store and a logged-on session. The bank test also writes a
 * binary dictionary file into the shared data folder and puts the earlier file back afterwards.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;

using TORMETO.ApplicationIntegration;
using Xunit;
using static TORMETO.Pelrinix.Integration.Tests.PelrinixIntegrationTests;

namespace TORMETO.Pelrinix.Integration.Tests
{
    /// <summary>
    /// What 005 hands back for the look-ups, basic information, reports and closings that the
    /// Pelrinix business server stand-in works out from what it holds.
    /// </summary>
    public class StandInAnswerTests
    {
        /// <summary>
        /// Builds a sale line for customer C01 and goods G1 with a settable price. Warehouse and
        /// quantity can also be set and default to S1 and 1.
        /// </summary>
        private static string Sale(string date, decimal tanka, string soko = "S1", decimal suryo = 1)
        {
            return string.Format("<BEInputSYK><InputSYKH><Uriagebi>{0}</Uriagebi><TokuisakiCode>C01</TokuisakiCode></InputSYKH><InputSYKDList>"
                + "<BEInputSYKD><SyohinCode>G1</SyohinCode><SokoCode>{2}</SokoCode><Suryo>{3}</Suryo><Tanka>{1}</Tanka></BEInputSYKD></InputSYKDList></BEInputSYK>", date, tanka, soko, suryo);
        }

        [Fact]
        public void LookupsAnswerWhatIsStoredOrWorkedOutFromIt()
        {
            InDataArea(app =>
            {
                Xml(app.Create("MasterTantosya", "<BEMasterTantosya><TantosyaCode>T01</TantosyaCode><TantosyaMei>山田</TantosyaMei></BEMasterTantosya>"));
                Xml(app.Create("MasterTms", "<BEMasterTms><TokuisakiCode>C01</TokuisakiCode><TokuisakiMei1>得意先1</TokuisakiMei1><Syutantosya>T01</Syutantosya></BEMasterTms>"));
                Xml(app.Create("InputSYK", Sale("20261201", 100)));
                Xml(app.Create("InputSYK", Sale("20261210", 120)));

                // No customer prices were stored, so this look-up answers an empty list.
                Assert.Empty(Xml(app.Find("MasterTokuisakiTanka")).Elements());

                // C is not a full code, yet C01 comes back as the only customer. IsSyutantosya=1
                // adds the name of the person in charge linked through T01.
                var partner = Xml(app.Find("InputInfoTms?Code=C&IsSyutantosya=1")).Elements().Single();
                Assert.Equal("得意先1", partner.Element("TokuisakiMei1").Value);
                Assert.Equal("山田", partner.Element("TantosyaMei").Value);

                // The last price comes from the later of the two sales, so it is 120, not 100.
                var last = Xml(app.Find("ZenkaiTanka?SystemKubun=0&TorihikisakiCode=C01&SyohinCode=G1")).Elements().Single();
                Assert.Equal("20261210", last.Element("DenpyoHizuke").Value);
                Assert.Equal(120m, (decimal)last.Element("Tanka"));
            });
        }

        [Fact]
        public void BasicInformationUsersAndBanksComeFromTheInstallation()
        {
            // The dictionary sits in the machine-wide shared folder, so any existing copy is held
            // in memory and put back afterwards.
            var shared = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "TORMETO", "Shared");
            var dictionary = Path.Combine(shared, "PCAKYK.DAT");
            var kept = File.Exists(dictionary) ? File.ReadAllBytes(dictionary) : null;
            Directory.CreateDirectory(shared);
            WriteBankDictionary(dictionary);
            try
            {
                InDataArea(app =>
                {
                    var kihon = Xml(app.Find("KihonJoho"));
                    // The company name and area name come from the installation, not from anything
                    // this test created.
                    Assert.Equal("サンプル株式会社", kihon.Element("CompanyName").Value);
                    Assert.Equal("P0001", kihon.Element("RyoikiMei").Value);
                    // The only area user is the one logged on.
                    Assert.Equal(new[] { "hsuser" }, Values(Xml(app.Find("AreaUser")), "UserId"));

                    var bank = Xml(app.Find("Bank?KinyuKikanCode=0005")).Elements().Single();
                    Assert.Equal("0005", bank.Element("KinyuKikanCode").Value);
                    Assert.Equal("三菱ＵＦＪ銀行", bank.Element("KinyuKikanMei").Value);
                    var branch = Xml(app.Find("BankBranch")).Elements().Single();
                    // The branch is tied to the bank through KinyuKikanId.
                    Assert.Equal(bank.Element("KinyuKikanId").Value, branch.Element("KinyuKikanId").Value);
                    Assert.Equal("本店", branch.Element("ShitenMei").Value);
                });
            }
            finally
            {
                // Deletes the test's file if none existed before, and otherwise restores the
                // original bytes.
                if (kept == null)
                    File.Delete(dictionary);
                else
                    File.WriteAllBytes(dictionary, kept);
            }
        }

        /// <summary>PCAKYK.DAT with bank 0005 and its branch 001.</summary>
        private static void WriteBankDictionary(string path)
        {
            // Code page 932 (Shift_JIS) encodes the names. The length fields hold their lengths in
            // bytes, not characters.
            var sjis = Encoding.GetEncoding(932);
            byte[] bankName = sjis.GetBytes("三菱ＵＦＪ銀行"), bankKana = sjis.GetBytes("ﾐﾂﾋﾞｼ"), branchName = sjis.GetBytes("本店"), branchKana = sjis.GetBytes("ﾎﾝﾃﾝ");
            // The header is 48 bytes. The single 16-byte bank record starts at 48, the single
            // 12-byte branch record at 64, and the name bytes at 76.
            const int header = 48, bankTable = header, branchTable = bankTable + 16, bankNames = branchTable + 12;
            // The branch names follow the bank name and its kana.
            int branchNames = bankNames + bankName.Length + bankKana.Length;
            using (var writer = new BinaryWriter(File.Create(path)))
            {
                // The 16-byte tag and the fields below make up the 48-byte header: 8 bytes, the
                // two name-area offsets, then offset, record size and count for each table.
                writer.Write(Encoding.ASCII.GetBytes("KYKDATAY\0\0\0\0\0\0\0\0"));
                writer.Write(0u); writer.Write((ushort)2); writer.Write((ushort)0);
                writer.Write((uint)bankNames); writer.Write((uint)branchNames);
                writer.Write((uint)bankTable); writer.Write((ushort)16); writer.Write((ushort)1);
                writer.Write((uint)branchTable); writer.Write((ushort)12); writer.Write((ushort)1);
                writer.Write((ushort)5); writer.Write((ushort)0); writer.Write((ushort)0);
                // These name offsets are relative to the bank name area: the name sits at 0 and
                // the kana right after it.
                writer.Write((byte)bankName.Length); writer.Write((byte)bankKana.Length); writer.Write(0u); writer.Write((uint)bankName.Length);
                // The branch offsets work the same way, relative to the branch name area. The two
                // ints take 4 bytes each, which keeps the record at 12 bytes.
                writer.Write((ushort)1); writer.Write((byte)branchName.Length); writer.Write((byte)branchKana.Length); writer.Write(0); writer.Write(branchName.Length);
                // The names are written in the order that the offsets assume.
                writer.Write(bankName); writer.Write(bankKana); writer.Write(branchName); writer.Write(branchKana);
            }
        }

        [Fact]
        public void StockReportSumsPurchasesSalesAndTransfersPerWarehouseAndGoods()
        {
            InDataArea(app =>
            {
                Xml(app.Create("MasterSoko", "<BEMasterSoko><SokoCode>S1</SokoCode><SokoMei>本社倉庫</SokoMei></BEMasterSoko>"));
                Xml(app.Create("InputNYK", "<BEInputNYK><InputNYKH><Shirebi>20261201</Shirebi><ShiresakiCode>R01</ShiresakiCode></InputNYKH><InputNYKDList>"
                    + "<BEInputNYKD><SyohinCode>G1</SyohinCode><SokoCode>S1</SokoCode><Suryo>10</Suryo></BEInputNYKD></InputNYKDList></BEInputNYK>"));
                Xml(app.Create("InputSYK", Sale("20261210", 120, "S1", 3)));
                Xml(app.Create("InputFRI", "<BEInputFRI><InputFRIH><Furikaebi>20261215</Furikaebi><SyukaSokoCode>S1</SyukaSokoCode><NyukaSokoCode>S2</NyukaSokoCode></InputFRIH>"
                    + "<InputFRIDList><BEInputFRID><SyohinCode>G1</SyohinCode><Suryo>2</Suryo></BEInputFRID></InputFRIDList></BEInputFRI>"));

                // 分類：倉庫毎・商品別、期間は仕入の後から
                var rows = Xml(app.CalculateOutput("ZaikoSyukeiHyo", "Calculate", "<BEZaikoSyukeiHyoCondition><Key2>1</Key2><NyusyukabiFrom>20261205</NyusyukabiFrom><NyusyukabiTo>20261231</NyusyukabiTo></BEZaikoSyukeiHyoCondition>")).Elements().ToList();
                Assert.Equal(new[] { "S1", "S2" }, rows.Select(row => row.Element("Key1Code").Value));
                Assert.Equal("本社倉庫", rows[0].Element("Key1Mei1").Value);
                Assert.Equal(new[] { "G1", "G1" }, rows.Select(row => row.Element("Key2Code").Value));
                // S1 carries forward 10, sells 3 and moves 2 out, giving Syukasu 5 and Zaikosu 10
                // - 5 = 5. S2 only receives the 2 moved in, so Nyukasu and Zaikosu are 2.
                Assert.Equal(new[] { 10m, 0m }, rows.Select(row => (decimal)row.Element("KurikoshiZaiko")));
                Assert.Equal(new[] { 0m, 2m }, rows.Select(row => (decimal)row.Element("Nyukasu")));
                Assert.Equal(new[] { 5m, 0m }, rows.Select(row => (decimal)row.Element("Syukasu")));
                Assert.Equal(new[] { 5m, 2m }, rows.Select(row => (decimal)row.Element("Zaikosu")));

                // 商品区分の分類は保存内容から集計できない
                var refused = app.CalculateOutput("ZaikoSyukeiHyo", "Calculate", "<BEZaikoSyukeiHyoCondition><Key2>2</Key2></BEZaikoSyukeiHyoCondition>");
                Assert.Equal(IntegratedStatus.Failure, refused.Status);
                Assert.Contains("集計できません", refused.ErrorMessage);
            });
        }

        [Fact]
        public void ClosingIsRecordedAndItsHistoryDeletedOnce()
        {
            InDataArea(app =>
            {
                // cancel deletes one customer's closing history for closing day 31.
                Func<string, IIntegratedResult> cancel = code => app.InvokeVerb("Cancel", "SeikyuRirekiNoSakujo",
                    "<BESeikyuRirekiNoSakujoCondition><SeikyuShimebi>31</SeikyuShimebi><TokuisakiCode>" + code + "</TokuisakiCode></BESeikyuRirekiNoSakujoCondition>");
                // 得意先の指定なし：すべての得意先を締める
                Assert.Equal("", Xml(app.InvokeVerb("Deadline", "Seikyusyo", "<BESeikyusyoCondition><SeikyuKeitai>0</SeikyuKeitai><SeikyuShimebi>31</SeikyuShimebi><SeikyuKikanFrom>20261201</SeikyuKikanFrom>"
                    + "<SeikyuKikanTo>20261231</SeikyuKikanTo></BESeikyusyoCondition>")).Element("ErrorMessage").Value);

                // Deleting succeeds for both C01 and C02 after the closing that named no customer.
                Assert.Equal("", Xml(cancel("C01")).Element("ErrorMessage").Value);
                Assert.Equal("", Xml(cancel("C02")).Element("ErrorMessage").Value);
                // A second delete for C01 finds no history left, so it fails.
                var none = cancel("C01");
                Assert.Equal(IntegratedStatus.Failure, none.Status);
                Assert.Equal("削除する締切の履歴がありません。", none.ErrorMessage);
            });
        }
    }
}
