/*
 * Reports the state of one backup database: whether it was found, its system information and the
 * data version strings. DbDataVersion comes from SystemInfo. IsInitialized requires that the
 * database was found, that SystemInfo is present and that its password is valid. IsConvertRequired
 * compares the file data version with the database data version.
 */
using System;

namespace TORMETO.AutoBackup
{
    /// <summary>
    /// 自動バックアップのステータスを表すビジネスリザルト
    /// </summary>
    [Serializable]
    public class BIAutoBackupStatusResult : TORMETO.BaseFramework.BusinessResult
    {
        /// <summary>
        /// アプリケーションID
        /// </summary>
        /// <remarks>パスを含まないファイル名</remarks>
        public string AppId { get; set; }

        /// <summary>
        /// データベースタイプ
        /// </summary>
        public string DatabaseType { get; set; }

        /// <summary>
        /// データベース
        /// </summary>
        public string DatabaseInstance { get; set; }

        /// <summary>
        /// 存在有無
        /// </summary>
        public bool DbFound { get; set; }

        /// <summary>
        /// システム基本情報エンティティ
        /// </summary>
        public BEAutoBackupSystemInfo SystemInfo { get; set; }

        /// <summary>
        /// ファイルプログラムバージョン(xxx.xxx.xxx.xxx)
        /// </summary>
        public string FileProgramVersion { get; set; }

        /// <summary>
        /// ファイルデータバージョン(yyy.yyy.yyy.yyy)
        /// </summary>
        public string FileDataVersion { get; set; }

        /// <summary>
        /// DBデータバージョンを取得
        /// </summary>
        /// <remarks>
        /// string型にしているのは、null判定する為
        /// </remarks>
        public string DbDataVersion
        {
            get
            {
                // Without system information the version is null, and IsConvertRequired then
                // returns false.
                if (this.SystemInfo == null) return null;

                // システム情報からデータバージョンを取得
                return this.SystemInfo.DataVersion;
            }
        }

        /// <summary>
        /// DBの既定のデータ保存先
        /// </summary>
        public string DefaultDataPath { get; set; }

        /// <summary>
        /// DBが存在し、ログインできるかどうか
        /// </summary>
        public bool IsInitialized
        {
            // The tests run in order: database found, then SystemInfo present, then password
            // valid. The first failing test returns false before SystemInfo is dereferenced.
            get
            {
                // DBやシステム情報エンティティが存在しているか調べる
                if (!this.DbFound) return false;
                if (this.SystemInfo == null) return false;

                // パスワードがダメならダメ
                if (!this.SystemInfo.IsValidPassword) return false;

                return true;
            }
        }
        /// <summary>
        /// コンバートが必要かどうか
        /// </summary>
        public bool IsConvertRequired
        {
            get
            {
                // If either version is null or empty, no conversion is reported.
                if (string.IsNullOrEmpty(this.FileDataVersion)
                    || string.IsNullOrEmpty(this.DbDataVersion)) return false;

                // Conversion is needed only when Compare returns a positive value for the file
                // version against the database version. Zero or a negative value gives false.
                return (0 < TORMETO.BaseFramework.VersionSettings.Compare(
                        this.FileDataVersion, this.DbDataVersion));
            }
        }

        /// <summary>
        /// 文字列に変換する
        /// </summary>
        /// <returns>文字列</returns>
        public override string ToString()
        {
            // Version values that are null print as empty text after their "=" sign.
            return string.Format(
                "DbFound={0} FileProgramVersion={1} FileDataVersion={2} DbDataVersion={3}",
                this.DbFound, this.FileProgramVersion, this.FileDataVersion, this.DbDataVersion);
        }
    }
}
