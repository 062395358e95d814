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
    /// A working directory of HSConv made from 001_HSConv/&lt;sample&gt; (its INI files and the settings
    /// database from its .sql file), and the ways the tests run HSConv in it: Main in this process
    /// (the stand-in TORMETO host then lives as long as the test process, so a rerun finds what an
    /// earlier run stored), or HSConv.exe AUTOMODE as a process of its own.
    /// Needs MONO_IOMAP=all and a display (xvfb-run).
    /// </summary>
    public class WorkDir
    {
        public static readonly string Bin = Path.GetDirectoryName(typeof(F_HSConvMain).Assembly.Location);
        public static readonly string Root = Path.GetFullPath(Path.Combine(Bin, ".."));
        public static readonly Encoding Sjis = Encoding.GetEncoding("shift_jis");

        public readonly string Dir = Path.Combine(Path.GetTempPath(), "hsconv-" + Guid.NewGuid().ToString("N"));
        public string Shop = "0001";
        public string Up { get { return Path.Combine(Dir, Shop, "Up"); } }
        public string Down { get { return Path.Combine(Dir, Shop, "Down"); } }
        public string Db { get; private set; }
        /// <summary>Standard output of the last AUTOMODE run (what the Notepad stand-in printed).</summary>
        public string Output { get; private set; }
        int logLines;

        static WorkDir()
        {
            // The stand-in TORMETO installation of stubs/install.sh, once per checkout.
            string run = Path.Combine(Root, "run");
            if (!Directory.Exists(Path.Combine(run, "registry")))
                Process.Start(new ProcessStartInfo("bash", "\"" + Path.Combine(Root, "stubs", "install.sh") + "\" \"" + run + "\"") { UseShellExecute = false }).WaitForExit();
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(run, "registry"));
            // The Pelrinix stand-in's data of the host that Main starts (one per test process): empty at first.
            Environment.SetEnvironmentVariable("PELRINIX_STANDIN_DATA", Path.Combine(Path.GetTempPath(), "hsconv-pelrinix-" + Guid.NewGuid().ToString("N")));
            // Keeps this process connected to the display, so that the X server does not reset
            // (and refuse connections) between two HSConv runs.
            Application.DoEvents();
        }

        public WorkDir(string sample = "sample", string sql = "")
        {
            string from = Path.Combine(Root, "001_HSConv", sample);
            Directory.CreateDirectory(Path.Combine(Up, "Bk"));
            foreach (string ini in Directory.GetFiles(from, "*.INI"))
                File.Copy(ini, Path.Combine(Dir, Path.GetFileName(ini)));
            string schema = Directory.GetFiles(from, "*.sql").Single();
            Db = Path.Combine(Dir, Path.GetFileNameWithoutExtension(schema) + ".db");
            Sql(File.ReadAllText(schema) + sql);
        }

        public void Sql(string sql)
        {
            using (var con = new SQLiteConnection("Data Source=" + Db))
            {
                con.Open();
                using (var cmd = new SQLiteCommand(sql, con))
                    cmd.ExecuteNonQuery();
            }
        }

        public object Scalar(string sql)
        {
            using (var con = new SQLiteConnection("Data Source=" + Db))
            {
                con.Open();
                using (var cmd = new SQLiteCommand(sql, con))
                    return cmd.ExecuteScalar();
            }
        }

        public string Ini(string file = "HS.INI")
        {
            return File.ReadAllText(Path.Combine(Dir, file));
        }

        public void EditIni(string from, string to, string file = "HS.INI")
        {
            File.WriteAllText(Path.Combine(Dir, file), Ini(file).Replace(from, to));
        }

        public void Put(string name, params string[] lines)
        {
            File.WriteAllLines(Path.Combine(Up, name), lines, Sjis);
        }

        /// <summary>Makes a file of Up one that cannot be deleted, even by root (chattr +i), or deletable again.</summary>
        public void Undeletable(string name, bool on)
        {
            using (Process p = Process.Start(new ProcessStartInfo("chattr", (on ? "+i \"" : "-i \"") + Path.Combine(Up, name) + "\"") { UseShellExecute = false }))
            {
                p.WaitForExit();
                Assert.Equal(0, p.ExitCode);
            }
        }

        public static string CsvLine(params string[] values)
        {
            return string.Join(",", values.Select(v => "\"" + v + "\""));
        }

        /// <summary>An SD line of 132 quoted fields: company 00001, shop 0001, 2024/05/01, and the given (column, value) pairs.</summary>
        public static string Sd(params object[] columnValues)
        {
            string[] r = Enumerable.Repeat("", 132).ToArray();
            r[0] = "00001"; r[1] = "0001"; r[2] = "2024/05/01";
            for (int i = 0; i < columnValues.Length; i += 2)
                r[(int)columnValues[i]] = (string)columnValues[i + 1];
            return CsvLine(r);
        }

        /// <summary>
        /// Runs HSConv's Main in this process with Dir as current directory, as a new process would
        /// (HSConv's singletons made anew). Every message box is
        /// recorded and answered; onTick is called with each other open form.
        /// </summary>
        public List<string> RunMain(Action<Form> onTick = null)
        {
            // HSConv's singletons load their tables once per process: start each run with new ones.
            foreach (Type t in typeof(F_HSConvMain).Assembly.GetTypes())
            {
                FieldInfo instance = t.GetField("instance", BindingFlags.NonPublic | BindingFlags.Static);
                if (instance != null && instance.FieldType == t)
                    instance.SetValue(null, null);
            }
            var messages = new List<string>();
            string saved = Environment.CurrentDirectory;
            Environment.CurrentDirectory = Dir;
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
                    else if (onTick != null)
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

        /// <summary>
        /// Runs Main in this process, calls before (logged on) and presses F10 once, then F1.
        /// Returns the text of the result dialog, then the BusinessValue of Find(uri) for each uri,
        /// asked on HSConv's own session while the dialog is open.
        /// </summary>
        public string[] RunF10(Action before, params string[] uris)
        {
            var result = new string[uris.Length + 1];
            bool pressed = false;
            RunMain(f =>
            {
                if (f is F_Messages)
                {
                    result[0] = f.Controls["Memo"].Text;
                    for (int i = 0; i < uris.Length; i++)
                        result[i + 1] = C_DataManager.Instance.TormetoApp.Find(uris[i]).BusinessValue;
                    f.Close();
                }
                else if (f is F_HSConvMain && Directory.Exists(Down) && f.Controls["F10"].Enabled)
                {
                    if (!pressed && before != null)
                        before();
                    Button b = (Button)f.Controls[pressed ? "F1" : "F10"];
                    pressed = true;
                    f.BeginInvoke((Action)b.PerformClick);
                }
            });
            return result;
        }

        public string[] RunF10(params string[] uris)
        {
            return RunF10(null, uris);
        }

        /// <summary>
        /// Runs HSConv.exe AUTOMODE as a process, with the Notepad stand-in on the PATH, and returns
        /// the log lines it wrote.
        /// </summary>
        public string Run(params string[] env)
        {
            string log = Path.Combine(Dir, "LOG", "HSConv.log");
            var output = new StringBuilder();
            var errors = new StringBuilder();
            var psi = new ProcessStartInfo("mono", "\"" + Path.Combine(Bin, "HSConv.exe") + "\" AUTOMODE")
            {
                WorkingDirectory = Dir,
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                StandardOutputEncoding = Sjis
            };
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            psi.EnvironmentVariables["PATH"] = Path.Combine(Root, "stubs", "Notepad") + ":" + psi.EnvironmentVariables["PATH"];
            // Each process starts its own host; the Pelrinix stand-in's data is this directory's, empty at first.
            psi.EnvironmentVariables["PELRINIX_STANDIN_DATA"] = Path.Combine(Dir, "Pelrinix");
            for (int i = 0; i < env.Length; i += 2)
                psi.EnvironmentVariables[env[i]] = env[i + 1];
            using (Process p = Process.Start(psi))
            {
                p.OutputDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
                p.ErrorDataReceived += (s, e) => { lock (errors) errors.AppendLine(e.Data); };
                p.BeginOutputReadLine();
                p.BeginErrorReadLine();
                // The run is over when the process ends or the closing line is logged.
                for (int i = 0; i < 600 && !p.WaitForExit(100); i++)
                    if (File.Exists(log) && File.ReadLines(log, Sjis).Skip(logLines).LastOrDefault()?.EndsWith("HSConv.exe 終了") == true && !p.WaitForExit(1000))
                        p.Kill();
                p.WaitForExit();
            }
            Output = output.ToString();
            Assert.True(File.Exists(log), "HSConv wrote no log: " + errors);
            string[] lines = File.ReadAllLines(log, Sjis);
            string run = string.Join("\n", lines.Skip(logLines));
            logLines = lines.Length;
            return run;
        }
    }
}
