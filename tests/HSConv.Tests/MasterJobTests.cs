/*
 * Tests the master imports and exports through WorkDir. Each test writes Shift-JIS CSV files into
 * the shop's Up folder, then runs HSConv one of two ways: in process with one F10 press (RunF10),
 * or as an AUTOMODE process (Run). It then checks the result dialog or log text, the BusinessValue
 * XML that Find returns for each of Uris, the SQLite settings database, and which files are left
 * in Up, Bk and Down.
 */
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace HSConv.Tests
{
    /// <summary>
    /// The master imports (BM, SI, SM, MM, TM) and exports (SI, MM, TM) of F10 with TORMETO
    /// (UseSalesOP=0), on the stand-in installation.
    /// </summary>
    public class MasterJobTests
    {
        /// <summary>
        /// Column titles for the first run's BM file; the rerun writes its BM file without them,
        /// and both runs still report one BM row.
        /// </summary>
        static readonly string[] BmHeader = { "会社コード", "店舗コード", "部門コード", "部門名", "部門名カナ", "切出日時", "免税区分", "部門割当キー", "基本税種別", "ポイント付加", "R印刷", "原価率", "税率", "軽減税率対象" };

        /// <summary>
        /// Every builder fixes company 00001 and shop 0001 and varies only the name; here code 14
        /// is what Uris[0] and the ChgGenre queries look up, and fields 10 and 0 are the taxrate
        /// and taxflag the first test reads back.
        /// </summary>
        static string Bm(string name) { return WorkDir.CsvLine("00001", "0001", "14", name, "ﾆﾁﾖｳ", "2024/05/01 10:00:00", "0", "", "0", "1", "1", "0", "10", "0"); }
        /// <summary>
        /// Builds a line of 34 fields, the count an exported SI line must have; its 21st field, 25,
        /// comes back as ShiharaiShimebi.
        /// </summary>
        static string Si(string code, string name) { return WorkDir.CsvLine("00001", code, "ｼｲﾚ", name, "", "100-0001", "東京都千代田区1-1", "", "03-1234-5678", "", "", "", "", "担当", "様", "1", "", "0", "", "0", "25", "0", "0", "0", "0", "1", "0", "1", "1", "", "0", "0", "", "2024/05/01 10:00:00"); }
        /// <summary>
        /// Staff code 8 is the one Uris[2] finds.
        /// </summary>
        static string Sm(string name) { return WorkDir.CsvLine("00001", "0001", "8", name, "1"); }
        /// <summary>
        /// Builds a line of 44 fields, the count an exported MM line must have; code 7654321 is the
        /// one Uris[3] finds.
        /// </summary>
        static string Mm(string name) { return WorkDir.CsvLine("00001", "0001", "7654321", "ｻﾄｳ", "03-1111-2222", "", name, "東京都港区1-2-3", "1000001", "1980/01/01", "2024/01/01", "", "1", "1", "0", "1", "0", "", "", "0", "b@example.jp", "", "0", "", "0", "", "0", "0", "0", "", "0", "", "", "", "", "", "", "", "", "", "", "0", "2024/05/01 10:00:00", "2024/05/01 10:00:00"); }
        /// <summary>
        /// Code 0003 is found by Uris[4] as Code=3 and is exported as 3.
        /// </summary>
        static string Tm(string name) { return WorkDir.CsvLine("00001", "0003", name, name, "東京都", "03-0000-0000", "", "1000001", "2024/05/01 10:00:00"); }

        /// <summary>
        /// RunF10 puts Find(Uris[i]) at index i+1, so supplier 131 is at 2 and supplier 132 at 6.
        /// </summary>
        static readonly string[] Uris = { "MasterSyohinKubun?KubunId=21&Code=14", "MasterRms?Code=131", "MasterTantosya?Code=8", "MasterTms?Code=7654321", "MasterSoko?Code=3", "MasterRms?Code=132" };

        /// <summary>
        /// Single throws unless the XML holds exactly one entity, so an empty result fails the test
        /// here instead of yielding null.
        /// </summary>
        static string Field(string businessValue, string name)
        {
            return (string)XElement.Parse(businessValue).Elements().Single().Element(name);
        }

        [Fact]
        public void MastersAreCreatedThenModifiedByARerunAndMovedToBk()
        {
            var w = new WorkDir();
            w.Put("BM20240501.CSV", WorkDir.CsvLine(BmHeader), Bm("日用品"));
            // Only the newest supplier file is imported; the older one goes to Bk as it is.
            w.Put("SI20240430.CSV", Si("132", "旧仕入先"));
            w.Put("SI20240501.CSV", Si("131", "仕入先B"));
            w.Put("SM20240501.CSV", Sm("佐藤"));
            w.Put("MM20240501.CSV", Mm("佐藤一郎"));
            w.Put("TM20240501.CSV", Tm("支店"));
            string[] first = w.RunF10(Uris);
            // The same files again, with other names in them.
            w.Put("BM20240501.CSV", Bm("日用雑貨"));
            w.Put("SI20240501.CSV", Si("131", "仕入先B2"));
            w.Put("SM20240501.CSV", Sm("佐藤花子"));
            w.Put("MM20240501.CSV", Mm("佐藤二郎"));
            w.Put("TM20240501.CSV", Tm("第二支店"));
            string[] second = w.RunF10(Uris);

            // Five completion lines, one each for BM, SI, SM, MM and TM; the older SI file imports
            // nothing, which first[6] confirms with an empty array.
            Assert.Equal(5, first[0].Split('\n').Count(l => l.Contains("取込完了 新規：1件  更新：0件")));
            Assert.Equal("日用品", Field(first[1], "SyohinKubunMei"));
            Assert.Equal("25", Field(first[2], "ShiharaiShimebi"));
            Assert.Equal("<ArrayOfBEMasterRms />", first[6]);
            Assert.Equal(new object[] { "10", "0" }, new[] { w.Scalar("SELECT taxrate FROM ChgGenre WHERE hsdiv='14'"), w.Scalar("SELECT taxflag FROM ChgGenre WHERE hsdiv='14'") });
            Assert.Equal(5, second[0].Split('\n').Count(l => l.Contains("取込完了 新規：0件  更新：1件")));
            Assert.Equal(new[] { "日用雑貨", "仕入先B2", "佐藤花子", "佐藤二郎", "第二支店" },
                new[] { Field(second[1], "SyohinKubunMei"), Field(second[2], "ShiresakiMei1"), Field(second[3], "TantosyaMei"), Field(second[4], "TokuisakiMei1"), Field(second[5], "SokoMei") });
            // Up ends empty, and Bk holds six names because the rerun's five files reuse the first
            // run's names, alongside the older SI file.
            Assert.Empty(Directory.GetFiles(w.Up));
            Assert.Equal(6, Directory.GetFiles(Path.Combine(w.Up, "Bk")).Length);
        }

        [Fact]
        public void AStaffCodeOfFiveDigitsStopsTheFile()
        {
            var w = new WorkDir();
            // Row 1 carries a five-digit staff code, so the import stops, nothing is stored and
            // the file stays in Up instead of moving to Bk.
            w.Put("SM20240501.CSV", WorkDir.CsvLine("00001", "0001", "12345", "佐藤", "1"));

            string[] r = w.RunF10("MasterTantosya?Code=12345");

            Assert.Contains("値が不正なため取込を中止します 行：1 エラー項目:担当者コード 内容：12345", r[0]);
            Assert.Equal("<ArrayOfBEMasterTantosya />", r[1]);
            Assert.True(File.Exists(Path.Combine(w.Up, "SM20240501.CSV")));
        }

        [Fact]
        public void MastersImportedByOneAutoModeProcessAreExportedIntoNumberedCsvFilesByTheNext()
        {
            // The extra row maps supplier 131 to 9131, the code the SI export must show.
            var w = new WorkDir("sample", "INSERT INTO ChgShiire VALUES('131','9131','');");
            w.Put("SI20240501.CSV", Si("131", "仕入先B"));
            w.Put("MM20240501.CSV", Mm("佐藤一郎"));
            w.Put("TM20240501.CSV", Tm("支店"));
            // Run returns only the log lines written since the previous Run, so each count covers
            // one process.
            Assert.Equal(3, w.Run().Split('\n').Count(l => l.Contains("取込完了 新規：1件")));
            // Turns on master linkage and the SI, MM and TM exports for the second process.
            w.EditIni("MasterLinkage=NO", "MasterLinkage=YES");
            w.EditIni("SI=0", "SI=1");
            w.EditIni("MM=0", "MM=1");
            w.EditIni("TM=0", "TM=1");

            string r = w.Run();

            string today = System.DateTime.Now.ToString("yyyyMMdd");
            // Export files are named by kind, today's date and serial 001.
            string[] Csv(string kind) { return File.ReadAllLines(Path.Combine(w.Down, kind + today + "001.CSV"), WorkDir.Sjis); }
            Assert.Contains("仕入先マスタの抽出完了", r);
            Assert.Contains(Csv("SI"), l => l.StartsWith("\"00001\",\"9131\",\"ｼｲﾚ\",\"仕入先B\"") && l.Split(',').Length == 34);
            Assert.Contains(Csv("MM"), l => l.Contains("\"7654321\"") && l.Contains("\"佐藤一郎\"") && l.Split(',').Length == 44);
            Assert.Contains(Csv("TM"), l => l.StartsWith("\"00001\",\"3\",\"支店\"") && l.Split(',').Length == 9);
            string ini = w.Ini();
            // The INI records the last serial used and the export date.
            Assert.Contains("SI_Renban=1", ini);
            Assert.Matches("SI_GETDATE=" + System.DateTime.Now.ToString("yyyy-MM-dd"), ini);
        }
    }
}
