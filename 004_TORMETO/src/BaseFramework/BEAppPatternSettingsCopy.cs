/*
 * Holds one pattern setting type and its display name as a serializable entity and validates both.
 * Each static ValidateX method runs null, empty and maximum-length checks for one field through
 * BusinessEntityBase.ValidateItemHelper. Validate calls both with throwOnError true and gathers
 * the message of each TormetoBEException into one text. It stores that text in m_InvalidMessage,
 * so GetInvalidMessage only has something to return after Validate has run and found an error.
 */
using System;
using System.Text;
using System.Diagnostics.CodeAnalysis;

namespace TORMETO.BaseFramework {
    /// <summary>
    /// パターン設定クラスのコピークラスです
    /// </summary>
    [Serializable]
    public class BEAppPatternSettingsCopy: BusinessEntityBase, IBusinessEntityBase {

        /// <summary>
        /// PatternType項目の名称
        /// </summary>
        public const string PatternTypeCaption = "パターン設定の種類";

        /// <summary>
        /// パターン設定の種類属性の最大バイト数
        /// </summary>
        public const int PatternTypeLength = 20;

        /// <summary>
        /// パターン設定の種類属性
        /// </summary>
        [ToStringParameter]
        public string PatternType {
            get;
            set;
        }

        /// <summary>
        /// パターン設定の種類属性を検証します
        /// </summary>
        /// <param name="value">パターン設定の種類属性の値</param>
        /// <param name="throwOnError">エラー時に例外をスローするかどうか</param>
        /// <param name="tag">検証エラー時にPcaBEExceptionのTagにセットする値</param>
        /// <returns>エラーがない場合はtrue、エラーがある場合はfalse</returns>
        public static bool ValidatePatternType(string value, bool throwOnError, object tag) {
            // The checks run in order inside one delegate, so if CheckNull throws on a null value
            // the empty and length checks are not reached. The caption constant is what names the
            // field in any resulting message.
            return BusinessEntityBase.ValidateItemHelper(throwOnError, () => {
                // Null検証(必須検証)
                string caption = PatternTypeCaption;
                EntityValidator.CheckNull(value, caption, tag);

                // 空文字検証(必須検証)
                EntityValidator.CheckEmpty(value, caption, tag);
                
                // 文字列最大バイト数検証
                EntityValidator.CheckLength(value, PatternTypeLength, caption, tag);
            });
        }

        /// <summary>
        /// PatternTypeName項目の名称
        /// </summary>
        public const string PatternTypeNameCaption = "パターン設定の種類名";

        /// <summary>
        /// パターン設定の種類名属性の最大バイト数
        /// </summary>
        public const int PatternTypeNameLength = 64;

        /// <summary>
        /// パターン設定の種類名属性
        /// </summary>
        [ToStringParameter]
        public string PatternTypeName {
            get;
            set;
        }

        /// <summary>
        /// パターン設定の種類名属性を検証します
        /// </summary>
        /// <param name="value">パターン設定の種類名属性の値</param>
        /// <param name="throwOnError">エラー時に例外をスローするかどうか</param>
        /// <param name="tag">検証エラー時にPcaBEExceptionのTagにセットする値</param>
        /// <returns>エラーがない場合はtrue、エラーがある場合はfalse</returns>
        public static bool ValidatePatternTypeName(string value, bool throwOnError, object tag) {
            // Same sequence as ValidatePatternType, but the length limit passed to CheckLength is
            // PatternTypeNameLength (64) instead of PatternTypeLength (20).
            return BusinessEntityBase.ValidateItemHelper(throwOnError, () => {
                // Null検証(必須検証)
                string caption = PatternTypeNameCaption;
                EntityValidator.CheckNull(value, caption, tag);

                // 空文字検証(必須検証)
                EntityValidator.CheckEmpty(value, caption, tag);
                
                // 文字列最大バイト数検証
                EntityValidator.CheckLength(value, PatternTypeNameLength, caption, tag);
            });
        }

        /// <summary>
        /// 全属性に対してバリデーションを実施し、結果を返します。
        /// </summary>
        /// <returns>エラーがない場合はTrue、エラー項目があった場合はFalse</returns>
        public bool Validate() {
            // Each field below gets its own try block, so a failure in PatternType does not stop
            // PatternTypeName from being checked, and both messages can be reported together, one
            // per line.
            StringBuilder errorMessage = new StringBuilder();
            // Reset first so text from an earlier failed run does not survive into a run that
            // passes.
            m_InvalidMessage = string.Empty;

            // パターン設定の種類に対する入力チェック
            try {
                // The entity itself is passed as the tag, to be attached to any validation
                // exception raised for this field.
                ValidatePatternType(this.PatternType, true, this);
            } catch (TormetoBEException bex) {
                errorMessage.AppendLine(bex.Message);
            }
            
            // パターン設定の種類名に対する入力チェック
            try {
                ValidatePatternTypeName(this.PatternTypeName, true, this);
            } catch (TormetoBEException bex) {
                errorMessage.AppendLine(bex.Message);
            }

            // Any appended text means at least one field failed. For example, a null PatternType
            // with a valid name leaves one line, which becomes m_InvalidMessage, and the method
            // returns false.
            if (0 < errorMessage.Length) {
                this.m_InvalidMessage = errorMessage.ToString();
                return false;
            } else {
                return true;
            }
        }
        
        /// <summary>
        /// バリデーションエラーメッセージを返します。
        /// </summary>
        public string GetInvalidMessage() {
            return this.m_InvalidMessage;
        }

        /// <summary>
        /// Shared state between Validate, which writes it, and GetInvalidMessage, which only reads
        /// it; empty until a run finds an error.
        /// </summary>
        private string m_InvalidMessage = string.Empty;
    }
}
