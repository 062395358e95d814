/*
 * Defines the per-user automatic backup configuration record. It holds the application, computer
 * and user ids, the backup computer id, an authentication code, the start-up notice choice, and
 * create and update times; the condition built from it matches on the first three. Constants give
 * message captions, column lengths and lock and table names, and FieldNames maps each property to
 * its column. Validate runs every static Validate* method with throwOnError true and collects each
 * TormetoBEException message line by line, in property order, for GetInvalidMessage.
 */
using System;
using System.Collections.Generic;
using System.Text;
using TORMETO.BaseFramework;

namespace TORMETO.AutoBackup
{
    /// <summary>
    /// PlainAuthCodeLength (4) is the length ValidateAuthCode checks against, while AuthCodeLength
    /// (64) is the separate column width for the stored code.
    /// </summary>
    [Serializable]
    public class BEAutoBackupUserConfiguration
        : BusinessEntityBase, IEntityUpdateTime
    {
        /// <summary>
        /// 捨てパスワードの長さ。
        /// </summary>
        public const int PlainAuthCodeLength = 4;

        #region 定数
        /// <summary>
        /// エンティティ名。
        /// </summary>
        public const string EntityName = "自動バックアップユーザー設定";

        /// <summary>
        /// ロック名。
        /// </summary>
        public const string LockName = "AutoBackup_App_UserConfiguration";

        /// <summary>
        /// 物理テーブル名。
        /// </summary>
        public const string PhysicalTableName = "AutoBackup_App_UserConfiguration";

        /// <summary>アプリケーションキャプション。</summary>
        public const string AppIdCaption = "アプリケーション識別ID";

        /// <summary>コンピュータIDキャプション。</summary>
        public const string ComputerIdCaption = "コンピュータID";

        /// <summary>ユーザーIDキャプション。</summary>
        public const string UserIdCaption = "システムユーザーID";

        /// <summary>バックアップコンピュータIDキャプション。</summary>
        public const string BackupComputerIdCaption = "バックアップに使用するコンピュータID";

        /// <summary>認証コードキャプション。</summary>
        public const string AuthCodeCaption = "認証コード";

        /// <summary>起動時通知キャプション。</summary>
        public const string StartUpNoticeCaption = "起動時通知種類";

        /// <summary>作成日時キャプション。</summary>
        public const string CreateTimeCaption = "作成日時";

        /// <summary>更新日時キャプション。</summary>
        public const string UpdateTimeCaption = "更新日時";
        #endregion

        #region 定数

        #region 桁数
        /// <summary>アプリケーションの桁数。</summary>
        public const int AppIdLength = 10;

        /// <summary>コンピュータIDの桁数。</summary>
        public const int ComputerIdLength = 36;

        /// <summary>ユーザーIDの桁数。</summary>
        public const int UserIdLength = 90;

        /// <summary>バックアップコンピュータIDの桁数。</summary>
        public const int BackupComputerIdLength = 36;

        /// <summary>認証コードの桁数。</summary>
        public const int AuthCodeLength = 64;



        #endregion
        #endregion

        #region フィールド

        /// <summary>
        /// Written only when Validate finds a failure; it starts as an empty string.
        /// </summary>
        private string m_InvalidMessage = string.Empty;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// <see cref="BEAutoBackupUserConfiguration"/> の新しいインスタンスを初期化します。
        /// </summary>
        public BEAutoBackupUserConfiguration()
        {
            // AppId and UserId start as empty strings and AuthCode stays null. Both Guid ids start
            // as Guid.Empty and both times start as DateTime.MinValue.
            AppId = string.Empty;
            UserId = string.Empty;
            // A new configuration defaults to the ErrorAndWarning start-up notice until a caller
            // changes it.
            StartUpNotice = AutoBackupStartUpNoticeType.ErrorAndWarning;
        }

        #endregion

        #region 公開プロパティ

        /// <summary>
        /// アプリケーション識別IDを取得または設定します。
        /// </summary>
        public string AppId { get; set; }

        /// <summary>
        /// コンピュータIDを取得または設定します。
        /// </summary>
        public Guid ComputerId { get; set; }

        /// <summary>
        /// システムユーザーIDを取得または設定します。
        /// </summary>
        public string UserId { get; set; }

        /// <summary>
        /// バックアップに使用するコンピュータIDを取得または設定します。
        /// </summary>
        public Guid BackupComputerId { get; set; }

        /// <summary>
        /// 認証コードを取得または設定します。
        /// </summary>
        public string AuthCode { get; set; }

        /// <summary>
        /// 起動時通知を取得または設定します。
        /// </summary>
        public AutoBackupStartUpNoticeType StartUpNotice { get; set; }

        /// <summary>作成日時を取得または設定します。</summary>
        public DateTime CreateTime { get; set; }

        /// <summary>更新日時を取得または設定します。</summary>
        public DateTime UpdateTime { get; set; }

        #endregion

        #region Validate
        // アプリケーション識別IDの妥当性を検査
        /// <summary>アプリケーションIDを検査します。</summary>
        public static bool ValidateAppId(string appId, bool throwOnError, object tag)
        {
            // == 新シグネチャ実装 ==
            return (ValidateItemHelper(throwOnError, delegate
            {
                // The null check comes before the empty check, and both use the AppId caption in
                // their messages.
                EntityValidator.CheckNull(appId, AppIdCaption, tag);
                EntityValidator.CheckEmpty(appId, AppIdCaption, tag);
            }));
        }
        // コンピュータIDの妥当性を検査
        /// <summary>コンピュータIDを検査します。</summary>
        public static bool ValidateComputerId(Guid computerId, bool throwOnError, object tag)
        {
            // == 新シグネチャ実装 ==
            return (ValidateItemHelper(throwOnError, delegate
            {
                EntityValidator.CheckNull(computerId, ComputerIdCaption, tag);
            }));
        }
        // システムユーザーIDの妥当性を検査
        /// <summary>ユーザーIDを検査します。</summary>
        public static bool ValidateUserId(string userId, bool throwOnError, object tag)
        {
            // == 新シグネチャ実装 ==
            return (ValidateItemHelper(throwOnError, delegate
            {
                EntityValidator.CheckNull(userId, UserIdCaption, tag);
                EntityValidator.CheckEmpty(userId, UserIdCaption, tag);
            }));
        }
        // バックアップに使用するコンピュータIDの妥当性を検査
        /// <summary>バックアップコンピュータIDを検査します。</summary>
        public static bool ValidateBackupComputerId(Guid backupComputerId, bool throwOnError, object tag)
        {
            // == 新シグネチャ実装 ==
            return (ValidateItemHelper(throwOnError, delegate
            {
                EntityValidator.CheckNull(backupComputerId, BackupComputerIdCaption, tag);
            }));
        }
        // 認証コードの妥当性を検査
        /// <summary>認証コードを検査します。</summary>
        public static bool ValidateAuthCode(string authCode, bool throwOnError, object tag)
        {
            // == 新シグネチャ実装 ==
            return (ValidateItemHelper(throwOnError, delegate
            {
                // The expected length is PlainAuthCodeLength, 4, not the 64-character
                // AuthCodeLength. A null AuthCode, which is the constructor state, also reaches
                // this call.
                EntityValidator.CheckEqualLength(authCode, PlainAuthCodeLength, true, AuthCodeCaption, tag);
            }));
        }
        // 起動時通知の妥当性を検査
        /// <summary>起動時通知種類を検査します。</summary>
        public static bool ValidateStartUpNotice(AutoBackupStartUpNoticeType startUpNotice, bool throwOnError, object tag)
        {
            // == 新シグネチャ実装 ==
            return (ValidateItemHelper(throwOnError, delegate
            {
                EntityValidator.CheckNull(startUpNotice, StartUpNoticeCaption, tag);
            }));
        }
        /// <summary>作成日時を検査します。</summary>
        public static bool ValidateCreateTime(DateTime createTime, bool throwOnError, object tag)
        {
            // == 新シグネチャ実装 ==
            return (ValidateItemHelper(throwOnError, delegate
            {
                EntityValidator.CheckNull(createTime, CreateTimeCaption, tag);
            }));
        }
        /// <summary>更新日時を検査します。</summary>
        public static bool ValidateUpdateTime(DateTime updateTime, bool throwOnError, object tag)
        {
            // == 新シグネチャ実装 ==
            return (ValidateItemHelper(throwOnError, delegate
            {
                EntityValidator.CheckNull(updateTime, UpdateTimeCaption, tag);
            }));
        }
        /// <summary>
        /// エンティティの妥当性を検査します。
        /// </summary>
        /// <returns>
        /// エンティティが妥当である場合は true。
        /// </returns>
        public bool Validate()
        {
            // == 各要素の妥当性のチェック ==
            StringBuilder invalidMsgBuilder = new StringBuilder();
            // Eight checks run in property order, each in its own try block, so one failure does
            // not stop the rest.
            try
            {
                // The value is passed both as the checked value and as the tag. throwOnError is
                // true, so a failure arrives as the TormetoBEException caught below.
                ValidateAppId(AppId, true, AppId);
            }
            catch (TormetoBEException ex)
            {
                invalidMsgBuilder.AppendLine(ex.Message);
            }
            try
            {
                ValidateComputerId(ComputerId, true, ComputerId);
            }
            catch (TormetoBEException ex)
            {
                invalidMsgBuilder.AppendLine(ex.Message);
            }
            try
            {
                ValidateUserId(UserId, true, UserId);
            }
            catch (TormetoBEException ex)
            {
                invalidMsgBuilder.AppendLine(ex.Message);
            }
            try
            {
                ValidateBackupComputerId(BackupComputerId, true, BackupComputerId);
            }
            catch (TormetoBEException ex)
            {
                invalidMsgBuilder.AppendLine(ex.Message);
            }
            try
            {
                ValidateAuthCode(AuthCode, true, AuthCode);
            }
            catch (TormetoBEException ex)
            {
                invalidMsgBuilder.AppendLine(ex.Message);
            }
            try
            {
                // The enum value is passed as its own tag, just as the Guid and DateTime fields
                // are in the neighbouring checks.
                ValidateStartUpNotice(StartUpNotice, true, StartUpNotice);
            }
            catch (TormetoBEException ex)
            {
                invalidMsgBuilder.AppendLine(ex.Message);
            }
            try
            {
                ValidateCreateTime(CreateTime, true, CreateTime);
            }
            catch (TormetoBEException ex)
            {
                invalidMsgBuilder.AppendLine(ex.Message);
            }
            try
            {
                ValidateUpdateTime(UpdateTime, true, UpdateTime);
            }
            catch (TormetoBEException ex)
            {
                invalidMsgBuilder.AppendLine(ex.Message);
            }

            // == 合成メッセージの確認 ==
            if (0 < invalidMsgBuilder.Length)
            {
                // Example: if the AppId and AuthCode checks both throw, the stored text is two
                // lines with AppId's message first, each ending with a newline.
                m_InvalidMessage = invalidMsgBuilder.ToString();
                return false;
            }
            return true;
        }
        #endregion

        #region GetInvalidMessage
        /// <summary>
        /// 妥当性の検査に失敗する理由を説明する文字列を取得します。
        /// </summary>
        /// <remarks>
        /// 妥当性の検査に成功する場合は <c>null</c> 参照を返します。
        /// </remarks>
        /// <returns>
        /// 妥当性の検査に失敗する理由を説明する文字列。
        /// 失敗する理由が無い場合は <c>null</c> 参照
        /// </returns>
        public string GetInvalidMessage()
        {
            // Returns the text from the last failing Validate, or the initial empty string if no
            // Validate call has failed.
            return m_InvalidMessage;
        }
        #endregion

        #region CopyTo

        /// <summary>この AutoBackupUserConfiguration のプロパティを、指定したオブジェクトにコピーします。</summary>
        /// <param name="obj">プロパティをコピーする AutoBackupUserConfiguration。</param>
        public void CopyTo(BEAutoBackupUserConfiguration obj)
        {
            // Copying is delegated wholly to BusinessEntityBase.CopyTo; this overload only fixes
            // the parameter type.
            base.CopyTo(obj);
        }
        #endregion

        #region Clone
        /// <summary>この AutoBackupUserConfiguration を複製します。</summary>
        /// <returns>この AutoBackupUserConfiguration のクローン。</returns>
        public new BEAutoBackupUserConfiguration Clone()
        {
            // new hides the base Clone and casts its result to this type, so callers receive a
            // typed copy.
            return (BEAutoBackupUserConfiguration)base.Clone();
        }
        #endregion

        #region Fields
        /// <summary>
        /// 物理テーブルの列名
        /// </summary>
        public class FieldNames
        {
            /// <summary>アプリケーション識別ID列。</summary>
            public const string AppId = "AppId";
            /// <summary>コンピュータID列。</summary>
            public const string ComputerId = "ComputerId";
            /// <summary>システムユーザーID列。</summary>
            public const string UserId = "UserId";
            /// <summary>バックアップに使用するコンピュータID列。</summary>
            public const string BackupComputerId = "BackupComputerId";
            /// <summary>認証コード列。</summary>
            public const string AuthCode = "AuthCode";
            /// <summary>起動時通知列。</summary>
            public const string StartUpNotice = "StartUpNotice";
            /// <summary>作成日時列。</summary>
            public const string CreateTime = "CreateTime";
            /// <summary>更新日時列。</summary>
            public const string UpdateTime = "UpdateTime";
        }
        #endregion
    }
}
