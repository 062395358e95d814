/*
 * Provides Japanese-oriented string utilities built on text-element (grapheme) enumeration.
 * Shift_JIS byte counting from GetStringLength drives GetStartSubString, GetSubString,
 * SplitByLength and the byte-based padding methods. Kana and width conversion goes through
 * Strings.StrConv, but elements containing surrogates or flagged by ExistsJIS3rdOr4thLevel are
 * copied through unchanged; the conversions share a locale ID cached in a static field after its
 * first successful lookup. Other helpers escape values for SQL literals and LIKE patterns, and
 * convert between bytes and hex, including salted SHA-512 hashing. Non-binary collations compare
 * through SqlString values built by ConvertSqlString, which also back JapaneseDictionaryComparer.
 * Contains, StartsWith and EndsWith widen both strings with ToZenkakuKana before comparing.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Microsoft.VisualBasic;
using System.Data.SqlTypes;
using System.Linq;

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// 文字列を操作する機能を提供する静的クラスを表します。
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    public static class StringTool
    {
        /// <summary>
        /// サロゲートペアの文字列長を表す定数です。
        /// </summary>
        internal const int SurrogateCharLength = 2;

        /// <summary>
        /// 文字列分割描画時に特殊な処理が必要な場合に使用するデリゲートを表します。
        /// </summary>
        /// <param name="text">処理対象の文字列</param>
        /// <param name="disributeText">分割描画される文字列</param>
        /// <param name="startText">分割描画の開始位置に描画される文字列</param>
        /// <param name="endText">分割描画の終了位置に描画される文字列</param>
        public delegate void CustomSubstringTextDelegate(string text, ref string disributeText, ref string startText, ref string endText);

        /// <summary>
        /// 文字列分割描画時に特殊な処理が必要な場合に使用する任意のデリゲートを取得または設定します。
        /// </summary>
        public static CustomSubstringTextDelegate SubstringCustomDisributeTexts;

        /// <summary>
        /// 文字列を比較する際に使用する言語のロケール ID のキャッシュを表します。
        /// </summary>
        private static int s_StrConvLocaleIdCache = 0;

        /// <summary>
        /// 文字列の比較に使用する文字列コードページのロケールIDを表します。
        /// </summary>
        internal const int Lcid = 1041;

        /// <summary>
        /// 文字列の比較に使用する Microsoft SQL Server Database Engine のオプションを表します。
        /// </summary>
        internal const SqlCompareOptions DictionaryOption = SqlCompareOptions.IgnoreCase | SqlCompareOptions.IgnoreKanaType | SqlCompareOptions.IgnoreWidth;

        /// <summary>
        /// 指定した文字列のバイトサイズを取得します。
        /// </summary>
        /// <param name="value">文字列長を取得する文字列</param>
        public static int GetStringLength(this string value)
        {
            // Counts Shift_JIS bytes per text element rather than per char, so a surrogate pair or
            // a combined sequence is measured as one unit; for example "Aあ" gives 1 + 2 = 3. Null
            // is rejected before the enumerator is built.
            if (value == null)
            {
                throw new TormetoArgumentException();
            }

            int stringLength = 0;
            // The encoder is used only for single-char elements, and its byte count is the
            // measure, so ASCII and half-width kana count 1 and most full-width characters count
            // 2.
            Encoding enc = Encoding.GetEncoding("Shift_JIS");

            // 文字列を、拡張書記素に分割
            TextElementEnumerator tee = StringInfo.GetTextElementEnumerator(value);
            // Elements of two or more chars take one of the later branches. One containing a
            // surrogate counts 2 when it is exactly one pair and otherwise 2 × its char count, so
            // a 4-char element counts 8. One without surrogates counts 2 per UTF-16 unit, so a
            // letter plus one combining mark counts 4.
            while (tee.MoveNext())
            {
                // A lone surrogate forms a one-char element, so it takes the first branch and,
                // failing to encode, counts 2. The surrogate-pair check below therefore only sees
                // elements of two or more chars.
                string textElement = tee.GetTextElement();

                // 文字列長の取得結果が1文字の場合
                if (textElement.Length == 1)
                {
                    // Shift-JISでエンコードする
                    byte[] result = enc.GetBytes(textElement);

                    // 結果を取得
                    if (IsEncoded(textElement, result))
                    {
                        stringLength += result.Length;
                    }
                    else
                    {
                        // JIS第3水準・第4水準以上相当文字は2文字として扱う
                        stringLength += 2;
                    }
                }
                else if (ExistsSurrogateChar(textElement))
                {
                    // 上位サロゲートまたは下位サロゲートが残った場合は、ペアが見つからない不当な文字と判断し、例外をスローする。
                    if (!IsSurrogatePair(textElement))
                    {
                        throw new TormetoArgumentException("指定された文字列に不完全なサロゲートが含まれています。");
                    }

                    // サロゲートペアに対する拡張書記素クラスター（UnicdodeJAWPで規定する、
                    // 一見して一文字の視覚表現に見えるものは、Unicodeの内部表現上は複数の符号元になっているものをグリフ単位にまとめたもの）
                    // は、指定されたものだと仮定して集計する。
                    if (textElement.Length == SurrogateCharLength)
                    {
                        stringLength += SurrogateCharLength;
                    }
                    else
                    {
                        // 合成文字の場合の扱いは2文字以上なので、存在するサロゲートペア分の文字数を掛ける。
                        stringLength += SurrogateCharLength * textElement.Length;
                    }
                }
                else
                {
                    // 上記以外の場合は2バイト文字
                    stringLength += 2 * textElement.Length;
                }
            }
            return stringLength;
        }

        /// <summary>
        /// 指定した文字列の表示幅を取得します。
        /// </summary>
        /// <param name="value">表示幅を取得する文字列</param>
        public static int GetStringWidth(string value)
        {
            // Uses the same per-element measure as GetStringLength for single chars, but every
            // multi-unit element counts a flat 2 and nothing throws. A 4-char element counts 2
            // here and 8 in GetStringLength.
            Encoding enc = Encoding.GetEncoding("Shift_JIS");
            TextElementEnumerator tee = StringInfo.GetTextElementEnumerator(value);
            int width = 0;
            while (tee.MoveNext())
            {
                string textElement = tee.GetTextElement();
                if (textElement.Length == 1)
                {
                    byte[] result = enc.GetBytes(textElement);
                    // IsEncoded returns false when a character was replaced by '?', and such a
                    // character counts 2, the same width as a double-byte character.
                    width += IsEncoded(textElement, result) ? result.Length : 2;
                }
                else
                {
                    // 複数の符号単位からなる文字は2文字分の幅として扱う
                    width += 2;
                }
            }
            return width;
        }

        /// <summary>
        /// エンコード判定です。
        /// </summary>
        /// <param name="value">判定対象の文字列</param>
        /// <param name="result">エンコード結果</param>
        /// <returns>文字列のエンコード可否</returns>
        private static bool IsEncoded(string value, byte[] result)
        {
            // ?に変換した場合は変換対象文字としない
            if ((result != null & result.Length == 1)
                && result[0] == '?'
                && value != "?")
            {
                // 例外判定
                // "?"を入力された場合以外は"?"に変換された場合は変換対象外の文字と判断
                return false;
            }
            else
            {
                // Any other result counts as encoded, so its byte length is used. This includes a
                // real "?" input, a multi-byte encoding, and an encoding of more than one byte.
                return true;
            }
        }

        /// <summary>
        /// 全角仮名変換を行った結果を返します。
        /// </summary>
        /// <param name="value">全角又は半角変換対象の文字列。</param>
        /// <returns>全角仮名変換を行った結果。</returns>
        public static string ToZenkakuKana(string value)
        {
            // Null is returned as is. An empty string yields an empty string because no element is
            // read.
            if (value is null)
            {
                return value;
            }

            value = value.Replace('\\', '￥');   // java側の「\」→「￥」の実装に合わせる。

            // strResult collects the output, while temp buffers a run of convertible elements so
            // that StrConv is called once per run rather than once per element.
            StringBuilder strResult = new StringBuilder();

            // 文字列を、拡張書記素に分割
            TextElementEnumerator tee = StringInfo.GetTextElementEnumerator(value);
            string textElement;
            StringBuilder temp = new StringBuilder();
            // Flushes the pending run: converts it to full width using the locale ID from
            // GetStrConvLocaleId, appends the result and clears the buffer. An empty buffer is
            // skipped, so StrConv is never called with an empty string.
            Action<StringBuilder> appendString = new Action<StringBuilder>(sb =>
            {
                if (sb.Length <= 0) return;

                strResult.Append(Strings.StrConv(sb.ToString(), VbStrConv.Wide, GetStrConvLocaleId()));
                sb.Length = 0;
            });

            while (tee.MoveNext())
            {
                textElement = tee.GetTextElement();
                // Elements that contain a surrogate or are flagged by ExistsJIS3rdOr4thLevel are
                // copied verbatim. The pending run is flushed first so the output keeps input
                // order; for example "ｱ😀ｲ" yields the converted "ア", then "😀", then "イ".
                if (ExistsSurrogateChar(textElement) || ExistsJIS3rdOr4thLevel(textElement))
                {
                    appendString(temp);
                    strResult.Append(textElement);
                }
                else
                {
                    temp.Append(textElement);
                }
            }
            // Final flush, needed for a trailing run that no pass-through element followed.
            appendString(temp);

            return strResult.ToString();
        }

        /// <summary>
        /// 半角仮名変換を行った結果を返します。
        /// </summary>
        /// <param name="value">全角又は半角変換対象の文字列。</param>
        /// <returns>半角仮名変換を行った結果。</returns>
        public static string ToHankakuKana(string value)
        {
            // Uses the same run-splitting scheme as ToZenkakuKana but converts runs with
            // VbStrConv.Narrow. Unlike ToZenkakuKana, backslashes are not rewritten before
            // conversion.
            if (value is null)
            {
                return value;
            }

            StringBuilder strResult = new StringBuilder();

            // 文字列を、拡張書記素に分割
            TextElementEnumerator tee = StringInfo.GetTextElementEnumerator(value);
            string textElement;
            StringBuilder temp = new StringBuilder();
            Action<StringBuilder> appendString = new Action<StringBuilder>(sb =>
            {
                if (sb.Length <= 0) return;

                strResult.Append(Strings.StrConv(sb.ToString(), VbStrConv.Narrow, GetStrConvLocaleId()));
                sb.Length = 0;
            });

            while (tee.MoveNext())
            {
                textElement = tee.GetTextElement();
                if (ExistsSurrogateChar(textElement) || ExistsJIS3rdOr4thLevel(textElement))
                {
                    appendString(temp);
                    strResult.Append(textElement);
                }
                else
                {
                    temp.Append(textElement);
                }
            }
            appendString(temp);

            return strResult.ToString();
        }

        /// <summary>
        /// ひらがな変換を行った結果を返します。
        /// </summary>
        /// <param name="value">ひらがな変換対象の文字列。</param>
        /// <returns>ひらがな変換を行った結果。</returns>
        public static string ToHiragana(string value)
        {
            // Uses the same scheme again. Each run is first widened by ToZenkakuKana and then
            // converted with VbStrConv.Hiragana, so half-width katakana such as "ｶﾅ" ends up as
            // "かな". tee.Current.ToString() yields the same element string as GetTextElement.
            if (value is null)
            {
                return value;
            }

            StringBuilder strResult = new StringBuilder();

            // 文字列を、拡張書記素に分割
            TextElementEnumerator tee = StringInfo.GetTextElementEnumerator(value);
            string textElement;
            StringBuilder temp = new StringBuilder();
            Action<StringBuilder> appendString = new Action<StringBuilder>(sb =>
            {
                if (sb.Length <= 0) return;

                // The run is scanned again inside ToZenkakuKana. Its elements already passed the
                // same filters here, so it is converted there as a single run.
                strResult.Append(Strings.StrConv(ToZenkakuKana(sb.ToString()), VbStrConv.Hiragana, GetStrConvLocaleId()));
                sb.Length = 0;
            });

            while (tee.MoveNext())
            {
                textElement = tee.Current.ToString();
                if (ExistsSurrogateChar(textElement) || ExistsJIS3rdOr4thLevel(textElement))
                {
                    appendString(temp);
                    strResult.Append(textElement);
                }
                else
                {
                    temp.Append(textElement);
                }

            }
            appendString(temp);

            return strResult.ToString();
        }

        /// <summary>
        /// 指定した decimal を通過の書式文字列に変換して返します。
        /// </summary>
        /// <param name="money">文字列へ変換する通過を表す decimal。</param>
        public static string FromMoney(decimal money)
        {
            // A new NumberFormatInfo is culture-independent, so the group separator is ","
            // whatever the current culture. With an empty currency symbol, zero decimals, groups
            // of three and negative pattern 2 (symbol, minus, number), 1234567m formats as
            // "1,234,567" and -1500m as "-1,500".
            NumberFormatInfo nfi = new NumberFormatInfo();
            nfi.CurrencySymbol = "";
            nfi.CurrencyNegativePattern = 2;
            nfi.CurrencyDecimalDigits = 0;
            nfi.CurrencyGroupSizes = new int[] { 3 };
            return string.Format(nfi, "{0:C}", money);
        }

        /// <summary>
        /// SQL等の文字列定数の一部として使用されてもデータベースへ安全に送信できる文字列に変換します。
        /// </summary>
        /// <param name="value">安全な文字列への変換を行う文字列。</param>
        /// <exception cref="ArgumentNullException">valueにnullが指定されました。</exception>
        public static string ToSafeDbValue(string value)
        {
            // Only single quotes are touched, and each one is doubled: "it's" becomes "it''s".
            // LIKE wildcards are left as they are.
            if (value == null) { throw new ArgumentNullException("value", "引数 value に null を指定することはできません。"); }

            return value.Replace("'", "''");
        }

        /// <summary>
        /// SQL等のLIKE検索の文字列定数の一部として使用されてもデータベースへ安全に送信できる文字列に変換します。
        /// </summary>
        /// <param name="value">安全な文字列への変換を行う文字列。</param>
        public static string ToSafeDbLikeValue(string value)
        {
            // Applies only the bracket escaping of ToSafeSqlServerLikeValue; single quotes are not
            // doubled here.
            return ToSafeSqlServerLikeValue(value);
        }

        #region SQL Server LIKE命令での特別な扱いの"%_["のみをエスケープする場合の使用を避けること
        /// <summary>
        /// These are the characters that ToSafeSqlServerLikeValue wraps in brackets.
        /// </summary>
        private static readonly char[] s_SqlServerWildcards = new char[] { '%', '_', '[' };

        /// <summary>
        /// Microsoft SQL Serverで LIKE 検索するときに正しく指定が出来る文字列表現に変換します。
        /// </summary>
        /// <param name="value">変換する文字列</param>
        /// <remarks>
        /// Microsoft SQL Serverの LIKE命令での特別な扱いの "%_[" 
        /// のみをエスケープする場合の使用を避けること。
        /// </remarks>
        public static string ToSafeSqlServerLikeValue(string value)
        {
            // Each wildcard char is wrapped in brackets so that it matches literally: "50%_[a"
            // becomes "50[%][_][[]a". A null value throws NullReferenceException in the foreach.
            StringBuilder strBuilder = new StringBuilder();
            foreach (char c in value)
            {
                // Microsoft SQL Serverのワイルドカードにある文字はエスケープ処理
                if (Array.Exists(s_SqlServerWildcards, wildcard => wildcard == c))
                {
                    strBuilder.AppendFormat("[{0}]", c);
                }
                else
                {
                    strBuilder.Append(c);
                }
            }
            return strBuilder.ToString();
        }
        #endregion

        #region Postgres LIKE命令での特別な扱いの"%_\"のみをエスケープする場合の使用を避けること
        /// <summary>
        /// These are the characters that ToSafePostgresLikeValue prefixes with a backslash.
        /// </summary>
        private static readonly char[] s_PostgresWildcards = new char[] { '%', '_', '\\' };

        /// <summary>
        /// PostgreSQLで LIKE 検索するときに正しく指定が出来る文字列表現に変換します。
        /// </summary>
        /// <param name="value">変換する文字列</param>
        /// <remarks>
        /// PostgreSQLの LIKE命令での特別な扱いの "%_\" 
        /// のみをエスケープする場合の使用を避けること。
        /// PostgreSQLでは ESCAPE 句で指定がなければバックスラッシュがエスケープ文字の既定値になる。
        /// </remarks>
        public static string ToSafePostgresLikeValue(string value)
        {
            // Each wildcard and the backslash itself get a leading backslash: "a%b\c" becomes
            // "a\%b\\c". Escaping the backslash keeps a literal backslash from escaping the char
            // after it.
            StringBuilder strBuilder = new StringBuilder();
            foreach (char c in value)
            {
                // PostgreSQLのワイルドカードにある文字と既定のエスケープ文字はエスケープ処理
                if (Array.Exists(s_PostgresWildcards, wildcard => wildcard == c))
                {
                    strBuilder.AppendFormat(@"\{0}", c);
                }
                else
                {
                    strBuilder.Append(c);
                }
            }
            return strBuilder.ToString();
        }
        #endregion

        /// <summary>
        /// SQL Compact で LIKE 検索をするとき正しく検索出来る文字列表現に変換します。
        /// </summary>
        /// <param name="value">変換する文字列</param>
        /// <param name="escapeChar">エスケープ文字</param>
        public static string ToSafeSQLCompactLikeValue(string value, char escapeChar)
        {
            // Puts escapeChar before each '%' and '_'; with '!', "10%_x" becomes "10!%!_x". The
            // query must name the same char in its ESCAPE clause for these to match literally.
            return (value.Replace("%", escapeChar + "%").Replace("_", escapeChar + "_"));
        }

        /// <summary>
        /// バイト配列の内容を16進数表現した文字列に変換します。
        /// </summary>
        /// <param name="arrInput">16進数表現した文字列への変換を行うバイト配列。</param>
        public static string ByteArrayToString(this byte[] arrInput)
        {
            // Writes two uppercase hex digits per byte with no separators: {0x0A, 0xFF} gives
            // "0AFF", and an empty array gives "". The builder capacity is only an initial size
            // and grows as needed.
            StringBuilder sb = new StringBuilder(arrInput.Length);
            for (int i = 0; i < arrInput.Length; i++)
            {
                sb.Append(arrInput[i].ToString("X2"));
            }
            return sb.ToString();
        }

        /// <summary>
        /// 16進数表現された文字列をバイト配列に変換します。
        /// </summary>
        /// <param name="str">バイト配列への変換を行う16進数表現された文字列。</param>
        /// <exception cref="ArgumentNullException">strにnullが指定されました。</exception>
        /// <exception cref="ArgumentException">strの長さが奇数です。</exception>
        /// <exception cref="System.FormatException">strに無効な要素が含まれています。 </exception>
        public static byte[] StringToByteArray(this string str)
        {
            byte[] buffer;
            int i;
            int pos;
            string str4;
            // Empty input passes both checks and returns an empty array. Odd lengths are rejected
            // because each byte needs two digits.
            if (str == null) { throw new ArgumentNullException("str", "引数 str に null を指定することはできません。"); }
            if ((str.Length % 2) != 0)
            {
                throw new ArgumentException("引数 str は要素数が偶数である必要があります。通常はハッシュ化した文字列を期待します。");
            }
            byte[] buffer2 = new byte[str.Length / 2];
            for (i = 0, pos = 0; i < (str.Length / 2); i++, pos += 2)
            {
                // Each pair is parsed as hex with no "0x" prefix. Upper and lower case both parse,
                // and any other character throws FormatException. "0aFF" gives {0x0A, 0xFF}, the
                // reverse of ByteArrayToString.
                str4 = str.Substring(pos, 2);
                buffer2[i] = byte.Parse(str4, NumberStyles.AllowHexSpecifier);
            }
            buffer = buffer2;
            return buffer;
        }

        /// <summary>
        /// Salt(ソース文字列のハッシュ化を行う際に併せてハッシュ化する文字列)を作成します。
        /// </summary>
        public static byte[] CreateSalt()
        {
            // cryptographically strong(暗号が容易に見破られにくい)な乱数を作成する
            RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider();
            // Produces eight random bytes. To reproduce a hash later, the same bytes must be kept
            // and passed to ConvertToPasswordHash again.
            byte[] salt = new byte[8];
            rng.GetBytes(salt);
            return salt;
        }

        /// <summary>
        /// 単一の文字列に Salt(ソース文字列のハッシュ化を行う際に併せてハッシュ化する文字列)を付与して
        /// 16進数表現のSHA512アルゴリズムによるハッシュ化を行います。
        /// </summary>
        /// <param name="plainPassword">Saltを付与してハッシュ化を行う文字列</param>
        /// <param name="salt">ハッシュ化する文字列に付与するSalt</param>
        public static string ConvertToPasswordHash(string plainPassword, byte[] salt)
        {
            // The password is encoded as ASCII, so each non-ASCII char becomes the byte for '?'.
            byte[] plainBytes = Encoding.ASCII.GetBytes(plainPassword);
            byte[] addedBytes = null;

            // The salt bytes are appended after the password bytes, and a null or empty salt
            // hashes the password bytes alone. The result is 128 uppercase hex chars, from the 64
            // bytes of a SHA-512 hash.
            if ((salt != null) && (salt.Length > 0))
            {
                // Saltを付与する
                addedBytes = new byte[plainBytes.Length + salt.Length];
                Buffer.BlockCopy(plainBytes, 0, addedBytes, 0, plainBytes.Length);
                Buffer.BlockCopy(salt, 0, addedBytes, plainBytes.Length, salt.Length);
            }
            else
            {
                addedBytes = plainBytes;
            }
            return ConvertToSHA512Hash(addedBytes);
        }

        /// <summary>
        /// 単一の文字列に 16進数表現のSHA512アルゴリズムによるハッシュ化を行います。
        /// </summary>
        /// <param name="str">ハッシュ化を行う文字列。</param>
        public static string ConvertToSHA512Hash(string str)
        {
            // Hashes the ASCII bytes of str with no salt, so the same '?' substitution applies to
            // non-ASCII chars; the output is 128 hex chars.
            using (HashAlgorithm hash = new SHA512Managed())
            {
                return ByteArrayToString(hash.ComputeHash(Encoding.ASCII.GetBytes(str)));
            }
        }

        /// <summary>
        /// byte[]に 16進数表現のSHA512アルゴリズムによるハッシュ化を行います。
        /// </summary>
        /// <param name="bytes">ハッシュ化を行うbyte[]。</param>
        public static string ConvertToSHA512Hash(byte[] bytes)
        {
            // Hashes the bytes as given and returns the same hex form as the other overloads, so
            // the result matches ConvertToPasswordHash output for the same byte sequence.
            using (HashAlgorithm hash = new SHA512Managed())
            {
                return ByteArrayToString(hash.ComputeHash(bytes));
            }
        }

        /// <summary>
        /// 指定された Stream に対する 16進数表現のSHA512アルゴリズムによるハッシュ化を行います。
        /// </summary>
        /// <param name="stream">ハッシュ値を計算するストリーム。</param>
        public static string ConvertToSHA512Hash(Stream stream)
        {
            // ComputeHash reads from the stream's current position to its end and leaves the
            // stream there.
            using (HashAlgorithm hash = new SHA512Managed())
            {
                return ByteArrayToString(hash.ComputeHash(stream));
            }
        }

        /// <summary>
        /// <para>指定された Stream に対する 16進数表現のハッシュアルゴリズムによる
        /// ハッシュ化を行います。</para>
        /// <para>指定した部分だけをハッシュ化できるようにする。</para>
        /// </summary>
        /// <param name="sha">ハッシュ値を計算するアルゴリズムオブジェクト。</param>
        /// <param name="stream">ハッシュ値を計算するストリーム。</param>
        /// <param name="offset">ストリームのオフセット。</param>
        /// <param name="count">計算するストリームの長さ。</param>
        public static string ConvertToHash(HashAlgorithm sha, Stream stream, long offset, long count)
        {
            // Hashes count bytes starting at offset with the caller's algorithm, reading 1000-byte
            // chunks. The stream must support seeking because Position is set first. The caller
            // owns sha: it is not disposed here, and this method finishes it with
            // TransformFinalBlock.
            byte[] bindata = new byte[1000];
            long leftCount = count;

            stream.Position = offset;
            int readDataLength = stream.Read(bindata, 0, bindata.Length);
            while (0 < readDataLength && 0 < leftCount)
            {
                // A chunk shorter than what is left is hashed whole; otherwise only leftCount
                // bytes of it are hashed. With count 2500 on a long stream, this hashes 1000,
                // 1000, then 500 of the third read, after which leftCount is negative and the loop
                // stops. A stream that ends early stops the loop when Read returns 0.
                if (readDataLength < leftCount)
                {
                    sha.TransformBlock(bindata, 0, readDataLength, bindata, 0);
                }
                else
                {
                    sha.TransformBlock(bindata, 0, (int)leftCount, bindata, 0);
                }

                leftCount -= readDataLength;
                readDataLength = stream.Read(bindata, 0, bindata.Length);
            }
            // An empty final block completes the computation so that sha.Hash can be read; a count
            // of 0 gives the hash of no data.
            sha.TransformFinalBlock(new byte[] { }, 0, 0);

            return ByteArrayToString(sha.Hash);
        }

        /// <summary>
        /// 文字列を先頭から指定バイト数以下で切り出す。(サロゲートペアは分割されません)
        /// </summary>
        /// <param name="str">部分文字列を取得する対象の文字列。</param>
        /// <param name="length">取得するバイト数。</param>
        public static string GetStartSubString(this string str, int length)
        {
            // Walks the text elements, adding each one's GetStringLength, and stops before the
            // first element that would exceed length, so no element is cut. For "aあb" with length
            // 2: a counts 1, あ brings the total to 3 > 2, and the result is "a". A zero or
            // negative length gives "".
            if (str == null) { throw new ArgumentNullException("str", "引数 str に null を指定することはできません。"); }

            StringBuilder result = new StringBuilder();
            TextElementEnumerator tee = StringInfo.GetTextElementEnumerator(str);
            string textElement;
            int byteCnt = 0;
            while (tee.MoveNext())
            {
                textElement = tee.Current.ToString();
                byteCnt += GetStringLength(textElement);
                if (length < byteCnt) { break; }

                result.Append(textElement);
            }

            return result.ToString();
        }

        /// <summary>
        /// 指定位置からバイト数以下の部分文字列を返す。(サロゲートペアは分割されません)
        /// </summary>
        /// <param name="str">部分文字列を取得する対象の文字列。</param>
        /// <param name="startLength">部分文字列を取得する開始位置。</param>
        /// <param name="subStringlength">取得するバイト数。</param>
        public static string GetSubString(string str, int startLength, int subStringlength)
        {
            if (str == null) { throw new ArgumentNullException("str", "引数 str に null を指定することはできません。"); }

            // 文字列を、拡張書記素に分割
            TextElementEnumerator tee = StringInfo.GetTextElementEnumerator(str);
            StringInfo si = new StringInfo(str);
            string textElement;
            int byteCnt = 0;
            int index = 0;

            while (tee.MoveNext())
            {
                textElement = tee.GetTextElement();
                // startLength is a 0-based byte offset, and the result starts at the first element
                // whose cumulative end passes it, so an offset inside a double-byte char starts at
                // that char. For "aあb", a start of 1 or 2 both begin at "あ", and with
                // subStringlength 2 the result is "あ".
                byteCnt += GetStringLength(textElement);
                if (startLength < byteCnt)
                {
                    // index counts text elements, which matches SubstringByTextElements on the
                    // same string. The remainder is then limited to subStringlength bytes.
                    return GetStartSubString(si.SubstringByTextElements(index), subStringlength);
                }

                index++;
            }

            // A start offset at or beyond the total byte length yields an empty string; for "aあb"
            // (4 bytes), a start of 3 gives "b" and a start of 4 gives "".
            return string.Empty;
        }

        /// <summary>
        /// 指定した文字数で分割した文字列配列を作成します。
        /// </summary>
        /// <param name="str">分割する文字列</param>
        /// <param name="subStringLength">分割する文字数(1文字でもマルチバイトであれば分割しないので注意)</param>
        /// <remarks>
        /// こちらのバージョンでは特定機種依存文字の文字数を2byteとしてカウントし、
        /// その他のサロゲートペア可の文字列は1文字をN文字としてカウントします。
        /// </remarks>
        public static string[] SplitByLength(string str, int subStringLength)
        {
            // Uses the layout-aware counting by passing withOutputLayout as true.
            return SplitByLength(str, subStringLength, true);
        }

        /// <summary>
        /// 指定した文字数で分割した文字列配列を作成します。
        /// </summary>
        /// <param name="str">分割する文字列</param>
        /// <param name="subStringLength">分割する文字数(1文字でもマルチバイトであれば分割しないので注意)</param>
        /// <param name="withOutputLayout">特定機種依存文字の文字数を2byteとしてカウントし、
        /// その他のサロゲートペア可の文字列は1文字をN文字としてカウントするか否か。</param>
        public static string[] SplitByLength(string str, int subStringLength, bool withOutputLayout)
        {

            // Greedily packs text elements into chunks of at most subStringLength counted bytes
            // and returns them in order. Lengths of 0 or 1 throw ArgumentException.
            if (subStringLength < 2)
            {
                throw new ArgumentException("SplitByLengthメソッドのsubStringLength引数に1以下を指定することはできません。");
            }
            List<string> resultList = new List<string>();
            StringBuilder sbItem = new StringBuilder();
            StringInfo si = new StringInfo(str);

            string strElement;
            int currentSJISLength = 0;
            // The counter advances only when an element is consumed. When an element overflows a
            // non-empty chunk, that chunk is emitted and the same element is counted again from
            // zero in a new chunk.
            for (int iCharCounter = 0; iCharCounter < si.LengthInTextElements; )
            {
                strElement = si.SubstringByTextElements(iCharCounter, 1);
                // With withOutputLayout, a multi-char element without surrogates, such as a letter
                // plus a combining mark, counts a flat 2. Elements with surrogates, and every
                // element when the flag is false, are measured with GetStringLength.
                if (withOutputLayout && SurrogateCharLength <= strElement.Length && !ExistsSurrogateChar(strElement))
                {
                    currentSJISLength += 2;
                }
                else
                {
                    currentSJISLength += GetStringLength(strElement);
                }
                if (subStringLength < currentSJISLength)
                {
                    // An element that alone exceeds the limit, such as one counting 8, is emitted
                    // as its own chunk so the loop still advances. Tracing "abcあd" with 4: a, b
                    // and c reach 3; あ makes 5, so "abc" is emitted; あ restarts at 2, and d makes
                    // 3 as the last element, giving {"abc","あd"}.
                    if (sbItem.Length == 0)
                    {
                        resultList.Add(strElement);
                        iCharCounter++;
                    }
                    else
                    {
                        resultList.Add(sbItem.ToString());
                    }
                    sbItem.Length = 0;
                    currentSJISLength = 0;
                }
                else if ((subStringLength == currentSJISLength) || iCharCounter == si.LengthInTextElements - 1)
                {
                    // A chunk ends on an exact fill or at the last element. An empty input never
                    // enters the loop and gives an empty array.
                    sbItem.Append(strElement);
                    resultList.Add(sbItem.ToString());
                    sbItem.Length = 0;
                    currentSJISLength = 0;
                    iCharCounter++;
                }
                else
                {
                    sbItem.Append(strElement);
                    iCharCounter++;
                }
            }

            return resultList.ToArray();
        }

        /// <summary>
        /// 指定した総バイト数に足りなければ左側を指定文字で補完する
        /// </summary>
        /// <param name="str">指定文字列。</param>
        /// <param name="totalLength">合計する。</param>
        /// <param name="paddingChar">補完する文字。</param>
        public static string PadLeft(string str, int totalLength, char paddingChar)
        {
            // Pads by Shift_JIS byte count and counts each padding char as one: "あ" (2 bytes)
            // padded to 5 with '0' gives "000あ". A string already at or over totalLength comes
            // back unchanged and is never cut.
            int iPaddingCount = totalLength - GetStringLength(str);
            if (iPaddingCount <= 0)
            {
                return str;
            }
            return new string(paddingChar, iPaddingCount) + str;
        }

        /// <summary>
        /// 指定した総バイト数に足りなければ左側をスペースで補完する
        /// </summary>
        /// <param name="str">指定文字列。</param>
        /// <param name="totalLength">合計する。</param>
        /// <returns>適切にスペースで補われた文字列。</returns>
        public static string PadLeftSpace(string str, int totalLength)
        {
            // Uses the byte-count padding of PadLeft, filling with half-width spaces.
            return PadLeft(str, totalLength, ' ');
        }

        /// <summary>
        /// 指定した総バイト数に足りなければ右側を指定文字で補完する
        /// </summary>
        /// <param name="str">指定文字列。</param>
        /// <param name="totalLength">合計する。</param>
        /// <param name="paddingChar">補完する文字。</param>
        public static string PadRight(string str, int totalLength, char paddingChar)
        {
            // Mirror of PadLeft that pads on the right: "あ" padded to 5 with ' ' gives "あ"
            // followed by three spaces.
            int iPaddingCount = totalLength - GetStringLength(str);
            if (iPaddingCount <= 0)
            {
                return str;
            }
            return str + new string(paddingChar, iPaddingCount);
        }

        /// <summary>
        /// 指定した総バイト数に足りなければ右側をスペースで補完する
        /// </summary>
        /// <param name="str">指定文字列。</param>
        /// <param name="totalLength">合計する。</param>
        /// <returns>適切にスペースで補われた文字列。</returns>
        public static string PadRightSpace(string str, int totalLength)
        {
            return PadRight(str, totalLength, ' ');
        }

        /// <summary>
        /// 指定した要素数(サロゲートペアも1要素として計上)に足りなければ左側をスペースで補完する
        /// </summary>
        /// <param name="text">指定文字列</param>
        /// <param name="totalElementsCount">指定総要素数</param>
        public static string PadLeftByElements(string text, int totalElementsCount)
        {
            return PadLeftByElements(text, totalElementsCount, ' ');
        }

        /// <summary>
        /// 指定した要素数(サロゲートペアも1要素として計上)に足りなければ左側を指定文字で補完する
        /// </summary>
        /// <param name="text">指定文字列</param>
        /// <param name="totalElementsCount">指定総要素数</param>
        /// <param name="paddingChar">補完する文字</param>
        public static string PadLeftByElements(string text, int totalElementsCount, char paddingChar)
        {
            // Counts text elements, but String.PadLeft takes a total in UTF-16 units, so the
            // current Length is added back. "😀a" has 2 elements and Length 3; padded to 4, it
            // calls PadLeft(5) and gives two spaces followed by "😀a".
            int paddingCount = totalElementsCount - new StringInfo(text).LengthInTextElements;
            if (0 < paddingCount)
            {
                return text.PadLeft(paddingCount + text.Length, paddingChar);
            }
            else
            {
                return text;
            }
        }

        /// <summary>
        /// 指定した要素数(サロゲートペアも1要素として計上)に足りなければ右側をスペースで補完する
        /// </summary>
        /// <param name="text">指定文字列</param>
        /// <param name="totalElementsCount">指定総要素数</param>
        public static string PadRightByElements(string text, int totalElementsCount)
        {
            return PadRightByElements(text, totalElementsCount, ' ');
        }

        /// <summary>
        /// 指定した要素数(サロゲートペアも1要素として計上)に足りなければ右側を指定文字で補完する
        /// </summary>
        /// <param name="text">指定文字列</param>
        /// <param name="totalElementsCount">指定総要素数</param>
        /// <param name="paddingChar">補完する文字</param>
        public static string PadRightByElements(string text, int totalElementsCount, char paddingChar)
        {
            // Uses the same element arithmetic as PadLeftByElements but pads on the right.
            int paddingCount = totalElementsCount - new StringInfo(text).LengthInTextElements;
            if (0 < paddingCount)
            {
                return text.PadRight(paddingCount + text.Length, paddingChar);
            }
            else
            {
                return text;
            }
        }

        /// <summary>
        /// サロゲートペアとなった文字列かどうか判定します
        /// </summary>
        /// <param name="text">判定対象文字列</param>
        public static bool ExistsSurrogateChar(string text)
        {
            // Returns true on any single high or low surrogate, whether paired or not; an empty
            // string gives false.
            foreach (char chr in text)
            {
                if (char.IsSurrogate(chr))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 指定されたユニコード文字列に上位サロゲートと下位サロゲートがペアとなって
        /// 存在しているかを判定します
        /// </summary>
        /// <param name="text">判定対象文字列</param>
        public static bool IsSurrogatePair(string text)
        {
            // Only the last two chars are tested, so "a😀" is true and "😀a" is false. A one-char
            // string is false, and null or empty throws.
            if (string.IsNullOrEmpty(text))
            {
                throw new TormetoArgumentException();
            }
            else if (text.Length < 2)
            {
                return false;
            }
            else
            {
                int iFirstIndex = text.Length - SurrogateCharLength;
                int iSecondIndex = text.Length - 1;
                return char.IsSurrogatePair(text[iFirstIndex], text[iSecondIndex]);
            }
        }

        /// <summary>
        /// 複数の符号単位からなる文字(補助面文字等)が含まれているか確認する。
        /// </summary>
        /// <param name="text">判定対象文字列。</param>
        /// <param name="spString">見つかった文字を格納する文字列。</param>
        public static bool ExistsSupplementaryPlane(string text, out string spString)
        {
            // Returns at the first text element longer than one UTF-16 unit, which covers
            // combining sequences as well as surrogate pairs. spString stays null when the result
            // is false.
            spString = null;
            TextElementEnumerator tee = StringInfo.GetTextElementEnumerator(text);
            while (tee.MoveNext())
            {
                string textElement = tee.GetTextElement();
                if (!string.IsNullOrEmpty(textElement) && 1 < textElement.Length)
                {
                    spString = textElement;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// JIS第3～第4水準以上の文字が文字列に含まれているかを確認する。
        /// </summary>
        /// <param name="text">判定対象文字列</param>
        public static bool ExistsJIS3rdOr4thLevel(string text)
        {
            if (text == null)
            {
                return false;
            }
            // An element is flagged when iso-2022-jp can only emit a single '?' byte for it and
            // the element is not "?" itself. Encodable characters produce their own bytes, with
            // escape sequences for non-ASCII. Null gives false.
            Encoding iso2022JPEncoding = Encoding.GetEncoding("iso-2022-jp");
            TextElementEnumerator tee = StringInfo.GetTextElementEnumerator(text);
            while (tee.MoveNext())
            {
                string textElement = tee.GetTextElement();
                byte[] jisBytes = iso2022JPEncoding.GetBytes(textElement);
                if (jisBytes.Length == 1 && jisBytes[0] == '?' && textElement != "?")
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 入力されたデータからエンコーディングの判定を行う。
        /// </summary>
        /// <param name="bs">読みこんだバイナリデータ</param>
        /// <returns>Encodingクラス（BOMがあればそれを優先、無ければShift_JIS）</returns>
        public static Encoding DetectEncoding(byte[] bs)
        {
            // Only a byte order mark is inspected: EF BB BF gives UTF-8, FF FE gives UTF-16 little
            // endian (Encoding.Unicode), and anything else gives Shift_JIS. Input under three
            // bytes is not inspected, so a two-byte FF FE buffer also gets Shift_JIS. The mark
            // bytes are not stripped here.
            Encoding enc = Encoding.GetEncoding("Shift_JIS");
            int MinSize = 3;

            if (bs == null || bs.Length < MinSize)
            {
                return enc;
            }

            // BOMでの判定
            if (bs[0] == 0xEF && bs[1] == 0xBB && bs[2] == 0xBF)
            {
                return Encoding.UTF8;
            }
            else if (bs[0] == 0xFF && bs[1] == 0xFE)
            {
                return Encoding.Unicode;
            }

            return enc;
        }

        /// <summary>
        /// 文字列を先頭の文字単位で切り出す。
        /// </summary>
        /// <param name="str">切り出す元の文字列。</param>
        public static string SubstringInitialLetter(string str)
        {
            // Extracts a leading label: optional half-width spaces plus a Roman numeral, a circled
            // number or a bracketed span. "  ①項目" gives "  ①" and "（１）本文" gives "（１）", while plain
            // text such as "abc" gives "" or just its leading spaces.
            string result = string.Empty;

            // 文字列がある時
            if (0 != str.Length)
            {
                // 先頭の空白文字を利用するかどうか。
                string strTopBlanks = string.Empty;

                // 先頭の空白文字が使用されているかを確認。
                if (str.StartsWith(" ", StringComparison.Ordinal))
                {
                    // コピーされた文字列をトリムする。
                    string strTrimResult = str.TrimStart(' ');

                    // もとの文字列」とトリム後の文字列との「文字数の差分」が０以上、かつ「文字列の長さ」以下かをチェック。
                    int diff = str.Length - strTrimResult.Length;
                    // A string made only of spaces has diff equal to its length, so it is not
                    // trimmed. Its first char is then a space, nothing below matches, and "" is
                    // returned.
                    if (0 < diff && diff < str.Length)
                    {

                        // 差分の文字数分の文字列を空白文字列を利用する変数に代入
                        strTopBlanks = str.Substring(0, diff);

                        // トリム後の文字列を、処理対象の文字列とする。
                        str = strTrimResult;
                    }
                }

                // ローマ数字大文字の時
                if (('Ⅰ' <= str[0]) && (str[0] <= 'Ⅹ'))
                {
                    // Ⅰ–Ⅹ, ⅰ–ⅹ and ①–⑳ are each contiguous in Unicode, so each range check accepts
                    // exactly the characters of one of those series.
                    result = str[0].ToString();
                    // ローマ数字小文字の時
                }
                else if (('ⅰ' <= str[0]) && (str[0] <= 'ⅹ'))
                {
                    result = str[0].ToString();
                    // 丸つき番号の時
                }
                else if (('①' <= str[0]) && (str[0] <= '⑳'))
                {
                    result = str[0].ToString();
                    // 括弧付き文字の場合
                }
                else
                {
                    // 始めの文字列が括弧で始まっていた場合には、次の括弧までを返す
                    int index = 0;
                    // Openers and closers pair up by index, so the two arrays must keep the same
                    // length and order. The first occurrence of the matching closer ends the span.
                    char[] ckBraStr = new char[11] { '(', '[', '<', '（', '〔', '［', '【', '｛', '〈', '《', '≪' };
                    char[] ckKetStr = new char[11] { ')', ']', '>', '）', '〕', '］', '】', '｝', '〉', '》', '≫' };

                    for (int i = 0; i < ckBraStr.Length; i++)
                    {
                        if (ckBraStr[i] == str[0])
                        {
                            index = str.IndexOf(ckKetStr[i]);
                            // IndexOf returns -1 when no closer exists. An index of 0 cannot occur
                            // because position 0 holds the opener, which differs from every
                            // closer.
                            if (0 < index)
                            {
                                result = str.Substring(0, index + 1);
                                break;
                            }
                            else
                            {
                                // 対応する括弧がない文字列は先頭1文字を返す
                                result = new StringInfo(str).SubstringByTextElements(0, 1);
                                break;
                            }
                        }
                    }
                }

                // 先頭の空白文字列が使用されている場合、その空白文字列も結合させて返す。
                if (false == string.IsNullOrEmpty(strTopBlanks))
                {
                    result = strTopBlanks + result;
                }
            }

            return result;
        }

        /// <summary>
        /// 日本語辞書順比較を行い同等かどうか判定する
        /// </summary>
        /// <param name="str1">文字列1</param>
        /// <param name="str2">文字列2</param>
        /// <param name="type">照合順序種別</param>
        public static bool Equals(string str1, string str2, DatabaseCollationType type)
        {
            // Equality is Compare returning 0, so it follows exactly the same collation rules.
            return (Compare(str1, str2, type) == 0);
        }

        /// <summary>
        /// 日本語辞書順比較を行い同等かどうか判定する
        /// </summary>
        /// <param name="str1">文字列1</param>
        /// <param name="str2">文字列2</param>
        /// <param name="clientProcess">コネクション情報へアクセスするクライアント処理</param>
        public static bool Equals(string str1, string str2, IClientProcess clientProcess)
        {
            // The collation comes from clientProcess.CallReceiver.Collation, and each overload
            // below that takes an IClientProcess resolves it the same way.
            return Equals(str1, str2, clientProcess.CallReceiver.Collation);
        }

        /// <summary>
        /// 文字列を比較する際に使用する言語の情報を取得します。
        /// </summary>
        internal static int GetStrConvLocaleId()
        {
            // A positive value is returned from the cache, and 0 means no lookup has stored a
            // value yet. The cache is a static field shared by every caller.
            if (0 < s_StrConvLocaleIdCache)
            {
                return s_StrConvLocaleIdCache;
            }

            try
            {
                string tenantId = null;
                int lcid = Lcid;

                using (var reader = ApplicationConfigReader.FromServer(false))
                {
                    tenantId = reader.AppId;
                }
                // When no AppId is read, the cache stays at 0, so this call returns 0 and the next
                // call repeats the lookup.
                if (!string.IsNullOrEmpty(tenantId))
                {
                    using (ProfileSettings settings = ProfileSettings.CreateCommonProfile(tenantId))
                    {
                        // Reads StrConvLocaleId from the ApplicationOption section of the common
                        // profile, passing Lcid to GetInt. Whatever it returns is cached, and a
                        // non-positive result makes the next call look it up again.
                        s_StrConvLocaleIdCache = settings.Sections["ApplicationOption"].Entries["StrConvLocaleId"].GetInt(lcid);
                    }
                }
            }
            catch
            {
                // Any failure in the lookup caches Lcid, so later calls do not retry the lookup.
                s_StrConvLocaleIdCache = Lcid;
            }

            return s_StrConvLocaleIdCache;
        }

        /// <summary>
        /// 指定された照合順序に従い、2 つの文字列を比較し、一方の文字列が他方の文字列より小さいか、等しいか、または大きいかを示す値を返します。
        /// </summary>
        /// <param name="str1">文字列1</param>
        /// <param name="str2">文字列2</param>
        /// <param name="type">照合順序種別</param>
        public static int Compare(string str1, string str2, DatabaseCollationType type)
        {
            // Binary compares ordinally. Every other collation type goes through SqlString with
            // the case, kana-type and width options, after ConvertSqlString normalization.
            if (type == DatabaseCollationType.Binary)
            {
                return string.Compare(str1, str2, StringComparison.Ordinal);
            }
            else
            {
                SqlString sstr1 = ConvertSqlString(str1);
                SqlString sstr2 = ConvertSqlString(str2);

                return sstr1.CompareTo(sstr2);
            }
        }
        /// <summary>
        /// 指定された照合順序に従い、2 つの文字列を比較し、一方の文字列が他方の文字列より小さいか、等しいか、または大きいかを示す値を返します。
        /// </summary>
        /// <param name="str1">文字列1</param>
        /// <param name="str2">文字列2</param>
        /// <param name="clientProcess">コネクション情報へアクセスするクライアント処理</param>
        public static int Compare(string str1, string str2, IClientProcess clientProcess)
        {
            return Compare(str1, str2, clientProcess.CallReceiver.Collation);
        }

        /// <summary>
        /// 文字列を SQL Server で比較するように SqlString 型に変換します
        /// </summary>
        private static SqlString ConvertSqlString(string value)
        {
            if (value == null)
            {
                return SqlString.Null;
            }
            else
            {
                string convertValue = value.Replace("\u3000", " ").Replace("〇", " ");
                // The options here are the same set as the DictionaryOption constant.
                SqlString result = new SqlString(convertValue, StringTool.Lcid, SqlCompareOptions.IgnoreCase | SqlCompareOptions.IgnoreKanaType | SqlCompareOptions.IgnoreWidth);
                return result;
            }
        }

        /// <summary>
        /// 文字列検索を日本語辞書順比較を行い、strの中に valuestrが出現しているか判定する
        /// </summary>
        /// <param name="source">検索対象文字列</param>
        /// <param name="value">検索文字列</param>
        /// <param name="type">照合順序種別</param>
        public static bool Contains(string source, string value, DatabaseCollationType type)
        {
            // A null or empty source gives false, even when value is empty. A null value also
            // gives false, and an empty value against a non-empty source gives true.
            if (string.IsNullOrEmpty(source) || value == null)
            {
                return false;
            }
            if (string.IsNullOrEmpty(value))
            {
                return true;
            }

            if (type == DatabaseCollationType.Binary)
            {
                return source.Contains(value);
            }
            else
            {
                // Both strings are widened first so that lengths in UTF-16 units line up;
                // half-width "ｶﾞ" is two chars while full-width "ガ" is one, and the sliding window
                // below compares windows of value.Length chars.
                source = ToZenkakuKana(source);
                value = ToZenkakuKana(value);

                SqlString SqlValue = ConvertSqlString(value);

                int valueLength = value.Length;
                // Each window of value.Length chars is compared as a SqlString. For example,
                // source "ABCD" and value "bc" match at index 1 under the case-insensitive
                // options.
                for (int index = 0; (index + valueLength) <= source.Length; index++)
                {
                    SqlString partOfSource = ConvertSqlString(source.Substring(index, valueLength));
                    if (partOfSource.CompareTo(SqlValue) == 0)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// 文字列検索を日本語辞書順比較を行い、strの中に valuestrが出現しているか判定する
        /// </summary>
        /// <param name="source">検索対象文字列</param>
        /// <param name="value">検索文字列</param>
        /// <param name="clientProcess">コネクション情報へアクセスするクライアント処理</param>
        public static bool Contains(string source, string value, IClientProcess clientProcess)
        {
            return Contains(source, value, clientProcess.CallReceiver.Collation);
        }

        /// <summary>
        /// 文字列検索を日本語辞書順比較を行い、strがvaluestrで始まっているか判定する
        /// </summary>
        /// <param name="source">検索対象文字列</param>
        /// <param name="value">検索文字列</param>
        /// <param name="type">照合順序種別</param>
        public static bool StartsWith(string source, string value, DatabaseCollationType type)
        {
            if (string.IsNullOrEmpty(source) || value == null)
            {
                return false;
            }
            if (string.IsNullOrEmpty(value))
            {
                return true;
            }
            if (type == DatabaseCollationType.Binary)
            {
                return source.StartsWith(value);
            }
            else
            {
                source = ToZenkakuKana(source);
                value = ToZenkakuKana(value);

                int valueLength = value.Length;
                int sourceLength = source.Length;

                // After widening, a value longer than the source cannot be a prefix; otherwise
                // only the first value.Length chars are compared.
                if (sourceLength < valueLength)
                {
                    return false;
                }

                SqlString partOfSource = ConvertSqlString(source.Substring(0, valueLength));
                SqlString SqlValue = ConvertSqlString(value);

                if (partOfSource.CompareTo(SqlValue) == 0)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// 文字列検索を日本語辞書順比較を行い、strがvaluestrで始まっているか判定する
        /// </summary>
        /// <param name="source">検索対象文字列</param>
        /// <param name="value">検索文字列</param>
        /// <param name="clientProcess">コネクション情報へアクセスするクライアント処理</param>
        public static bool StartsWith(string source, string value, IClientProcess clientProcess)
        {
            return StartsWith(source, value, clientProcess.CallReceiver.Collation);
        }

        /// <summary>
        /// 文字列検索を日本語辞書順比較を行い、strがvaluestrで終わっているか判定する
        /// </summary>
        /// <param name="source">検索対象文字列</param>
        /// <param name="value">検索文字列</param>
        /// <param name="type">照合順序種別</param>
        public static bool EndsWith(string source, string value, DatabaseCollationType type)
        {
            if (string.IsNullOrEmpty(source) || value == null)
            {
                return false;
            }
            if (string.IsNullOrEmpty(value))
            {
                return true;
            }

            if (type == DatabaseCollationType.Binary)
            {
                return source.EndsWith(value);
            }
            else
            {
                source = ToZenkakuKana(source);
                value = ToZenkakuKana(value);

                int valueLength = value.Length;
                int sourceLength = source.Length;
                // Same shape as StartsWith, except that the last value.Length chars are compared.
                if (sourceLength < valueLength)
                {
                    return false;
                }

                SqlString partOfSource = ConvertSqlString(source.Substring(sourceLength - valueLength, valueLength));
                SqlString SqlValue = ConvertSqlString(value);

                if (partOfSource.CompareTo(SqlValue) == 0)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// 文字列検索を日本語辞書順比較を行い、strがvaluestrで終わっているか判定する
        /// </summary>
        /// <param name="source">検索対象文字列</param>
        /// <param name="value">検索文字列</param>
        /// <param name="clientProcess">コネクション情報へアクセスするクライアント処理</param>
        public static bool EndsWith(string source, string value, IClientProcess clientProcess)
        {
            return EndsWith(source, value, clientProcess.CallReceiver.Collation);
        }

        /// <summary>
        /// 日本語辞書順比較を実現するイコールメソッドを保持するオブジェクトを生成する
        /// </summary>
        /// <param name="type">照合順序種別</param>
        public static IEqualityComparer<string> CreateEqualityComparer(DatabaseCollationType type)
        {
            // Binary gives the ordinal comparer, and any other type gives a new
            // JapaneseDictionaryComparer, whose equality goes through Compare with
            // JapaneseDictionary.
            if (type == DatabaseCollationType.Binary)
            {
                return StringComparer.Ordinal;
            }
            else
            {
                return new JapaneseDictionaryComparer();
            }
        }

        /// <summary>
        /// 日本語辞書順比較を実現するイコールメソッドを保持するオブジェクトを生成する
        /// </summary>
        /// <param name="clientProcess">コネクション情報へアクセスするクライアント処理</param>
        public static IEqualityComparer<string> CreateEqualityComparer(IClientProcess clientProcess)
        {
            return CreateEqualityComparer(clientProcess.CallReceiver.Collation);
        }

        /// <summary>
        /// コントロール文字エスケープ(&amp;文字)の置き換え処理
        /// </summary>
        /// <param name="text">コントロール文字列</param>
        /// <param name="mnemonic">ニーモニック文字列</param>
        /// <returns>置換実行後の文字列</returns>
        public static string EscapeControlText(string text, string mnemonic)
        {
            // The text's own ampersands are doubled so that they show literally, and "(&mnemonic)"
            // is appended as the access key: "A&B" with "S" gives "A&&B(&S)".
            return string.Format("{0}(&{1})", EscapeControlText(text), mnemonic);
        }

        /// <summary>
        /// コントロール文字エスケープ(&amp;文字)の置き換え処理
        /// </summary>
        /// <param name="text">コントロール文字列</param>
        /// <returns>置換実行後の文字列</returns>
        public static string EscapeControlText(string text)
        {
            return text.Replace("&", "&&");
        }
    }

    /// <summary>
    /// 日本語辞書順比較を行う文字列比較子を表すクラスです。
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    public class JapaneseDictionaryComparer : IEqualityComparer<string>
    {
        /// <summary>
        /// クラスの新しいインスタンスを初期化します
        /// </summary>
        internal JapaneseDictionaryComparer()
        {
        }

        /// <summary>
        /// 指定したオブジェクトが等しいかどうかを判断します。
        /// </summary>
        bool IEqualityComparer<string>.Equals(string x, string y)
        {
            // Equality uses the JapaneseDictionary collation through StringTool.Equals and
            // therefore StringTool.Compare.
            return StringTool.Equals(x, y, DatabaseCollationType.JapaneseDictionary);
        }

        /// <summary>
        /// 指定したオブジェクトのハッシュ コードを返します。
        /// </summary>
        int IEqualityComparer<string>.GetHashCode(string obj)
        {
            // The hash comes from a SqlString built with Lcid and the case, kana-type and width
            // options.
            SqlString sqlValue = new SqlString(obj, StringTool.Lcid, SqlCompareOptions.IgnoreCase | SqlCompareOptions.IgnoreKanaType | SqlCompareOptions.IgnoreWidth);
            return sqlValue.GetHashCode();
        }
    }
}
