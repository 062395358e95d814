/*
 * Holds an application's activation record: vendor id and name, a memo, availability and
 * expiration dates and an update time, keyed by an application id. Each static ValidateX method
 * captures its field caption and runs null, empty and length checks through
 * BusinessEntityBase.ValidateItemHelper. Validate applies only the vendor id and vendor name
 * checks and collects each TormetoBEException message into m_InvalidMessage. AppId and Memo have
 * validators that Validate does not call, and the dates are not checked.
 */
using System;
using System.Text;
using System.Diagnostics.CodeAnalysis;


namespace TORMETO.BaseFramework {
    /// <summary>
    /// Library移行用のクラスです。
    /// </summary>
    [Serializable]
    [SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]
    public class BECommonApiActivation : BusinessEntityBase, IBusinessEntityBase {
        /// <summary>
        /// AppId項目の名称
        /// </summary>
        public const string AppIdCaption = "アプリケーション識別ID";

        /// <summary>
        /// アプリケーション識別IDを参照・設定します
        /// </summary>
        [ToStringParameter]
        public string AppId { get; set; }

        /// <summary>
        /// アプリケーション識別IDを検証をします
        /// </summary>
        /// <param name="value">アプリケーション識別ID</param>
        /// <param name="throwOnError">エラー時に例外をスローするかどうか</param>
        /// <param name="tag">検証エラー時にPcaBEExceptionのTagにセットする値</param>
        /// <returns>エラーがない場合はtrue、エラーがある場合はfalse</returns>
        public static bool ValidateAppId(string value, bool throwOnError, object tag) {
            // The caption is read outside the delegate and captured by it; it names the field in
            // any message raised.
            string caption = AppIdCaption;
            // The length limit here is the literal 10 rather than a named constant: a 10-byte id
            // passes the length check and an 11-byte one fails it.
            return BusinessEntityBase.ValidateItemHelper(throwOnError, () => {
                // Null検証(必須検証)
                EntityValidator.CheckNull(value, caption, tag);
                // 空文字検証
                EntityValidator.CheckEmpty(value, caption, tag);
                // 文字列最大バイト数検証
                // NOTE:本クラスではAppIdの制限桁数を10とする
                EntityValidator.CheckLength(value, 10, caption, tag);
                });
        }

        /// <summary>
        /// VendorId項目の名称
        /// </summary>
        public const string VendorIdCaption = "ベンダーID";

        /// <summary>
        /// ベンダーIDの最大バイト数
        /// </summary>
        public const int VendorIdLength = 20;

        /// <summary>
        /// ベンダーIDを参照・設定します
        /// </summary>
        [ToStringParameter]
        public string VendorId { get; set; }

        /// <summary>
        /// ベンダーIDを検証をします
        /// </summary>
        /// <param name="value">ベンダーID</param>
        /// <param name="throwOnError">エラー時に例外をスローするかどうか</param>
        /// <param name="tag">検証エラー時にPcaBEExceptionのTagにセットする値</param>
        /// <returns>エラーがない場合はtrue、エラーがある場合はfalse</returns>
        public static bool ValidateVendorId(string value, bool throwOnError, object tag) {
            string caption = VendorIdCaption;
            // Same null, empty and length sequence as ValidateAppId, with VendorIdLength (20) as
            // the limit.
            return BusinessEntityBase.ValidateItemHelper(throwOnError, () => {
                // Null検証(必須検証)
                EntityValidator.CheckNull(value, caption, tag);
                // 空文字検証(必須検証)
                EntityValidator.CheckEmpty(value, caption, tag);
                // 文字列最大バイト数検証
                EntityValidator.CheckLength(value, VendorIdLength, caption, tag);
                });
        }

        /// <summary>
        /// VendorName項目の名称
        /// </summary>
        public const string VendorNameCaption = "ベンダー名";

        /// <summary>
        /// ベンダー名の最大バイト数
        /// </summary>
        public const int VendorNameLength = 128;

        /// <summary>
        /// VendorNameを参照・設定します
        /// </summary>
        [ToStringParameter]
        public string VendorName { get; set; }

        /// <summary>
        /// ベンダー名を検証をします
        /// </summary>
        /// <param name="value">ベンダー名</param>
        /// <param name="throwOnError">エラー時に例外をスローするかどうか</param>
        /// <param name="tag">検証エラー時にPcaBEExceptionのTagにセットする値</param>
        /// <returns>エラーがない場合はtrue、エラーがある場合はfalse</returns>
        public static bool ValidateVendorName(string value, bool throwOnError, object tag) {
            string caption = VendorNameCaption;
            // The limit is VendorNameLength (128). If CheckNull throws on null, the empty and
            // length checks are not reached.
            return BusinessEntityBase.ValidateItemHelper(throwOnError, () => {
                // Null検証(必須検証)
                EntityValidator.CheckNull(value, caption, tag);
                // 空文字検証(必須検証)
                EntityValidator.CheckEmpty(value, caption, tag);
                // 文字列最大バイト数検証
                EntityValidator.CheckLength(value, VendorNameLength, caption, tag);
                });
        }

        /// <summary>
        /// Memo項目の名称
        /// </summary>
        public const string MemoCaption = "メモ";

        /// <summary>
        /// メモの最大バイト数
        /// </summary>
        public const int MemoLength = 4000;

        /// <summary>
        /// メモを参照・設定します
        /// </summary>
        [ToStringParameter]
        public string Memo { get; set; }

        /// <summary>
        /// メモを検証をします
        /// </summary>
        /// <param name="value">メモ</param>
        /// <param name="throwOnError">エラー時に例外をスローするかどうか</param>
        /// <param name="tag">検証エラー時にPcaBEExceptionのTagにセットする値</param>
        /// <returns>エラーがない場合はtrue、エラーがある場合はfalse</returns>
        public static bool ValidateMemo(string value, bool throwOnError, object tag) {
            string caption = MemoCaption;
            // Unlike the other fields, Memo skips CheckEmpty, so an empty memo is allowed while
            // null is still rejected; length is capped at MemoLength (4000).
            return BusinessEntityBase.ValidateItemHelper(throwOnError, () => {
                // Null検証(必須検証)
                EntityValidator.CheckNull(value, caption, tag);
                // 文字列最大バイト数検証
                EntityValidator.CheckLength(value, MemoLength, caption, tag);
            });
        }

        /// <summary>
        /// AvailableDate項目の名称
        /// </summary>
        public const string AvailableDateCaption = "発行日（利用開始日）";

        /// <summary>
        /// 発行日（利用開始日）を参照・設定します
        /// </summary>
        public IntDate AvailableDate { get; set; }

        /// <summary>
        /// ExpirationDate項目の名称
        /// </summary>
        public const string ExpirationDateCaption = "失効日（利用終了日）";

        /// <summary>
        /// 失効日（利用終了日）を参照・設定します
        /// </summary>
        public IntDate ExpirationDate { get; set; }

        /// <summary>
        /// UpdateTime項目の名称
        /// </summary>
        public const string UpdateTimeCaption = "更新日付時間";

        /// <summary>
        /// 更新日付時間を参照・設定します
        /// </summary>
        public DateTime UpdateTime { get; set; }

        /// <summary>
        /// 全属性に対してバリデーションを実施し、結果を返します。
        /// </summary>
        /// <returns>エラーがない場合はTrue、エラー項目があった場合はFalse</returns>
        public bool Validate() {
            // Each validator runs in its own try block, so a bad VendorId does not hide a bad
            // VendorName; both messages end up on separate lines.
            StringBuilder errorMessage = new StringBuilder();

            // Reset before checking so GetInvalidMessage reflects only this run.
            this.m_InvalidMessage = string.Empty;

            try {
                // null is passed as the tag, so no entity is set on the exception's Tag, unlike
                // BEAppPatternSettingsCopy, which passes itself.
                ValidateVendorId(VendorId, true, null);
            } catch (TormetoBEException bex) {
                errorMessage.AppendLine(bex.Message);
            }

            try {
                ValidateVendorName(VendorName, true, null);
            } catch (TormetoBEException bex) {
                errorMessage.AppendLine(bex.Message);
            }

            // 独自のバリデーション
            // Library移行用テーブルのデータが正常であると仮定して
            // ここでは何もしない

            if (0 < errorMessage.Length) {
                // Example: an empty VendorId with a valid VendorName passes CheckNull, fails
                // CheckEmpty, and leaves one line here with a false result.
                this.m_InvalidMessage = errorMessage.ToString();
                return false;
            } else {
                return true;
            }
        }

        /// <summary>
        /// Written only by Validate; GetInvalidMessage returns it as is, empty after a passing run.
        /// </summary>
        private string m_InvalidMessage = string.Empty;

        /// <summary>
        /// バリデーションエラーメッセージを返します。
        /// </summary>
        public string GetInvalidMessage() {
            return this.m_InvalidMessage;
        }
    }
}
