using System;
using System.Collections.Generic;
using System.Text;
using TORMETO.BaseFramework;

namespace TORMETO.Reminder
{
    /// <summary>
    /// リマインダースケジュール検索条件エンティティ
    /// </summary>
    public class BEReminderScheduleCondition : BusinessEntityBase
    {
        #region フィールド/プロパティ

        // [先] フィールド値の初期値

        #region WHERE

        /// <summary>
        /// Id
        /// </summary>
        private int m_Id;

        /// <summary>
        /// Idの検索条件 デフォルトは「等しい」
        /// </summary>
        private WhereQueryOperator m_IdOperator;

        /// <summary>
        /// Idの一覧
        /// </summary>
        private List<int> m_IdCollection = new List<int>();

        /// <summary>
        /// 値が一致するデータを抽出
        /// </summary>
        public int Id
        {
            get { return this.m_Id; }
            set
            {
                this.m_Id = value;
                // Assigning Id selects Equal; assigning IdCollection afterwards switches to In.
                this.m_IdOperator = WhereQueryOperator.Equal;
            }
        }

        /// <summary>
        /// 値の何れかが一致するデータを抽出
        /// </summary>
        public List<int> IdCollection
        {
            get { return this.m_IdCollection; }
            set
            {
                this.m_IdCollection = value;
                // Only assigning a new list switches the operator to In; editing the current list
                // leaves it unchanged.
                this.m_IdOperator = WhereQueryOperator.CollectionEqual;
            }
        }

        /// <summary>
        /// Idで使用する演算子を指定もしくは取得
        /// </summary>
        public WhereQueryOperator IdOperator
		{
            get { return this.m_IdOperator; }
            // Set this after Id or IdCollection, because those setters overwrite it.
            set { this.m_IdOperator = value; }
        }

        /// <summary>
        /// 開始日時
        /// </summary>
        public DateTime? DateFrom { get; set; }

        /// <summary>
        /// 終了日時
        /// </summary>
        public DateTime? DateTo { get; set; }

        /// <summary>
        /// ユーザーID
        /// </summary>
        public string TaskMemberSystemUserId { get; set; }

        /// <summary>
        /// 担当可能タスクの有無
        /// </summary>
        public bool? HasAvailableTask { get; set; }

        #endregion

        #region 編集

        /// <summary>
        /// 印刷用データとするかどうか（ 初期値：しない ）
        /// </summary>
        public bool IsExport { get; set; }

        /// <summary>
        /// レコード単位の排他制御を行うかどうか（ 初期値：しない ）
        /// </summary>
        public bool WithUpdateLock { get; set; }

        #endregion

        #region ソート

        /// <summary>
        /// ソート
        /// </summary>
        public string Sort { get; set; }

        #endregion

        #endregion フィールド/プロパティ

        #region 静的メソッド

        /// <summary>
        /// 「ID値」が異常か検証する
        /// </summary>
        /// <param name="id">値</param>
        /// <param name="throwOnError">異常時に例外とするかどうか</param>
        /// <returns>正否</returns>
        public static bool ValidateId(int id,bool throwOnError = false, object tag=null)
        {
            return ValidateItemHelper(throwOnError, () =>
            {
                // The check requires a value greater than zero.
                EntityValidator.CheckGreater(id, 0, "ID", tag);
            });
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BEReminderScheduleCondition()
            : base()
        {
        }

        #endregion

        #region エンティティオブジェクトの一般的なメソッド

        private string m_InvalidMessage = string.Empty;

        /// <summary>
        /// エンティティ不正の際には通知メッセージを返却する
        /// </summary>
        /// <returns>通知メッセージ</returns>
        public string GetInvalidMessage()
        {
            return this.m_InvalidMessage;
        }

        /// <summary>
        /// エンティティが異常値であるかの検証
        /// </summary>
        /// <returns></returns>
        public bool Validate()
        {
            StringBuilder message = new StringBuilder();
            this.m_InvalidMessage = string.Empty;

            try
            {
                // This calls BEReminderTask's ID rule rather than this class's own ValidateId, so
                // a change to that rule changes the result here. An Id left at 0 is not checked, so
                // the search may use IdCollection or another field.
                if (this.Id != 0)
                {
                    BEReminderTask.ValidateId(this.Id, true, this.Id);
                }
            }
            catch (TormetoBEException e)
            {
                message.AppendLine(e.Message);
            }

            // 異常値が存在した場合、エラー通知
            if (0 < message.Length)
            {
                this.m_InvalidMessage = message.ToString();
                return false;
            }
            return true;
        }

        #endregion エンティティオブジェクトの一般的なメソッド
    }
}
