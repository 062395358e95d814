using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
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
        static readonly string Bin = Path.GetDirectoryName(typeof(F_HSConvMain).Assembly.Location);
        static readonly string Root = Path.GetFullPath(Path.Combine(Bin, ".."));
        static readonly Encoding Sjis = Encoding.GetEncoding("shift_jis");

        /// <summary>GM layout: company, product code, name, price 1 (numeric).</summary>
        const string GoodsLayout =
            "INSERT INTO G_BCtoHS VALUES(0,'会社コード','');INSERT INTO G_BCtoHS VALUES(1,'商品コード','1');" +
            "INSERT INTO G_BCtoHS VALUES(2,'商品名','2');INSERT INTO G_BCtoHS VALUES(3,'売価','3');" +
            "INSERT INTO G_HStoBC VALUES(1,'SyohinCode','1');INSERT INTO G_HStoBC VALUES(2,'SyohinMei','1');" +
            "INSERT INTO G_HStoBC VALUES(3,'Baika1','0');";

        static string NewWorkDir(string sql, string gm)
        {
            string run = Path.Combine(Root, "run");
            if (!Directory.Exists(Path.Combine(run, "registry")))
                Process.Start(new ProcessStartInfo("bash", "\"" + Path.Combine(Root, "stubs", "install.sh") + "\" \"" + run + "\"") { UseShellExecute = false }).WaitForExit();
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(run, "registry"));
            string dir = Path.Combine(Path.GetTempPath(), "hsconv-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "0001", "Up"));
            string sample = Path.Combine(Root, "001_HSConv", "sample");
            foreach (string ini in Directory.GetFiles(sample, "*.INI"))
                File.Copy(ini, Path.Combine(dir, Path.GetFileName(ini)));
            SetIni(dir, "GM=2", "GM=" + gm);
            using (var con = new SQLiteConnection("Data Source=" + Path.Combine(dir, "HSConvP.db")))
            {
                con.Open();
                using (var cmd = new SQLiteCommand(File.ReadAllText(Path.Combine(sample, "HSConvP.sql")) + sql, con))
                    cmd.ExecuteNonQuery();
            }
            return dir;
        }

        static void SetIni(string dir, string from, string to)
        {
            string hsIni = Path.Combine(dir, "HS.INI");
            File.WriteAllText(hsIni, File.ReadAllText(hsIni).Replace(from, to));
        }

        static void Put(string dir, string name, params string[] lines)
        {
            File.WriteAllLines(Path.Combine(dir, "0001", "Up", name), lines, Sjis);
        }

        /// <summary>An SD line of 132 quoted fields: company 00001, shop 0001, and the given ones.</summary>
        static string Sd(params string[] colValues)
        {
            var f = Enumerable.Repeat("", 132).ToArray();
            f[0] = "00001";
            f[1] = "0001";
            for (int i = 0; i < colValues.Length; i += 2)
                f[int.Parse(colValues[i])] = colValues[i + 1];
            return string.Join(",", f.Select(v => "\"" + v + "\""));
        }

        /// <summary>
        /// Runs HSConv's Main in this process, presses F10 once and then F1. Returns the text of the
        /// result dialog, then the BusinessValue of Find(uri) for each uri, asked on HSConv's own
        /// session while the dialog is open.
        /// </summary>
        static string[] RunF10(string dir, params string[] uris)
        {
            var result = new string[uris.Length + 1];
            string saved = Environment.CurrentDirectory;
            Environment.CurrentDirectory = dir;
            var deadline = DateTime.Now.AddSeconds(90);
            bool pressed = false;
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f is F_Messages)
                    {
                        result[0] = f.Controls["Memo"].Text;
                        for (int i = 0; i < uris.Length; i++)
                            result[i + 1] = C_DataManager.Instance.TormetoApp.Find(uris[i]).BusinessValue;
                        f.Close();
                    }
                    else if (DateTime.Now > deadline || f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance) != null)
                        f.Close();
                    else if (f is F_HSConvMain && Directory.Exists(Path.Combine(dir, "0001", "Down")) && f.Controls["F10"].Enabled)
                    {
                        Button b = (Button)f.Controls[pressed ? "F1" : "F10"];
                        pressed = true;
                        f.BeginInvoke((Action)b.PerformClick);
                    }
                }
            };
            timer.Start();
            try
            {
                typeof(F_HSConvMain).Assembly.GetType("HSConv.Program")
                    .GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            }
            finally
            {
                timer.Dispose();
                Environment.CurrentDirectory = saved;
            }
            return result;
        }

        [Fact]
        public void SalesSlipBecomesAnInputURIThatTheServerTotals()
        {
            // D_BC row 24 (商品コード) carries D_HS 1 = SyohinCode.
            string sql = "INSERT INTO D_HS VALUES(1,'SyohinCode','1','1','');";
            for (int c = 0; c <= 24; c++)
                sql += "INSERT INTO D_BC VALUES(" + c + ",'c" + c + "','" + (c == 24 ? "1" : "") + "');";
            string dir = NewWorkDir(sql, "2");
            Put(dir, "MM20240501.CSV", "\"00001\",\"0001\",\"1234567\",\"ﾔﾏﾀﾞ\",\"03-1111-2222\",\"\",\"山田太郎\",\"東京都港区1-2-3\",\"1000001\",\"1980/01/01\",\"2024/01/01\",\"\",\"1\",\"1\",\"0\",\"1\",\"0\",\"\",\"\",\"0\",\"a@example.jp\",\"\",\"0\",\"\",\"0\",\"\",\"0\",\"0\",\"0\",\"\",\"0\",\"\",\"\",\"\",\"\",\"\",\"\",\"\",\"\",\"\",\"\",\"0\",\"2024/05/01 10:00:00\",\"2024/05/01 10:00:00\"");
            string[] sd =
            {
                Sd("2", "2024/05/01", "3", "21", "4", "0", "8", "1", "11", "7", "12", "1234567", "13", "山田太郎"),
                Sd("2", "2024/05/01", "3", "21", "4", "1", "8", "1", "24", "490000000001", "25", "りんご", "38", "100", "39", "2", "40", "200", "48", "60", "49", "0", "118", "10")
            };
            Put(dir, "SD20240501.CSV", sd);
            string[] first = RunF10(dir);
            // The same slip imported again is found by its key and modified.
            Put(dir, "SD20240501.CSV", sd);
            string[] r = RunF10(dir, "InputURI");

            Assert.EndsWith("取込完了 新規：1件  更新：0件", first[0].Trim());
            Assert.EndsWith("取込完了 新規：0件  更新：1件", r[0].Trim());
            XElement slip = XElement.Parse(r[1]).Elements("BEInputURI").Single(e => e.Descendants("Biko").Any(b => b.Value == "00012405010021"));
            Assert.Equal("1234567", (string)slip.Element("InputURIH").Element("SyukasakiCode"));
            Assert.Equal("1", (string)slip.Element("InputURIH").Element("BumonCode"));
            XElement line = slip.Element("InputURIDList").Elements().Single();
            Assert.Equal("490000000001", (string)line.Element("SyohinCode"));
            Assert.Equal(200m, (decimal)slip.Element("InputURIT").Element("KingakuGokei"));
        }

        [Fact]
        public void GoodsImportCreatesTheProductAndARerunModifiesIt()
        {
            string dir = NewWorkDir(GoodsLayout, "0");
            Put(dir, "GM20240501.CSV", "\"会社コード\",\"商品コード\",\"商品名\",\"売価\"", "\"00001\",\"4900000000011\",\"緑茶\",\"150\"");
            string[] first = RunF10(dir, "MasterSms?Code=4900000000011");
            Put(dir, "GM20240502.CSV", "\"00001\",\"4900000000011\",\"ほうじ茶\",\"160\"");
            string[] second = RunF10(dir, "MasterSms?Code=4900000000011");

            Assert.Contains("取込完了 新規：1件  更新：0件", first[0]);
            Assert.Contains("取込完了 新規：0件  更新：1件", second[0]);
            XElement goods = XElement.Parse(second[1]).Elements("BEMasterSms").Single();
            Assert.Equal("ほうじ茶", (string)goods.Element("SyohinMei"));
            Assert.Equal(160m, (decimal)goods.Element("Baika1"));
        }

        [Fact]
        public void DepartmentWithAnAssignmentKeyIsRegisteredAsGoods()
        {
            string dir = NewWorkDir(GoodsLayout, "0");
            SetIni(dir, "MasterLinkage=NO", "MasterLinkage=NO\nBumonUriMst=YES");
            Put(dir, "BM20240501.CSV", "\"00001\",\"0001\",\"12\",\"食品\",\"ｼｮｸﾋﾝ\",\"2024/05/01 10:00:00\",\"0\",\"4900000000035\",\"0\",\"1\",\"1\",\"0\",\"8\",\"1\"");

            string[] r = RunF10(dir, "MasterSms?Code=4900000000035");

            XElement goods = XElement.Parse(r[1]).Elements("BEMasterSms").Single();
            Assert.Equal("食品", (string)goods.Element("SyohinMei"));
        }

        [Fact]
        public void GoodsWithoutACodeStopTheImport()
        {
            string dir = NewWorkDir(GoodsLayout, "0");
            Put(dir, "GM20240501.CSV", "\"00001\",\"\",\"緑茶\",\"150\"");

            string[] r = RunF10(dir);

            Assert.Contains("値が不正なため取込を中止します 行：1 エラー項目:商品コード", r[0]);
            Assert.True(File.Exists(Path.Combine(dir, "0001", "Up", "GM20240501.CSV")));
        }

        [Fact]
        public void GoodsExportWritesANumberedCsvIntoTheShopsDownFolder()
        {
            string dir = NewWorkDir(GoodsLayout, "0");
            Put(dir, "GM20240501.CSV", "\"00001\",\"4900000000028\",\"麦茶\",\"300\"");
            RunF10(dir);
            SetIni(dir, "GM=0", "GM=1");
            SetIni(dir, "MasterLinkage=NO", "MasterLinkage=YES");

            string[] r = RunF10(dir);

            Assert.Contains("商品マスタの抽出完了", r[0]);
            string[] csv = File.ReadAllLines(Path.Combine(dir, "0001", "Down", "GM" + DateTime.Now.ToString("yyyyMMdd") + "001.CSV"), Sjis);
            Assert.Equal("\"会社コード\",\"商品コード\",\"商品名\",\"売価\"", csv[0]);
            Assert.Contains("\"00001\",\"4900000000028\",\"麦茶\",\"300\"", csv);
        }
    }
}
