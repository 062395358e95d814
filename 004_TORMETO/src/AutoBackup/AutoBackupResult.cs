using System;
using System.Xml.Serialization;
using TORMETO.BaseFramework;

namespace TORMETO.AutoBackup
{
    /// <summary>
    /// 自動バックアップの結果を表すエンティティ
    /// </summary>
    [Serializable]
    public class AutoBackupResult
    {
        /// <summary>
        /// 実行種類
        /// </summary>
        public AutoBackupResultType Type { get; set; }

        /// <summary>
        /// 対象
        /// </summary>
        public string Target { get; set; }

        /// <summary>
        /// エラーコード
        /// </summary>
        public string ErrorCode { get; set; }

        /// <summary>
        /// エラーメッセージ
        /// </summary>
        public string ErrorMessage { get; set; }

        /// <summary>
        /// エラーレベル
        /// </summary>
        public BusinessErrorLevel ErrorLevel { get; set; }

        /// <summary>
        /// 実行結果情報
        /// </summary>
        public BusinessResult InnerResult { get; set; }

        /// <summary>
        /// メッセージ本文
        /// </summary>
        /// <remarks>
        /// InnerResult単独で取得できない場合に、調整用の文言
        /// </remarks>
        public string Message { get; set; }

        /// <summary>
        /// エラー文字列の有無
        /// </summary>
        public bool HasError
        {
            // Either an error code or a message alone counts as an error; ErrorLevel is not
            // considered.
            get { return !string.IsNullOrEmpty(this.ErrorCode) || !string.IsNullOrEmpty(this.ErrorMessage); }
        }

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public AutoBackupResult()
        {
            // A new result is a Backup result unless Type is set to something else.
            this.Type = AutoBackupResultType.Backup;
        }
    }
}
