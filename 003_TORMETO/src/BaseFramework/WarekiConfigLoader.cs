/*
 * Builds the list of Japanese eras, oldest first, used by WarekiDateInfo. Load tries the search
 * directories in order and takes the first GENGO.cfg that reads without error and passes the start
 * and end checks; if none does, it falls back to a copy of the built-in Meiji-to-Heisei table.
 * Directories come from the constructor or, by default, from the executable's folder, an
 * application data folder for the configured AppId, and a shared data folder. A file is read
 * through the Win32 profile-string API, one era per key in its GENGO section.
 */
using System;
using System.Linq;
using System.Text;
using System.Reflection;
using System.Resources;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using TORMETO.BaseFramework.PInvoke;

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// 年度情報の設定ファイル（.cfg）を読み込む。
    /// </summary>
    /// <remarks>
    /// <list type="number">
    ///     <item><see cref="WarekiDateInfo"/>の初期化時に、<see cref="ConfigFile"/>の内容を読み取る</item>
    ///     <item><see cref="Load"/>は、単独では利用されないはず</item>
    /// </list>
    /// </remarks>
    public class WarekiConfigLoader
    {
        /// <summary>
        /// 和暦を可能な限り書き換えず継続利用するため、
        /// プログラム内で明治よりさかのぼる年度は扱わないこととした。
        /// </summary>
        public static readonly int MinIntDate = 18680908;
        /// <summary>
        /// 新規の年度を元号形式で定義するなら、
        /// 令和100年段階で次の元号に変わるだろうから、
        /// 将来的に問題が起こる要素は限りなく少ないと思われる。
        /// </summary>
        public static readonly int MaxIntDate = 99991231;
        /// <summary>
        /// 明治よりさかのぼる年度は扱わないとするため、明治以降の組み込み元号情報を備える。
        /// </summary>
        /// <remarks>
        /// 組み込みの定義は、昭和64年で終わっていたのを上書きする形で、
        /// 平成 → 現行 と変更する必要がある。
        /// </remarks>
        public static readonly WarekiEntry[] BuiltinEntries = {
            new WarekiEntry("明治", new DateTime(1868, 9, 8), 'M'),
            new WarekiEntry("大正", new DateTime(1912, 7, 30), 'T'),
            new WarekiEntry("昭和", new DateTime(1926, 12, 25), 'S'),
            // ここまで明治から昭和64年まで分
            // ここから明治から平成31年まで分
            new WarekiEntry("平成", new DateTime(1989, 1, 8), 'H')
        };
        /// <summary>
        /// 明治の開始年月日。
        /// </summary>
        public static DateTime MeijiStartDate
        {
            get
            {
                // MinIntDate packs a date as yyyymmdd: 18680908 / 10000 = 1868, (18680908 % 10000)
                // / 100 = 908 / 100 = 9 and 18680908 % 100 = 8, giving September 8, 1868, the same
                // start as the first built-in entry.
                int YourDate = MinIntDate / 10000;
                int YourMonth = (MinIntDate % 10000) / 100;
                int YourDay = (MinIntDate % 100);
                return new DateTime(YourDate, YourMonth, YourDay);
            }
        }

        /// <summary>
        /// 元号定義リソースのファイル名。
        /// </summary>
        public const string ConfigFile = "GENGO.cfg";

        /// <summary>
        /// Fixed at construction; the order of the paths is the search priority.
        /// </summary>
        private readonly string[] m_SearchDirectories;
        /// <summary>
        /// <see cref="ConfigFile"/>を検索するディレクトリのパス群。
        /// </summary>
        public string[] SearchDirectories
        {
            get
            {
                return m_SearchDirectories;
            }
        }

        //--------------------

        /// <summary>
        /// 元号定義リソースを指定したディレクトリから読み込むオブジェクトを生成する。
        /// </summary>
        /// <remarks>
        /// <see cref="ConfigFile"/>を検索するディレクトリが非表示で複数ありえるため、
        /// 複数の検索対象ディレクトリを指定できるようにする。
        /// </remarks>
        /// <param name="searchDirectories">
        /// <see cref="ConfigFile"/>を検索するディレクトリ群。
        /// 文字列型のコレクションで指定し、先に見つかったファイルを<see cref="Load"/>で読む。
        /// </param>
        public WarekiConfigLoader(IEnumerable<string> searchDirectories = null)
        {
            // An explicit list is copied into an array; without one the default folders are
            // computed now, so the file system is probed when the loader is created.
            m_SearchDirectories = (searchDirectories != null) ? searchDirectories.ToArray() : GetSearchDirectories();
        }

        /// <summary>
        /// 組込み元号と設定ファイルの統合を行う。
        /// 設定ファイルの追加分のみ内包し、明治開始日を内包している、
        /// 和暦より日付が古くない設定ファイルが見つかるまで検索する。
        /// 見つからない場合は、組込みの元号で初期化する。
        /// </summary>
        /// <returns>年度情報の内容。</returns>
        public List<WarekiEntry> Load()
        {
            List<WarekiEntry> entryList;
            // The first directory that yields an accepted file wins, and later directories are not
            // read.
            foreach (string path in SearchDirectories)
            {
                // A malformed entry throws FormatException out of TryLoadConfigFile and ends Load
                // instead of moving on; a missing file or a list failing the start and end checks
                // only returns false.
                if (TryLoadConfigFile(path, out entryList))
                {
                    return entryList;
                }
            }
            // ToList makes a new list, so changes to the result do not reach BuiltinEntries
            // itself, though the entry objects are shared.
            return BuiltinEntries.ToList();
        }

        /// <summary>
        /// 特定のディレクトリに存在する元号定義ファイルを読み、
        /// 内容が正しいものだけをコレクションに設定する。
        /// </summary>
        /// <remarks>
        /// 存在しないファイル、または正しくない内容だった場合は、
        /// どのファイルを開こうとして失敗したのか例外でわからないか考えたが、
        /// 未知の不正なアドオンファイルが見つかったとして問題にならないだろうと思われる。
        /// </remarks>
        /// <param name="directory">元号定義ファイルを検索するディレクトリのパス。</param>
        /// <param name="entries">読み込んだ結果を格納するためのコレクション。メソッド成功時に有効となる</param>
        /// <returns>読み込みが成功したらtrue, 失敗したらfalse。</returns>
        private bool TryLoadConfigFile(string directory, out List<WarekiEntry> entries)
        {
            entries = null;

            // A null or empty path in the search list throws here, which also stops Load.
            if (string.IsNullOrEmpty(directory))
            {
                throw new ArgumentNullException(nameof(directory));
            }

            string fileName = Path.Combine(directory, ConfigFile);
            if (!File.Exists(fileName))
            {
                return false;
            }

            // From here on entries is non-null, even when the method returns false.
            entries = new List<WarekiEntry>();
            string section = "GENGO";
            int maxBuffer = 1024;
            byte[] buffer1 = new byte[maxBuffer];
            // With a null key the API fills the buffer with every key name of the section,
            // separated by null characters; the return value is the count of characters copied, so
            // 0 means an empty or missing section.
            uint getValue = Win32Native.GetPrivateProfileString(section, null, null, buffer1, (uint)buffer1.Length, fileName);
            if (0 < getValue)
            {
                // Splitting on the null character with empty entries removed drops the terminators
                // and the unused tail of the buffer.
                foreach (string key in Encoding.Unicode.GetString(buffer1).Split(new char[1], StringSplitOptions.RemoveEmptyEntries))
                {
                    StringBuilder buffer2 = new StringBuilder(maxBuffer);
                    // Each key's value is read on its own; an empty value stops reading and keeps
                    // the eras read so far.
                    getValue = Win32Native.GetPrivateProfileString(section, key, null, buffer2, (uint)buffer2.Capacity, fileName);
                    if (getValue <= 0)
                    {
                        break;
                    }

                    // The value is split on commas into start date, letter and name; empty pieces
                    // are dropped, so ",," shifts the later fields forward.
                    string[] values = buffer2.ToString().Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                    int index = 0;
                    string sDay = (index < values.Length) ? values[index++] : string.Empty;
                    string sAlphabet = (index < values.Length) ? values[index++] : string.Empty;
                    string sName = (index < values.Length) ? values[index++] : string.Empty;
                    // The name is checked first: a missing one, or one for which
                    // Tool.GetStringLength is not 4, throws FormatException.
                    if (string.IsNullOrEmpty(sName) || Tool.GetStringLength(sName) != 4)
                    {
                        throw new FormatException(string.Format("和暦設定ファイル '{0}' に含まれる、和暦 '{1}' が不正です。", fileName, sName));
                    }

                    int nDay;
                    // The start must parse as an integer from 18680908 to 99991231; 19890108
                    // passes, while 18000101 throws.
                    if (!int.TryParse(sDay, out nDay) || nDay < MinIntDate || MaxIntDate < nDay)
                    {
                        throw new FormatException(string.Format("和暦設定ファイル '{0}' に含まれる、和暦 '{1}' の開始日 '{2}' が不正です。", fileName, sName, nDay));
                    }

                    // The letter must be a single character; the WarekiEntry constructor later
                    // throws ArgumentOutOfRangeException unless it is A to Z.
                    if (string.IsNullOrEmpty(sAlphabet) || sAlphabet.Length != 1)
                    {
                        throw new FormatException(string.Format("和暦設定ファイル '{0}' に含まれる、和暦 '{1}' のアルファベット文字 '{2}' が不正です。", fileName, sName, sAlphabet));
                    }

                    // A name or letter made only of trailing blanks ends the read instead of
                    // failing it.
                    if (sName.TrimEnd() == string.Empty || sAlphabet.TrimEnd() == string.Empty)
                    {
                        break;
                    }

                    // The yyyymmdd integer becomes a DateTime through IntDate's conversions, and
                    // the key order in the file becomes the list order.
                    entries.Add(new WarekiEntry(sName, (DateTime)(IntDate)nDay, sAlphabet[0]));
                }
            }

            // A file with no usable entries counts as not found, so the next directory is tried.
            if (!entries.Any())
            {
                return false;
            }

            // The list must start exactly on September 8, 1868, and its last era must start no
            // earlier than the built-in Heisei start of January 8, 1989; otherwise the next
            // directory is tried. Ascending order is checked later by the WarekiDateInfo
            // constructor.
            if (MeijiStartDate != entries.First().StartDate || BuiltinEntries.Last().StartDate > entries.Last().StartDate)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 元号定義ファイルを探索するディレクトリのパス群を取得する。
        /// </summary>
        /// <remarks>
        /// 以下の順序でディレクトリを探索対象とする。
        /// <para>
        /// 1. 実行ファイルと同じディレクトリ
        /// 2. ドリーム２１設定フォルダ
        /// 3. 共有データ設定フォルダ
        /// </para></remarks>
        private string[] GetSearchDirectories()
        {
            var searchDirectories = new List<string>();

            // 1. 実行ファイルと同じディレクトリ
            string folderBinary = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
            // The executable's folder is searched first, so a GENGO.cfg beside it takes priority
            // over the others.
            searchDirectories.Add(folderBinary);

            // The application data folder is added only when the client configuration file sits
            // beside the executable, since that file supplies the AppId naming the folder.
            string fileClientConfig = System.IO.Path.Combine(folderBinary, "TORMETO.Application.config");
            if (System.IO.File.Exists(fileClientConfig))
            {
                using (var reader = ApplicationConfigReader.FromClient())
                {
                    // 2. ドリーム２１設定フォルダ（ApplicationDataDirectoryPath）
                    string pathDream21 = Tool.GetCustomAppDataPath(reader.AppId, Environment.SpecialFolder.CommonApplicationData);
                    searchDirectories.Add(pathDream21);
                }
            }

            // 3. 共有データ設定フォルダ（SharedFolderName）
            string pathShared = Tool.GetCustomAppDataPath("Shared", Environment.SpecialFolder.CommonApplicationData);
            // The shared folder is searched last.
            searchDirectories.Add(pathShared);

            // Two or three paths result, depending on whether the client configuration file
            // exists.
            return searchDirectories.ToArray();
        }
    }
}
