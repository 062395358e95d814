/*
 * Checks and converts text for the Zenginkyo character sets. Every ZenginkyoItemType allows
 * digits, A–Z and one half-width katakana range, plus its own list of symbols.
 * ConsistsEntirelyZenginkyoChar asks CharChecker whether every character is allowed.
 * ToZenginkyoChar truncates the text and upper-cases it unless padding is Number. It then has
 * ZenginKyoConvertor replace each disallowed character with a mapped substitute or a space, and
 * pads the result to a fixed length. ToAccountNumberChar zero-fills an account number to seven
 * characters.
 */
using System.Linq;
using System.Text;
using Microsoft.VisualBasic;

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// 全銀協に関するStaticClass
    /// </summary>
    public static class ZenginkyoTool
    {
        /// <summary>
        /// 与えられた文字が、指定した項目で許される文字列かどうかを検証する
        /// </summary>
        /// <param name="text">検証対象文字列</param>
        /// <param name="itemType">項目タイプ</param>
        /// <returns>true：すべて使用可能　false：使用不可の文字あり</returns>
        public static bool ConsistsEntirelyZenginkyoChar(string text, ZenginkyoItemType itemType)
        {
            // CharChecker holds no state, so this only dispatches to CheckSafeString, which throws
            // TormetoArgumentException for an unknown item type.
            var checker = new CharChecker();
            return checker.CheckSafeString(text, itemType);
        }

        /// <summary>
        /// 指定した文字列を全銀協式に変換する
        /// </summary>
        /// <param name="text">変換対象文字列</param>
        /// <param name="length">全銀データフォーマットの長さ</param>
        /// <param name="itemType">項目タイプ</param>
        /// <param name="paddingType">パディングタイプ</param>
        /// <returns>全銀協式文字列</returns>
        public static string ToZenginkyoChar(string text, int length, ZenginkyoItemType itemType, ZenginkyoPaddingType paddingType)
        {
            // A null text throws NullReferenceException at the Length check. An empty text
            // converts to an empty string that goes straight to the padding step.
            var value = text;
            //指定した長さより大きい場合は、文字列を切る
            if (value.Length > length)
            {
                // Truncation happens before conversion. Conversion maps each character to exactly
                // one character, so the converted result is never longer than length.
                value = value.Substring(0, length);
            }

            if (paddingType != ZenginkyoPaddingType.Number)
            {
                // Upper-casing turns lowercase letters into A–Z, which IsZenginkyoChar accepts.
                // With Number padding this step is skipped, so a lowercase letter there becomes a
                // space.
                value = Strings.StrConv(value, VbStrConv.Uppercase, 0);
            }

            // An unknown itemType throws TormetoArgumentException from ConvertSafeString before
            // any padding happens.
            var convertor = new ZenginKyoConvertor();
            string result = convertor.ConvertSafeString(value, itemType);

            // For example, "abc" with length 5, Normal and Character padding is upper-cased to
            // "ABC", and every character is kept. StringTool.PadRight then fills it with spaces up
            // to 5. With Number padding, the left side is filled with '0' instead.
            switch (paddingType)
            {
                case ZenginkyoPaddingType.Number:
                    result = StringTool.PadLeft(result, length, '0');
                    break;
                case ZenginkyoPaddingType.Character:
                    result = StringTool.PadRight(result, length, ' ');
                    break;
                // None returns the converted text at its own length, which may be shorter than
                // length.
                case ZenginkyoPaddingType.None:
                    break;
            }

            return result;
        }

        /// <summary>
        /// 口座番号用の文字列取得。（7桁変換、口座番号が切られても7桁で返す）
        /// </summary>
        /// <param name="accountNum">口座番号</param>
        /// <returns>口座番号</returns>
        public static string ToAccountNumberChar(string accountNum)
        {
            // string.PadLeft adds zeros only when the input is shorter than seven, so "123"
            // becomes "0000123". A null accountNum throws here.
            string result = accountNum.PadLeft(7, '0');
            // Longer results go through StringTool.GetStringLength and GetSubString(result, 1, 7)
            // so that seven characters come back.
            if (StringTool.GetStringLength(result) >= 8)
            {
                result = StringTool.GetSubString(result, 1, 7);
            }

            return result;
        }

        /// <summary>
        /// 全銀協コンバーター
        /// </summary>
        private class ZenginKyoConvertor
        {
            /// <summary>
            /// 全銀協文字「0x20」
            /// </summary>
            private const char Space = (char)0x20;

            /// <summary>
            /// 全銀協に使用できない文字を半角スペースに変換する
            /// </summary>
            /// <param name="text">変換対象文字列</param>
            /// <param name="itemType">項目タイプ</param>
            /// <returns>変換後文字列</returns>
            public string ConvertSafeString(string text,ZenginkyoItemType itemType)
            {
                // The types handled here match those in CharChecker.CheckSafeString, and in both
                // switches an unlisted type throws.
                string result = string.Empty;
                switch (itemType)
                {
                    case ZenginkyoItemType.Normal:
                        result = ConvertNormal(text);
                        break;
                    case ZenginkyoItemType.EDI:
                        result = ConvertEDI(text);
                        break;
                    case ZenginkyoItemType.ZediBankName:
                        result = ConvertZediBankName(text);
                        break;
                    case ZenginkyoItemType.ZediBankBranchName:
                        result = ConvertZediBankBranchName(text);
                        break;
                    case ZenginkyoItemType.ZediPersonName:
                        result = ConvertZediPersonName(text);
                        break;
                    default:
                        // Reached for any enum value without a case, including values cast from
                        // integers.
                        throw new TormetoArgumentException("指定された項目タイプが不正です。");
                }

                return result;
            }

            /// <summary>
            /// 通常項目の変換を行う
            /// </summary>
            /// <param name="text">変換対象文字列</param>
            /// <returns>変換後文字列</returns>
            private string ConvertNormal(string text)
            {
                // Each input character produces exactly one output character, so the result is as
                // long as text. A character that is already allowed is kept before any mapping is
                // tried, and a space is the last resort. For example, "A-ｯ#" gives "A-ﾂ ": 'A' and
                // '-' are kept, 'ｯ' maps to 'ﾂ', and '#' becomes a space.
                var result = new StringBuilder(string.Empty);
                var checker = new CharChecker();
                //全銀協で使用できる文字か判定、使用できない文字の場合半角スペースに変換
                foreach (char ch in text.ToCharArray())
                {
                    //全銀協文字
                    if (checker.IsSafeCharNormal(ch))
                    {
                        result.Append(ch);
                    }
                    //全銀協文字の場合は記号
                    else if (checker.IsConvertChar1(ch))
                    {
                        // Each ConvertCharN is called only after the matching IsConvertCharN
                        // returned true, so its throwing arm is not reached from these loops.
                        result.Append(ConvertChar1(ch));
                    }
                    else if (checker.IsConvertChar2(ch))
                    {
                        result.Append(ConvertChar2(ch));
                    }
                    else if (checker.IsConvertChar3(ch))
                    {
                        result.Append(ConvertChar3(ch));
                    }
                    else if (checker.IsConvertChar4(ch))
                    {
                        // Only Normal uses ConvertChar4. The EDI and Zedi symbol lists accept 'ｦ'
                        // as it is, so there it is kept by the safe check.
                        result.Append(ConvertChar4(ch));
                    }
                    //それ以外は半角スペース
                    else
                    {
                        // A space is an allowed symbol for every item type, so converted output
                        // always passes the matching CheckSafeString test.
                        result.Append(Space);
                    }
                }

                return result.ToString();
            }

            /// <summary>
            /// EDI用項目の変換を行う
            /// </summary>
            /// <param name="text">変換対象文字列</param>
            /// <returns>変換後文字列</returns>
            private string ConvertEDI(string text)
            {
                // The loop matches ConvertNormal but is judged by IsSafeCharEDI, whose symbols
                // differ. For example, '+' or ':' is kept in Normal but becomes a space here,
                // while '\\' and '｢' are kept.
                var result = new StringBuilder(string.Empty);
                var checker = new CharChecker();
                //全銀協で使用できる文字か判定、使用できない文字の場合半角スペースに変換
                foreach (char ch in text.ToCharArray())
                {
                    //全銀協文字
                    if (checker.IsSafeCharEDI(ch))
                    {
                        result.Append(ch);
                    }
                    //全銀協文字の場合は記号
                    else if (checker.IsConvertChar1(ch))
                    {
                        result.Append(ConvertChar1(ch));
                    }
                    else if (checker.IsConvertChar2(ch))
                    {
                        result.Append(ConvertChar2(ch));
                    }
                    else if (checker.IsConvertChar3(ch))
                    {
                        result.Append(ConvertChar3(ch));
                    }
                    //それ以外は半角スペース
                    else
                    {
                        result.Append(Space);
                    }
                }

                return result.ToString();
            }

            /// <summary>
            /// Zedi銀行名項目の変換を行う
            /// </summary>
            /// <param name="text">変換対象文字列</param>
            /// <returns>変換後文字列</returns>
            private string ConvertZediBankName(string text)
            {
                // Bank names accept the union of the Normal and EDI symbol lists, so '+', ':',
                // '\\' and 'ｦ' are all kept as they are.
                var result = new StringBuilder(string.Empty);
                var checker = new CharChecker();
                //全銀協で使用できる文字か判定、使用できない文字の場合半角スペースに変換
                foreach (char ch in text.ToCharArray())
                {
                    //全銀協文字
                    if (checker.IsSafeCharZediBankName(ch))
                    {
                        result.Append(ch);
                    }
                    //全銀協文字の場合は記号
                    else if (checker.IsConvertChar1(ch))
                    {
                        result.Append(ConvertChar1(ch));
                    }
                    else if (checker.IsConvertChar2(ch))
                    {
                        result.Append(ConvertChar2(ch));
                    }
                    else if (checker.IsConvertChar3(ch))
                    {
                        result.Append(ConvertChar3(ch));
                    }
                    //それ以外は半角スペース
                    else
                    {
                        result.Append(Space);
                    }
                }

                return result.ToString();
            }

            /// <summary>
            /// Zedi銀行支店名項目の変換を行う
            /// </summary>
            /// <param name="text">変換対象文字列</param>
            /// <returns>変換後文字列</returns>
            private string ConvertZediBankBranchName(string text)
            {
                // Branch names allow only space, '-' and 'ｦ' as symbols, so this loop has no
                // ConvertChar3 step. '・' would map to '.', which is not allowed here, so it
                // becomes a space instead.
                var result = new StringBuilder(string.Empty);
                var checker = new CharChecker();

                //全銀協で使用できる文字か判定、使用できない文字の場合半角スペースに変換
                foreach (char ch in text.ToCharArray())
                {
                    //全銀協文字
                    if (checker.IsSafeCharZediBankBranchName(ch))
                    {
                        result.Append(ch);
                    }
                    //全銀協文字の場合は記号
                    else if (checker.IsConvertChar1(ch))
                    {
                        result.Append(ConvertChar1(ch));
                    }
                    else if (checker.IsConvertChar2(ch))
                    {
                        result.Append(ConvertChar2(ch));
                    }
                    //それ以外は半角スペース
                    else
                    {
                        // Branch-name output is still always valid: kept characters, '-', widened
                        // kana and spaces all pass IsSafeCharZediBankBranchName.
                        result.Append(Space);
                    }
                }

                return result.ToString();
            }

            /// <summary>
            /// Zedi個人名（フリガナ）項目の変換を行う
            /// </summary>
            /// <param name="text">変換対象文字列</param>
            /// <returns>変換後文字列</returns>
            private string ConvertZediPersonName(string text)
            {
                // Person names keep space, parentheses, '-', '.' and 'ｦ', so '/' or ',' become
                // spaces here.
                var result = new StringBuilder(string.Empty);
                var checker = new CharChecker();
                //全銀協で使用できる文字か判定、使用できない文字の場合半角スペースに変換
                foreach (char ch in text.ToCharArray())
                {
                    //全銀協文字
                    if (checker.IsSafeCharZediPersonName(ch))
                    {
                        result.Append(ch);
                    }
                    //全銀協文字の場合は記号
                    else if (checker.IsConvertChar1(ch))
                    {
                        result.Append(ConvertChar1(ch));
                    }
                    else if (checker.IsConvertChar2(ch))
                    {
                        result.Append(ConvertChar2(ch));
                    }
                    else if (checker.IsConvertChar3(ch))
                    {
                        result.Append(ConvertChar3(ch));
                    }
                    //それ以外は半角スペース
                    else
                    {
                        result.Append(Space);
                    }
                }

                return result.ToString();
            }

            /// <summary>
            /// ConvertChar1の場合
            /// </summary>
            /// <param name="ch">文字</param>
            /// <returns>変換した文字</returns>
            private char ConvertChar1(char ch)
            {
                // Small kana are widened to their full-size forms. Each target lies in the
                // 65393–65439 range that IsZenginkyoChar accepts, so the output is allowed for
                // every item type.
                return ch switch
                {
                    // ァ->ア
                    (char)0xFF67 => (char)0xFF71,
                    // ィ->イ
                    (char)0xFF68 => (char)0xFF72,
                    // ゥ->ウ
                    (char)0xFF69 => (char)0xFF73,
                    // ェ->エ
                    (char)0xFF6A => (char)0xFF74,
                    // ォ->オ
                    (char)0xFF6B => (char)0xFF75,
                    // ャ->ヤ
                    (char)0xFF6C => (char)0xFF94,
                    // ュ->ユ
                    (char)0xFF6D => (char)0xFF95,
                    // ョ->ヨ
                    (char)0xFF6E => (char)0xFF96,
                    // ッ->ツ
                    (char)0xFF6F => (char)0xFF82,
                    _ => throw new TormetoArgumentException("指定された文字が不正です。"),
                };
            }

            /// <summary>
            /// ConvertChar2の場合
            /// </summary>
            /// <param name="ch">文字</param>
            /// <returns>変換した文字</returns>
            private char ConvertChar2(char ch)
            {
                // Both accepted code points become '-', which every symbol list accepts.
                return (ch == (char)0x30FC || ch == (char)0xFF70) ? (char)0x002D : throw new TormetoArgumentException("指定された文字が不正です。"); // ー->-
            }

            /// <summary>
            /// ConvertChar3の場合
            /// </summary>
            /// <param name="ch">文字</param>
            /// <returns>変換した文字</returns>
            private char ConvertChar3(char ch)
            {
                // The result '.' is accepted by the Normal, EDI, bank-name and person-name symbols
                // but not by branch names. This is why only ConvertZediBankBranchName skips this
                // step.
                return (ch == (char)0x30FB || ch == (char)0xFF65) ? (char)0x002E : throw new TormetoArgumentException("指定された文字が不正です。"); // ・->.
            }

            /// <summary>
            /// ConvertChar4の場合
            /// </summary>
            /// <param name="ch">文字</param>
            /// <returns>変換した文字</returns>
            private char ConvertChar4(char ch)
            {
                // The result lies in the katakana range of IsZenginkyoChar, so it is accepted for
                // every item type.
                return ((char)0xFF66 == ch) ? (char)0xFF75 : throw new TormetoArgumentException("指定された文字が不正です。"); // ヲ->オ
            }
        }

        /// <summary>
        /// 全銀協チェックするクラス
        /// </summary>
        private class CharChecker
        {
            /// <summary>
            /// 文字列が全銀協で使用可能か検証する
            /// </summary>
            /// <param name="text">検証対象文字列</param>
            /// <param name="itemType">項目タイプ</param>
            /// <returns>全銀協可否</returns>
            public bool CheckSafeString(string text, ZenginkyoItemType itemType)
            {
                bool result = false;
                switch (itemType)
                {
                    // Each type uses the same IsSafeChar predicate as its converter, so text that
                    // passes here comes out of ConvertSafeString unchanged. An empty text passes
                    // for every type.
                    case ZenginkyoItemType.Normal:
                        //特に条件なし
                        result = !ContainNotZenginkyoString(text);
                        break;
                    case ZenginkyoItemType.EDI:
                        //特に条件なし
                        result = !ContainNotEDIString(text);
                        break;
                    case ZenginkyoItemType.ZediBankName:
                        result = text.All(ch => IsSafeCharZediBankName(ch));
                        break;
                    case ZenginkyoItemType.ZediBankBranchName:
                        result = text.All(ch => IsSafeCharZediBankBranchName(ch));
                        break;
                    case ZenginkyoItemType.ZediPersonName:
                        result = text.All(ch => IsSafeCharZediPersonName(ch));
                        break;
                    default:
                        throw new TormetoArgumentException("指定された項目タイプが不正です。");
                }

                return result;
            }

            /// <summary>
            /// 全銀協の不正な文字の有無
            /// </summary>
            /// <param name="text">文字</param>
            /// <returns>全銀協の不正な文字があったらture</returns>
            private bool ContainNotZenginkyoString(string text)
            {
                // Stops at the first disallowed character. For "AB#" it returns true at '#', and
                // CheckSafeString negates that.
                bool result = false;
                foreach (char ch in text.ToCharArray())
                {
                    if (IsSafeCharNormal(ch) == false)
                    {
                        result = true;
                        break;
                    }
                }

                return result;
            }

            /// <summary>
            /// 全銀協EDIの不正な文字の有無
            /// </summary>
            /// <param name="text">文字</param>
            /// <returns>全銀協の不正な文字があったらture</returns>
            private bool ContainNotEDIString(string text)
            {
                // Uses the same early exit as ContainNotZenginkyoString, but judged by
                // IsSafeCharEDI.
                bool result = false;
                foreach (char ch in text.ToCharArray())
                {
                    if (IsSafeCharEDI(ch) == false)
                    {
                        result = true;
                        break;
                    }
                }

                return result;
            }

            /// <summary>
            /// 全銀協文字であるか
            /// </summary>
            /// <param name="ch">文字</param>
            /// <returns>全銀協文字ならTrue</returns>
            public bool IsSafeCharNormal(char ch)
            {
                // Each IsSafeChar method runs the same two-step test: first the shared digit,
                // letter and katakana set, then a symbol list specific to its item type.
                if (IsZenginkyoChar(ch))
                {
                    return true;
                }

                //全銀協記号文字か
                if (IsZenginkyoSymbolChar(ch))
                {
                    return true;
                }

                return false;
            }

            /// <summary>
            /// 全銀協EDIであるか
            /// </summary>
            /// <param name="ch">文字</param>
            /// <returns>全銀協文字ならTrue</returns>
            public bool IsSafeCharEDI(char ch)
            {
                if (IsZenginkyoChar(ch))
                {
                    return true;
                }

                //全銀協記号文字か(EDIの場合)
                if (IsEDISymbolChar(ch))
                {
                    return true;
                }

                return false;
            }

            /// <summary>
            ///  Zedi銀行名であるか
            /// </summary>
            /// <param name="ch">文字</param>
            /// <returns>全銀協文字ならTrue</returns>
            public bool IsSafeCharZediBankName(char ch)
            {
                // Bank names combine the shared set with the widest of the symbol lists.
                if (IsZenginkyoChar(ch))
                {
                    return true;
                }

                //全銀協記号名文字か
                if (IsZediBankNameChar(ch))
                {
                    return true;
                }

                return false;
            }

            /// <summary>
            ///  Zedi銀行支店名であるか
            /// </summary>
            /// <param name="ch">文字</param>
            /// <returns>全銀協文字ならTrue</returns>
            public bool IsSafeCharZediBankBranchName(char ch)
            {
                if (IsZenginkyoChar(ch))
                {
                    return true;
                }

                //全銀協記号支店名文字か
                if (IsZediBankBranchNameChar(ch))
                {
                    return true;
                }

                return false;
            }

            /// <summary>
            ///  Zedi個人名（フリガナ）であるか
            /// </summary>
            /// <param name="ch">文字</param>
            /// <returns>全銀協文字ならTrue</returns>
            public bool IsSafeCharZediPersonName(char ch)
            {
                if (IsZenginkyoChar(ch))
                {
                    return true;
                }

                //全銀協記号個人名（フリガナ）文字か
                if (IsZediPersonNameChar(ch))
                {
                    return true;
                }

                return false;
            }

            /// <summary>
            /// 全銀協文字か
            /// </summary>
            /// <param name="ch">文字</param>
            /// <returns>全銀協文字ならTrue</returns>
            public bool IsZenginkyoChar(char ch)
            {
                //全銀協の文字では、そのままの変換をする
                //0-9
                if ('0' <= ch && ch <= '9')
                {
                    return true;
                }
                //全銀協カタカナ
                else if (65393 <= ch && ch <= 65439)
                {
                    return true;
                }
                //A-Z
                else if ('A' <= ch && ch <= 'Z')
                {
                    return true;
                }

                // Lowercase a–z and full-width digits or letters fall through to false, so callers
                // must upper-case first, as ToZenginkyoChar does. The small kana 0xFF67–0xFF6F sit
                // just below the katakana range, which is why they need ConvertChar1.
                return false;
            }

            /// <summary>
            /// 全銀協記号文字か
            /// </summary>
            /// <param name="ch">文字</param>
            /// <returns>True:全銀協記号文字</returns>
            public bool IsZenginkyoSymbolChar(char ch)
            {
                // Matching is exact by char value, so width matters: a full-width '（' is not '('.
                switch (ch)
                {
                    case ' ':
                    case '\'':
                    case '(':
                    case ')':
                    case '+':
                    case ',':
                    case '-':
                    case '.':
                    case '/':
                    case ':':
                    case '?':
                        // This is the Normal symbol list. EDI drops '\'', '+', ',', ':' and '?',
                        // and adds '\\', '｢', '｣' and 'ｦ'.
                        return true;
                    default:
                        return false;
                }
            }

            /// <summary>
            /// 全銀協EDI記号文字か
            /// </summary>
            /// <param name="ch">文字</param>
            /// <returns>True:全銀協記号文字</returns>
            public bool IsEDISymbolChar(char ch)
            {
                switch (ch)
                {
                    case ' ':
                    case '(':
                    case ')':
                    case '-':
                    case '.':
                    case '/':
                    case '\\':
                    case '｢':
                    case '｣':
                    case 'ｦ':
                        return true;
                    default:
                        return false;
                }
            }

            /// <summary>
            /// Zedi銀行名全銀協記号文字か
            /// </summary>
            /// <param name="ch">文字</param>
            /// <returns>True:全銀協記号文字</returns>
            public bool IsZediBankNameChar(char ch)
            {
                switch (ch)
                {
                    case ' ':
                    case '\'':
                    case '(':
                    case ')':
                    case '+':
                    case ',':
                    case '-':
                    case '.':
                    case '/':
                    case ':':
                    case '?':
                    case '\\':
                    case '｢':
                    case '｣':
                    case 'ｦ':
                        return true;
                    default:
                        return false;
                }
            }

            /// <summary>
            /// Zedi銀行支店名全銀協記号文字か
            /// </summary>
            /// <param name="ch">文字</param>
            /// <returns>True:全銀協記号文字</returns>
            public bool IsZediBankBranchNameChar(char ch)
            {
                switch (ch)
                {
                    case ' ':
                    case '-':
                    case 'ｦ':
                        return true;
                    default:
                        return false;
                }
            }

            /// <summary>
            /// Zedi個人名(フリガナ)全銀協記号文字か
            /// </summary>
            /// <param name="ch">文字</param>
            /// <returns>True:全銀協記号文字</returns>
            public bool IsZediPersonNameChar(char ch)
            {
                // Unlike branch names, person names keep parentheses and '.'.
                switch (ch)
                {
                    case ' ':
                    case '(':
                    case ')':
                    case '-':
                    case '.':
                    case 'ｦ':
                        return true;
                    default:
                        return false;
                }
            }

            /// <summary>
            /// 記号を全銀協式に変換できる文字か
            /// </summary>
            /// <param name="ch">文字</param>
            /// <returns>記号を全銀協式に変換できる文字ならTrue</returns>
            public bool IsConvertChar1(char ch)
            {
                //変換できない文字はスペースに
                //全銀協カタカナ
                if ((char)0xFF67 <= ch && ch <= (char)0xFF6F)
                {
                    // The range covers exactly the nine small-kana code points that ConvertChar1
                    // maps, 0xFF67 to 0xFF6F inclusive.
                    return true;
                }

                return false;
            }

            /// <summary>
            /// 記号を全銀協式に変換できる文字か
            /// </summary>
            /// <param name="ch">文字</param>
            /// <returns>記号を全銀協式に変換できる文字ならTrue</returns>
            public bool IsConvertChar2(char ch)
            {
                //変換できない文字はスペースに
                //全銀協カタカナ
                if (ch == (char)0x30FC || ch == (char)0xFF70)
                {
                    // This is the same pair of code points that ConvertChar2 accepts.
                    return true;
                }

                return false;
            }

            /// <summary>
            /// 記号を全銀協式に変換できる文字か
            /// </summary>
            /// <param name="ch">文字</param>
            /// <returns>記号を全銀協式に変換できる文字ならTrue</returns>
            public bool IsConvertChar3(char ch)
            {
                //変換できない文字はスペースに
                //全銀協カタカナ
                if (ch == (char)0x30FB || ch == (char)0xFF65)
                {
                    // This is the same pair that ConvertChar3 accepts. Keeping these checks in
                    // step with the converters keeps the converters' exceptions unreachable.
                    return true;
                }

                return false;
            }

            /// <summary>
            /// 記号を全銀協式に変換できる文字か
            /// </summary>
            /// <param name="ch">文字</param>
            /// <returns>記号を全銀協式に変換できる文字ならTrue</returns>
            public bool IsConvertChar4(char ch)
            {
                // 変換できない文字はスペースに
                //全銀協カタカナ
                if ((char)0xFF66 == ch)
                {
                    // Only the Normal converter calls this check.
                    return true;
                }

                return false;
            }
        }
    }
}
