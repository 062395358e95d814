// Stand-in for the HBODDSLib COM automation library of the sales-management application:
// the Application object (selection of the company data and the objects that work on it).
// The real library is a COM server of a Windows host program; on Mono the caller's
// `new HBODDSLib.Application()` creates this plain managed object instead.
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

namespace HBODDSLib
{
    /// <summary>
    /// The sales-management application. A "data" (one company's books) is a folder; the
    /// stand-in keeps each master and slip kind of it in one file of that folder.
    /// The installation folder is the environment variable HBODDSLIB_HOME, or else the folder
    /// "HBODDS" beside this library. It holds CurrentData.txt (the data last opened) and the
    /// data folders under Data\.
    /// </summary>
    public class Application
    {
        public Sho Sho;
        public Tok Tok;
        public Shi Shi;
        public Tan Tan;
        public Sou Sou;
        public Shob1 Shob1;
        public Shob2 Shob2;
        public Shob3 Shob3;
        public Shob4 Shob4;
        public Shob5 Shob5;
        public Uriden Uriden;
        public Shiden Shiden;
        public Nyuden Nyuden;
        public Souden Souden;

        /// <summary>ログイン中のユーザーでログインする (1)</summary>
        public int lUseCurrentUserLogin;
        /// <summary>現在のデータのパス。まだデータを開いていなければ null</summary>
        public string strCurrentDataPath;
        /// <summary>現在のデータのデータベース名 (データフォルダ名)</summary>
        public string strCurrentDatabase;

        private readonly HbData data = new HbData();

        public Application()
        {
            Sho = new Sho(data);
            Tok = new Tok(data);
            Shi = new Shi(data);
            Tan = new Tan(data);
            Sou = new Sou(data);
            Shob1 = new Shob1(data);
            Shob2 = new Shob2(data);
            Shob3 = new Shob3(data);
            Shob4 = new Shob4(data);
            Shob5 = new Shob5(data);
            Uriden = new Uriden(data);
            Shiden = new Shiden(data);
            Nyuden = new Nyuden(data);
            Souden = new Souden(data);

            string current = CurrentDataFile;
            if (File.Exists(current))
            {
                string path = File.ReadAllLines(current).FirstOrDefault();
                if (!string.IsNullOrEmpty(path) && Directory.Exists(path))
                {
                    strCurrentDataPath = path;
                    strCurrentDatabase = Path.GetFileName(path.TrimEnd('\\', '/'));
                }
            }
        }

        private static string Home
        {
            get
            {
                string home = Environment.GetEnvironmentVariable("HBODDSLIB_HOME");
                if (string.IsNullOrEmpty(home))
                    home = Path.Combine(Path.GetDirectoryName(typeof(Application).Assembly.Location), "HBODDS");
                return home;
            }
        }

        private static string CurrentDataFile
        {
            get { return Path.Combine(Home, "CurrentData.txt"); }
        }

        /// <summary>
        /// データ選択。画面を持たないため、インストール先 Data\ の最初のデータ (名前順) を選ぶ。
        /// データが一つもなければ例外。
        /// </summary>
        public void SelectData(out string strDataPath)
        {
            string root = Path.Combine(Home, "Data");
            string first = Directory.Exists(root)
                ? Directory.GetDirectories(root).OrderBy(d => d, StringComparer.Ordinal).FirstOrDefault()
                : null;
            if (first == null)
                throw new COMException("選択できるデータがありません: " + root);
            strDataPath = first;
        }

        /// <summary>
        /// 指定のデータを開き、現在のデータとして記録する。存在しないデータは例外。
        /// </summary>
        public void SetCurrentData(string strDataPath)
        {
            if (string.IsNullOrEmpty(strDataPath) || !Directory.Exists(strDataPath))
                throw new COMException("データが存在しません: " + strDataPath);
            data.Open(strDataPath);
            strCurrentDataPath = strDataPath;
            strCurrentDatabase = Path.GetFileName(strDataPath.TrimEnd('\\', '/'));
            Directory.CreateDirectory(Home);
            File.WriteAllText(CurrentDataFile, strDataPath + Environment.NewLine);
        }
    }
}
