/*
 * Holds one row of the exclusive-lock table: the lock name, the key of the locked record, and the
 * program, user and computer holding the lock, with its update time. The locked record is stored
 * as a MultipleKey, and TargetId is a view over that key's first integer column, so setting
 * TargetId replaces the whole key. Validate rebuilds the message that GetInvalidMessage returns,
 * so GetInvalidMessage reflects only the most recent Validate call.
 */
using System.Text;
using System.Windows.Forms;
using System.Security.Cryptography;

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// ロック用BusinessEntity
    /// </summary>
    [System.Serializable]
    public class BEExclusiveRecord : BusinessEntityBase, IBusinessEntityBase, System.ICloneable
    {
        /// <summary>排他制御テーブルレコード名</summary>
        public const string EntityName = "排他制御レコード";

        /// <summary>ロック名称</summary>
        public const string LockName = "ExclusiveRecord";

        /// <summary>ロックする対象の名称の長さ</summary>
        public const int NameLength = 64;
        /// <summary>プログラムIDの長さ</summary>
        public const int ProgramIdLength = 10;
        /// <summary>ユーザーIDの長さ</summary>
        public const int UserIdLength = 90;
        /// <summary>コンピュータ名の長さ</summary>
        public const int ComputerNameLength = 63;
        /// <summary>プログラム名の長さ</summary>
        public const int ProgramNameLength = 128;
        /// <summary>処理詳細の長さ</summary>
        public const int ProgramDetailsLength = 256;

        /// <summary>
        /// 所轄エンティティ実装エラーのメッセージ.不要になったかも。
        /// </summary>
        private string m_InvalidMessage = string.Empty;

        /// <summary>
        /// 各プロパティを初期値で初期化する
        /// </summary>
        public BEExclusiveRecord()
        {
        }

        /// <summary>
        /// ID列を初期化する。
        /// </summary>
        /// <param name="id">排他制御中のレコードID</param>
        public BEExclusiveRecord(int id)
        {
            // Only the row ID is set here; TargetMultipleKey and the text columns keep their
            // defaults.
            this.Id = id;
        }

        /// <summary>
        /// テーブル列が名称化させるキー値列とtargetIdを初期化する。
        /// </summary>
        /// <param name="name">テーブルタイトル名</param>
        /// <param name="targetId">排他制御中のレコード値</param>
        public BEExclusiveRecord(string name, int targetId)
        {
            this.Name = name;
            // This goes through the TargetId property, so it also builds a new single-column
            // MultipleKey from targetId.
            this.TargetId = targetId;
        }

        /// <summary>排他制御テーブルのID列</summary>
        public int Id { get; set; }
        /// <summary>アプリケーションID</summary>
        public string AppId { get; set; }
        /// <summary>テーブル名</summary>
        public string Name { get; set; }
        /// <summary>ロック対象レコードID</summary>
        public int TargetId
        {
            // Reads IntKey1 of whatever key is held, so a multi-column key assigned through
            // TargetMultipleKey reports only its first integer column here.
            get { return this.TargetMultipleKey.IntKey1; }
            // Assigning replaces the key object rather than changing it, so the other columns of a
            // previously set multi-column key are dropped.
            set { this.TargetMultipleKey = new MultipleKey(value); }
        }
        /// <summary>
        /// 処理対象の複数カラムのセットに相当する変数。
        /// </summary>
        public MultipleKey TargetMultipleKey { get; set; }
        /// <summary>プログラムID</summary>
        public string ProgramId { get; set; }
        /// <summary>プログラム名</summary>
        public string ProgramName { get; set; }
        /// <summary>処理詳細</summary>
        public string ProgramDetails { get; set; }
        /// <summary>ユーザーID</summary>
        public string UserId { get; set; }
        /// <summary>ユーザー名</summary>
        public string UserName { get; set; }
        /// <summary>コンピュータ名</summary>
        public string ComputerName { get; set; }
        /// <summary>最終更新日時</summary>
        public System.DateTime UpdateTime { get; set; }

        /// <summary>
        /// IBusinessEntityBaseの派生インスタンスのユーザー依存情報を消去する
        /// </summary>
        public void ClearSecureValues()
        {
            // Only the row ID, user ID and details are blanked; UserName, ComputerName,
            // ProgramName and the other columns keep their values.
            this.Id = 0;
            this.UserId = string.Empty;
            this.ProgramDetails = string.Empty;
        }

        /// <summary>
        /// プロパティにセットされた値のチェックをする。ロック文字列が指定されていなければ不当とする。
        /// </summary>
        /// <returns>妥当であればTrue、不当であればFalseを返します</returns>
        public bool Validate()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // The message is cleared first, so a passing call erases the text left by an earlier
            // failing call.
            this.m_InvalidMessage = string.Empty;
            // The lock name is the only value checked; null and "" are both rejected, but a name
            // made of spaces passes.
            if (string.IsNullOrEmpty(this.Name))
            {
                sb.AppendLine("ロック文字列が指定されていません。");
            }

            // Any appended line marks the entity invalid, and the collected lines, each ending in
            // a line break, become the stored message.
            if (0 < sb.Length)
            {
                this.m_InvalidMessage = sb.ToString();
                return false;
            }
            return true;
        }

        /// <summary>
        /// 不当な値を持つプロパティ情報メッセージを取得
        /// </summary>
        /// <returns>不当な値を持つプロパティ情報メッセージが複数行にわたるメッセージ</returns>
        public string GetInvalidMessage()
        {
            // Returns empty until Validate has failed, and after that the text from the last
            // Validate call.
            return this.m_InvalidMessage;
        }
    }
}
