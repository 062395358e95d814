using System;
using System.Collections.Generic;

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// システムユーザー情報を表すビジネスエンティティクラス
    /// </summary>
    [SerializableAttribute()]
    public class BECommonSystemUser : BusinessEntityBase
    {
        #region 定数
        /// <summary>ユーザーIDプロパティキャプション</summary>
        public const string UserIdCaption = "ユーザーID";
        /// <summary>認証方法プロパティキャプション</summary>
        public const string AppCertifyCaption = "認証方法";
        /// <summary>ユーザーIDの最大長</summary>
        public const int UserIdLength = 90;
        /// <summary>
        /// 組み込みユーザーIDの先頭文字。独自認証・OS認証のユーザーIDはこの文字で始まらない。
        /// </summary>
        public const string BuiltinUserIdPrefix = "@";
        /// <summary>
        /// 組み込みユーザーを保存する共通プロファイルのセクション名の接頭辞（"BuiltinUser:ユーザーID"）
        /// </summary>
        public const string BuiltinSectionPrefix = "BuiltinUser:";
        #endregion

        #region コンストラクタ
        /// <summary>
        /// 新しいインスタンスを作成します。
        /// </summary>
        public BECommonSystemUser()
            : this(string.Empty)
        {
        }

        /// <summary>
        /// 指定したアプリケーション識別IDを用いて新しいインスタンスを作成します。
        /// </summary>
        /// <param name="appId">アプリケーション識別ID</param>
        public BECommonSystemUser(string appId)
        {
            // Strings start empty and the lists start empty, so a new user can be serialized
            // without null checks.
            this.AppId = appId;
            this.UserId = string.Empty;
            this.Password = string.Empty;
            this.Salt = new byte[0];
            this.AppCertify = ApplicationCertifyType.Original;
            this.AccountUse = AccountUse.Valid;
            this.AppUserLevel = SystemUserLevel.Normal;
            this.AppUserRole = SystemUserRole.Full;
            this.AppUsers = new List<BECommonAppSystemUser>();
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// ユーザーID
        /// </summary>
        [ToStringParameter]
        public string UserId { get; set; }

        /// <summary>
        /// パスワード
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// パスワードソルト
        /// </summary>
        public byte[] Salt { get; set; }

        /// <summary>
        /// アプリケーション識別ID
        /// </summary>
        [ToStringParameter]
        public string AppId { get; set; }

        /// <summary>
        /// アプリケーションの認証方法
        /// </summary>
        public ApplicationCertifyType AppCertify { get; set; }

        /// <summary>
        /// アカウント利用区分
        /// </summary>
        public AccountUse AccountUse { get; set; }

        /// <summary>
        /// アプリケーションに対するユーザーの権限
        /// </summary>
        public SystemUserLevel AppUserLevel { get; set; }

        /// <summary>
        /// ユーザーの役割
        /// </summary>
        public SystemUserRole AppUserRole { get; set; }

        /// <summary>
        /// アプリケーションごとのシステムユーザー情報
        /// </summary>
        public List<BECommonAppSystemUser> AppUsers { get; set; }

        /// <summary>
        /// 組み込みユーザーであるかどうか
        /// </summary>
        public bool IsBuiltin
        {
            get { return IsBuiltinUserId(this.UserId); }
        }
        #endregion

        #region 組み込みユーザー
        /// <summary>
        /// ユーザーIDが組み込みユーザーのIDであるかどうかを判定します。
        /// </summary>
        /// <param name="userId">ユーザーID</param>
        /// <returns>組み込みユーザーのIDであれば true</returns>
        public static bool IsBuiltinUserId(string userId)
        {
            // The prefix alone is not a user ID.
            return !string.IsNullOrEmpty(userId)
                && userId.Length > BuiltinUserIdPrefix.Length
                && userId.StartsWith(BuiltinUserIdPrefix, StringComparison.Ordinal);
        }

        /// <summary>
        /// アプリケーションの共通プロファイルから組み込みユーザーを読み込みます。
        /// </summary>
        /// <remarks>
        /// 共通プロファイルのセクション "BuiltinUser:ユーザーID" に、暗号化したパスワード（Password）、
        /// 16 進のソルト（Salt）、データ領域ユーザーId（AreaUserId）を保存します。
        /// </remarks>
        /// <param name="appId">アプリケーション識別ID</param>
        /// <param name="userId">組み込みユーザーID</param>
        /// <returns>組み込みユーザー。登録されていない場合は null</returns>
        public static BECommonSystemUser LoadBuiltin(string appId, string userId)
        {
            using (ProfileSettings profile = ProfileSettings.CreateCommonProfile(appId))
            {
                ProfileSection section = profile.Sections[BuiltinSectionPrefix + userId];
                // A user without a stored password is not registered.
                string password = section.Entries["Password"].GetEncryptedString(null);
                if (password == null)
                {
                    return null;
                }

                string salt = section.Entries["Salt"].GetString(string.Empty);
                return new BECommonBuiltinUser(appId)
                {
                    UserId = userId,
                    Password = password,
                    Salt = string.IsNullOrEmpty(salt) ? new byte[0] : StringTool.StringToByteArray(salt),
                    AreaUserId = section.Entries["AreaUserId"].GetInt(0),
                    AppUserRole = SystemUserRole.Integration,
                };
            }
        }
        #endregion

        #region バリデーション
        /// <summary>
        /// アプリケーション識別IDをバリデートします。
        /// </summary>
        /// <param name="appId">アプリケーション識別ID</param>
        /// <param name="throwOnError">エラー時に例外を発生するか</param>
        /// <param name="tag">例外に付加する情報</param>
        /// <returns>引数のプロパティがバリデート結果として正しい値であれば true;そうでなければ false</returns>
        public static bool ValidateAppId(string appId, bool throwOnError, object tag)
        {
            return BECommonAppSystemUser.ValidateAppId(appId, throwOnError, tag);
        }

        /// <summary>
        /// ユーザーIDをバリデートします。
        /// </summary>
        /// <param name="userId">ユーザーID</param>
        /// <param name="appCertify">アプリケーションの認証方法</param>
        /// <param name="throwOnError">エラー時に例外を発生するか</param>
        /// <param name="tag">例外に付加する情報</param>
        /// <returns>引数のプロパティがバリデート結果として正しい値であれば true;そうでなければ false</returns>
        public static bool ValidateUserId(string userId, ApplicationCertifyType appCertify, bool throwOnError, object tag)
        {
            return ValidateItemHelper(throwOnError, () =>
            {
                EntityValidator.CheckNull(userId, UserIdCaption, tag);
                EntityValidator.CheckLength(userId, UserIdLength, UserIdCaption, tag);
                EntityValidator.CheckEmpty(userId, UserIdCaption, tag);
                // 独自認証のユーザーIDは半角文字のみ。OS認証は Windows のアカウント名をそのまま使う。
                if (appCertify == ApplicationCertifyType.Original)
                {
                    EntityValidator.CheckHarfCharacters(userId, UserIdCaption, tag);
                }
            });
        }

        /// <summary>
        /// アプリケーションの認証方法をバリデートします。
        /// </summary>
        /// <param name="appCertify">アプリケーションの認証方法</param>
        /// <param name="throwOnError">エラー時に例外を発生するか</param>
        /// <param name="tag">例外に付加する情報</param>
        /// <returns>引数のプロパティがバリデート結果として正しい値であれば true;そうでなければ false</returns>
        public static bool ValidateAppCertifyType(ApplicationCertifyType appCertify, bool throwOnError, object tag)
        {
            return ValidateItemHelper(throwOnError, () =>
            {
                EntityValidator.CheckEnum(appCertify, typeof(ApplicationCertifyType), AppCertifyCaption, tag);
            });
        }
        #endregion
    }
}
