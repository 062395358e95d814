/*
 * Describes a filter on system users that can test one user against itself and validate its own
 * criteria. Match checks the criteria one after another and returns false at the first that fails.
 * A criterion that is null, empty or false is skipped, so a condition left at its defaults accepts
 * any non-null user. The static validators hand format rules to BECommonSystemUser and
 * BECommonAppSystemUser and treat an unset criterion as valid. Validate runs all of them in
 * throwing mode and gathers their messages for GetInvalidMessage.
 */
using System;
using System.Linq;

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// システムユーザー取得条件クラスを表します。
    /// </summary>
    [Serializable]
    public class BECommonSystemUserCondition : BusinessEntityBase, IBusinessEntityBase
    {
        /// <summary>
        /// アプリケーション識別IDの項目名を表わします。
        /// </summary>
        public const string AppIdCaption = "アプリケーション識別ID";
        /// <summary>
        /// ユーザーIDの項目名を表わします。
        /// </summary>
        public const string UserIdCaption = "ユーザーID";
        /// <summary>
        /// アプリケーション認証方法の項目名を表わします。
        /// </summary>
        public const string AppCertifyCaption = "アプリケーション認証方法";
        /// <summary>
        /// ユーザーレベルの項目名を表わします。
        /// </summary>
        public const string AppUserLevelCaption = "ユーザーレベル";
        /// <summary>
        /// アカウント利用区分の項目名を表わします。
        /// </summary>
        public const string AccountUseCaption = "アカウント利用区分";

        /// <summary>
        /// アプリケーション識別IDフィールドの長さ表わします。
        /// </summary>
        public const int AppIdLength = 10;
        /// <summary>
        /// ユーザーIDフィールドの長さ表わします。
        /// </summary>
        public const int UserIdLength = 90;

        /// <summary>
        /// アプリシステムユーザー情報が必須か否かを取得し設定します。
        /// </summary>
        public bool AppUserRequired { get; set; }

        /// <summary>
        /// アプリケーション識別IDを取得し設定します。
        /// </summary>
        public string AppId { get; set; }

        /// <summary>
        /// ユーザーID（アプリケーション個別のユーザー管理方法）を取得し設定します。
        /// </summary>
        public string UserId { get; set; }

        /// <summary>
        /// アプリケーション認証方法を取得し設定します。
        /// </summary>
        public ApplicationCertifyType? AppCertify { get; set; }

        /// <summary>
        /// ユーザーレベルを取得し設定します。
        /// </summary>
        public SystemUserLevel? AppUserLevel { get; set; }

        /// <summary>
        /// アカウント利用区分を取得し設定します。
        /// </summary>
        public AccountUse? AccountUse { get; set; }

        /// <summary>
        /// 「連携用」を無視するか否かを取得し設定します（アプリシステムユーザー情報しか参照されない場合のみ有効）。
        /// </summary>
        public bool IgnoreIntegrationUsers { get; set; }

        /// <summary>
        /// 組み込みのユーザーを無視するか否かを取得し設定します。
        /// </summary>
        public bool IgnoreBuiltinUsers { get; set; }

        /// <summary>
        /// 互換バージョンを取得し設定します。
        /// </summary>
        public string CompatibleVersion { get; set; }

        /// <summary>
        /// システムユーザーが条件にマッチするか検査する
        /// </summary>
        /// <param name="beSystemUser"></param>
        /// <param name="collation"></param>
        /// <returns></returns>
        public bool Match(BECommonSystemUser beSystemUser, DatabaseCollationType collation)
        {
            // A null user never matches, even for a condition with no criteria set.
            if (beSystemUser == null)
            {
                return false;
            }

            // Only with this flag on must the user have at least one entry in AppUsers; with it
            // off, a user with none can still match.
            if (this.AppUserRequired)
            {
                if (beSystemUser.AppUsers.Count <= 0)
                {
                    return false;
                }
            }

            // AppId is compared with plain string equality, which is ordinal and case-sensitive,
            // unlike UserId below.
            if (!string.IsNullOrEmpty(this.AppId))
            {
                if (this.AppId != beSystemUser.AppId)
                {
                    return false;
                }
            }

            if (!string.IsNullOrEmpty(this.UserId))
            {
                // StringTool.Compare applies the given database collation, so whether a criterion
                // 'abc' matches a stored 'ABC' follows that collation rather than ordinal rules.
                // Any non-zero result rejects the user.
                if (0 != StringTool.Compare(this.UserId, beSystemUser.UserId, collation))
                {
                    return false;
                }
            }

            // Nullable criteria take part only when HasValue is true; AppUserLevel and AccountUse
            // below follow the same pattern.
            if (this.AppCertify.HasValue)
            {
                if (this.AppCertify.Value != beSystemUser.AppCertify)
                {
                    return false;
                }
            }

            if (this.AppUserLevel.HasValue)
            {
                if (this.AppUserLevel.Value != beSystemUser.AppUserLevel)
                {
                    return false;
                }
            }

            if (this.AccountUse.HasValue)
            {
                if (this.AccountUse.Value != beSystemUser.AccountUse)
                {
                    return false;
                }
            }

            if (this.IgnoreIntegrationUsers)
            {
                // AppUserRole is tested as bit flags. A user whose role includes Integration
                // alongside other roles is still excluded, because the AND result is non-zero.
                if ((beSystemUser.AppUserRole & SystemUserRole.Integration) != 0)
                {
                    return false;
                }
            }

            // IsBuiltin is consulted only when this flag is on; otherwise built-in users pass this
            // step.
            if (this.IgnoreBuiltinUsers)
            {
                if (beSystemUser.IsBuiltin)
                {
                    return false;
                }
            }

            // Reached only when every criterion that is set has held.
            return true;
        }

        /// <summary>
        /// アプリケーション識別IDを検証する
        /// </summary>
        /// <param name="appId"></param>
        /// <param name="throwOnError"></param>
        /// <param name="tag"></param>
        /// <returns></returns>
        public static bool ValidateAppId(string appId, bool throwOnError, object tag)
        {
            // Each static validator wraps its check in ValidateItemHelper. Validate passes
            // throwOnError as true, so a failure reaches it as a TormetoBEException.
            return ValidateItemHelper(throwOnError, () =>
            {
                // A null appId means no criterion and passes, while an empty string is still
                // handed on to BECommonSystemUser.ValidateAppId.
                if (appId != null)
                {
                    BECommonSystemUser.ValidateAppId(appId, true, appId);
                }
            });
        }

        /// <summary>
        /// ユーザーIDを検証する
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="appCertify"></param>
        /// <param name="throwOnError"></param>
        /// <param name="tag"></param>
        /// <returns></returns>
        public static bool ValidateUserId(string userId, ApplicationCertifyType? appCertify, bool throwOnError, object tag)
        {
            return ValidateItemHelper(throwOnError, () =>
            {
                if (userId != null)
                {
                    // When an authentication method is known, the ID is checked against
                    // BECommonSystemUser's rules for that method. Without one, the check falls
                    // back to BECommonAppSystemUser's rules.
                    if (appCertify.HasValue)
                    {
                        BECommonSystemUser.ValidateUserId(userId, appCertify.Value, true, userId);
                    }
                    else
                    {
                        BECommonAppSystemUser.ValidateUserId(userId, true, tag);
                    }
                }
            });
        }

        /// <summary>
        /// アプリケーション認証方法を検証する
        /// </summary>
        /// <param name="appCertify"></param>
        /// <param name="throwOnError"></param>
        /// <param name="tag"></param>
        /// <returns></returns>
        public static bool ValidateAppCertify(ApplicationCertifyType? appCertify, bool throwOnError, object tag)
        {
            return ValidateItemHelper(throwOnError, () =>
            {
                // An unset method passes; a set value is checked by
                // BECommonSystemUser.ValidateAppCertifyType.
                if (appCertify.HasValue)
                {
                    // Like the ID checks, this always throws on failure, and ValidateItemHelper
                    // turns that into the return value when throwOnError is false.
                    BECommonSystemUser.ValidateAppCertifyType(appCertify.Value, true, tag);
                }
            });
        }

        /// <summary>
        /// ユーザーレベルを検証する
        /// </summary>
        /// <param name="appUserLevel"></param>
        /// <param name="throwOnError"></param>
        /// <param name="tag"></param>
        /// <returns></returns>
        public static bool ValidateAppUserLevel(SystemUserLevel? appUserLevel, bool throwOnError, object tag)
        {
            return ValidateItemHelper(throwOnError, () =>
            {
                // An unset level passes, and a set one is checked by BECommonAppSystemUser;
                // AccountUse below is handled the same way.
                if (appUserLevel.HasValue)
                {
                    BECommonAppSystemUser.ValidateAppUserLevel(appUserLevel.Value, true, tag);
                }
            });
        }

        /// <summary>
        /// アカウント利用区分を検証する
        /// </summary>
        /// <param name="accountUse"></param>
        /// <param name="throwOnError"></param>
        /// <param name="tag"></param>
        /// <returns></returns>
        public static bool ValidateAccountUse(AccountUse? accountUse, bool throwOnError, object tag)
        {
            return ValidateItemHelper(throwOnError, () =>
            {
                if (accountUse.HasValue)
                {
                    BECommonAppSystemUser.ValidateAccountUse(accountUse.Value, true, tag);
                }
            });
        }

        /// <summary>
        /// Holds the text built by Validate; GetInvalidMessage returns it.
        /// </summary>
        private string m_InvalidMessage = string.Empty;

        /// <summary>
        /// Invalidを返却する
        /// </summary>
        /// <returns></returns>
        public string GetInvalidMessage()
        {
            return this.m_InvalidMessage;
        }

        /// <summary>
        /// BECommonSystemUserを検証する
        /// </summary>
        /// <returns></returns>
        public bool Validate()
        {
            var errorMessage = new System.Text.StringBuilder();

            // Each criterion is checked in its own try block, so one failure does not stop the
            // rest. If AppId and AccountUse are both invalid, the message holds two lines and
            // Validate returns false.
            try
            {
                ValidateAppId(this.AppId, true, this.AppId);
            }
            catch (TormetoBEException e)
            {
                errorMessage.AppendLine(e.Message);
            }

            try
            {
                // AppCertify is passed along so that the user ID is checked by the rules for the
                // chosen authentication method.
                ValidateUserId(this.UserId, this.AppCertify, true, this.UserId);
            }
            catch (TormetoBEException e)
            {
                errorMessage.AppendLine(e.Message);
            }

            try
            {
                ValidateAppCertify(this.AppCertify, true, this.AppCertify);
            }
            catch (TormetoBEException e)
            {
                errorMessage.AppendLine(e.Message);
            }

            try
            {
                ValidateAppUserLevel(this.AppUserLevel, true, this.AppUserLevel);
            }
            catch (TormetoBEException e)
            {
                errorMessage.AppendLine(e.Message);
            }

            try
            {
                ValidateAccountUse(this.AccountUse, true, this.AccountUse);
            }
            catch (TormetoBEException e)
            {
                errorMessage.AppendLine(e.Message);
            }

            // Any appended text means at least one check failed, and that text is kept for
            // GetInvalidMessage.
            if (0 < errorMessage.Length)
            {
                this.m_InvalidMessage = errorMessage.ToString();
                return false;
            }
            else
            {
                return true;
            }
        }
    }
}
