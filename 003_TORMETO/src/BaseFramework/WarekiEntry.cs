/*
 * Describes one era: its name, start date and the letter used to type it, all fixed at
 * construction. The internal constructor rejects an empty name, a start before the Meiji start and
 * a letter outside A to Z, and GetWarekiYear turns a date on or after the start into a year within
 * the era.
 */
using System;

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// 和暦1つ分の情報
    /// </summary>
    public class WarekiEntry
    {
        /// <summary>元号の名称。4文字で指定する。4文字未満の場合は全角空白で規定の文字数にする。</summary>
        public readonly String Name;
        /// <summary>元号の開始年月日。年月日で指定する。</summary>
        public readonly DateTime StartDate;
        /// <summary>元号の日付を示す開始日整数からなる年月日をアルファベット1文字で示すための文字。
        /// 和暦を"MTSH"の文字を使えば半角入力できる。</summary>
        public readonly Char Shortcut;

        /// <summary>開始年度</summary>
        public int Year
        {
            get
            {
                return this.StartDate.Year;
            }
        }
        /// <summary>開始月</summary>
        public int Month
        {
            get
            {
                return this.StartDate.Month;
            }
        }
        /// <summary>開始日</summary>
        public int Day
        {
            get
            {
                return this.StartDate.Day;
            }
        }
        /// <summary>日付を示す開始日整数</summary>
        public int StartIntDate
        {
            get
            {
                // Packs the start date as yyyymmdd; September 8, 1868 gives 1868 * 10000 + 9 * 100
                // + 8 = 18680908.
                return this.Year * 10000 + this.Month * 100 + this.Day;
            }
        }

        /// <summary>
        /// 引数から日付を取得する。
        /// 使い勝手から開始日は年先頭の1月1日が推奨であり、
        /// 大半の元号はこの割り当て方が当てはまるものの、離縁宣言が発生しない保証はない。
        /// そのため、年だけでなく年月日で対応する想定である。
        /// 厳密に言えば、旧来は、和暦の年には年先頭のものと年後半のもので
        /// 1年のずれがあった。（例）昭和64年1月1日～1月7日と、昭和64年1月8日～1月31日が
        /// 開始年1月1日の昭和元年の年に属していて異なっていた。（旧GENGO.cfg参照）
        /// 歴史勉強によると明治後期はこの考えに当てはまらない別の仕組みがあったになっているので、
        /// 気になる方は別途調べて欲しい。現状は、大正開始を明治45年7月30日になったをきっかけに、
        /// 和暦の開始時で年縛りに囚われない設定していく方針に変えている。
        /// 旧仕様では機能していなかったが、和暦年取得メソッドの内容も
        /// 離縁宣言による和暦の開始日初期になっても動作するように条件を変更した。
        /// </summary>
        /// <param name="dt">使う日付。存在する日付である必要は無い。</param>
        /// <returns>和暦の年</returns>
        public int GetWarekiYear(DateTime dt)
        {
            // Only the lower bound is checked; a date after the next era began still gets a year
            // counted from this era.
            if (dt < this.StartDate)
            {
                throw new ArgumentOutOfRangeException(string.Format("和暦 '{0}' では、指定した日付 '{1}' を扱えません。", this.Name, dt));
            }

            // Years are counted by calendar year, the start year being year 1; for a start of
            // December 25, 1926, January 1, 1927 is year 1927 - 1926 + 1 = 2.
            return (dt.Year - this.Year + 1);
        }

        internal WarekiEntry(String name, DateTime startDate, Char shortcut)
        {
            if (String.IsNullOrEmpty(name))
            {
                throw new ArgumentNullException(nameof(name));
            }
            if (startDate < WarekiConfigLoader.MeijiStartDate)
            {
                throw new ArgumentOutOfRangeException(nameof(startDate));
            }
            // Only uppercase ASCII letters are accepted, so 'h' throws.
            if (shortcut < 'A' || 'Z' < shortcut)
            {
                throw new ArgumentOutOfRangeException(nameof(shortcut));
            }

            this.Name = name;
            this.StartDate = startDate;
            this.Shortcut = shortcut;
        }
    }
}
