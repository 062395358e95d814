/*
 * Converts field values to and from the escaped form used in comma- or tab-separated text, and
 * adds helpers for trimming, tab removal, encodings and separator strings. Escape turns backslash,
 * tab, CR and LF into two-character backslash sequences; for comma files it also doubles every
 * double quote and wraps the value in quotes when needed. Unescape undoes this in reverse: it
 * strips one pair of surrounding quotes, collapses doubled quotes for comma files, then decodes
 * the backslash sequences. The overloads without a separator, and any separator other than Comma
 * or Tab, use the comma rules.
 */
using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace TORMETO.BaseFramework.TextFileTools
{
    public static class StringUtility
    {
        /// <summary>
        /// 二重引用符を表す文字列を保持します。
        /// </summary>
        public const string DoubleQuote = @"""";

        /// <summary>
        /// タブを表す文字列を保持します。
        /// </summary>
        public const string Tab = "\t";

        /// <summary>
        /// カンマを表す文字列を保持します。
        /// </summary>
        public const string Comma = @",";

        /// <summary>
        /// 二重引用符のみの値を検査する正規表現を表す値を保持します。
        /// </summary>
        internal static Regex RegexOnlyDoubleQuote = new Regex("^(\")+$");

        /// <summary>
        /// 先頭の二重引用符を検査する正規表現を表す値を保持します。
        /// </summary>
        internal static Regex RegexStartDoubleQuote = new Regex("^(\"(\"{2})*)(([^\"]+)|($))");

        /// <summary>
        /// 末尾の二重引用符を検査する正規表現を表す値を保持します。
        /// </summary>
        internal static Regex RegexEndDoubleQuote = new Regex("((([^\"]+)|(^))(\"{2})*\"$)");

        /// <summary>
        /// 指定した文字列を二重引用符で囲むためにエスケープします。
        /// </summary>
        /// <param name="value">指定する文字列。</param>
        /// <returns>escape後の文字列。</returns>
        public static string Escape(string value)
        {
            return Escape_CommaSeparated(value);
        }

        /// <summary>
        /// 指定した文字列を二重引用符で囲むためにエスケープします。
        /// </summary>
        /// <param name="value">指定する文字列。</param>
        /// <returns>escape後の文字列。</returns>
        public static string Escape(string value, TextFileSeparator separator)
        {
            // Separators such as Csv or Space are not matched here and fall through to the comma
            // rules after the switch.
            switch (separator)
            {
                case TextFileSeparator.Comma:
                    return Escape_CommaSeparated(value);

                case TextFileSeparator.Tab:
                    return Escape_TabSeparated(value);
            }
            return Escape_CommaSeparated(value);
        }

        /// <summary>
        /// コンマ区切りの場合のEscape処理
        /// </summary>
        /// <param name="value">指定する文字列</param>
        /// <returns>escape後の文字列</returns>
        public static string Escape_CommaSeparated(string value)
        {
            // Null and empty values are returned as they are, so null stays null.
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }

            // The decision uses the value before escaping: a,b is wrapped, and a value that both
            // starts and ends with a quote is wrapped after its quotes are doubled, e.g. "x"
            // becomes """x""". A quote at only one end is doubled but not wrapped.
            bool quote = value.Contains(',') ||
                (value.StartsWith("\"", StringComparison.Ordinal) &&
                    value.EndsWith("\"", StringComparison.Ordinal));

            // Because tabs and line breaks become backslash sequences, an escaped value holds no
            // raw tab, CR or LF.
            value = EscapeSpecialCharacter(value);
            value = value.Replace("\"", "\"\"");

            if (quote)
            {
                value = "\"" + value + "\"";
            }

            return value;
        }
        /// <summary>
        /// タブ区切りの場合のEscape処理
        /// </summary>
        /// <param name="value">指定する文字列</param>
        /// <returns>escape後の文字列</returns>
        public static string Escape_TabSeparated(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }

            // Quotes are not doubled for tab files; the value is wrapped only when it starts and
            // ends with a quote, e.g. "x" becomes ""x"", so Unescape_TabSeparated removing one
            // outer pair gives back "x".
            bool quote = (value.StartsWith("\"", StringComparison.Ordinal) &&
                    value.EndsWith("\"", StringComparison.Ordinal));

            value = EscapeSpecialCharacter(value);

            if (quote)
            {
                value = "\"" + value + "\"";
            }

            return value;
        }
        /// <summary>
        /// 特殊文字のエスケープ
        /// </summary>
        /// <param name="value">指定する文字列</param>
        /// <returns>escape後の文字列</returns>
        private static string EscapeSpecialCharacter(string value)
        {
            // The backslash is replaced first so the backslashes added for tab, CR and LF are not
            // doubled again; e.g. a tab becomes backslash-t, while a literal backslash followed by
            // t becomes two backslashes and t.
            return value.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\r", "\\r").Replace("\n", "\\n");
        }

        /// <summary>
        /// 指定した文字列をエスケープ復号にします。
        /// </summary>
        /// <param name="text">指定する文字列。</param>
        /// <returns>escape後の文字列。</returns>
        public static string Unescape(string text)
        {
            return Unescape_CommaSeparated(text);
        }

        /// <summary>
        /// 指定した文字列をエスケープ復号にします。
        /// </summary>
        /// <param name="text">指定する文字列。</param>
        /// <returns>escape後の文字列。</returns>
        public static string Unescape(string text, TextFileSeparator separator)
        {
            switch (separator)
            {
                case TextFileSeparator.Comma:
                    return Unescape_CommaSeparated(text);

                case TextFileSeparator.Tab:
                    return Unescape_TabSeparated(text);
            }
            return Unescape_CommaSeparated(text);
        }
        /// <summary>
        /// コンマ区切りの場合のUnescape処理
        /// </summary>
        /// <param name="text">指定する文字列。</param>
        /// <returns>unescape後の文字列。</returns>
        public static string Unescape_CommaSeparated(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return text;
            }

            // Steps run in the opposite order to Escape_CommaSeparated: outer quotes first, then
            // doubled quotes, then backslash sequences.
            text = RemoveDoubleQuateBothSides(text);
            text = text.Replace("\"\"", "\"");
            text = UnescapeSpecialCharacter(text);

            return text;
        }
        /// <summary>
        /// タブ区切りの場合のUnescape処理
        /// </summary>
        /// <param name="text">指定する文字列。</param>
        /// <returns>unescape後の文字列。</returns>
        public static string Unescape_TabSeparated(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return text;
            }

            text = RemoveDoubleQuateBothSides(text);
            text = UnescapeSpecialCharacter(text);

            return text;
        }
        /// <summary>
        /// Quote除去
        /// </summary>
        /// <param name="text">テキスト</param>
        /// <returns>Quote除去結果</returns>
        private static string RemoveDoubleQuateBothSides(string text)
        {
            // Only one outer pair is removed and only when both ends are quotes, so a lone quote
            // character is left alone.
            if (2 <= text.Length &&
                    text.StartsWith("\"", StringComparison.Ordinal) &&
                    text.EndsWith("\"", StringComparison.Ordinal))
            {
                // NOTE:長さSubstr(-1, -2)は、ArgumentOutOfRangeException
                // なので、2文字以上であることを確認してからSubstr呼び出す
                text = text.Substring(1, text.Length - 2);
            }
            return text;
        }
        /// <summary>
        /// 特殊文字のUnescape処理
        /// </summary>
        /// <param name="text">テキスト</param>
        /// <returns>Unescape後の文字列</returns>
        /// <remarks>text内の"\\" が "\"に置き換わり、 改行記号が誤検出されないように修正</remarks>
        private static string UnescapeSpecialCharacter(string text)
        {
            // Splitting on escaped backslash pairs keeps them from starting a sequence: two
            // backslashes then n split into an empty block and "n", neither of which decodes, and
            // joining with one backslash gives backslash-n rather than a line break.
            var blocks = text.Split(new string[] { @"\\" }, StringSplitOptions.None);
            blocks = blocks.Select(block => block.Replace("\\t", "\t").Replace("\\r", "\r").Replace("\\n", "\n")).ToArray();
            return string.Join("\\", blocks);
        }

        /// <summary>
        /// 指定した文字列のスペースをトリムします。
        /// </summary>
        /// <param name="text">指定する文字列。</param>
        /// <param name="trimStart">先頭のスペースを除去するか否か。</param>
        /// <param name="trimEnd">末尾のスペースを除去するか否か。</param>
        /// <returns>スペースがトリムされた文字列。</returns>
        public static string TrimSpace(string text, bool trimStart, bool trimEnd)
        {
            if (string.IsNullOrEmpty(text))
            {
                return text;
            }

            // Only the requested ends are trimmed; with both flags false the text is returned
            // unchanged. Trim uses char.IsWhiteSpace, so tabs and full-width spaces are removed
            // too, not only the ASCII space.
            if (trimStart && trimEnd)
            {
                text = text.Trim();
            }
            else if (trimStart)
            {
                text = text.TrimStart();
            }
            else if (trimEnd)
            {
                text = text.TrimEnd();
            }

            return text;
        }

        /// <summary>
        /// 文字列よりタブを削除します。
        /// </summary>
        /// <param name="text">削除対象の文字列。</param>
        /// <returns>タブを削除した結果。</returns>
        public static string RemoveTab(string text)
        {
            // Every tab is removed wherever it appears, not only at the ends.
            return text.Replace(StringUtility.Tab, string.Empty);
        }

        /// <summary>
        /// 文字コードの取得を行います
        /// </summary>
        /// <param name="type">文字コードの種類</param>
        /// <returns>文字コードのEncodingクラスのインスタンス</returns>
        public static Encoding GetEncoding(TextEncodingType type)
        {
            // UTF16 maps to Encoding.Unicode, which is little-endian UTF-16; Auto and any unlisted
            // type map to Shift_JIS rather than detecting an encoding.
            switch (type)
            {
                case TextEncodingType.UTF8:
                    return Encoding.UTF8;
                case TextEncodingType.UTF16:
                    return Encoding.Unicode;
                case TextEncodingType.Auto:
                default:
                    return Encoding.GetEncoding("Shift_JIS");
            }
        }

        /// <summary>
        /// インポートファイルのデリミタ文字列を取得します
        /// </summary>
        /// <param name="separator">デリミタ文字列を取得する元となるデリミタ種別</param>
        /// <returns>インポートファイルのデリミタ文字列</returns>
        public static string GetSeparatorString(TextFileSeparator separator)
        {
            // Only Tab yields a tab; Csv, Space and any other value yield a comma.
            switch (separator)
            {
                case TextFileSeparator.Tab:
                    return "\t"; //タブ区切り
                case TextFileSeparator.Csv:
                case TextFileSeparator.Space:
                default:
                    return StringUtility.Comma;    //カンマ区切り
            }
        }

    }
}
