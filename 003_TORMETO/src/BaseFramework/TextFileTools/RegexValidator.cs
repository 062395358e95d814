/*
 * Checks a trimmed field against a regular expression held in Pattern, after the base checks, and
 * records the Regex error code with the item name on a mismatch. The Regex object is built only
 * when Pattern is assigned, so Pattern must be set, through the property or the constructor,
 * before Validate is called.
 */
using System.Text.RegularExpressions;


namespace TORMETO.BaseFramework.TextFileTools
{
    /// <summary>
    /// 文字列項目の書式を正規表現で制限するValidatorクラス
    /// </summary>
    public class RegexValidator : TextItemValidator
    {
        /// <summary>
        /// Regex
        /// </summary>
        private Regex m_Regex;

        /// <summary>
        /// 指定された項目のスキーマ情報と値について、検証を行います。
        /// </summary>
        /// <param name="schema">項目情報スキーマ。</param>
        /// <param name="text">検証する文字列。</param>
        /// <returns>検証に成功した場合はtrue、成功しなかった場合はfalse。</returns>
        public override bool Validate(TextItemSchema schema, string text)
        {
            if (!base.Validate(schema, text)) return false;

            text = TrimSpace(schema, text);

            // Regex.IsMatch succeeds when a match is found anywhere in the text, so a pattern must
            // use ^ and $ to cover the whole value.
            if (!Regex.IsMatch(text))
            {
                SetError(TextErrorCodeItem.Regex, string.Format(StringErrorRegex, schema.ItemName));
                return false;
            }
            return true;
        }

        /// <summary>
        /// 書式にあわなかった場合のエラーメッセージを表す文字列を保持します。
        /// </summary>
        private const string StringErrorRegex = "'{0}'項目の書式が正しくありません。";

        /// <summary>
        /// 検査する書式を表す正規表現式を取得または設定します。
        /// </summary>
        public string Pattern
        {
            get { return m_Pattern; }
            set
            {
                // Null or empty patterns throw before either field changes, leaving the earlier
                // pattern in effect.
                if (string.IsNullOrEmpty(value))
                {
                    throw new TormetoArgumentException();
                }
                m_Pattern = value;
                // The pattern text and the Regex object are replaced together so the two stay in
                // step.
                m_Regex = new Regex(value);
            }
        }
        /// <summary>
        /// パターン
        /// </summary>
        private string m_Pattern = string.Empty;

        /// <summary>
        /// RegexValidatorクラスの新しいインスタンスを初期化します。
        /// </summary>
        public RegexValidator() { }

        /// <summary>
        /// 正規表現を指定して、RegexValidatorクラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="pattern">検査する書式を表す正規表現式。</param>
        public RegexValidator(string pattern)
        {
            Pattern = pattern;
        }

        /// <summary>
        /// Regexオブジェクトを取得します。
        /// </summary>
        protected Regex Regex
        {
            get { return m_Regex; }
        }
    }
}
