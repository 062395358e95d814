/*
 * Holds one user's settings for one application (user ID, application ID, level, account use,
 * role, one-time-password use and update time) and validates them. Each static per-field validator
 * wraps a fixed sequence of EntityValidator checks in a lambda and hands it to ValidateItemHelper
 * together with throwOnError, so a caller can check a single value either by return value or by
 * exception. Validate runs the validators on the instance's own values in throw mode, catches each
 * TormetoBEException separately and gathers the messages. GetInvalidMessage then exposes the
 * gathered text.
 */
using System;

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// アプリケーションごとのシステムユーザー情報を表すビジネスエンティティ
    /// </summary>
    [SerializableAttribute()]
    public class BECommonAppSystemUser : BusinessEntityBase, IBusinessEntityBase
    {
        #region フィールド
        /// <summary>
        /// Written only by Validate, when at least one field fails; it is String.Empty until then.
        /// </summary>
        private string m_InvalidMessage = String.Empty;
        #endregion

        #region 定数
        /// <summary>ユーザーIDプロパティキャプション</summary>
        public const string UserIdCaption = "ユーザーID";
        /// <summary>アプリケーション識別IDプロパティキャプション</summary>
        public const string AppIdCaption = "アプリケーション識別ID";
        /// <summary>ユーザーレベルプロパティキャプション</summary>
        public const string AppUserLevelCaption = "ユーザーレベル";
        /// <summary>アカウント利用区分プロパティキャプション</summary>
        public const string AccountUseCaption = "アカウント利用区分";
        /// <summary>ユーザーの役割プロパティキャプション</summary>
        public const string UserRoleCaption = "ユーザーの役割";
        /// <summary>ワンタイムパスワードプロパティ利用区分キャプション</summary>
        public const string OTPUseCaption = "ワンタイムパスワード利用区分";
        /// <summary>更新日付時間プロパティキャプション</summary>
        public const string UpdateTimeCaption = "更新日付時間";
        /// <summary>ユーザーIDの最大長</summary>
        public const int UserIdLength = 90;
        /// <summary>アプリケーション識別IDの最大長</summary>
        public const int AppIdLength = 10;
        #endregion

        #region プロパティ
        /// <summary>
        /// ユーザーID
        /// </summary>
        public String UserId { get; set; }

        /// <summary>
        /// アプリケーション識別ID
        /// </summary>
        public String AppId { get; set; }

        /// <summary>
        /// アプリケーションに対するユーザーの権限
        /// </summary>
        public SystemUserLevel AppUserLevel { get; set; }

        /// <summary>
        /// アカウント利用区分
        /// </summary>
        public AccountUse AccountUse { get; set; }

        /// <summary>
        /// ユーザーの役割
        /// </summary>
        public SystemUserRole UserRole { get; set; }

        /// <summary>
        /// ワンタイムパスワード利用区分
        /// </summary>
        public OnetimePasswordUse OTPUse { get; set; }

        /// <summary>
        /// 更新日時
        /// </summary>
        public DateTime UpdateTime { get; set; }
        #endregion

        #region バリデーション
        /// <summary>
        /// ユーザーIDをバリデートします。
        /// </summary>
        /// <param name="userId">ユーザーID</param>
        /// <param name="throwOnError">エラー時に例外を発生するか</param>
        /// <param name="tag">例外に付加する情報</param>
        /// <returns>
        /// 引数のプロパティがバリデート結果として正しい値であれば true;そうでなければ false
        /// </returns>
        /// <exception cref="ArgumentException">テキストが空値で、<paramref name="throwOnError"/>が true の場合</exception>
        /// <exception cref="ArgumentException">テキストが空文字列で、<paramref name="throwOnError"/>が true の場合</exception>
        public static bool ValidateUserId(string userId, bool throwOnError, object tag)
        {
            // The checks run in this order inside the lambda: null first, then the 90-character
            // UserIdLength limit, then emptiness. Which failure is reported for a given input
            // depends on this order.
            return ValidateItemHelper(throwOnError, () =>
            {
                EntityValidator.CheckNull(userId, UserIdCaption, tag);
                EntityValidator.CheckLength(userId, UserIdLength, UserIdCaption, tag);
                EntityValidator.CheckEmpty(userId, UserIdCaption, tag);
            });
        }

        /// <summary>
        /// アプリケーション識別IDをバリデートします。
        /// </summary>
        /// <param name="appId">アプリケーション識別ID</param>
        /// <param name="throwOnError">エラー時に例外を発生するか</param>
        /// <param name="tag">例外に付加する情報</param>
        /// <returns>
        /// 引数のプロパティがバリデート結果として正しい値であれば true;そうでなければ false
        /// </returns>
        /// <exception cref="ArgumentException">テキストが空値で、<paramref name="throwOnError"/>が true の場合</exception>
        /// <exception cref="ArgumentException">テキストが空文字列で、<paramref name="throwOnError"/>が true の場合</exception>
        /// <exception cref="ArgumentException">テキストがルール違反で、<paramref name="throwOnError"/>が true の場合</exception>
        public static bool ValidateAppId(string appId, bool throwOnError, object tag)
        {
            // The checks follow the same sequence as ValidateUserId but use the 10-character
            // AppIdLength limit. CheckHarfCharacters is added as a fourth rule and is the source
            // of the documented rule-violation exception.
            return ValidateItemHelper(throwOnError, () =>
            {
                EntityValidator.CheckNull(appId, AppIdCaption, tag);
                EntityValidator.CheckLength(appId, AppIdLength, AppIdCaption, tag);
                EntityValidator.CheckEmpty(appId, AppIdCaption, tag);
                EntityValidator.CheckHarfCharacters(appId, AppIdCaption, tag);
            });
        }

        /// <summary>
        /// アプリケーションに対するユーザーの権限設定をバリデートします。
        /// </summary>
        /// <param name="appUserLevel">アプリケーションに対するユーザーの権限設定</param>
        /// <param name="throwOnError">エラー時に例外を発生するかを示す値</param>
        /// <param name="tag">例外に付加する情報</param>
        /// <returns>引数のプロパティがバリデート結果として正しい値であれば true;そうでなければ false</returns>
        /// <exception cref="ArgumentException">設定値がクラス内で定義された値でなく、<paramref name="throwOnError"/>が true の場合</exception>
        public static bool ValidateAppUserLevel(SystemUserLevel appUserLevel, bool throwOnError, object tag)
        {
            // CheckEnum receives both the value and typeof(SystemUserLevel), so an integer cast
            // into the enum that matches no declared member can be rejected even though the type
            // system accepts it.
            return ValidateItemHelper(throwOnError, () =>
            {
                EntityValidator.CheckEnum(appUserLevel, typeof(SystemUserLevel), AppUserLevelCaption, tag);
            });
        }

        /// <summary>
        /// アカウント利用区分をバリデートします。
        /// </summary>
        /// <param name="accountUse">アカウント利用区分</param>
        /// <param name="throwOnError">エラー時に例外を発生するか</param>
        /// <param name="tag">例外に付加する情報</param>
        /// <returns>引数のプロパティがバリデート結果として正しい値であれば true;そうでなければ false</returns>
        /// <exception cref="ArgumentException">設定値がクラス内で定義された値でなく、<paramref name="throwOnError"/>が true の場合</exception>
        public static bool ValidateAccountUse(AccountUse accountUse, bool throwOnError, object tag)
        {
            // This is the same defined-member check as ValidateAppUserLevel, applied against the
            // AccountUse enum.
            return ValidateItemHelper(throwOnError, () =>
            {
                EntityValidator.CheckEnum(accountUse, typeof(AccountUse), AccountUseCaption, tag);
            });
        }

        /// <summary>
        /// ワンタイムパスワード利用区分をバリデートします。
        /// </summary>
        /// <param name="otpUse">ワンタイムパスワード利用区分</param>
        /// <param name="throwOnError">エラー時に例外を発生するか</param>
        /// <param name="tag">例外に付加する情報</param>
        /// <returns>引数のプロパティがバリデート結果として正しい値であれば true;そうでなければ false</returns>
        /// <exception cref="ArgumentException">設定値がクラス内で定義された値でなく、<paramref name="throwOnError"/>が true の場合</exception>
        public static bool ValidateOTPUse(OnetimePasswordUse otpUse, bool throwOnError, object tag)
        {
            // This is the same defined-member check, applied against the OnetimePasswordUse enum.
            return ValidateItemHelper(throwOnError, () =>
            {
                EntityValidator.CheckEnum(otpUse, typeof(OnetimePasswordUse), OTPUseCaption, tag);
            });
        }

        /// <summary>
        /// 更新日付時間値をバリデートします。
        /// </summary>
        /// <param name="updateTime">更新日付時間</param>
        /// <param name="throwOnError">エラー時に例外を発生するか</param>
        /// <param name="tag">例外に付加する情報</param>
        /// <returns>
        /// 引数のプロパティがバリデート結果として正しい値であれば true;そうでなければ false
        /// </returns>
        /// <exception cref="ArgumentException">プロパティ値が取りえない値で、<paramref name="throwOnError"/>が true の場合</exception>
        public static bool ValidateUpdateTime(DateTime updateTime, bool throwOnError, object tag)
        {
            return ValidateItemHelper(throwOnError, () =>
            {
                EntityValidator.CheckNull(updateTime, UpdateTimeCaption, tag);
            });
        }

        /// <summary>
        /// 無効な状態の説明文を取得します。
        /// </summary>
        /// <returns>無効なプロパティの理由の説明文</returns>
        public string GetInvalidMessage()
        {
            // Returns the stored text as is; it only describes a failure after Validate has
            // returned false.
            return m_InvalidMessage;
        }

        /// <summary>
        /// プロパティ値をバリデートします。
        /// </summary>
        /// <returns>
        /// 全てのプロパティがバリデート結果として正しい値であれば true;そうでなければ false
        /// </returns>
        public bool Validate()
        {
            // Each validator runs in its own try block with throwOnError set to true, so one
            // failing field does not stop the others, and each caught message becomes one line
            // here. Example: a null UserId and a 12-character AppId give two lines and a false
            // result. Only TormetoBEException is caught; any other exception type leaves Validate.
            System.Text.StringBuilder sbuilder = new System.Text.StringBuilder();
            try
            {
                // The value being checked is also passed as the tag attached to any exception it
                // raises.
                ValidateUserId(this.UserId, true, this.UserId);
            }
            catch (TormetoBEException ex)
            {
                sbuilder.AppendLine(ex.Message);
            }

            try
            {
                ValidateAppId(this.AppId, true, this.AppId);
            }
            catch (TormetoBEException ex)
            {
                sbuilder.AppendLine(ex.Message);
            }

            try
            {
                ValidateAppUserLevel(this.AppUserLevel, true, AppUserLevel);
            }
            catch (TormetoBEException ex)
            {
                sbuilder.AppendLine(ex.Message);
            }

            try
            {
                ValidateAccountUse(this.AccountUse, true, this.AccountUse);
            }
            catch (TormetoBEException ex)
            {
                sbuilder.AppendLine(ex.Message);
            }

            try
            {
                ValidateOTPUse(OTPUse, true, OTPUse);
            }
            catch (TormetoBEException ex)
            {
                sbuilder.AppendLine(ex.Message);
            }

            try
            {
                ValidateUpdateTime(this.UpdateTime, true, UpdateTime);
            }
            catch (TormetoBEException ex)
            {
                sbuilder.AppendLine(ex.Message);
            }

            // A length above zero means at least one validator threw; the combined text is stored
            // for GetInvalidMessage before false is returned.
            if (0 < sbuilder.Length)
            {
                m_InvalidMessage = sbuilder.ToString();
                return false;
            }

            // Reached only when none of the six validators threw a TormetoBEException.
            return true;
        } 
        #endregion
    }
}
