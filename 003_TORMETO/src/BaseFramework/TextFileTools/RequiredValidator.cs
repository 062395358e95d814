/*
 * Fails a field whose text is null or empty after the base checks and TrimSpace, recording the
 * Required error code with the item name from the schema.
 */
namespace TORMETO.BaseFramework.TextFileTools
{
    /// <summary>
    /// 必須項目を検証するValidatorクラス
    /// </summary>
    public class RequiredValidator : TextItemValidator
    {
        /// <summary>
        /// 必須項目に値が無い場合、エラー情報に使用する文言
        /// </summary>
        private const string StringErrorRequired = "'{0}'は必須項目ですが値が指定されていません。";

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

            // Whether a value of only spaces counts as empty depends on what TrimSpace removes for
            // this schema.
            if (string.IsNullOrEmpty(text))
            {
                SetError(TextErrorCodeItem.Required, string.Format(StringErrorRequired, schema.ItemName));
                return false;
            }
            return true;
        }
    }
}
