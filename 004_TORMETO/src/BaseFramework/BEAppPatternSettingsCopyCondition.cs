/*
 * Describes which pattern settings to copy, as a list of type strings plus copy options, on top of
 * the base copy condition. Validate first runs the base class validation and then checks
 * TargetTypes through ValidateTargetTypes. It writes the combined messages from both steps to
 * InvalidMessage.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Diagnostics.CodeAnalysis;

namespace TORMETO.BaseFramework {
    /// <summary>
    /// パターン設定クラス(コピー元)のコピー条件クラス
    /// </summary>
    [Serializable]
    public class BEAppPatternSettingsCopyCondition : BEAppBaseCopyCondition {

        /// <summary>
        /// TargetTypes項目の名称
        /// </summary>
        public const string TargetTypesCaption = "コピー対象となるパターン設定一覧";

        /// <summary>
        /// コピー対象のパターン設定一覧属性
        /// </summary>
        [ToStringParameter]
        public List<string> TargetTypes {
            get;
            set;
        }

        /// <summary>
        /// コピー対象のパターン設定一覧属性を検証します
        /// </summary>
        /// <param name="value">コピー対象のパターン設定一覧属性の値</param>
        /// <param name="throwOnError">エラー時に例外をスローするかどうか</param>
        /// <param name="tag">検証エラー時にPcaBEExceptionのTagにセットする値</param>
        /// <returns>エラーがない場合はtrue、エラーがある場合はfalse</returns>
        public static bool ValidateTargetTypes(List<string> value, bool throwOnError, object tag) {
            // A null list is handed to CheckNull first. CheckCollectionCount then receives 1 and
            // null as its count arguments, so the list's element count is checked against them.
            return BusinessEntityBase.ValidateItemHelper(throwOnError, () => {
                string caption = TargetTypesCaption;
                // 値NULLチェック
                EntityValidator.CheckNull(value, caption, tag);
                // リスト数チェック
                EntityValidator.CheckCollectionCount(value, 1, null, caption, tag);
            });
        }

        /// <summary>
        /// コピーオプション属性
        /// </summary>
        [ToStringParameter]
        public PatternSettingsCopyOptions CopyOptions {
            get;
            set;
        }

        public BEAppPatternSettingsCopyCondition() {
            // The list starts empty rather than null, so callers can add type strings directly;
            // Validate still applies the count check to it.
            this.TargetTypes = new List<string>();
        }

        /// <summary>
        /// 全属性に対してバリデーションを実施し、結果を返します。
        /// </summary>
        /// <returns>エラーがない場合はTrue、エラー項目があった場合はFalse</returns>
        public override bool Validate() {
            StringBuilder errorMessage = new StringBuilder();

            // The base result is checked first, and its message, read through GetInvalidMessage,
            // stays at the front of the combined text.
            if (!base.Validate()) {
                errorMessage.Append(this.GetInvalidMessage());
            }

            // コピー対象のパターン設定一覧属性に対する入力チェック
            try {
                ValidateTargetTypes(TargetTypes, true, this);
            } catch (TormetoBEException bex) {
                errorMessage.AppendLine(bex.Message);
            }

            // Non-empty text means the base check, the list check or both failed; each can
            // contribute lines to InvalidMessage.
            if (0 < errorMessage.Length) {
                this.InvalidMessage = errorMessage.ToString();
                return false;
            } else {
                return true;
            }
        }
    }
}
