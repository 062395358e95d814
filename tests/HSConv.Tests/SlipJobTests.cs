/*
 * Drives HSConv end to end on SD CSV files. Each test builds a WorkDir, writes SD lines into its
 * Up folder with WorkDir.Sd, and runs Main in this process through RunF10 (or HSConv.exe AUTOMODE
 * through Run). It then checks the result dialog, the slips read back from the TORMETO host,
 * HS.INI and the Bk folder. Slips are found by a key made of shop, yymmdd date and the slip number
 * padded to four digits, which the import writes into Tekiyo or Biko. A run that stops on a bad
 * value leaves SDFileName in HS.INI until a later clean run clears it, so several tests run twice
 * on one WorkDir.
 */
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace HSConv.Tests
{
    /// <summary>
    /// The slip imports from SD files (receipts, transfers, purchases) of F10 with TORMETO
    /// (UseSalesOP=0), on the stand-in installation, and the rules they rest on.
    /// </summary>
    public class SlipJobTests
    {
        /// <summary>
        /// Copies the DtlItem header names out of HSConv.C_Const by reflection; ToArray makes a new
        /// array, so the swap in the first test changes only that test's header and not the static
        /// field.
        /// </summary>
        static string[] DtlItem()
        {
            return ((string[])typeof(F_HSConvMain).Assembly.GetType("HSConv.C_Const").GetField("DtlItem").GetValue(null)).ToArray();
        }

        /// <summary>
        /// Parses a BusinessValue list and returns the one slip whose keyElement descendant equals
        /// key; Single throws when no slip or more than one slip matches, which fails the test.
        /// </summary>
        static XElement Slip(string businessValue, string keyElement, string key)
        {
            return XElement.Parse(businessValue).Elements().Single(e => e.Descendants(keyElement).Any(k => k.Value == key));
        }

        /// <summary>
        /// A receipt head line with the given slip number in column 3 and 5000 in column 40, which
        /// comes back as Genkin.
        /// </summary>
        static string Receipt(string slipNo) { return WorkDir.Sd(3, slipNo, 4, "0", 8, "35", 11, "7", 12, "C001", 13, "得意先A", 40, "5000"); }

        [Fact]
        public void ReceiptsTransfersAndPurchasesBecomeTheirInputSlips()
        {
            var w = new WorkDir();
            w.EditIni("MasterDirection=0", "MasterDirection=1");
            // Adds a rate-8 section for 2014/04/01 to 2019/09/30, the range the older purchase
            // slip below falls in.
            File.AppendAllText(Path.Combine(w.Dir, "TaxRate.INI"), "\n[section_02]\nFROM_DATE=2014/04/01\nTO_DATE=2019/09/30\nTAX_RATE=8\n");
            // The header line names the columns: here 数量 (39) comes before 単価 (38).
            string[] head = DtlItem();
            // After this swap, column 38 holds the quantity and column 39 the unit price, so the
            // import must go by header names: for example 10 × 50 gives the 500 in column 40.
            string price = head[38];
            head[38] = head[39];
            head[39] = price;
            w.Put("SD20240501.CSV",
                WorkDir.CsvLine(head),
                Receipt("13"),
                WorkDir.Sd(3, "15", 4, "0", 8, "22", 11, "7", 68, "2"),
                WorkDir.Sd(3, "15", 4, "1", 8, "22", 25, "品", 27, "4900000000001", 30, "A", 38, "1", 39, "100", 40, "100"),
                WorkDir.Sd(3, "14", 4, "0", 8, "2", 11, "7", 12, "123", 13, "仕入先A"),
                WorkDir.Sd(3, "14", 4, "1", 8, "2", 24, "490000000002", 25, "部品", 30, "KT", 31, "01", 38, "10", 39, "50", 40, "500", 48, "50", 49, "0"),
                WorkDir.Sd(3, "14", 4, "2", 8, "2", 24, "490000000003", 25, "部品B", 38, "1", 39, "30", 40, "30", 48, "30", 49, "0"),
                // Another date makes another slip, taxed at the rate TaxRate.INI gives that date.
                WorkDir.Sd(2, "2019/09/30", 3, "14", 4, "0", 8, "2", 11, "7", 12, "123"),
                WorkDir.Sd(2, "2019/09/30", 3, "14", 4, "1", 8, "2", 24, "490000000002", 25, "部品", 38, "2", 39, "50", 40, "100", 48, "50", 49, "0"));

            // One F10 import; r[1] to r[3] are the InputNKN, InputFRI and InputNYK lists read back
            // while the result dialog is open.
            string[] r = w.RunF10("InputNKN", "InputFRI", "InputNYK");

            // Four new slips: receipt 13, transfer 15, and purchase 14 on two dates, because the
            // lines of one slip number on one date make one slip.
            Assert.Contains("取込完了 新規：4件  更新：0件", r[0]);
            // Key 00012405010013 is shop 0001, then 240501 from 2024/05/01, then slip 13 padded to
            // 0013.
            XElement nkn = Slip(r[1], "Tekiyo", "00012405010013");
            Assert.Equal(new[] { "20240501", "5000" }, new[] { (string)nkn.Element("Nyukinbi"), (string)nkn.Element("Genkin") });
            XElement fri = Slip(r[2], "Biko", "00012405010015");
            XElement move = fri.Element("InputFRIDList").Elements().Single();
            // The transfer line's 1 and 100 in columns 38 and 39 come back as Suryo and Tanka
            // under the swapped header.
            Assert.Equal(new[] { "1", "2", "4900000000001", "1", "100" },
                new[] { (string)fri.Element("InputFRIH").Element("SyukaSokoCode"), (string)fri.Element("InputFRIH").Element("NyukaSokoCode"), (string)move.Element("SyohinCode"), (string)move.Element("Suryo"), (string)move.Element("Tanka") });
            XElement nyk = Slip(r[3], "Tekiyo", "00012405010014");
            // Tanka follows the renamed column 39: it is 50 and 30, not the quantities 10 and 1.
            Assert.Equal(new[] { "50", "30" }, nyk.Element("InputNYKDList").Elements().Select(d => (string)d.Element("Tanka")));
            // 530 is 500 + 30 from column 40, and 53 is 10% of it; the 2019 slip is checked for
            // rate 8 below.
            Assert.Equal(new[] { "530", "53" }, new[] { (string)nyk.Element("InputNYKT").Element("KingakuGokei"), (string)nyk.Element("InputNYKT").Element("SotoZeiGokei") });
            // Key 0001 + 190930 + 0014: the same slip number on another date is a separate slip.
            XElement older = Slip(r[3], "Tekiyo", "00011909300014");
            Assert.Equal("8", (string)older.Element("InputNYKDList").Elements().Single().Element("ZeiRitsu"));
        }

        [Fact]
        public void ABadValueStopsTheFileUntilACleanRunClearsIt()
        {
            var w = new WorkDir();
            string head = WorkDir.Sd(3, "41", 4, "0", 8, "2", 11, "7", 12, "123");
            // The 9 in column 49 of the detail line stops the import on row 2, with 税種別 as the
            // item.
            w.Put("SD20240501.CSV", head, WorkDir.Sd(3, "41", 4, "1", 8, "2", 24, "490000000002", 38, "50", 39, "1", 40, "50", 48, "50", 49, "9"));
            string[] first = w.RunF10();
            // HS.INI is read straight after the failed run, while it still names the stopped file.
            string stopped = w.Ini();
            // The same file with 0 in column 49, so the second run can import it.
            w.Put("SD20240501.CSV", head, WorkDir.Sd(3, "41", 4, "1", 8, "2", 24, "490000000002", 38, "50", 39, "1", 40, "50", 48, "50", 49, "0"));
            // A file older than the one that stopped is put aside unread.
            w.Put("SD20240430.CSV", Receipt("42"));
            string[] second = w.RunF10("InputNKN");

            Assert.Contains("[仕入] 値が不正なため取込を中止します 行：2 エラー項目:税種別 内容：9", first[0]);
            Assert.Contains("SDFileName=SD20240501.CSV", stopped);
            // Only slip 41 is imported; the older receipt 42 is not read.
            Assert.Contains("取込完了 新規：1件  更新：0件", second[0]);
            Assert.DoesNotContain("00012404300042", second[1]);
            // The clean run removes SDFileName from HS.INI.
            Assert.DoesNotContain("SDFileName=SD", w.Ini());
            // Both the imported file and the older file that was put aside end up in Up/Bk.
            Assert.Equal(new[] { "SD20240430.CSV", "SD20240501.CSV" }, Directory.GetFiles(Path.Combine(w.Up, "Bk")).Select(Path.GetFileName).OrderBy(n => n));
        }

        [Fact]
        public void APurchaseSlipGetsTheDepartmentOfItsStore()
        {
            // The extra SQL sets hs_bcode of every CngBmn row to 5 in the settings database before
            // HSConv reads it.
            var w = new WorkDir("sample", "UPDATE CngBmn SET hs_bcode = '5';");
            w.Put("SD20240501.CSV",
                WorkDir.Sd(3, "16", 4, "0", 8, "2", 11, "7", 12, "123"),
                WorkDir.Sd(3, "16", 4, "1", 8, "2", 24, "490000000002", 38, "50", 39, "1", 40, "50", 48, "50", 49, "0"));

            string[] r = w.RunF10("InputNYK");

            Assert.Equal("5", (string)Slip(r[1], "Tekiyo", "00012405010016").Element("InputNYKH").Element("BumonCode"));
        }

        [Fact]
        public void APurchaseSlipWithoutDetailLinesIsSkipped()
        {
            var w = new WorkDir();
            // A purchase head line with no detail lines after it.
            w.Put("SD20240501.CSV", WorkDir.Sd(3, "17", 4, "0", 8, "2", 11, "7", 12, "123"));

            string[] r = w.RunF10();

            Assert.DoesNotContain("エラーが発生しました", r[0]);
            // No error dialog is shown, and the file is still moved to Bk.
            Assert.True(File.Exists(Path.Combine(w.Up, "Bk", "SD20240501.CSV")));
        }

        [Fact]
        public void AnImportedFileThatCannotBeDeletedCountsAsFailed()
        {
            var w = new WorkDir();
            string head = WorkDir.Sd(3, "43", 4, "0", 8, "2", 11, "7", 12, "123");
            // A first run that stops on the 9 in column 49 leaves SDFileName=SD20240501.CSV in
            // HS.INI.
            w.Put("SD20240501.CSV", head, WorkDir.Sd(3, "43", 4, "1", 8, "2", 24, "490000000002", 38, "50", 39, "1", 40, "50", 48, "50", 49, "9"));
            w.RunF10();
            w.Put("SD20240501.CSV", head, WorkDir.Sd(3, "43", 4, "1", 8, "2", 24, "490000000002", 38, "50", 39, "1", 40, "50", 48, "50", 49, "0"));
            // chattr +i makes the repaired file undeletable, so the run imports it but cannot
            // remove it from Up.
            w.Undeletable("SD20240501.CSV", true);
            string[] r;
            try
            {
                r = w.RunF10();
            }
            finally
            {
                // Cleared in finally, so the file does not stay immutable when the run throws.
                w.Undeletable("SD20240501.CSV", false);
            }

            Assert.Contains("削除に失敗しました ファイル:SD20240501.CSV", r[0]);
            // The file stays in Up, so the shop's journal import is not taken as done.
            Assert.Contains("SDFileName=SD20240501.CSV", w.Ini());
        }

        [Fact]
        public void ASlipIsLookedUpByTheLast16CharactersOfItsKey()
        {
            var w = new WorkDir();
            // A slip number of 7 digits makes a key of 17 characters: 0001 240501 1234567.
            w.Put("SD20240501.CSV", Receipt("1234567"));

            // Runs once, logged on and before F10: it stores an InputNKN slip with Genkin 1 whose
            // Tekiyo is the last 16 characters of the 17-character key.
            string[] r = w.RunF10(() => C_DataManager.Instance.TormetoApp.Create("InputNKN",
                "<ArrayOfBEInputNKN><BEInputNKN><Nyukinbi>20240501</Nyukinbi><DenpyoNo>0</DenpyoNo><Genkin>1</Genkin><Tekiyo>0012405011234567</Tekiyo></BEInputNKN></ArrayOfBEInputNKN>"),
                "InputNKN");

            // The import finds that slip and updates it, so nothing counts as new.
            Assert.Contains("取込完了 新規：0件  更新：1件", r[0]);
            // After the update, Tekiyo holds the full key and Genkin is 5000 from the SD line.
            Assert.Equal("5000", (string)Slip(r[1], "Tekiyo", "00012405011234567").Element("Genkin"));
        }

        [Fact]
        public void AutoModeRunsOnceAndOpensItsReversedLogInNotepad()
        {
            var w = new WorkDir();
            w.Put("SD20240501.CSV", Receipt("51"));

            // AUTOMODE runs as its own process, and Run returns only the log lines that this run
            // added.
            string log = w.Run();

            Assert.Contains("入金伝票 取込 新規：1件  更新：0件", log);
            string[] auto = File.ReadAllLines(Path.Combine(w.Dir, "LOG", "HSConv_AUTOMODE.log"), WorkDir.Sjis);
            string[] lines = log.Split('\n');
            Assert.EndsWith("[INF] ********* HSConv.exe 終了", auto[0]);
            // The AUTOMODE log starts with the closing line and then lists the run's other lines
            // newest first; Take(Length - 1) drops that closing line, the last of the run, before
            // Reverse.
            Assert.Equal(lines.Take(lines.Length - 1).Reverse(), auto.Skip(1));
            // The Notepad stand-in prints the file it is given.
            Assert.Equal(auto, w.Output.TrimEnd().Split('\n'));
        }

        [Fact]
        public void MidBDropsADoubleByteCharacterCutInHalf()
        {
            // MidB cuts by Shift-JIS bytes, and each kanji here is 2 bytes.
            var midB = typeof(F_HSConvMain).Assembly.GetType("Util.C_Util").GetMethod("MidB");

            // Bytes 0 to 4 end on the first byte of the third character, which is dropped, leaving
            // the first two characters.
            Assert.Equal("山田", midB.Invoke(null, new object[] { "山田太郎", 0, 5 }));
            // Bytes 1 to 4 start on the second byte of the first character and end on the first
            // byte of the third; both halves are dropped, leaving only the second character.
            Assert.Equal("田", midB.Invoke(null, new object[] { "山田太郎", 1, 4 }));
        }
    }
}
