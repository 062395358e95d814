/*
 * Keeps the ordered table of Japanese eras and answers which era a date falls in, the era-relative
 * year, and lookups of era names by index, letter or date. One instance is shared through
 * Instance, built from WarekiConfigLoader.Load the first time it is read; Reset swaps the loader
 * and drops the instance so the next read loads again. The constructor accepts only a non-empty
 * table in ascending start order and derives the supported range from it. Date lookups throw
 * ArgumentOutOfRangeException for dates before the first era's start.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// 和暦を扱うためのクラス。
    /// <para>和暦だけを扱うならばJapaneseCalendarを使えばよいのだが、
    /// 会計管理では和暦と西暦を行き来する場合があることから、和暦を別形式で扱えるようにする。</para>
    /// </summary>
    /// <remarks>
    /// 日付書式の違いはDateTimeFormatProviderに任せる。
    /// <para>シングルトンにしたことによる副作用として、以下の点は注意が必要。</para>
    /// 1. 明治さかのぼり対応のため、元号の定義を明治からにしている。<para />
    /// 1.1. 既存アドオンで明治さかのぼり日付を使っている箇所は無いだろう。<para />
    /// 1.2. 現状のパラメータテーブルには、アドオン用にセットする見せていない日付が無い。<para />
    /// 2. 現時点でアドオンによる新元号の追加に対応しない予定。<para />
    /// 2.1. シングルトンは起動後に初期化できなくなるため、もし元号追加をするなら、
    /// ConfigLoader内容で初期化されるようにシケーブル修正するぐらい。
    /// </remarks>
    public class WarekiDateInfo
    {
        #region 静的

        /// <summary>
        /// Created with the default search directories when the type is first used, so the folder
        /// probing in GetSearchDirectories happens at that point.
        /// </summary>
        private static WarekiConfigLoader s_ConfigLoader = new WarekiConfigLoader(null);

        /// <summary>設定された和暦情報に基づくシングルトン。</summary>
        private static WarekiDateInfo s_Singleton;

        /// <summary>
        /// シングルトンとして和暦の参照要求が来た時点では初期化を行う。
        /// </summary>
        public static WarekiDateInfo Instance
        {
            get
            {
                // Loading and validation happen on first access, so a bad GENGO.cfg surfaces as an
                // exception from Instance; while s_Singleton stays null, each later access tries
                // again.
                if (s_Singleton == null)
                {
                    s_Singleton = new WarekiDateInfo(s_ConfigLoader.Load());
                }
                return s_Singleton;
            }
        }

        /// <summary>
        /// Lets code in the same assembly point the singleton at another loader, or back at the
        /// default folders when given null.
        /// </summary>
        internal static void Reset(WarekiConfigLoader configLoader = null)
        {
            if (configLoader == null)
            {
                s_ConfigLoader = new WarekiConfigLoader(null);
            } else {
                s_ConfigLoader = configLoader;
            }
            // Dropping the instance makes the next Instance read load again through the new
            // loader.
            s_Singleton = null;
        }

        #endregion

        /// <summary>
        /// 設定された元号の情報の一覧を取得する。
        /// </summary>
        public ReadOnlyCollection<WarekiEntry> Entries
        {
            // A read-only wrapper over the live list, so it shows later AddEntry changes to this
            // instance but allows no changes through itself.
            get { return m_Entries.AsReadOnly(); }
        }
        /// <summary>
        /// <see cref="WarekiEntry"/>オブジェクトのリストからなるコレクション。格納する順序は登録した順番。
        /// <see cref="ReadOnlyCollection{T}"/>を返すようにしているので、要素の追加に関しては
        /// <see cref="AddEntry(WarekiEntry)"/>メソッドを使用する。
        /// </summary>
        private readonly List<WarekiEntry> m_Entries = new List<WarekiEntry>();

        /// <summary>
        /// 元号の情報
        /// </summary>
        /// <param name="entries">
        /// <para><see cref="WarekiEntry.StartDate">WarekiEntry.StartDate</see>プロパティの値に従い、
        /// 日付の小さい順に設定されていること。</para>
        /// </param>
        /// <exception cref="ArgumentNullException">entriesがnullである。</exception>
        /// <exception cref="ArgumentException">entriesに1件も登録されていない。</exception>
        /// <exception cref="FormatException">entriesの要素が、<see cref="WarekiEntry.StartDate">WarekiEntry.StartDate</see>プロパティの値に従い日付の小さい順に設定されていない。</exception>
        private WarekiDateInfo(IEnumerable<WarekiEntry> entries)
        {
            if (entries == null)
            {
                throw new ArgumentNullException(nameof(entries));
            }
            if (!entries.Any())
            {
                throw new ArgumentException("和暦設定がありません。");
            }

            // Equal start dates pass, because only a strictly earlier start than the previous one
            // is rejected.
            var minDate = DateTime.MinValue;
            foreach (var entry in entries)
            {
                if (entry.StartDate < minDate)
                {
                    throw new FormatException("和暦設定の開始日順序が正しくありません。");
                }
                m_Entries.Add(entry);
                minDate = entry.StartDate;
            }

            // With the built-in table, MinYear is 1868 and MinDate is September 8, 1868.
            var firstEntry = m_Entries.First();
            var lastEntry = m_Entries.Last();

            this.MinYear = firstEntry.Year;
            this.MinDate = firstEntry.StartDate;
            // The upper bound follows the built-in table, not the loaded one: Heisei's 1989 + 98 =
            // 2087, so MaxDate is December 31, 2087 even when the file adds later eras.
            this.MaxYear = WarekiConfigLoader.BuiltinEntries.Last().Year + 98;
            this.MaxDate = new DateTime(this.MaxYear, 12, 31);
            // Index of the last entry, normally Count - 1.
            this.LatestIndex = m_Entries.IndexOf(lastEntry);
        }

        /// <summary>
        /// 和暦を拡張し、今後用いる元号情報を内包する。
        /// </summary>
        /// <param name="entry">追加する<see cref="WarekiEntry"/>オブジェクト。</param>
        /// <exception cref="ArgumentNullException">entryがnullである。</exception>
        internal void AddEntry(WarekiEntry entry)
        {
            if (entry == null)
            {
                throw new ArgumentNullException(nameof(entry));
            }

            // The entry is appended to this instance's list before the new instance is built, so
            // if it starts earlier than the current last era, the constructor throws
            // FormatException, the singleton stays as it was, and this instance keeps the appended
            // entry.
            m_Entries.Add(entry);
            // The shared instance is replaced by a new one built from the list, so MinYear,
            // LatestIndex and the other derived values are recomputed; the old instance keeps its
            // own values.
            s_Singleton = new WarekiDateInfo(m_Entries);
        }

        /// <summary>
        /// 和暦名の一覧を取得します。
        /// </summary>
        /// <returns>和暦名の一覧</returns>
        public string[] GetNames()
        {
            // Names come out in table order, oldest era first.
            return m_Entries.Select(x => x.Name).ToArray();
        }
        /// <summary>
        /// 和暦名を、和暦開始日が新しい順序で対応させる<see cref="List{T}"/>の<paramref name="index"/>から取得する。
        /// </summary>
        /// <param name="index"><see cref="List{T}"/>のインデックス。</param>
        /// <returns>和暦名</returns>
        /// <exception cref="IndexOutOfRangeException">指定した<paramref name="index"/>は範囲外。</exception>
        public string GetName(int index)
        {
            // Index 0 is the oldest era, since the list keeps registration order; indexes outside
            // 0 to Count - 1 throw.
            if (index < 0 || m_Entries.Count <= index)
            {
                throw new IndexOutOfRangeException(string.Format("指定した和暦インデックス '{0}' は範囲外です。", index));
            }
            return m_Entries[index].Name;
        }
        /// <summary>
        /// 和暦名を日付アルファベット文字から取得する。
        /// </summary>
        /// <param name="shortcut">和暦を表す日付アルファベット文字。</param>
        /// <returns>和暦名</returns>
        public string GetName(char shortcut)
        {
            // When several eras share a letter the newest one wins; an unknown letter returns null
            // rather than throwing.
            var entry = m_Entries.LastOrDefault(x => x.Shortcut == shortcut);
            if (entry == null)
            {
                return null;
            }
            return entry.Name;
        }
        /// <summary>
        /// 指定した日付の和暦名を取得する。
        /// 複数対象がある場合、もっとも日付を示す率の高いもの（=<see cref="List{T}"/>の後方にあるもの）を返す。
        /// </summary>
        /// <param name="dt">和暦名を取得する日付。</param>
        /// <returns>和暦名</returns>
        public string GetName(DateTime dt)
        {
            if (dt < this.MinDate)
            {
                throw new ArgumentOutOfRangeException(string.Format("指定した日付 '{0}' はサポート対象外です。", dt));
            }
            return GetEntry(dt).Name;
        }
        /// <summary>
        /// 和暦名から、それに対応する<see cref="List{T}"/>のインデックスを返す。
        /// 元号の名称は重複しえないことが前提。内部のリストの前方から順に走査する。
        /// </summary>
        /// <param name="name">和暦名。</param>
        /// <returns>対応する<see cref="List{T}"/>のインデックス。見つからない場合は、-1を返す。</returns>
        public int GetIndex(string name)
        {
            // Exact, case-sensitive match; the first matching position is returned, or -1.
            return m_Entries.FindIndex(x => x.Name == name);
        }
        /// <summary>
        /// 和暦開始日から、それに対応する<see cref="List{T}"/>のインデックスを返す。
        /// 重複する場合、<see cref="List{T}"/>の末尾に近いインデックスを返す。
        /// </summary>
        /// <param name="dt">インデックスを取得する日付。</param>
        /// <returns>対応する<see cref="List{T}"/>のインデックス。見つからない場合は、-1を返す。</returns>
        public int GetIndex(DateTime dt)
        {
            if (dt < this.MinDate)
            {
                throw new ArgumentOutOfRangeException(string.Format("指定した日付 '{0}' はサポート対象外です。", dt));
            }
            // After the guard the first era's start is never later than dt, so the result is at
            // least 0 and -1 does not occur here.
            return m_Entries.FindLastIndex(x => x.StartDate <= dt);
        }
        /// <summary>
        /// 指定した日付が属する元号の情報を返す。
        /// </summary>
        /// <param name="dt">和暦を調べる日付。</param>
        /// <returns>対応する和暦の元号。</returns>
        public WarekiEntry GetEntry(DateTime dt)
        {
            if (dt < this.MinDate)
            {
                throw new ArgumentOutOfRangeException(string.Format("指定した日付 '{0}' はサポート対象外です。", dt));
            }
            // Picks the newest era that has already started; with the built-in table January 7,
            // 1989 gives Showa and January 8, 1989 gives Heisei. MaxDate is not checked.
            return m_Entries.Last(x => x.StartDate <= dt);
        }
        /// <summary>
        /// 日付から元号で表記した年度を返す。
        /// </summary>
        /// <param name="dt">和暦を調べる日付。</param>
        /// <returns>和暦。</returns>
        public int GetYear(DateTime dt)
        {
            // For 2000-05-01 the built-in table gives Heisei, and 2000 - 1989 + 1 = 12.
            return GetEntry(dt).GetWarekiYear(dt);
        }

        /// <summary>最小の年。</summary>
        public readonly int MinYear;
        /// <summary>最大の年。</summary>
        public readonly int MaxYear;
        /// <summary>最小の日付。</summary>
        public readonly DateTime MinDate;
        /// <summary>最大の日付。</summary>
        public readonly DateTime MaxDate;
        /// <summary>最新の和暦情報が収められたインデックス。</summary>
        public readonly int LatestIndex;
    }
}
