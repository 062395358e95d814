/*
 * Static checks for field values on business entities, in these groups: text-box safety, bank
 * character sets, string length, null, blank, digits, decimals, phone and postal codes, value
 * ranges, years, dates, enums and flags, GUIDs, collection counts, trailing zeros, entity lists
 * and identification numbers. Most groups pair a throwing Check method with a non-throwing IsSafe
 * method; the Check method calls IsSafe and throws a specific TormetoBE exception when it returns
 * false. Short overloads pass null for the item name and tag, and List overloads run the
 * single-value check on each element in order, so the first failing element throws. Messages use
 * UnknwonItem when no item name is given, while most exceptions get the item name exactly as
 * passed. The nested TextBoxSafeStringOption flags can permit CR LF breaks and tabs in the
 * text-box check.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// エンティティの値の検査を支援するクラスです。
    /// </summary>
    public abstract class EntityValidator
    {
        #region フィールド

        /// <summary>検査したフィールド名が保持されていない場合に使用されるメッセージです。</summary>
        protected const string UnknwonItem = "この項目";

        #endregion フィールド

        #region 定数

        #region 正規表現文字列
        /// <summary>半角数字にマッチする正規表現です。</summary>
        public const string MatchHarfNumber = "[0-9]";
        /// <summary>半角英字にマッチする正規表現です。</summary>
        public const string MatchHarfAlphabet = "[a-zA-Z]";
        /// <summary>半角カナにマッチする正規表現です。</summary>
        public const string MatchHarfKana = "[｡-ﾟ]";
        /// <summary>半角数字以外にマッチする正規表現です。</summary>
        public const string NoMatchHarfNumber = "[^0-9]";
        /// <summary>半角英字以外にマッチする正規表現です。</summary>
        public const string NoMatchHarfAlphabet = "[^a-zA-Z]";
        /// <summary>半角カナ以外にマッチする正規表現です。</summary>
        public const string NoMatchHarfKana = "[^｡-ﾟ]";
        #endregion

        #endregion 定数

        #region static public

        #region エンティティで呼びだされたか調べる

        /// <summary>
        /// BusinessEntityBaseのサブクラスが呼び出しているか調べます。
        /// </summary>
        private static string GetCallerMethodName()
        {
            StackTrace st = new StackTrace();

            int frameCount = st.FrameCount;
            for ( int i = 0 ; i < frameCount ; i++ ) {
                StackFrame frame = st.GetFrame( i );
                MethodBase method = frame.GetMethod();

                if ( method.DeclaringType.IsSubclassOf( typeof( BusinessEntityBase ) ) ) {
                    return string.Format( "呼び出し元メソッドは、{0}.{1} です。", method.DeclaringType.Name, method.Name );
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// エラーメッセージに呼び出し元メソッド名を追加します。
        /// </summary>
        protected static string AppendCallerMethodName( string checkMessage )
        {
            return checkMessage;
        }

        #endregion


        #region テキストボックスの入力可能チェック

        /// <summary>
        /// テキストボックスに入力できない文字は使っていないこと
        /// </summary>
        /// <inheritdoc cref="CheckTextBoxSafeString(string, string, object, TextBoxSafeStringOption)" />
        public static void CheckTextBoxSafeString(string target, EntityValidator.TextBoxSafeStringOption option = EntityValidator.TextBoxSafeStringOption.None)
        {
            // With null for both the item name and the tag, the full overload uses UnknwonItem as
            // the name, so the message and the exception both carry that fallback.
            CheckTextBoxSafeString(target, null, null, option);
        }

        /// <summary>
        /// テキストボックスに入力できない文字は使っていないこと
        /// </summary>
        /// <param name="target">確認対象の文字列</param>
        /// <param name="itemName">確認対象のパラメーター名</param>
        /// <param name="tag">TormetoBEExceptionのタグ</param>
        /// <param name="option">確認オプション（既定値は、None）</param>
        public static void CheckTextBoxSafeString( string target, string itemName, object tag, EntityValidator.TextBoxSafeStringOption option = EntityValidator.TextBoxSafeStringOption.None )
        {
            // Unlike the other checks, the fallback is written back into itemName, so the thrown
            // TormetoBEException carries UnknwonItem as its item name instead of null.
            if ( itemName == null ) {
                itemName = UnknwonItem;
            }

            // 対になっていないサロゲート文字を含んでいないか調べる
            TextElementEnumerator tee = StringInfo.GetTextElementEnumerator( target );
            // Text elements keep a valid surrogate pair together as one two-char element, so a
            // surrogate char standing alone appears as an element of length 1. target must not be
            // null, because StringInfo.GetTextElementEnumerator throws ArgumentNullException for
            // null.
            while ( tee.MoveNext() ) {
                string ch = tee.Current.ToString();
                // An element is rejected only when StringTool.ExistsSurrogateChar reports it and
                // it is shorter than two chars; a complete pair has length 2 and passes this test.
                if ( StringTool.ExistsSurrogateChar( ch ) && ch.Length < 2 ) {
                    // The first unpaired surrogate throws, and the characters after it are not
                    // examined.
                    throw new TormetoBEException( itemName, itemName + "にコントロールで入力できない文字（不完全なサロゲート文字）を含めることはできません。", tag );
                }
            }

            // With Multiline set, only the full Environment.NewLine sequence is allowed as a line
            // break. Without it, any CR or LF is refused.
            if ( option.HasFlag( TextBoxSafeStringOption.Multiline ) ) {
                // Splitting on the whole newline sequence removes every paired break, so a CR or
                // LF left inside a piece was not part of a pair. For example, with a CR LF
                // newline, "a", CR LF, "b" splits into two clean pieces and passes. "a", LF, "b"
                // stays one piece that still holds the LF and fails the LF test.
                string[] lines = target.Split( new string[] { Environment.NewLine }, StringSplitOptions.None ); //戻り値は最低でも長さ 1 の配列 msdn

                // CR LF 以外の単独の CR または LF が含まれていないか調べる
                if ( lines.Any( line => line.Contains( "\r" ) ) ) {
                    // CR is tested before LF, so a string with both a lone CR and a lone LF is
                    // reported as a CR error.
                    throw new TormetoBEException( itemName, itemName + "にコントロールで入力できない文字（改行コードCR）を含めることはできません。", tag );
                }
                if ( lines.Any( line => line.Contains( "\n" ) ) ) {
                    throw new TormetoBEException( itemName, itemName + "にコントロールで入力できない文字（改行コードLF）を含めることはできません。", tag );
                }
            } else {
                // 改行は含めない
                if ( target.Contains( "\r" ) || target.Contains( "\n" ) ) {
                    // In single-line mode CR and LF are rejected alike, so the message names line
                    // breaks in general.
                    throw new TormetoBEException( itemName, itemName + "にコントロールで入力できない文字（改行コード）を含めることはできません。", tag );
                }
            }

            // タブ文字はありえないケースが多いので警告する
            if ( false == option.HasFlag( TextBoxSafeStringOption.AcceptTab ) ) {
                // Tabs are checked last, after surrogates and line breaks, and only when AcceptTab
                // is not set. Multiline and AcceptTab are separate bits and can be combined,
                // giving the value 3.
                if ( target.Contains( "\t" ) ) {
                    throw new TormetoBEException( itemName, itemName + "にコントロールで入力できない文字（タブ文字）を含めることはできません。", tag );
                }
            }
        }

        #endregion


        #region ZenginkyoChar
        /// <summary>
        /// 引数の文字列に全銀協で使用可能な文字列のみが含まれていない場合は
        /// 例外を送出します。
        /// </summary>
        /// <inheritdoc cref="EntityValidator.CheckZenginkyoSafeString(string, string, object)"/>
        public static void CheckZenginkyoSafeString( string target )
        {
            // The three-argument overload this calls checks against ZenginkyoItemType.Normal; use
            // the ZenginkyoItemType overloads to choose another character type.
            CheckZenginkyoSafeString(target, null, null);
        }

        /// <summary>
        /// 引数の文字列に全銀協で使用可能な文字列のみが含まれていない場合は
        /// 例外を送出します。
        /// </summary>
        /// <param name="target">確認対象の文字列</param>
        /// <param name="itemName">確認対象のパラメーター名</param>
        /// <param name="tag">TormetoBEExceptionのタグ</param>
        public static void CheckZenginkyoSafeString( string target, string itemName, object tag )
        {
            // 全銀協の文字タイプ
            if (ZenginkyoTool.ConsistsEntirelyZenginkyoChar(target, ZenginkyoItemType.Normal))
            {
                // Returns without effect when ZenginkyoTool accepts the whole of target;
                // ZenginkyoTool also decides whether null or empty input passes.
                return;
            }

            // The message uses the fallback name, but the exception below gets itemName as given,
            // which may be null.
            string message = string.Format("{0}に全銀協で使用できない文字列を設定することはできません。", itemName ?? UnknwonItem);
            throw new TormetoBEException(itemName, message, tag );
        }

        #endregion 全銀協文字チェック


        #region EDIチェック
        /// <summary>
        /// 引数の文字列にEDIで使用可能な文字列のみが含まれていない場合は
        /// 例外を送出します。
        /// </summary>
        /// <inheritdoc cref="EntityValidator.CheckEDISafeString(string, string, object)"/>
        public static void CheckEDISafeString(string target)
        {
            // Calls the overload that checks against ZenginkyoItemType.EDI.
            CheckEDISafeString(target, null, null);
        }

        /// <summary>
        /// 引数の文字列に全銀協EDIで使用可能な文字列のみが含まれていない場合は
        /// 例外を送出します。
        /// </summary>
        /// <param name="target">確認対象の文字列</param>
        /// <param name="itemName">確認対象のパラメーター名</param>
        /// <param name="tag">TormetoBEExceptionのタグ</param>
        public static void CheckEDISafeString(string target, string itemName, object tag)
        {
            // 全銀協EDIの文字タイプ
            if (ZenginkyoTool.ConsistsEntirelyZenginkyoChar(target, ZenginkyoItemType.EDI))
            {
                // As in the Normal variant, ZenginkyoTool alone decides acceptance, here for the
                // EDI type.
                return;
            }

            // Same message layout as the Normal variant, with the EDI wording instead.
            string message = string.Format("{0}にEDIで使用できない文字列を設定することはできません。", itemName ?? UnknwonItem);
            throw new TormetoBEException(itemName, message, tag);
        }

        #endregion EDIチェック


        #region ZenginkyoChar2

        /// <summary>
        /// 引数の文字列が指定した文字タイプで使用可能な文字のみを含む場合は、
        /// 何もしません。含まれない文字が見つかった場合は、例外を送出します。
        /// </summary>
        /// <param name="target">対象文字列</param>
        /// <param name="itemType">文字タイプ</param>
        public static void CheckZenginkyoSafeString( string target, ZenginkyoItemType itemType )
        {
            // Generalises the two fixed-type checks above. Passing ZenginkyoItemType.Normal or
            // ZenginkyoItemType.EDI applies the same acceptance test they use; only the message
            // text differs.
            CheckZenginkyoSafeString( target, itemType, null, null );
        }

        /// <summary>
        /// 引数の文字列が指定した文字タイプで使用可能な文字のみを含む場合は、
        /// 何もしません。含まれない文字が見つかった場合は、例外を送出します。
        /// </summary>
        /// <param name="target">対象文字列</param>
        /// <param name="itemType">文字タイプ</param>
        /// <param name="itemName">パラメータ名</param>
        /// <param name="tag">TormetoBEExceptionのタグ</param>
        public static void CheckZenginkyoSafeString( string target, ZenginkyoItemType itemType , string itemName , object tag )
        {
            if ( ZenginkyoTool.ConsistsEntirelyZenginkyoChar( target, itemType ) ) {
                return;
            }

            // Tool.GetEnumFieldText(itemType) fills the second placeholder, so the message names
            // the character type that failed.
            string message = string.Format("{0}に{1}で使用できない文字列を設定することはできません。", itemName ?? UnknwonItem, Tool.GetEnumFieldText(itemType));
            throw new TormetoBEException( itemName, message, tag );
        }

        #endregion ZenginkyoChar2

        #region Length

        /// <summary>
        /// 引数の文字列の長さが、指定した最大までかどうかをチェックします。
        /// </summary>
        /// <param name="target">確認対象の文字列あるいはnull</param>
        /// <param name="maxLength">確認対象の文字列の最大の長さ</param>
        public static void CheckLength( string target, int maxLength )
        {
            // Null passes in this family, so add CheckNull when a value is required.
            CheckLength( target, maxLength, null, null );
        }

        /// <summary>
        /// 引数の文字列の長さが、指定した最大までかどうかをチェックします。
        /// </summary>
        /// <inheritdoc cref="CheckLength(string,int,string,object)"/>
        public static void CheckLength( string target, int maxLength, string itemName, object tag )
        {
            // A null target is skipped, so this check never throws for null.
            if ( target != null ) {
                // Length is measured with Tool.GetStringLength, not with the char count that
                // CheckUnicodeLength uses, so the two checks can disagree on the same string. A
                // measured length equal to maxLength passes; one more throws.
                if ( maxLength < Tool.GetStringLength( target ) ) {
                    // Tool.GetStringLength is called again to put the measured length in the
                    // message; it gives the same figure the test compared.
                    string invalidMessage = string.Format( "{2}に設定可能な文字列の長さを超えています。" + Environment.NewLine +
                                                           "最大の長さが'{0}'の項目に対して、長さ'{1}'の値を設定しようとしました。",
                                                           maxLength, Tool.GetStringLength( target ), itemName ?? UnknwonItem );
                    invalidMessage = AppendCallerMethodName( invalidMessage );
                    // maxLength goes to the exception with false as the last argument;
                    // CheckUnicodeLength passes true in that place.
                    throw new TormetoBEStringLengthException( itemName, invalidMessage, tag, maxLength, false );
                }
            }
        }

        /// <summary>
        /// 引数の文字列群の文字列の長さが、指定した最大までかどうかをチェックします。
        /// </summary>
        /// <param name="target">確認対象の文字列群</param>
        /// <param name="maxLength">確認対象の最大の長さ</param>
        public static void CheckLength( List<string> target, int maxLength )
        {
            CheckLength( target, maxLength, null, null );
        }

        /// <summary>
        /// 引数の文字列群の文字列の長さが、指定した最大までかどうかをチェックします。
        /// </summary>
        /// <param name="target">確認対象の文字列群</param>
        /// <param name="maxLength">確認対象の最大の長さ</param>
        /// <param name="itemName">確認対象のパラメータ名</param>
        /// <param name="tag">TormetoBEExceptionのタグ</param>
        public static void CheckLength( List<string> target, int maxLength, string itemName, object tag )
        {
            // The list must not be null, or foreach throws NullReferenceException. Null elements
            // pass because the single-string check skips them, and checking stops at the first
            // element that is too long.
            foreach ( string value in target ) {
                CheckLength( value, maxLength, itemName, tag );
            }
        }

        /// <summary>
        /// 引数の文字列の長さが、指定した最小から最大までかどうかをチェックします。
        /// </summary>
        /// <param name="target">確認対象の文字列あるいはnull</param>
        /// <param name="minLength">確認対象の文字列の最小の長さ</param>
        /// <param name="maxLength">確認対象の文字列の最大の長さ</param>
        public static void CheckLengthRange( string target, int minLength, int maxLength )
        {
            // Both bounds are inclusive, and null passes.
            CheckLengthRange( target, minLength, maxLength, null, null );
        }

        /// <summary>
        /// 引数の文字列の長さが、指定した最小から最大までかどうかをチェックします。
        /// </summary>
        /// <inheritdoc cref="CheckLengthRange(string,int,int,string,object)"/>
        public static void CheckLengthRange( string target, int minLength, int maxLength, string itemName, object tag )
        {
            // As in CheckLength, null is accepted without measuring.
            if ( target != null ) {
                // Throws when the Tool.GetStringLength measure falls outside minLength through
                // maxLength inclusive. For example, with minLength 2 and maxLength 5, measured
                // lengths 2 to 5 pass, while 1 or 6 throw. If minLength is greater than maxLength,
                // every non-null string fails.
                if ( Tool.GetStringLength( target ) < minLength || maxLength < Tool.GetStringLength( target ) ) {
                    string invalidMessage = string.Format( "{3}に設定可能な文字列の長さを満たしていません。" + Environment.NewLine +
                                                           "最小の長さが'{0}'で最大の長さが'{1}'の項目に対して、長さ'{2}'の値を設定しようとしました。",
                                                           minLength, maxLength, Tool.GetStringLength( target ), itemName ?? UnknwonItem );
                    invalidMessage = AppendCallerMethodName( invalidMessage );
                    // Both bounds go to the exception so a handler can report the allowed range.
                    throw new TormetoBEStringLengthException( itemName, invalidMessage, tag, minLength, maxLength, false );
                }
            }
        }

        /// <summary>
        /// 引数の文字列群の文字列の長さが、指定した最小から最大までかどうかをチェックします。
        /// </summary>
        /// <param name="target">確認対象の文字列群</param>
        /// <param name="minLength">確認対象の最小の長さ</param>
        /// <param name="maxLength">確認対象の最大の長さ</param>
        public static void CheckLengthRange( List<string> target, int minLength, int maxLength )
        {
            CheckLengthRange( target, minLength, maxLength, null, null );
        }

        /// <summary>
        /// 引数の文字列群の文字列の長さが、指定した最小から最大までかどうかをチェックします。
        /// </summary>
        /// <param name="target">確認対象の文字列群</param>
        /// <param name="minLength">確認対象の最小の長さ</param>
        /// <param name="maxLength">確認対象の最大の長さ</param>
        /// <param name="itemName">確認対象のパラメータ名</param>
        /// <param name="tag">TormetoBEExceptionのタグ</param>
        public static void CheckLengthRange( List<string> target, int minLength, int maxLength, string itemName, object tag )
        {
            // The list must be non-null. Elements are checked in order, null elements pass, and
            // the first one out of range throws.
            foreach ( string value in target ) {
                CheckLengthRange( value, minLength, maxLength, itemName, tag );
            }
        }

        /// <summary>
        /// 引数の文字列の長さが、指定した最大までかどうかをUnicodeの長さでチェックします。
        /// </summary>
        /// <param name="target">確認対象の文字列あるいはnull</param>
        /// <param name="maxLength">確認対象の文字列の最大の長さ</param>
        public static void CheckUnicodeLength( string target, int maxLength )
        {
            CheckUnicodeLength( target, maxLength, null, null );
        }

        /// <summary>
        /// 引数の文字列の長さが、指定した最大までかどうかをUnicodeの長さでチェックします。
        /// </summary>
        /// <inheritdoc cref="CheckUnicodeLength(string,int,string,object)"/>
        public static void CheckUnicodeLength( string target, int maxLength, string itemName, object tag )
        {
            // Null returns early and counts as valid.
            if ( target == null ) {
                return;
            }

            // Length here is string.Length, the number of UTF-16 chars, so a character outside the
            // Basic Multilingual Plane counts as two. For example, maxLength 5 accepts "abcde" (5)
            // and throws for "abcdef" (6).
            if ( maxLength < target.Length ) {
                string invalidMessage = string.Format( "{2}に設定可能な文字列の長さを超えています。" + Environment.NewLine +
                                                       "最大の長さが'{0}'の項目に対して、長さ'{1}'の値を設定しようとしました。",
                                                       maxLength, target.Length, itemName ?? UnknwonItem );
                invalidMessage = AppendCallerMethodName( invalidMessage );
                // Passes true as the final argument; the Tool.GetStringLength-based checks pass
                // false there.
                throw new TormetoBEStringLengthException( itemName, invalidMessage, tag, maxLength, true );
            }
        }

        /// <summary>
        /// 引数の文字列群の文字列の長さが、指定した最大までかどうかをUnicodeの長さでチェックします。
        /// </summary>
        /// <param name="target">確認対象の文字列群</param>
        /// <param name="maxLength">確認対象の最大の長さ</param>
        public static void CheckUnicodeLength( List<string> target, int maxLength )
        {
            CheckUnicodeLength( target, maxLength, null, null );
        }

        /// <summary>
        /// 引数の文字列群の文字列の長さが、指定した最大までかどうかをUnicodeの長さでチェックします。
        /// </summary>
        /// <param name="target">確認対象の文字列群</param>
        /// <param name="maxLength">確認対象の最大の長さ</param>
        /// <param name="itemName">確認対象のパラメータ名</param>
        /// <param name="tag">TormetoBEExceptionのタグ</param>
        public static void CheckUnicodeLength( List<string> target, int maxLength, string itemName, object tag )
        {
            // The list must be non-null. Elements are checked in order, and the first one that is
            // too long throws.
            foreach ( string value in target ) {
                CheckUnicodeLength( value, maxLength, itemName, tag );
            }
        }

        /// <summary>
        /// 引数の文字列の長さが、指定した長さと一致するかどうかを調べます。
        /// </summary>
        /// <param name="target">確認対象の文字列あるいはnull</param>
        /// <param name="length">確認対象の文字列の長さ</param>
        /// <param name="allowEmpty">空の文字列を許すならtrue</param>
        public static void CheckEqualLength( string target, int length, bool allowEmpty )
        {
            // allowEmpty only admits a zero-length string; null passes whatever allowEmpty is.
            CheckEqualLength( target, length, allowEmpty, null, null );
        }

        /// <summary>
        /// 引数の文字列の長さが、指定した長さと一致するかどうかを調べます。
        /// </summary>
        /// <inheritdoc cref="CheckEqualLength(string,int,bool,string,object)"/>
        public static void CheckEqualLength( string target, int length, bool allowEmpty, string itemName, object tag )
        {
            // IsSafeEqualLength decides validity, so null never throws here.
            if ( IsSafeEqualLength( target, length, allowEmpty ) == false ) {
                // The length is measured again only for the message, using the same
                // Tool.GetStringLength that IsSafeEqualLength used.
                int targetLength = Tool.GetStringLength( target );
                string invalidMessage = string.Format( "{2}に設定可能な長さと一致していません。" + Environment.NewLine +
                                                       "決められた長さが'{0}'の項目に対して、長さ'{1}'の値を設定しようとしました。",
                                                       length, targetLength, itemName ?? UnknwonItem );
                invalidMessage = AppendCallerMethodName( invalidMessage );
                // Only the required length goes to the exception, with the same false flag that
                // CheckLength passes.
                throw new TormetoBEStringLengthException( itemName, invalidMessage, tag, length, false );
            }
        }

        /// <summary>
        /// 引数の文字列群の文字列の長さが、指定した長さと一致するかどうかを調べます。
        /// </summary>
        /// <param name="target">確認対象の文字列群</param>
        /// <param name="length">確認対象の文字列の長さ</param>
        /// <param name="allowEmpty">空の文字列を許すならtrue</param>
        public static void CheckEqualLength( List<string> target, int length, bool allowEmpty )
        {
            CheckEqualLength( target, length, allowEmpty, null, null );
        }

        /// <summary>
        /// 引数の文字列群の文字列の長さが、指定した長さと一致するかどうかを調べます。
        /// </summary>
        /// <param name="target">確認対象の文字列群</param>
        /// <param name="length">確認対象の文字列の長さ</param>
        /// <param name="allowEmpty">空の文字列を許すならtrue</param>
        /// <param name="itemName">確認対象のパラメータ名</param>
        /// <param name="tag">TormetoBEExceptionのタグ</param>
        public static void CheckEqualLength( List<string> target, int length, bool allowEmpty, string itemName, object tag )
        {
            // The list must be non-null. Each element must have exactly the given length, or be
            // empty when allowEmpty is true.
            foreach ( string value in target ) {
                CheckEqualLength( value, length, allowEmpty, itemName, tag );
            }
        }

        /// <summary>
        /// 引数の文字列の長さが、指定した長さと一致するかどうかを調べます。
        /// （エラー送出しない。戻り値で判断する。）
        /// </summary>
        /// <param name="target">確認対象の文字列あるいはnull</param>
        /// <param name="length">確認対象の文字列の長さ</param>
        /// <param name="allowEmpty">空の文字列を許すならtrue</param>
        public static bool IsSafeEqualLength( string target, int length, bool allowEmpty )
        {
            // Null is valid whatever length and allowEmpty are.
            if ( target == null ) {
                return true;
            }

            bool result = false;
            // Measured with Tool.GetStringLength, as in CheckLength and CheckLengthRange, not with
            // the char count used by CheckUnicodeLength.
            int targetLength = Tool.GetStringLength( target );

            // An exact match is valid. For instance, length 7 accepts a string measured at 7 and
            // rejects 6 or 8.
            if ( length == targetLength ) {
                result = true;
            }

            // Empty is an extra accepted case on top of the exact match. With length 7 and
            // allowEmpty true, both a measured 7 and a measured 0 return true. With length 0 the
            // flag makes no difference.
            if ( allowEmpty ) {
                if ( targetLength == 0 ) {
                    result = true;
                }
            }

            return result;
        }
        #endregion Length

        #region Null
        /// <summary>
        /// 引数がnull参照のままでないことを確認します。
        /// </summary>
        /// <param name="target">確認対象のオブジェクトあるいはnull</param>
        public static void CheckNull( object target )
        {
            CheckNull( target, null, null );
        }

        /// <summary>
        /// 引数がnull参照のままでないことを確認します。
        /// </summary>
        /// <inheritdoc cref="CheckNull(object)"/>
        public static void CheckNull( object target, string itemName, object tag )
        {
            // Only a null reference fails; empty strings, zero and default structs pass. Because
            // target is object, a value-type argument is boxed and is never null.
            if ( target == null ) {
                string invalidMessage = string.Format( "{0}にnullを設定することはできません。", itemName ?? UnknwonItem );
                invalidMessage = AppendCallerMethodName( invalidMessage );
                // This null-specific exception type is also what the checks below raise first,
                // because they call CheckNull before their own test.
                throw new TormetoBENullException( itemName, invalidMessage, tag );
            }
        }
        #endregion Null

        #region Empty
        /// <summary>
        /// 引数が空の文字列ではないことを確認します。
        /// </summary>
        /// <param name="target">確認対象の文字列あるいはnull</param>
        public static void CheckEmpty( string target )
        {
            CheckEmpty( target, null, null );
        }

        /// <summary>
        /// 引数が空の文字列ではないことを確認します。
        /// </summary>
        /// <inheritdoc cref="CheckEmpty(string)"/>
        public static void CheckEmpty( string target, string itemName, object tag )
        {
            // CheckNull runs first, so null raises TormetoBENullException instead of the
            // empty-string exception, and callers can tell the two cases apart.
            CheckNull( target, itemName, tag );

            // IsSafeEmpty treats whitespace-only strings as empty, so a string of only spaces also
            // throws here.
            if ( IsSafeEmpty( target ) == false ) {
                string invalidMessage = string.Format( "{0}に空の文字列を設定することはできません。", itemName ?? UnknwonItem );
                invalidMessage = AppendCallerMethodName( invalidMessage );
                throw new TormetoBEStringEmptyException( itemName, invalidMessage, tag );
            }
        }

        /// <summary>
        /// 引数の文字列群が空の文字列ではないことを確認します。
        /// </summary>
        /// <param name="target">確認対象の文字列群</param>
        public static void CheckEmpty( List<string> target )
        {
            CheckEmpty( target, null, null );
        }

        /// <summary>
        /// 引数の文字列群が空の文字列ではないことを確認します。
        /// </summary>
        /// <inheritdoc cref="CheckEmpty(System.Collections.Generic.List{string})"/>
        public static void CheckEmpty( List<string> target, string itemName, object tag )
        {
            // The list must not be null. Each element goes through CheckEmpty, so a null element
            // raises the null exception and a blank one raises the empty exception.
            foreach ( string value in target ) {
                CheckEmpty( value, itemName, tag );
            }
        }

        /// <summary>
        /// 引数が空の文字列ではないかを調べます。（エラー送出しない。戻り値で判断する。）
        /// </summary>
        /// <param name="target">確認対象の文字列あるいはnull</param>
        public static bool IsSafeEmpty( string target )
        {
            // Null counts as empty, unlike in the length checks, where null passes. Otherwise
            // TrimEnd() with no arguments removes trailing characters for which char.IsWhiteSpace
            // is true, including both the ASCII space and the full-width ideographic space. A
            // string of only such spaces trims to length 0 and is reported as empty; text with
            // leading spaces still passes.
            if ( target == null ) {
                return false;
            }

            // 半角スペース、全角スペースで構成されている文字場合はfalse
            return 0 < target.TrimEnd().Length;
        }
        #endregion Empty

        #region Number

        /// <summary>
        /// 引数が数字であることを確認します。
        /// </summary>
        /// <param name="target">確認対象の文字列あるいはnull</param>
        public static void CheckNumber( string target )
        {
            CheckNumber( target, null, null );
        }

        /// <summary>
        /// 引数が数字であることを確認します。
        /// </summary>
        /// <inheritdoc cref="CheckNumber(string)"/>
        public static void CheckNumber( string target, string itemName, object tag )
        {
            // CheckNull rejects null with its own exception before the digit test; IsSafeNumber
            // alone would report null only as false.
            CheckNull( target, itemName, tag );

            // Failure covers both non-half-width characters and non-digits, since IsSafeNumber
            // checks both.
            if ( IsSafeNumber( target ) == false ) {
                string invalidMessage = string.Format( "{0}に数字以外の文字列を設定することはできません。", itemName ?? UnknwonItem );
                invalidMessage = AppendCallerMethodName( invalidMessage );
                throw new TormetoBEStringNumberException( itemName, invalidMessage, tag );
            }
        }

        /// <summary>
        /// 引数が数字であることを確認します。
        /// </summary>
        /// <param name="target">確認対象の文字列群</param>
        public static void CheckNumber( List<string> target )
        {
            CheckNumber( target, null, null );
        }

        /// <summary>
        /// 引数が数字であることを確認します。
        /// </summary>
        /// <inheritdoc cref="CheckNumber(System.Collections.Generic.List{string})"/>
        public static void CheckNumber( List<string> target, string itemName, object tag )
        {
            // The list must be non-null. Each element is checked in order, and a null element
            // raises the null exception.
            foreach ( string value in target ) {
                CheckNumber( value, itemName, tag );
            }
        }

        /// <summary>
        /// 引数が数字であるかを調べます。（エラー送出しない。戻り値で判断する。）
        /// </summary>
        /// <param name="target">確認対象の文字列あるいはnull</param>
        public static bool IsSafeNumber( string target )
        {
            // Null is reported as not numeric.
            if ( target == null ) {
                return false;
            }

            // char.IsDigit returns true for decimal digits of any script, including full-width
            // digits, so whether those are rejected depends on this half-width test running first.
            if ( !IsSafeHarfCharacters( target ) ) {
                return false;
            }

            // Every char must be a digit, so a sign, decimal point, space or separator fails. An
            // empty string has no char for this loop to reject, so its result rests on the
            // half-width test above.
            foreach ( char ch in target ) {
                if ( char.IsDigit( ch ) == false ) {
                    return false;
                }
            }

            return true;
        }
        #endregion Number

        #region Decimal
        /// <summary>
        /// 引数が数字として解釈できることを確認します。
        /// </summary>
        /// <param name="target">確認対象の文字列あるいはnull</param>
        public static void CheckDecimal(string target)
        {
            CheckDecimal(target, null, null);
        }

        /// <summary>
        /// 引数が数字として解釈できることを確認します。
        /// </summary>
        /// <inheritdoc cref="CheckDecimal(string)"/>
        public static void CheckDecimal(string target, string itemName, object tag)
        {
            // Null is rejected with the null exception before parsing.
            CheckNull(target, itemName, tag);

            // Any string that decimal.TryParse rejects, including a value too large for decimal,
            // raises the decimal-format exception.
            if (EntityValidator.IsSafeDecimal(target) == false)
            {
                string invalidMessage = string.Format("{0}に金額の値として解釈できない文字列を設定することはできません。", itemName ?? UnknwonItem);
                invalidMessage = AppendCallerMethodName(invalidMessage);
                throw new TormetoBEStringDecimalException(itemName, invalidMessage, tag);
            }
        }

        /// <summary>
        /// 引数が数字として解釈できることを確認します。
        /// </summary>
        /// <param name="target">確認対象の文字列群</param>
        public static void CheckDecimal(List<string> target)
        {
            CheckDecimal(target, null, null);
        }

        /// <summary>
        /// 引数が数字として解釈できることを確認します。
        /// </summary>
        /// <inheritdoc cref="CheckDecimal(System.Collections.Generic.List{string})"/>
        public static void CheckDecimal(List<string> target, string itemName, object tag)
        {
            // The list must be non-null. Elements are checked in order, and the first one that
            // cannot be parsed throws.
            foreach (string value in target)
            {
                CheckDecimal(value, itemName, tag);
            }
        }

        /// <summary>
        /// 引数が数字として解釈できるかを調べます。（エラー送出しない。戻り値で判断する。）
        /// </summary>
        /// <param name="target">確認対象の文字列あるいはnull</param>
        public static bool IsSafeDecimal(string target)
        {
            // Null returns false here without parsing.
            if (target == null)
            {
                return false;
            }

            decimal result;
            // decimal.TryParse uses NumberStyles.Number and the current culture. It accepts
            // leading and trailing white space, a leading or trailing sign, group separators and
            // the culture's decimal point; for example, "-1,234.50" parses under a culture with
            // comma groups and a dot decimal point. Exponent forms such as "1E3" and currency
            // symbols are refused. The parsed value is discarded.
            if (decimal.TryParse(target, out result))
            {
                return true;
            }

            return false;
        }

        #endregion decimal

        #region Tel,zip
        /// <summary>
        /// <para>引数が数字、ハイフン、括弧であることを確認します。</para>
        /// </summary>
        /// <param name="target">確認対象の文字列あるいはnull</param>
        [Obsolete(" Report9://0000-2010-22-00870/「郵便番号」と「電話、FAX」をチェックするためのメソッドを分割しました。「郵便番号」はCheckZipメソッド、「電話、FAX」はCheckTelメソッドを使用してください。")]
        public static void CheckTelZip(string target)
        {
            // Behaves exactly like CheckTel, with the same exception type and message; the
            // attribute points callers to CheckTel or CheckZip.
            CheckTelZip(target, null, null);
        }

        /// <summary>
        /// <para>引数が数字、ハイフン、括弧であることを確認します。</para>
        /// </summary>
        /// <inheritdoc cref="CheckTelZip(string)"/>
        [Obsolete(" Report9://0000-2010-22-00870/「郵便番号」と「電話、FAX」をチェックするためのメソッドを分割しました。「郵便番号」はCheckZipメソッド、「電話、FAX」はCheckTelメソッドを使用してください。")]
        public static void CheckTelZip(string target, string itemName, object tag)
        {
            // Null raises the null exception before the format test.
            CheckNull(target, itemName, tag);

            if (EntityValidator.IsSafeTelZip(target) == false)
            {
                string invalidMessage = string.Format("{0}に数字またはハイフン、括弧以外の文字列を設定することはできません。", itemName ?? UnknwonItem);
                invalidMessage = AppendCallerMethodName(invalidMessage);
                throw new TormetoBETelFormatException(itemName, invalidMessage, tag);
            }
        }

        /// <summary>
        /// <para>引数が数字、ハイフン、括弧であるかを調べます。（エラー送出しない。戻り値で判断する。）</para>
        /// </summary>
        /// <param name="target">確認対象の文字列あるいはnull</param>
        [Obsolete(" Report9://0000-2010-22-00870/「郵便番号」と「電話、FAX」をチェックするためのメソッドを分割しました。「郵便番号」はIsSafeZipメソッド、「電話、FAX」はIsSafeTelメソッドを使用してください。")]
        public static bool IsSafeTelZip(string target)
        {
            // Null is rejected; the rest of this method applies the same acceptance rule as
            // IsSafeTel.
            if (target == null)
            {
                return false;
            }

            if (!IsSafeHarfCharacters(target))
            {
                return false;
            }

            // Each char must be a digit, a hyphen or a round parenthesis. The order and number of
            // these characters are not checked, so ")-(" passes as readily as "(03)1234-5678".
            foreach (char ch in target)
            {
                if (char.IsDigit(ch) == false
                    && ch != '-' && ch != '(' && ch != ')')
                {
                    return false;
                }
            }

            return true;
        }

        /// 電話検査特化版
        /// <summary>
        /// 引数が[数字、ハイフン、括弧]であることを確認します。
        /// </summary>
        /// <param name="target">確認対象の文字列あるいはnull</param>
        public static void CheckTel(string target)
        {
            CheckTel(target, null, null);
        }

        /// <summary>
        /// 引数が[数字、ハイフン、括弧]であることを確認します。
        /// </summary>
        /// <inheritdoc cref="CheckTel(string)"/>
        public static void CheckTel(string target, string itemName, object tag)
        {
            // CheckNull rejects null first; otherwise IsSafeTel's false for null would produce the
            // format message.
            CheckNull(target, itemName, tag);

            if (EntityValidator.IsSafeTel(target) == false)
            {
                string invalidMessage = string.Format("{0}に数字またはハイフン、括弧以外の文字列を設定することはできません。", itemName ?? UnknwonItem);
                invalidMessage = AppendCallerMethodName(invalidMessage);
                throw new TormetoBETelFormatException(itemName, invalidMessage, tag);
            }
        }

        /// <summary>
        /// 引数が[数字、ハイフン、括弧]であるかを調べます。（エラー送出しない。戻り値で判断する。）
        /// </summary>
        /// <param name="target">確認対象の文字列あるいはnull</param>
        public static bool IsSafeTel(string target)
        {
            // Null is not a valid phone value.
            if (target == null)
            {
                return false;
            }

            // The half-width test runs before the character loop because the loop's char.IsDigit
            // would accept full-width digits.
            if (!IsSafeHarfCharacters(target))
            {
                return false;
            }

            // Accepts only digits, hyphens and parentheses, with no rule on their order, count or
            // total length. For example, "03-1234-5678" and "(03)1234-5678" pass, "+81" fails on
            // the plus sign and "03 1234" fails on the space. The loop has nothing to reject in an
            // empty string.
            foreach (char ch in target)
            {
                if (char.IsDigit(ch) == false
                    && ch != '-' && ch != '(' && ch != ')')
                {
                    return false;
                }
            }

            return true;
        }

        /// 郵便番号検査特化版
        /// <summary>
        /// 引数が数字、ハイフンであることを確認します。
        /// </summary>
        /// <param name="target">確認対象の文字列あるいはnull</param>
        public static void CheckZip(string target)
        {
            CheckZip(target, null, null);
        }

        /// <summary>
        /// 引数が数字、ハイフンであることを確認します。
        /// </summary>
        /// <inheritdoc cref="CheckZip(string)"/>
        public static void CheckZip(string target, string itemName, object tag)
        {
            // Null is rejected before the format check, so it raises the null exception.
            CheckNull(target, itemName, tag);

            if (EntityValidator.IsSafeZip(target) == false)
            {
                string invalidMessage = string.Format("{0}に数字またはハイフン以外の文字列を設定することはできません。", itemName ?? UnknwonItem);
                invalidMessage = AppendCallerMethodName(invalidMessage);
                // The postal-code exception type differs from the phone one, so handlers can tell
                // which format failed.
                throw new TormetoBEZipFormatException(itemName, invalidMessage, tag);
            }
        }

        /// <summary>
        /// 引数が数字、ハイフンであるかを調べます。（エラー送出しない。戻り値で判断する。）
        /// </summary>
        /// <param name="target">確認対象の文字列あるいはnull</param>
        public static bool IsSafeZip(string target)
        {
            // Null is not a valid postal code.
            if (target == null)
            {
                return false;
            }

            // As in IsSafeTel, the half-width test runs first so the loop never sees full-width
            // digits.
            if (!IsSafeHarfCharacters(target))
            {
                return false;
            }

            // Parentheses are not allowed here, unlike in IsSafeTel, so "123-4567" passes and
            // "(123)4567" fails. The hyphen's position and the number of digits are not checked,
            // so "1234567" and "--1" also pass.
            foreach (char ch in target)
            {
                if (char.IsDigit(ch) == false
                    && ch != '-')
                {
                    return false;
                }
            }

            return true;
        }
        #endregion Tel,zip

        #region IsSafeLength
        /// <summary>
        /// 引数の文字列の長さが、指定した最小から最大までかどうかを調べます。
        /// （エラー送出しない。戻り値で判断する。）
        /// </summary>
        /// <param name="target">確認対象の文字列あるいはnull</param>
        /// <param name="minLength">確認対象の文字列の最小の長さ</param>
        /// <param name="maxLength">確認対象の文字列の最大の長さ</param>
        public static bool IsSafeLength(string target, int minLength, int maxLength)
        {
            // Returns false for null, whereas CheckLengthRange lets null through.
            if (target == null)
            {
                return false;
            }

            // Measured with Tool.GetStringLength and compared inclusively against both bounds.
            int length = Tool.GetStringLength(target);
            return (minLength <= length) && (length <= maxLength);
        }

        /// <summary>
        /// 引数の文字列の長さが、指定した最小から最大までかどうかをUnicodeの長さで
        /// 調べます。（エラー送出しない。戻り値で判断する。）
        /// </summary>
        /// <param name="target">確認対象の文字列あるいはnull</param>
        /// <param name="minLength">確認対象の文字列の最小の長さ</param>
        /// <param name="maxLength">確認対象の文字列の最大の長さ</param>
        public static bool IsSafeUnicodeLength(string target, int minLength, int maxLength)
        {
            // Null is out of range here, whereas CheckUnicodeLength accepts it.
            if (target == null)
            {
                return false;
            }

            // Compares the UTF-16 char count inclusively. With minLength 1 and maxLength 3, "ab"
            // passes and "abcd" fails.
            return  minLength <= target.Length && target.Length <= maxLength;
        }
        #endregion IsSafeLength

        #region Check更に


        /// <summary>
        /// 引数の値の大きさをチェックします。
        /// </summary>
        /// <typeparam name="T">比較する値の型</typeparam>
        /// <param name="target">比較する値</param>
        /// <param name="minValue">最小値</param>
        public static void CheckGreater<T>( T target, T minValue ) where T : struct, IComparable<T>
        {
            CheckGreater( target, minValue, null, null );
        }

        /// <summary>
        /// 引数の値の大きさをチェックします。
        /// </summary>
        /// <inheritdoc cref="CheckGreater{T}(T, T)"/>
        public static void CheckGreater<T>( T target, T minValue, string itemName, object tag ) where T : struct, IComparable<T>
        {
            // Equality passes: CompareTo returns 0 when target equals minValue, and only a
            // negative result throws. For example, with minValue 1, target 1 passes and 0 throws.
            if ( target.CompareTo( minValue ) < 0 ) {
                string invalidMessage = string.Format( "{2}に設定可能な最小値より小さいです。" + Environment.NewLine +
                                                       "最小値が'{0}'の項目に対して、値'{1}'を設定しようとしました。",
                                                       minValue, target, itemName ?? UnknwonItem );
                invalidMessage = AppendCallerMethodName( invalidMessage );
                // Only the minimum goes to the exception; the maximum slot is null because this
                // check has no upper bound.
                throw new TormetoBERangeException<T>( itemName, invalidMessage, tag, minValue, null );
            }
        }

        /// <summary>
        /// 引数の値群の大きさをチェックします。
        /// </summary>
        /// <typeparam name="T">比較する値の型</typeparam>
        /// <param name="target">比較する値群</param>
        /// <param name="minValue">最小値</param>
        public static void CheckGreater<T>( List<T> target, T minValue ) where T : struct, IComparable<T>
        {
            CheckGreater( target, minValue, null, null );
        }

        /// <summary>
        /// 引数の値群の大きさをチェックします。
        /// </summary>
        /// <inheritdoc cref="CheckGreater{T}(System.Collections.Generic.List{T},T)"/>
        public static void CheckGreater<T>( List<T> target, T minValue, string itemName, object tag ) where T : struct, IComparable<T>
        {
            // The list must be non-null. Each element is compared with minValue, and the first
            // smaller one throws.
            foreach ( T value in target ) {
                CheckGreater( value, minValue, itemName, tag );
            }
        }

        /// <summary>
        /// 引数の値の大きさをチェックします。
        /// </summary>
        /// <typeparam name="T">比較する値の型</typeparam>
        /// <param name="target">比較する値</param>
        /// <param name="maxValue">最大値</param>
        public static void CheckLessThan<T>( T target, T maxValue ) where T : struct, IComparable<T>
        {
            CheckLessThan( target, maxValue, null, null );
        }

        /// <summary>
        /// 引数の値の大きさをチェックします。
        /// </summary>
        /// <inheritdoc cref="CheckLessThan{T}(T,T)"/>
        public static void CheckLessThan<T>( T target, T maxValue, string itemName, object tag ) where T : struct, IComparable<T>
        {
            // Equality also passes here: only a positive CompareTo result, meaning target is above
            // maxValue, throws. With maxValue 100, 100 passes and 101 throws.
            if ( 0 < target.CompareTo( maxValue ) ) {
                string invalidMessage = string.Format( "{2}に設定可能な最大値より大きいです。" + Environment.NewLine +
                                                       "最大値が'{0}'の項目に対して、値'{1}'を設定しようとしました。",
                                                       maxValue, target, itemName ?? UnknwonItem );
                invalidMessage = AppendCallerMethodName( invalidMessage );
                // The minimum slot is null because only the upper bound applies.
                throw new TormetoBERangeException<T>( itemName, invalidMessage, tag, null, maxValue );
            }
        }

        /// <summary>
        /// 引数の値群の大きさをチェックします。
        /// </summary>
        /// <typeparam name="T">比較する値の型</typeparam>
        /// <param name="target">比較する値群</param>
        /// <param name="maxValue">最大値</param>
        public static void CheckLessThan<T>( List<T> target, T maxValue ) where T : struct, IComparable<T>
        {
            CheckLessThan( target, maxValue, null, null );
        }

        /// <summary>
        /// 引数の値群の大きさをチェックします。
        /// </summary>
        /// <inheritdoc cref="CheckLessThan{T}(System.Collections.Generic.List{T},T)"/>
        public static void CheckLessThan<T>( List<T> target, T maxValue, string itemName, object tag ) where T : struct, IComparable<T>
        {
            // The list must be non-null. Elements are checked in order, and the first one above
            // maxValue throws.
            foreach ( T value in target ) {
                CheckLessThan( value, maxValue, itemName, tag );
            }
        }

        /// <summary>
        /// 引数の年が有効かどうかを調べます。
        /// </summary>
        /// <param name="target">確認対象の値</param>
        public static void CheckYear( int target )
        {
            // Uses allowEmpty false, so 0 is valid only if it lies inside the IntDate year range.
            CheckYear( target, false );
        }

        /// <summary>
        /// 引数の年が有効かどうかを調べます。
        /// </summary>
        /// <param name="target">確認対象の値</param>
        /// <param name="allowEmpty">allowEmptyがtrueで0のときだけ有効とみなす</param>
        public static void CheckYear( int target, bool allowEmpty )
        {
            CheckYear( target, allowEmpty, null, null );
        }

        /// <summary>
        /// 引数の年が有効かどうかを調べます。
        /// </summary>
        /// <inheritdoc cref="CheckYear(int,bool)"/>
        public static void CheckYear( int target, bool allowEmpty, string itemName, object tag )
        {
            // The year itself, not the item name, fills the first placeholder of the message.
            if ( IsSafeYear( target, allowEmpty ) == false ) {
                string invalidMessage = string.Format( "指定した{0}年は、{1}に設定可能な年の範囲外です。", target, itemName ?? UnknwonItem );
                invalidMessage = AppendCallerMethodName( invalidMessage );
                throw new TormetoBEYearException( itemName, invalidMessage, tag );
            }
        }

        /// <summary>
        /// 引数の年が有効かどうかを調べます。（エラー送出しない。戻り値で判断する。）
        /// </summary>
        /// <param name="target">確認対象の値</param>
        public static bool IsSafeYear( int target )
        {
            // Same as passing allowEmpty false.
            return IsSafeYear( target, false );
        }

        /// <summary>
        /// 引数の年が有効かどうかを調べます。（エラー送出しない。戻り値で判断する。）
        /// </summary>
        /// <param name="target">確認対象の値</param>
        /// <param name="allowEmpty">allowEmptyがtrueで0のときだけ有効とみなす</param>
        public static bool IsSafeYear( int target, bool allowEmpty )
        {
            // 0 is the empty marker. With allowEmpty true it is accepted at once, without checking
            // the year bounds.
            if ( target == 0 ) {
                if ( allowEmpty ) {
                    return true;
                }
            }
            // Otherwise the year must lie between IntDate.MinYear and IntDate.MaxYear inclusive,
            // so the accepted range follows those two bounds.
            return IntDate.MinYear <= target && target <= IntDate.MaxYear;
        }
        #endregion Check更に

        #region 半角
        /// <summary>
        /// 引数の文字列が半角であることを確認します。
        /// </summary>
        /// <param name="target">確認対象の文字列またはnull</param>
        public static void CheckHarfCharacters( string target )
        {
            CheckHarfCharacters( target, null, null );
        }

        /// <summary>
        /// 引数の文字列が半角であることを確認します。
        /// </summary>
        /// <inheritdoc cref="CheckHarfCharacters(string)"/>
        public static void CheckHarfCharacters( string target, string itemName, object tag )
        {
            // CheckNull runs first because IsSafeHarfCharacters returns true for null; without it,
            // null would pass this check.
            CheckNull( target, itemName, tag );

            if ( IsSafeHarfCharacters( target ) == false ) {
                string invalidMessage = string.Format( "{0}に半角文字以外の文字列を設定することはできません。", itemName ?? UnknwonItem );
                invalidMessage = AppendCallerMethodName( invalidMessage );
                throw new TormetoBEStringHalfCharsException( itemName, invalidMessage, tag );
            }
        }

        /// <summary>
        /// 引数の文字列が半角であるかを調べます。サロゲートペアをはじきます。（エラー送出しない。戻り値で判断する。）
        /// </summary>
        /// <param name="target">確認対象の文字列またはnull</param>
        public static bool IsSafeHarfCharacters( string target )
        {
            // Null counts as half-width, so callers that need a value must reject null themselves,
            // as CheckHarfCharacters does.
            if ( target == null ) {
                return true;
            }

            // A string is rejected when Tool.GetStringLength gives a different number from its
            // char count, so every accepted string has the two counts equal.
            if ( Tool.GetStringLength( target ) != target.Length ) {
                return false;
            }

            string result;
            // A second test rejects any string for which StringTool.ExistsSupplementaryPlane
            // returns true; the out value is not used.
            if ( StringTool.ExistsSupplementaryPlane( target, out result ) ) {
                return false;
            }
            return true;
        }
        #endregion 半角

        #region IsSafeRegex
        /// <summary>
        /// 正規表現と一致するか調べます。
        /// </summary>
        /// <param name="target">確認対象の文字列またはnull</param>
        /// <param name="matchValue">チェックする正規表現</param>
        public static void CheckStringByRegex( string target, string matchValue )
        {
            CheckStringByRegex( target, matchValue, null, null );
        }

        /// <summary>
        /// 正規表現と一致するか調べます。
        /// </summary>
        /// <inheritdoc cref="CheckStringByRegex(string, string)"/>
        public static void CheckStringByRegex( string target, string matchValue, string itemName, object tag )
        {
            // CheckNull must run first, because IsSafeStringByRegex passes target straight to
            // Regex.Match, which throws ArgumentNullException for null.
            CheckNull( target, itemName, tag );
            if ( IsSafeStringByRegex( target, matchValue ) == false ) {
                string invalidMessage = string.Format( "{0}に設定した文字列は指定された正規表現と一致しません。", itemName ?? UnknwonItem );
                invalidMessage = AppendCallerMethodName( invalidMessage );
                // The pattern goes with the exception so a handler can see which expression was
                // required.
                throw new TormetoBEStringRegexException( itemName, invalidMessage, tag, matchValue );
            }
        }

        /// <summary>
        /// 正規表現と一致するか調べます。
        /// </summary>
        /// <param name="target">確認対象の文字列またはnull</param>
        /// <param name="matchValue">チェックする正規表現</param>
        public static bool IsSafeStringByRegex( string target, string matchValue )
        {
            // A null or empty pattern makes every target fail; it does not match everything.
            if ( string.IsNullOrEmpty( matchValue ) ) {
                return false;
            }

            // A new Regex is built on each call. A malformed pattern throws ArgumentException here
            // instead of returning false, and default options apply, so matching is
            // case-sensitive.
            Regex regex = new Regex( matchValue );
            // Match succeeds if the pattern is found anywhere in target, not only across the whole
            // string, so MatchHarfNumber succeeds on "a1" because of its single digit. For a
            // whole-string test, anchor the pattern with ^ and $, as in ^[0-9]+$. target must not
            // be null.
            return regex.Match( target ).Success;
        }
        #endregion IsSafeRegex

        #region Date
        /// <summary>
        /// 未設定の日付ではないかを調べます。
        /// </summary>
        /// <param name="target">確認対象の日付</param>
        /// <param name="allowEmpty">未設定の日付を許すならtrue</param>
        public static void CheckDateEmpty( IntDate target, bool allowEmpty )
        {
            CheckDateEmpty( target, allowEmpty, null, null );
        }

        /// <summary>
        /// 未設定の日付ではないかを調べます。
        /// </summary>
        /// <inheritdoc cref="CheckDateEmpty(IntDate, bool)"/>
        public static void CheckDateEmpty( IntDate target, bool allowEmpty, string itemName, object tag )
        {
            // Throws only for IntDate.Empty with allowEmpty false.
            if ( !IsSafeDateEmpty( target, allowEmpty ) ) {
                string invalidMessage = string.Format( "{0}の日付を未設定にすることはできません。", itemName ?? UnknwonItem );
                invalidMessage = AppendCallerMethodName( invalidMessage );
                throw new TormetoBEDateEmptyException( itemName, invalidMessage, tag );
            }
        }

        /// <summary>
        /// 未設定の日付ではないかを調べます。（エラー送出しない。戻り値で判断する。）
        /// </summary>
        /// <param name="target">確認対象の日付</param>
        /// <param name="allowEmpty">未設定の日付を許すならtrue</param>
        public static bool IsSafeDateEmpty( IntDate target, bool allowEmpty )
        {
            // Any date other than IntDate.Empty is valid; IntDate.Empty is valid only when
            // allowEmpty is true. The test uses IntDate's equality operator.
            return !(target == IntDate.Empty) || allowEmpty;
        }

        /// <summary>
        /// 日付の範囲をチェックします。
        /// </summary>
        /// <param name="target">確認対象の値</param>
        /// <param name="minDate">日付範囲の開始日</param>
        /// <param name="maxDate">日付範囲の終了日</param>
        /// <param name="allowEmpty">allowEmptyがtrueで、targetが0のときだけ有効とみなす</param>
        public static void CheckDateRange( IntDate target, IntDate minDate, IntDate maxDate, bool allowEmpty )
        {
            CheckDateRange( target, minDate, maxDate, allowEmpty, null, null );
        }

        /// <summary>
        /// 日付の範囲をチェックします。
        /// </summary>
        /// <inheritdoc cref="CheckDateRange(IntDate, IntDate, IntDate, bool)"/>
        public static void CheckDateRange( IntDate target, IntDate minDate, IntDate maxDate, bool allowEmpty, string itemName, object tag )
        {
            // IsSafeDateRange decides validity; the message then formats all three dates with the
            // pattern yyyy/MM/dd through IntDate.ToString.
            if ( !IsSafeDateRange( target, minDate, maxDate, allowEmpty ) ) {
                string invalidMessage = string.Format( "{3}に設定可能な日付の範囲外です。" + Environment.NewLine +
                                                       "日付範囲が'{0}'から'{1}'の項目に対して、値'{2}'を設定しようとしました。",
                                                       minDate.ToString( "yyyy/MM/dd" ), maxDate.ToString( "yyyy/MM/dd" ), target.ToString( "yyyy/MM/dd" ), itemName ?? UnknwonItem );
                invalidMessage = AppendCallerMethodName( invalidMessage );
                // Both bounds go to the range exception typed on IntDate.
                throw new TormetoBERangeException<IntDate>( itemName, invalidMessage, tag, minDate, maxDate );
            }
        }

        /// <summary>
        /// 日付の範囲を調べます。（エラー送出しない。戻り値で判断する。）
        /// </summary>
        /// <param name="target">確認対象の値</param>
        /// <param name="minDate">日付範囲の開始日</param>
        /// <param name="maxDate">日付範囲の終了日</param>
        /// <param name="allowEmpty">targetが0で、allowEmptyがtrueのときだけ有効とみなす</param>
        public static bool IsSafeDateRange( IntDate target, IntDate minDate, IntDate maxDate, bool allowEmpty )
        {
            // The empty date is accepted early only when allowEmpty is true. With allowEmpty
            // false, IntDate.Empty goes through the same comparisons as any other date and passes
            // only if it falls between the bounds.
            if ( allowEmpty && (target == IntDate.Empty) ) {
                return true;
            }
            else {
                // Both ends are inclusive, so a target equal to minDate or maxDate is valid. If
                // minDate is after maxDate, no date passes.
                return (minDate <= target) && (target <= maxDate);
            }
        }

        #endregion Date

        #region Enum

        #region Enum
        /// <summary>
        /// 引数の列挙型の値が正しい値かどうかを調べます。
        /// </summary>
        /// <inheritdoc cref="EntityValidator.CheckEnum(object,System.Type,string,object)" />
        /// <typeparam name="T">列挙型の型</typeparam>
        public static void CheckEnum<T>( T target )
        {
            // typeof(T) supplies the enum type, and target is boxed for the object overload.
            EntityValidator.CheckEnum( target, typeof( T ) );
        }

        /// <summary>
        /// 引数の列挙型の値が正しい値かどうかを調べます。
        /// </summary>
        /// <param name="target">確認対象の列挙型の値</param>
        /// <param name="enumType">確認対象の列挙型の型</param>
        public static void CheckEnum( object target, Type enumType )
        {
            EntityValidator.CheckEnum( target, enumType, null, null );
        }

        /// <summary>
        /// 引数の列挙型の値が正しい値かどうかを調べます。
        /// </summary>
        /// <inheritdoc cref="CheckEnum{T}(T)" />
        /// <typeparam name="T">列挙型の型</typeparam>
        public static void CheckEnum<T>( T target, string itemName, object tag )
        {
            // Same as the one-argument generic form, plus an item name and tag.
            CheckEnum( target, typeof( T ), itemName, tag );
        }

        /// <summary>
        /// 引数の列挙型の値が正しい値かどうかを調べます。
        /// </summary>
        /// <inheritdoc cref="CheckEnum(object, Type)" />
        public static void CheckEnum( object target, Type enumType, string itemName, object tag )
        {
            // A value not declared by the enum fails here, including a combination of flag
            // members; use CheckFlags for Flags enums.
            if ( IsSafeEnum( target, enumType ) == false ) {
                string invalidMessage = string.Format( "{0}に設定可能な値ではありません。", itemName ?? UnknwonItem );
                invalidMessage = AppendCallerMethodName( invalidMessage );
                throw new TormetoBEEnumException( itemName, invalidMessage, tag );
            }
        }

        /// <summary>
        /// 引数の列挙型の値が正しい値であるかどうかを調べます。（エラー送出しない。戻り値で判断する。）
        /// </summary>
        /// <param name="target">確認対象の列挙型の値</param>
        /// <param name="enumType">確認対象の列挙型の型</param>
        public static bool IsSafeEnum( object target, Type enumType )
        {
            // Enum.IsDefined is true only for a value equal to a single declared member, so for a
            // Flags enum with members 1 and 2, the combination 3 is reported invalid. A string
            // target is compared against member names. It throws ArgumentException instead of
            // returning false when target is of another enum type or of an integer type other than
            // the enum's underlying type, and ArgumentNullException for null.
            return Enum.IsDefined( enumType, target );
        }
        #endregion Enum

        #region Flags
        /// <summary>
        /// 引数のFlags型の値が正しい値かどうかを調べます。
        /// </summary>
        /// <param name="target">確認対象のFlags型の値</param>
        /// <param name="enumType">確認対象のFlags型の型</param>
        public static void CheckFlags( object target, Type enumType )
        {
            CheckFlags( target, enumType, null, null );
        }

        /// <summary>
        /// 引数のFlags型の値が正しい値かどうかを調べます。
        /// </summary>
        /// <inheritdoc cref="CheckFlags(object, Type)" />
        public static void CheckFlags( object target, Type enumType, string itemName, object tag )
        {
            if ( IsSafeFlags( target, enumType ) == false ) {
                string invalidMessage = string.Format( "{0}に設定可能な値の組み合わせではありません。", itemName ?? UnknwonItem );
                invalidMessage = AppendCallerMethodName( invalidMessage );
                throw new TormetoBEFlagsException( itemName, invalidMessage, tag );
            }
        }

        /// <summary>
        /// 引数のFlags型の値が正しい値であるかどうかを調べます。（エラー送出しない。戻り値で判断する。）
        /// </summary>
        /// <param name="target">確認対象のFlags型の値</param>
        /// <param name="enumType">確認対象のFlags型の型</param>
        public static bool IsSafeFlags( object target, Type enumType )
        {
            // Casting target to int unboxes it, so target must be a boxed int or an enum whose
            // underlying type is int; other types throw InvalidCastException, and the same holds
            // for each value of enumType. The bits of each declared value are cleared from the
            // copy, and the value is valid only when no bits remain. With members 1, 2 and 4, the
            // value 5 goes 5 to 4 to 4 to 0 and passes, while 8 keeps its bit and fails. Zero
            // always passes.
            bool result = false;

            // int型に変換
            int intTarget = (int)target;

            // Flags型の候補を取ってきて
            foreach ( int item in Enum.GetValues( enumType ) ) {
                // 候補のビットを取り除く
                intTarget &= ~item;
            }

            // 判定
            result = intTarget == 0;

            return result;
        }
        #endregion Flags
        #endregion Enum

        #region Guid

        /// <summary>
        /// GUIDの値が0でないことを確認します。
        /// </summary>
        /// <param name="target">確認対象のGUIDの値</param>
        public static void CheckGuidEmpty( Guid target )
        {
            CheckGuidEmpty( target, null, null );
        }

        /// <summary>
        /// GUIDの値が0でないことを確認します。
        /// </summary>
        /// <inheritdoc cref="CheckGuidEmpty(Guid)" />
        public static void CheckGuidEmpty( Guid target, string itemName, object tag )
        {
            if ( !IsSafeGuidEmpty( target ) ) {
                string invalidMessage = string.Format( "{0}の値を全て0に設定することはできません。", itemName ?? UnknwonItem );
                invalidMessage = AppendCallerMethodName( invalidMessage );
                throw new TormetoBEGuidEmptyException( itemName, invalidMessage, tag );
            }
        }

        /// <summary>
        /// GUIDの値が0でないことを確認します。（エラー送出しない。戻り値で判断する。）
        /// </summary>
        /// <param name="target">確認対象のGUIDの値</param>
        public static bool IsSafeGuidEmpty( Guid target )
        {
            // Guid.Empty, the all-zero value, is the only value rejected.
            if ( target != Guid.Empty ) {
                return true;
            }
            else {
                return false;
            }
        }

        #endregion GUID

        #region Collection

        /// <summary>
        /// コレクションの要素数のチェック
        /// </summary>
        /// <typeparam name="T">コレクションの型</typeparam>
        /// <param name="target">コレクションオブジェクト</param>
        /// <param name="minCount">最小数</param>
        /// <param name="maxCount">最大数</param>
        public static void CheckCollectionCount<T>( IEnumerable<T> target, int? minCount, int? maxCount )
        {
            CheckCollectionCount( target, minCount, maxCount, null, null );
        }

        /// <summary>
        /// コレクションの要素数のチェック
        /// </summary>
        /// <inheritdoc cref="CheckCollectionCount{T}(System.Collections.Generic.IEnumerable{T},int?,int?)" />
        public static void CheckCollectionCount<T>( IEnumerable<T> target, int? minCount, int? maxCount, string itemName, object tag )
        {
            // The message is built only after the count check fails. GetCollectionCount is called
            // again here to report the count, so a sequence that is not an ICollection<T> is
            // counted a second time.
            if ( !IsSafeCollectionCount( target, minCount, maxCount ) ) {
                StringBuilder invalidMessage = new StringBuilder();
                invalidMessage.AppendFormat( "{0}に追加可能な要素数を満たしていません。", itemName ?? UnknwonItem );
                invalidMessage.AppendLine();
                // The wording about bounds follows which bounds are set, matching the branches in
                // IsSafeCollectionCount. With neither bound set, that method returns true, so no
                // bound-free wording is needed.
                if ( minCount.HasValue && maxCount.HasValue ) {
                    invalidMessage.AppendFormat( "最小数が'{0}'で最大数が'{1}'の項目に対して、",
                                                 minCount.Value, maxCount.Value );
                }
                else if ( minCount.HasValue ) {
                    invalidMessage.AppendFormat( "最小数が'{0}'の項目に対して、", minCount.Value );
                }
                else if ( maxCount.HasValue ) {
                    invalidMessage.AppendFormat( "最大数が'{0}'の項目に対して、", maxCount.Value );
                }
                // For example, minCount 1, maxCount 3 and five elements give a message that names
                // 1 and 3 and then reports 5 elements.
                invalidMessage.AppendFormat( "'{0}'の要素オブジェクトを追加しようとしました。", GetCollectionCount( target ) );
                string invalidMessageStr = AppendCallerMethodName( invalidMessage.ToString() );
                // Both nullable bounds go to the exception as given.
                throw new TormetoBECollectionCountException<T>( itemName, invalidMessageStr, tag, minCount, maxCount );
            }
        }

        /// <summary>
        /// コレクションの要素数のチェック
        /// </summary>
        /// <typeparam name="T">コレクションの型</typeparam>
        /// <param name="target">コレクションオブジェクト</param>
        /// <param name="minCount">最小数</param>
        /// <param name="maxCount">最大数</param>
        public static bool IsSafeCollectionCount<T>( IEnumerable<T> target, int? minCount, int? maxCount )
        {
            // A null collection passes whatever the bounds are.
            if ( target != null ) {
                int count = GetCollectionCount( target );

                // Bounds are inclusive and each is optional. With minCount 2 and maxCount null,
                // counts of 2 and above pass; with both null, any count passes.
                if ( minCount.HasValue && maxCount.HasValue ) {
                    return (minCount.Value <= count) && (count <= maxCount.Value);
                }
                else if ( minCount.HasValue ) {
                    return minCount.Value <= count;
                }
                else if ( maxCount.HasValue ) {
                    return count <= maxCount.Value;
                }
            }
            // Reached for a null collection or when neither bound is set.
            return true;
        }

        /// <summary>
        /// コレクションの要素数を取得
        /// </summary>
        /// <remarks>
        /// ICollection{T} であればその要素数を使用し、それ以外はCount()で取得します。
        /// </remarks>
        /// <typeparam name="T">コレクションの型</typeparam>
        /// <param name="target">コレクションオブジェクト</param>
        private static int GetCollectionCount<T>( IEnumerable<T> target )
        {
            // Uses ICollection<T>.Count when it is available, so lists and arrays are not
            // enumerated; other sequences are enumerated in full by Count(), which runs any
            // deferred query. Callers reach here only with a non-null target, because
            // IsSafeCollectionCount returns true for null and the message path runs only after it
            // fails.
            int count = 0;
            if ( target is ICollection<T> ) {
                count = ((ICollection<T>)target).Count;
            }
            else {
                count = target.Count();
            }
            return count;
        }

        #endregion Collection

        #region CheckZeroEnd

        /// <summary>
        /// 値を指定した小数点以下（または整数部）で切り捨てたときに値が変わる（＝サフィックスが0とは限らない終わり方をしている）場合は例外となります。
        /// （例）digits = 2 （小数点以下2位以降が0以外はエラー）
        ///   1234.56 は OK
        ///   1234.501 はエラー
        ///   1234.55001　はエラー
        ///   （例）digits = -3　（下位3桁までが0以外は例外）
        ///       1234000 はOK
        ///       4321 はエラー
        ///       500100 はエラー
        /// </summary>
        /// <inheritdoc cref="CheckZeroEnd(decimal,int,string,object)"/>
        public static void CheckZeroEnd(decimal target, int digits)
        {
            CheckZeroEnd(target, digits, null, null);
        }

        /// <summary>
        /// 値を指定した小数点以下（または整数部）で切り捨てたときに値が変わる（＝サフィックスが0とは限らない終わり方をしている）場合は例外となります。
        /// （例）digits = 2 （小数点以下2位以降が0以外はエラー）
        ///   1234.56 は OK
        ///   1234.501 はエラー
        ///   1234.55001　はエラー
        ///   （例）digits = -3　（下位3桁までが0以外は例外）
        ///       1234000 はOK
        ///       4321 はエラー
        ///       500100 はエラー
        /// </summary>
        /// <param name="target">確認対象の値</param>
        /// <param name="digits">確認する位置 2は小数点以下2桁、-2は整数部下2桁</param>
        /// <param name="itemName">確認対象のパラメータ名</param>
        /// <param name="tag">TormetoBEExceptionのタグ</param>
        public static void CheckZeroEnd(decimal target, int digits, string itemName, object tag)
        {
            if (!IsSafeZeroEnd(target, digits))
            {
                string digitsText;
                // The message names the first position that must be zero. For digits 2 it says the
                // third decimal place onward, for digits 0 the first decimal place, and for digits
                // -3 the lowest three integer digits.
                if (0 <= digits)
                {
                    digitsText = string.Format("小数{0}桁", (digits + 1));
                }
                else
                {
                    digitsText = string.Format("整数{0}桁", Math.Abs(digits));
                }

                string invalidMessage = string.Format("{0}の{1}以降を0以外の値にすることはできません。", itemName ?? UnknwonItem, digitsText);
                invalidMessage = AppendCallerMethodName(invalidMessage);
                // digits goes with the exception so a handler can tell which position was checked.
                throw new TormetoBEDecimalZeroEndException(itemName, invalidMessage, tag, digits);
            }
        }

        /// <summary>
        /// 値を指定した小数点以下（または整数部）で切り捨てたときに値が変わるかどうかを調べます。
        /// （例）digits = 2
        ///   1234.56 は OK
        ///   1234.501 はエラー
        ///   1234.55001　はエラー
        ///   （例）digits = -3　（下位3桁）
        ///       1234000 はOK
        ///       4321 はエラー
        ///       500100 はエラー
        /// </summary>
        /// <param name="target">確認対象の値</param>
        /// <param name="digits">確認する位置 2は小数点以下2桁、-2は整数部下2桁</param>
        public static bool IsSafeZeroEnd(decimal target, int digits)
        {
            // Passes when Tool.RoundDown at the given digits leaves the value unchanged. decimal
            // equality ignores trailing zeros, so a target of 1234.50 compares equal to a rounded
            // 1234.5.
            return Tool.RoundDown(target, digits) == target;
        }

        #endregion CheckZeroEnd

        #region エンティティ

        /// <summary>
        /// リスト内のエンティティがすべて検証OKであることを確認します。
        /// </summary>
        /// <typeparam name="T">確認対象のエンティティの型</typeparam>
        /// <param name="entities">確認対象のリスト</param>
        /// <param name="invalidIndex">検証NGとなった要素のインデックス</param>
        /// <param name="invalidMessage">検証NGとなった理由</param>
        /// <returns>検証結果</returns>
        public static bool IsSafeEntityCollection<T>( List<T> entities, out int invalidIndex, out string invalidMessage )
            where T : IBusinessEntityBase
        {
            // Both out values are set before anything else so every return path leaves them
            // assigned; -1 and null are what a null list reports.
            invalidIndex = -1;
            invalidMessage = null;

            // A null list counts as valid and leaves invalidIndex at -1.
            if ( entities == null ) {
                return true;
            }

            // 要素を１つずつ検証します。
            for ( invalidIndex = 0; invalidIndex < entities.Count; invalidIndex++ ) {
                // invalidIndex is also the loop counter, so on failure it already holds the
                // failing element's position. After a fully valid list it equals entities.Count,
                // for example 0 for an empty list and 3 for three valid entities, not -1.
                T element = entities[invalidIndex];

                //要素がnullです。
                if ( element == null ) {
                    // A null element stops the scan at its index with a fixed message, and
                    // Validate is not called on it. For a value type T, the null comparison is
                    // always false.
                    invalidMessage = "要素が null です。";
                    return false;
                }

                //要素が不正です。
                if ( element.Validate() == false ) {
                    // メッセージを抜き出します。
                    invalidMessage = element.GetInvalidMessage();
                    // The message comes from the element right after its failed Validate call;
                    // later elements are not validated.
                    return false;
                }
            }

            // Every element was non-null and passed Validate.
            return true;
        }
        #endregion エンティティ

        #region マイナンバー

        /// <summary>
        /// 法人番号としての書式になっているかとチェックデジットが矛盾していないことを確認します。
        /// </summary>
        /// <param name="target">確認対象の法人番号</param>
        public static void CheckCorporateMyNumber( string target, bool allowEmpty )
        {
            CheckCorporateMyNumber( target, allowEmpty, null, null );
        }

        /// <summary>
        /// 法人番号としての書式になっているかとチェックデジットが矛盾していないことを確認します。
        /// </summary>
        /// <param name="target">確認対象の法人番号</param>
        public static void CheckCorporateMyNumber( string target, bool allowEmpty, string itemName, object tag )
        {
            // Null is rejected even when allowEmpty is true; allowEmpty only admits the empty
            // string.
            CheckNull( target, itemName, tag );

            // An empty value is accepted when allowEmpty is true, before any format test.
            if ( allowEmpty && (Tool.GetStringLength( target ) == 0) ) {
                return;
            }

            // The order matters: exact length 13, then digits only, then the check digit, so
            // Tool.CheckCorporateMyNumber sees only a 13-character numeric string. Passing false
            // for allowEmpty makes an empty string fail the length test when the branch above did
            // not return. Each earlier step throws its own specific exception.
            CheckEqualLength( target, 13, false, itemName, tag );
            CheckNumber( target, itemName, tag );

            // A check-digit mismatch raises the base TormetoBEException instead of a more specific
            // type.
            if ( !Tool.CheckCorporateMyNumber( target ) ) {
                string invalidMessage = string.Format( "{0}の検査用数字が正しく設定されていません。", itemName ?? UnknwonItem );
                throw new TormetoBEException( itemName, invalidMessage, tag );
            }
        }

        /// <summary>
        /// 個人番号としての書式になっているかとチェックデジットが矛盾していないことを確認します。
        /// </summary>
        /// <param name="target">確認対象の個人番号</param>
        public static void CheckPersonMyNumber( string target, bool allowEmpty )
        {
            CheckPersonMyNumber( target, allowEmpty, null, null );
        }

        /// <summary>
        /// 個人番号としての書式になっているかとチェックデジットが矛盾していないことを確認します。
        /// </summary>
        /// <param name="target">確認対象の個人番号</param>
        public static void CheckPersonMyNumber( string target, bool allowEmpty, string itemName, object tag )
        {
            // As with the corporate number, null fails even when allowEmpty is true.
            CheckNull( target, itemName, tag );

            if ( allowEmpty && (Tool.GetStringLength( target ) == 0) ) {
                // 空を許してかつ未入力 → チェックOK
                return;
            }

            // Same steps as CheckCorporateMyNumber with a fixed length of 12. Length and digit
            // failures throw the length and number exceptions; only a check-digit failure throws
            // the base TormetoBEException.
            CheckEqualLength( target, 12, false, itemName, tag );
            CheckNumber( target, itemName, tag );

            // Tool.CheckPersonMyNumber gets a string that has already passed the length-12 test
            // and the digits-only test.
            if ( !Tool.CheckPersonMyNumber( target ) ) {
                string invalidMessage = string.Format( "{0}の検査用数字が正しく設定されていません。", itemName ?? UnknwonItem );
                throw new TormetoBEException( itemName, invalidMessage, tag );
            }
        }
        #endregion
        #endregion static public

        /// <summary>
        /// テキストボックスの安全な文字列チェックのオプション
        /// </summary>
        [Flags]
        public enum TextBoxSafeStringOption
        {
            /// <summary>none</summary>
            None = 0,
            /// <summary>CR LF を許容する文字列と扱う</summary>
            Multiline = 1,
            /// <summary>タブ文字を許容する文字列と扱う</summary>
            AcceptTab = 2,
        }
    }
}
