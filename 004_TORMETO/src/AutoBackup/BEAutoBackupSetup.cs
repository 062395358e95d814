using System;
using System.Collections.Generic;
using System.Text;
using TORMETO.BaseFramework;

namespace TORMETO.AutoBackup
{
    /// <summary>自動バックアップ設定情報。</summary>
    [Serializable]
    public class BEAutoBackupSetup : BECommonDbConnection
    {
        #region 定数



        /// <summary>
        /// テンプレートテーブルカタログファイルの既定値。
        /// </summary>
        private const string DefaultTableCatalogFile = "TORMETO.AutoBackup.Table.scripts.xml";

        /// <summary>
        /// テンプレート初期データカタログファイルの既定値。
        /// </summary>
        private const string DefaultInitialDataCatalogFile = "TORMETO.AutoBackup.InitialData.scripts.xml";

        /// <summary>
        /// データベース情報ノードに使用するキャプション。
        /// </summary>
        public const string DatabaseCaption = "データベース情報";

        /// <summary>
        /// 管理者パスワードに使用するキャプション。
        /// </summary>
        public const string AdminPasswordCaption = "管理者パスワード";
        #endregion

        #region フィールド

        private string m_InvalidMessage;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// <see cref="BEAutoBackupSetup"/> の新しいインスタンスを初期化します。
        /// </summary>
        public BEAutoBackupSetup()
        {
            // Database starts as an empty BEDatabase rather than null, so code that reads it right
            // after construction does not need a null check.
            Database = new BEDatabase();
            // Both catalog file names default to the constants above. A caller may replace them
            // after construction.
            TableCatalogFile = DefaultTableCatalogFile;
            InitialDataCatalogFile = DefaultInitialDataCatalogFile;
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// データベース情報を取得します。
        /// </summary>
        public BEDatabase Database { get; set; }

        /// <summary>
        /// データベース情報を検査します。
        /// </summary>
        public static bool ValidateDatabase(BEDatabase value, bool throwOnError, object tag)
        {
            // == 新シグネチャ実装 ==
            return (ValidateItemHelper(throwOnError, delegate
            {
                // The null check runs first, because value.Validate() below would throw a
                // NullReferenceException on null instead of a TormetoBEException.
                EntityValidator.CheckNull(value, DatabaseCaption, tag);
                // The nested entity's own Validate result decides the outcome. Its message is
                // wrapped under the database caption so it reads as one item in the combined text.
                if (false == value.Validate())
                {
                    throw new TormetoBEException(DatabaseCaption, value.GetInvalidMessage(), tag);
                }
            }));
        }

        /// <summary>
        /// 管理者パスワードを取得します。
        /// </summary>
        public string AdminPassword { get; set; }

        /// <summary>
        /// 管理者パスワードを検査します。
        /// </summary>
        public static bool ValidateAdminPassword(string value, bool throwOnError, object tag)
        {
            // == 新シグネチャ実装 ==
            return (ValidateItemHelper(throwOnError, delegate
            {
                // The length limit is shared with BEAutoBackupSystemInfo.PasswordInputLength (16),
                // so the input field and this check stay in step when that constant changes.
                EntityValidator.CheckLength(value, BEAutoBackupSystemInfo.PasswordInputLength, AdminPasswordCaption, tag);
            }));
        }

        /// <summary>
        /// テーブル構成情報カタログファイルを取得または設定します。
        /// </summary>
        public string TableCatalogFile { get; set; }

        /// <summary>
        /// 初期データカタログファイルを取得または設定します。
        /// </summary>
        public string InitialDataCatalogFile { get; set; }

        #endregion

        #region 公開処理

        /// <summary>
        /// エンティティの妥当性を検査します。
        /// </summary>
        /// <returns>
        /// エンティティが妥当である場合は true。
        /// </returns>
        public override bool Validate()
        {
            // Cleared first so that a message from an earlier failed run is not returned after
            // this run passes.
            m_InvalidMessage = null;

            // Each failed check adds one line here, so callers can show every problem at once
            // instead of only the first.
            StringBuilder sb = new StringBuilder();

            // == 各要素の妥当性のチェック ==
            try
            {
                ValidateDatabase(Database, true, null);
            }
            catch (TormetoBEException ex)
            {
                sb.AppendLine(ex.Message);
            }

            try
            {
                // throwOnError is true so a failure arrives as TormetoBEException, whose message
                // goes into the combined text. The tag is null because this check has no value to
                // report back.
                ValidateAdminPassword(AdminPassword, true, null);
            }
            catch (TormetoBEException ex)
            {
                sb.AppendLine(ex.Message);
            }

            // == 妥当性検査結果 ==
            if (0 < sb.Length)
            {
                sb.Remove(sb.Length - 2, 1);
                // Kept for GetInvalidMessage, which returns null until a run fails.
                m_InvalidMessage = sb.ToString();
                return false;
            }
            return true;
        }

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
        public override string GetInvalidMessage()
        {
            return m_InvalidMessage;
        }

        #endregion
    }
}
