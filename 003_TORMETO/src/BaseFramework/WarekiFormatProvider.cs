/*
 * Formats DateTime values with the era name and era year from WarekiDateInfo, for any formatting
 * call that asks an IFormatProvider for an ICustomFormatter. Format first rewrites the pattern,
 * putting the era name in place of g runs and the era year in place of y runs. It then hands the
 * rewritten pattern to DateTime.ToString with a ja-JP culture whose calendar is JapaneseCalendar.
 * Arguments that are not DateTime are formatted by their own IFormattable or ToString.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// 和暦での年度を使う日付フォーマットを提供する。
    /// </summary>
    /// <remarks>
    /// 和暦カルチャへの変更は伴わない。つまり、セットするカルチャは対象ユーザーの文化圏に則る。
    /// この処理で文化圏に左右される処理が変わることはないはず。
    /// 想定する文化圏は、日本、中国、台湾など東アジアで面積の広いエリアで、
    /// 当クラスに備える<see cref="JapaneseCultureInfo"/>は数値や日付の表現が日本の文化圏ではない一部で異なるため、
    /// 和暦表現の対象となる日付については<see cref="JapaneseCultureInfo"/>の<see cref="Calendar"/>を
    /// 和暦で表記する<see cref="JapaneseCalendar"/>にして、アラビア数字を保ったまま日付の文字化を行う。
    /// </remarks>
    public class WarekiFormatProvider : IFormatProvider, ICustomFormatter
    {
        /// <summary>
        /// 和暦情報を書式設定する際に使用される文化圏情報。
        /// </summary>
        /// <remarks>
        /// 日本語であること以外に求められる条件はない。
        /// 例えば、現行の和暦を表現したい場合は<see cref="DateTimeFormatInfo.Calendar"/>を
        /// <see cref="System.Globalization.JapaneseCalendar"/>にし、新元号の歴史が続いた後で「当たり前」になる段階では<see cref="GregorianCalendar"/>とする。
        /// </remarks>
        public static readonly CultureInfo JapaneseCultureInfo = new CultureInfo("ja-JP", false) { DateTimeFormat = { Calendar = new JapaneseCalendar() } };

        /// <summary>
        /// 和暦の書式情報を提供するコンストラクター
        /// </summary>
        public WarekiFormatProvider() : base() { }
        /// <summary>
        /// <paramref name="formatType">書式情報の取得対象の種類を指定する</paramref>
        /// <para>指定した書式オブジェクト型が、<see cref="ICustomFormatter"/>書式オブジェクトの場合、
        /// 内部で保持する次の書式オブジェクトへの参照を返す。
        /// （今後、他のカスタム書式オブジェクトが再帰的につながる可能性があるように）
        /// <paramref name="formatType">書式の種類</paramref>が<see cref="ICustomFormatter"/>型ではないとき、
        /// カスタム書式を提供する<see cref="WarekiFormatProvider"/>クラスのオブジェクトは情報を返さないためnullに戻す。
        /// </para>
        /// </summary>
        /// <remarks>
        /// <see cref="IFormatProvider.GetFormat"/>
        /// <see href="https://docs.microsoft.com/ja-jp/dotnet/api/system.iformatprovider.getformat"/>
        /// </remarks>
        /// <param name="formatType">書式の種類</param>
        /// <returns><see cref="ICustomFormatter"/>型が指定された場合は自身のインスタンス、それ以外はnullが返る。</returns>
        public object GetFormat(Type formatType)
        {
            // Answering only for ICustomFormatter makes String.Format send each argument through
            // Format below; other format requests fall back to the caller's defaults.
            if (formatType == typeof(ICustomFormatter))
            {
                return this;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 日付型の書式情報から和暦を求めた和暦文字列を返す。
        /// <para>指定した値が、<see cref="DateTime"/>のデータ型の場合、
        /// 和暦再変換した文字列を返す。
        /// （今後、他のカスタム書式オブジェクトが連鎖する
        /// 可能性も含めて引数で受け取れるように）
        /// それ以上に後続の書式オブジェクトを連鎖させないで<see cref="DateTime"/>データ型を書式設定した
        /// 文字列を返す。</para>
        /// </summary>
        /// <remarks>
        /// <see cref="ICustomFormatter.Format(string, object, IFormatProvider)"/>
        /// <see href="https://docs.microsoft.com/ja-jp/dotnet/api/system.icustomformatter.format"/>
        /// </remarks>
        /// <param name="format"><paramref name="arg"/>の書式指定文字列。</param>
        /// <param name="arg">書式設定する日付が入った<see cref="object"/>。nullにできない。</param>
        /// <param name="formatProvider"><paramref name="arg"/>の書式パラメータを表示するオブジェクト</param>
        /// <returns>指定した<paramref name="format"/>を使って和暦の書式情報を利用してフォーマットしたオブジェクト。</returns>
        public String Format(String format, object arg, IFormatProvider formatProvider)
        {
            if (arg == null)
            {
                throw new ArgumentNullException(nameof(arg));
            }

            if (!IsDateType(arg))
            {
                // Non-dates are formatted with the provider passed in, not with
                // JapaneseCultureInfo.
                if (arg is IFormattable fmt)
                {
                    return fmt.ToString(format, formatProvider);
                }
                else
                {
                    return arg.ToString();
                }
            }

            // Reached only for an exact DateTime, so the unboxing cast cannot fail.
            DateTime dt = (DateTime)arg;
            string result = format;
            // With a null or empty pattern nothing is rewritten and the culture's default pattern
            // is used.
            if (!String.IsNullOrEmpty(format))
            {
                // GetEntry throws ArgumentOutOfRangeException for dates before the first era, so
                // only non-empty patterns can fail this way.
                var entry = WarekiDateInfo.Instance.GetEntry(dt);
                // The era name goes in before the year: "ggyy年MM月dd日" for May 1, 2000 becomes
                // "平成yy年MM月dd日", then "平成12年MM月dd日", which ToString completes to "平成12年05月01日".
                result = ReplaceGengoName(result, entry.Name);
                result = ReplaceWarekiYear(result, entry.GetWarekiYear(dt));
                // A digits-only result, such as "9" from the pattern "y", is returned as is, since
                // a one-character string would be read by DateTime.ToString as a standard format
                // specifier.
                if (result.All(c => Char.IsDigit(c) == true))
                {
                    return result;
                }
            }

            // Pattern letters left in the string, such as MM and dd, are expanded here; the
            // inserted year digits are not format specifiers and pass through unchanged.
            return dt.ToString(result, JapaneseCultureInfo);
        }

        /// <summary>
        /// 指定したオブジェクトが日付と時刻のデータ型であるかを返す
        /// </summary>
        /// <param name="arg">日付と時刻のデータ型かを調べるオブジェクト</param>
        /// <returns>指定したオブジェクトが日付と時刻のデータ型であるかを返す</returns>
        private bool IsDateType(object arg)
        {
            // Exact type comparison; a nullable DateTime that has a value boxes as a DateTime and
            // passes as well.
            if (arg.GetType() == typeof(DateTime))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 和暦で書式設定をした後の文字列の中に元号(TripleLetters)の置換要求があった場合、
        /// 和暦における置換後の文字列に置き換える。
        /// 相当の置式書式指定をしていない場合、置換は行わず、かつ<see cref="Exception"/>はthrowしない。
        /// </summary>
        /// <param name="foramt">置換要求がある書式設定済み文字列。</param>
        /// <param name="gengoName">置換する文字列。</param>
        /// <returns>gengoNameを埋め込んだ文字列。</returns>
        private string ReplaceGengoName(string foramt, string gengoName)
        {
            // 書式文字列"gg"を元号表記に置き換え
            string pattern = @"(\\.|%?g+)";
            // The alternation matches an escaped character first, so "\g" is kept, while any run
            // of g with an optional leading % becomes the era name; "g" and "gg" both give the
            // full name.
            return Regex.Replace(foramt, pattern, delegate(Match m)
            {
                return m.Value.StartsWith(@"\") ? m.Value : gengoName;
            });
        }
        /// <summary>
        /// 和暦で書式情報を適用した後の文字列の中に和暦年の置換要求があった場合、
        /// 和暦で書式設定をした後の文字列に置き換える。
        /// </summary>
        /// <param name="format">置換要求がある書式設定済み文字列。</param>
        /// <param name="warekiYear">和暦の年度。</param>
        /// <returns>和暦年度を埋め込んだ文字列。</returns>
        private string ReplaceWarekiYear(string format, int warekiYear)
        {
            string result = format;

            // 和暦の年度が1桁の時、書式設定された%yyや%yも正規表現置換対象として処理
            string pattern = @"(\\.|%?y{2,})"; // '2'以上の整数の指定
            // Runs of two or more y become the year padded to two digits: year 5 gives "05", year
            // 12 stays "12", and "yyyy" also gives "12".
            string wkresult = Regex.Replace(result, pattern, delegate (Match m)
            {
                return m.Value.StartsWith(@"\") ? m.Value : warekiYear.ToString().PadLeft(2, '0');
            });

            // A remaining single y, including "%y", gets the unpadded year, such as "5"; escaped
            // pairs such as "\y" are kept in both passes.
            pattern = @"(\\.|%?y+)"; // '1' 以上の整数の指定
            return Regex.Replace(wkresult, pattern, delegate (Match m)
            {
                return m.Value.StartsWith(@"\") ? m.Value : warekiYear.ToString();
            });
        }
    }
}
