/*
 * Start-up tests of HSConv. Each makes a fresh WorkDir and changes one thing. It then runs
 * Program.Main in process through RunMain, which returns every message box text, or an AUTOMODE
 * process through Run, which returns its log lines.
 */
using System;
using System.IO;
using System.Linq;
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
        [Fact]
        public void MissingTaxRateIniShowsItsErrorAndEnds()
        {
            var w = new WorkDir();
            // Without TaxRate.INI, Main shows one message and ends before it creates the LOG
            // folder.
            File.Delete(Path.Combine(w.Dir, "TaxRate.INI"));

            Assert.Equal(new[] { "Taxrate.iniが見つかりませんでした。" }, w.RunMain());
            Assert.False(Directory.Exists(Path.Combine(w.Dir, "LOG")));
        }

        [Fact]
        public void CompanyOfOtherThanFiveDigitsShowsItsErrorAndEnds()
        {
            var w = new WorkDir();
            // A one-digit company code is rejected at start-up with a single message.
            w.EditIni("COMPANY=00001", "COMPANY=1");

            Assert.Equal(new[] { "HS.iniのCompany設定が不正です" }, w.RunMain());
        }

        [Fact]
        public void AutoModeWithAnExportRunningLogsTheRefusal()
        {
            var w = new WorkDir();
            // A POS_RUN.TXT in folder x marks an export in progress, so AUTOMODE refuses to link.
            Directory.CreateDirectory(Path.Combine(w.Dir, "x"));
            File.WriteAllText(Path.Combine(w.Dir, "x", "POS_RUN.TXT"), "");

            string[] log = w.Run().Split('\n');
            // Three lines: the refusal is the only line between the first and the closing line.
            Assert.Equal(3, log.Length);
            Assert.EndsWith("[ERR] ファイル出力中のため連携できません。しばらくたってから起動してください", log[1]);
            Assert.EndsWith("********* HSConv.exe 終了", log[2]);
        }

        [Fact]
        public void NormalStartLogsOnAndPreparesTheShopFolders()
        {
            var w = new WorkDir();
            string bk = Path.Combine(w.Up, "Bk");
            string oldBackup = Path.Combine(bk, "SM20240101.CSV");
            // A backup made 31 days old must be removed at start-up, while the fresh one stays.
            File.WriteAllText(oldBackup, "");
            // Mono reports the older of change and write time as creation time.
            File.SetLastWriteTime(oldBackup, DateTime.Now.AddDays(-31));
            string newBackup = Path.Combine(bk, "SM20240501.CSV");
            File.WriteAllText(newBackup, "");

            var messages = w.RunMain(main =>
            {
                // Once the folders are made the window waits for the user: press F1 (終了).
                if (Directory.Exists(w.Down) && main.Controls["F1"].Enabled)
                    ((Button)main.Controls["F1"]).PerformClick();
            });

            // An empty list means no message box opened during the whole run.
            Assert.Empty(messages);
            // F1 has logged HSConv's session off.
            Assert.Throws<TORMETO.BaseFramework.TormetoSessionNotAvailableException>(() => C_DataManager.Instance.TormetoApp.Find("MasterSoko"));
            Assert.True(Directory.Exists(w.Down));
            Assert.False(File.Exists(oldBackup));
            Assert.True(File.Exists(newBackup));
            // The log is Shift-JIS; its first line marks the start and its last the end.
            string[] log = File.ReadAllLines(Path.Combine(w.Dir, "LOG", "HSConv.log"), WorkDir.Sjis);
            Assert.Contains("********* HSConv.exe 起動", log[0]);
            Assert.EndsWith("********* HSConv.exe 終了", log.Last());
        }
    }
}
