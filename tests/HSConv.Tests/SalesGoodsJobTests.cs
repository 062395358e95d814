/*
 * Runs HSConv end to end through WorkDir and checks the sales-slip and goods-master jobs. Each
 * test seeds the layout tables with SQL, rewrites INI keys with EditIni, places CSV files with
 * Put, then presses F10 through RunF10. RunF10 returns the log as its first element and, when
 * given a query, the server's XML answer as its second. Imports run twice where a rerun must find
 * the same key and count an update. Export tests import first, then switch the INI to extraction
 * and read the written CSV back.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace HSConv.Tests
{
    /// <summary>
    /// The sales slip (C_P_Jnl_Uriage) and goods master (C_P_Mst_Goods) jobs: F10 of HSConv on a
    /// working directory made from 001_HSConv/sample, against the stand-in TORMETO installation.
    /// Needs MONO_IOMAP=all and a display (xvfb-run).
    /// </summary>
    public class SalesGoodsJobTests
    {
        /// <summary>GM layout: company, product code, name, price 1 (numeric).</summary>
        const string GoodsLayout =
            "INSERT INTO G_BCtoHS VALUES(0,'会社コード','');INSERT INTO G_BCtoHS VALUES(1,'商品コード','1');" +
            "INSERT INTO G_BCtoHS VALUES(2,'商品名','2');INSERT INTO G_BCtoHS VALUES(3,'売価','3');" +
            "INSERT INTO G_HStoBC VALUES(1,'SyohinCode','1');INSERT INTO G_HStoBC VALUES(2,'SyohinMei','1');" +
            "INSERT INTO G_HStoBC VALUES(3,'Baika1','0');";

        /// <summary>
        /// Every test starts from the sample directory with GM=2 replaced; in these tests GM=0
        /// imports goods, and GM=1 together with MasterLinkage=YES extracts them.
        /// </summary>
        static WorkDir NewWorkDir(string sql, string gm)
        {
            var w = new WorkDir("sample", sql);
            w.EditIni("GM=2", "GM=" + gm);
            return w;
        }

        [Fact]
        public void SalesSlipBecomesAnInputURIThatTheServerTotals()
        {
            // D_BC row 24 (商品コード) carries D_HS 1 = SyohinCode.
            string sql = "INSERT INTO D_HS VALUES(1,'SyohinCode','1','1','');";
            // Rows 0 to 24 are all inserted so the layout has every column up to the product code;
            // only row 24 gets the assignment 1, which is the SyohinCode entry above.
            for (int c = 0; c <= 24; c++)
                sql += "INSERT INTO D_BC VALUES(" + c + ",'c" + c + "','" + (c == 24 ? "1" : "") + "');";
            var w = NewWorkDir(sql, "2");
            w.Put("MM20240501.CSV", "\"00001\",\"0001\",\"1234567\",\"ﾔﾏﾀﾞ\",\"03-1111-2222\",\"\",\"山田太郎\",\"東京都港区1-2-3\",\"1000001\",\"1980/01/01\",\"2024/01/01\",\"\",\"1\",\"1\",\"0\",\"1\",\"0\",\"\",\"\",\"0\",\"a@example.jp\",\"\",\"0\",\"\",\"0\",\"\",\"0\",\"0\",\"0\",\"\",\"0\",\"\",\"\",\"\",\"\",\"\",\"\",\"\",\"\",\"\",\"\",\"0\",\"2024/05/01 10:00:00\",\"2024/05/01 10:00:00\"");
            string[] sd =
            {
                WorkDir.Sd(3, "21", 4, "0", 8, "1", 11, "7", 12, "1234567", 13, "山田太郎"),
                WorkDir.Sd(3, "21", 4, "1", 8, "1", 24, "490000000001", 25, "りんご", 38, "100", 39, "2", 40, "200", 48, "60", 49, "0", 118, "10")
            };
            w.Put("SD20240501.CSV", sd);
            string[] first = w.RunF10();
            // The same slip imported again is found by its key and modified.
            w.Put("SD20240501.CSV", sd);
            string[] r = w.RunF10("InputURI");

            Assert.EndsWith("取込完了 新規：1件  更新：0件", first[0].Trim());
            Assert.EndsWith("取込完了 新規：0件  更新：1件", r[0].Trim());
            // The slip key in Biko ends in 21, the column-3 value on both lines; in the other test
            // file, slips with 13 in column 3 get keys ending in 13.
            XElement slip = XElement.Parse(r[1]).Elements("BEInputURI").Single(e => e.Descendants("Biko").Any(b => b.Value == "00012405010021"));
            Assert.Equal("1234567", (string)slip.Element("InputURIH").Element("SyukasakiCode"));
            Assert.Equal("1", (string)slip.Element("InputURIH").Element("BumonCode"));
            XElement line = slip.Element("InputURIDList").Elements().Single();
            Assert.Equal("490000000001", (string)line.Element("SyohinCode"));
            // 200 is the detail's quantity 2 times its unit price 100, which also equals the
            // line's column-40 amount.
            Assert.Equal(200m, (decimal)slip.Element("InputURIT").Element("KingakuGokei"));
        }

        [Fact]
        public void GoodsImportCreatesTheProductAndARerunModifiesIt()
        {
            var w = NewWorkDir(GoodsLayout, "0");
            w.Put("GM20240501.CSV", "\"会社コード\",\"商品コード\",\"商品名\",\"売価\"", "\"00001\",\"4900000000011\",\"緑茶\",\"150\"");
            string[] first = w.RunF10("MasterSms?Code=4900000000011");
            w.Put("GM20240502.CSV", "\"00001\",\"4900000000011\",\"ほうじ茶\",\"160\"");
            // The second file has no header line, a new name and the same code, and still counts
            // as an update, so the header is optional and the product code is the match key.
            string[] second = w.RunF10("MasterSms?Code=4900000000011");

            Assert.Contains("取込完了 新規：1件  更新：0件", first[0]);
            Assert.Contains("取込完了 新規：0件  更新：1件", second[0]);
            XElement goods = XElement.Parse(second[1]).Elements("BEMasterSms").Single();
            Assert.Equal("ほうじ茶", (string)goods.Element("SyohinMei"));
            Assert.Equal(160m, (decimal)goods.Element("Baika1"));
        }

        [Fact]
        public void DepartmentWithAnAssignmentKeyIsRegisteredAsGoods()
        {
            var w = NewWorkDir(GoodsLayout, "0");
            // BumonUriMst=YES is added right after the MasterLinkage line, so the department row's
            // eighth column becomes the code of goods named after the department.
            w.EditIni("MasterLinkage=NO", "MasterLinkage=NO\nBumonUriMst=YES");
            w.Put("BM20240501.CSV", "\"00001\",\"0001\",\"12\",\"食品\",\"ｼｮｸﾋﾝ\",\"2024/05/01 10:00:00\",\"0\",\"4900000000035\",\"0\",\"1\",\"1\",\"0\",\"8\",\"1\"");

            string[] r = w.RunF10("MasterSms?Code=4900000000035");

            XElement goods = XElement.Parse(r[1]).Elements("BEMasterSms").Single();
            Assert.Equal("食品", (string)goods.Element("SyohinMei"));
        }

        [Fact]
        public void GoodsWithoutACodeStopTheImport()
        {
            var w = NewWorkDir(GoodsLayout, "0");
            w.Put("GM20240501.CSV", "\"00001\",\"\",\"緑茶\",\"150\"");

            string[] r = w.RunF10();

            Assert.Contains("値が不正なため取込を中止します 行：1 エラー項目:商品コード", r[0]);
            // The stopped file stays in Up rather than being consumed, so the next run still finds
            // it.
            Assert.True(File.Exists(Path.Combine(w.Up, "GM20240501.CSV")));
        }

        [Fact]
        public void GoodsExportWritesANumberedCsvIntoTheShopsDownFolder()
        {
            var w = NewWorkDir(GoodsLayout, "0");
            w.Put("GM20240501.CSV", "\"00001\",\"4900000000028\",\"麦茶\",\"300\"");
            w.RunF10();
            // The goods are imported first with GM=0; setting GM to 1 and turning MasterLinkage on
            // makes the next run extract them.
            w.EditIni("GM=0", "GM=1");
            w.EditIni("MasterLinkage=NO", "MasterLinkage=YES");

            string[] r = w.RunF10();

            Assert.Contains("商品マスタの抽出完了", r[0]);
            // The export name is GM, today's date as yyyyMMdd and a three-digit number, here 001;
            // the file's first line repeats the layout's column captions.
            string[] csv = File.ReadAllLines(Path.Combine(w.Down, "GM" + DateTime.Now.ToString("yyyyMMdd") + "001.CSV"), WorkDir.Sjis);
            Assert.Equal("\"会社コード\",\"商品コード\",\"商品名\",\"売価\"", csv[0]);
            Assert.Contains("\"00001\",\"4900000000028\",\"麦茶\",\"300\"", csv);
        }

        [Fact]
        public void AnExportConditionOnAnElementTheGoodsLackTakesItAsEmpty()
        {
            // Only goods whose JanCode does not contain 999 go out; the goods records hold no JanCode.
            var w = NewWorkDir(GoodsLayout + "INSERT INTO GetGmst1 VALUES(1,'JAN','JanCode',2,'999',0,'');", "0");
            w.Put("GM20240501.CSV", "\"00001\",\"4900000000042\",\"紅茶\",\"200\"");
            w.RunF10();
            w.EditIni("GM=0", "GM=1");
            w.EditIni("MasterLinkage=NO", "MasterLinkage=YES");

            string[] r = w.RunF10();

            Assert.Contains("商品マスタの抽出完了", r[0]);
            // The goods pass the filter because the missing JanCode counts as empty text, which
            // does not contain 999.
            Assert.Contains("\"00001\",\"4900000000042\",\"紅茶\",\"200\"", File.ReadAllLines(Path.Combine(w.Down, "GM" + DateTime.Now.ToString("yyyyMMdd") + "001.CSV"), WorkDir.Sjis));
        }
    }
}
