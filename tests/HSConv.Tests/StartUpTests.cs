using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace HSConv.Tests
{
    /// <summary>
    /// Start-up of HSConv (Program.Main and F_HSConvMain) in a working directory made from
    /// 001_HSConv/sample. Needs MONO_IOMAP=all and a display (xvfb-run).
    /// </summary>
    public class StartUpTests
    {
        static readonly string Bin = Path.GetDirectoryName(typeof(F_HSConvMain).Assembly.Location);
        static readonly string Root = Path.GetFullPath(Path.Combine(Bin, ".."));
        static readonly Encoding Sjis = Encoding.GetEncoding("shift_jis");

        static string NewWorkDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "hsconv-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string sample = Path.Combine(Root, "001_HSConv", "sample");
            foreach (string ini in Directory.GetFiles(sample, "*.INI"))
                File.Copy(ini, Path.Combine(dir, Path.GetFileName(ini)));
            using (var con = new SQLiteConnection("Data Source=" + Path.Combine(dir, "HSConvP.db")))
            {
                con.Open();
                using (var cmd = new SQLiteCommand(File.ReadAllText(Path.Combine(sample, "HSConvP.sql")), con))
                    cmd.ExecuteNonQuery();
            }
            return dir;
        }

        /// <summary>
        /// Runs HSConv's Main in this process with dir as current directory. Every message box is
        /// recorded and answered; onTick is called with the main form while it is open.
        /// </summary>
        static List<string> RunMain(string dir, Action<Form> onTick = null)
        {
            var messages = new List<string>();
            string saved = Environment.CurrentDirectory;
            Environment.CurrentDirectory = dir;
            var deadline = DateTime.Now.AddSeconds(60);
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (text != null)
                    {
                        messages.Add((string)text.GetValue(f));
                        f.Close();
                    }
                    else if (DateTime.Now > deadline)
                        f.Close();
                    else if (f is F_HSConvMain && onTick != null)
                        onTick(f);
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
            return messages;
        }

        [Fact]
        public void MissingTaxRateIniShowsItsErrorAndEnds()
        {
            string dir = NewWorkDir();
            File.Delete(Path.Combine(dir, "TaxRate.INI"));

            Assert.Equal(new[] { "Taxrate.iniが見つかりませんでした。" }, RunMain(dir));
            Assert.False(Directory.Exists(Path.Combine(dir, "LOG")));
        }

        [Fact]
        public void CompanyOfOtherThanFiveDigitsShowsItsErrorAndEnds()
        {
            string dir = NewWorkDir();
            string hsIni = Path.Combine(dir, "HS.INI");
            File.WriteAllText(hsIni, File.ReadAllText(hsIni).Replace("COMPANY=00001", "COMPANY=1"));

            Assert.Equal(new[] { "HS.iniのCompany設定が不正です" }, RunMain(dir));
        }

        [Fact]
        public void AutoModeWithAnExportRunningLogsTheRefusal()
        {
            string dir = NewWorkDir();
            Directory.CreateDirectory(Path.Combine(dir, "x"));
            File.WriteAllText(Path.Combine(dir, "x", "POS_RUN.TXT"), "");

            var psi = new ProcessStartInfo("mono", "\"" + Path.Combine(Bin, "HSConv.exe") + "\" AUTOMODE")
            {
                WorkingDirectory = dir,
                UseShellExecute = false
            };
            using (Process p = Process.Start(psi))
                Assert.True(p.WaitForExit(60000));

            string[] log = File.ReadAllLines(Path.Combine(dir, "LOG", "HSConv.log"), Sjis);
            Assert.Equal(3, log.Length);
            Assert.EndsWith("[ERR] ファイル出力中のため連携できません。しばらくたってから起動してください", log[1]);
            Assert.EndsWith("********* HSConv.exe 終了", log[2]);
        }

        [Fact]
        public void NormalStartLogsOnAndPreparesTheShopFolders()
        {
            string run = Path.Combine(Root, "run");
            if (!Directory.Exists(Path.Combine(run, "registry")))
                Process.Start(new ProcessStartInfo("bash", "\"" + Path.Combine(Root, "stubs", "install.sh") + "\" \"" + run + "\"") { UseShellExecute = false }).WaitForExit();
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(run, "registry"));
            string dir = NewWorkDir();
            string bk = Path.Combine(dir, "0001", "Up", "Bk");
            Directory.CreateDirectory(bk);
            string oldBackup = Path.Combine(bk, "SM20240101.CSV");
            File.WriteAllText(oldBackup, "");
            // Mono reports the older of change and write time as creation time.
            File.SetLastWriteTime(oldBackup, DateTime.Now.AddDays(-31));
            string newBackup = Path.Combine(bk, "SM20240501.CSV");
            File.WriteAllText(newBackup, "");

            var messages = RunMain(dir, main =>
            {
                // Once the folders are made the window waits for the user: press F1 (終了).
                if (Directory.Exists(Path.Combine(dir, "0001", "Down")) && main.Controls["F1"].Enabled)
                    ((Button)main.Controls["F1"]).PerformClick();
            });

            Assert.Empty(messages);
            Assert.True(Directory.Exists(Path.Combine(dir, "0001", "Down")));
            Assert.False(File.Exists(oldBackup));
            Assert.True(File.Exists(newBackup));
            string[] log = File.ReadAllLines(Path.Combine(dir, "LOG", "HSConv.log"), Sjis);
            Assert.Contains("********* HSConv.exe 起動", log[0]);
            Assert.EndsWith("********* HSConv.exe 終了", log.Last());
        }
    }
}
