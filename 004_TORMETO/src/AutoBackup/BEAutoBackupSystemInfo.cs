/*
 * Carries the automatic backup system record: data version, administrator password with its salt
 * and change time, and update time. IsRequiredFieldsNullOrEmpty is not used here; instead,
 * IsValidPassword tells whether a salt has been stored.
 */
using System;

namespace TORMETO.AutoBackup
{
    using TORMETO.BaseFramework;

    /// <summary>自動バックアップシステム情報。</summary>
    [Serializable]
    public class BEAutoBackupSystemInfo : BusinessEntityBase
    {
        #region 定数

        /// <summary>パスワードの入力桁数</summary>
        public const int PasswordInputLength = 16;

        /// <summary>PCA自動バックアップ管理者初期パスワード</summary>
        public const string InitialAdminPassword = "9999";

        #endregion

        #region プロパティ

        /// <summary>データバージョンを取得します。</summary>
        [ToStringParameter]
        public string DataVersion { get; set; }

        /// <summary>管理者パスワード 生成ソルト 文字列として操作・確認は出来ません。</summary>
        public byte[] AdminSalt { get; set; }

        /// <summary>管理者パスワードを取得または設定します。</summary>
        public string AdminPassword { get; set; }

        /// <summary>パスワードを変更日時を取得または設定します。</summary>
        public DateTime AdminPasswordUpdateTime { get; set; }

        /// <summary>更新日時を取得または設定します。</summary>
        [ToStringParameter]
        public DateTime UpdateTime { get; set; }

        /// <summary>パスワードが有効であるか取得します。</summary>
        public bool IsValidPassword
        {
            get
            {
                // True only when a salt array exists and is non-empty: null gives false, a
                // zero-length array gives false, and a 16-byte array gives true. AdminPassword
                // itself is not looked at.
                return null != AdminSalt && 0 != AdminSalt.Length;
            }
        }

        #endregion
    }
}
