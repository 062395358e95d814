/*
 * Holds the filter for a checklist item search. Items are selected by task id, given either as one
 * value or as a list, and an operator records which form applies. Setting TaskId selects Equal,
 * setting TaskIdCollection selects CollectionEqual, and whichever was assigned last wins. Validate
 * checks the single task id and keeps any error text for GetInvalidMessage.
 */
using System.Collections.Generic;
using System.Text;
using TORMETO.BaseFramework;

namespace TORMETO.Reminder
{
    /// <summary>
    /// リマインダーチェックリストアイテム検索条件エンティティ
    /// </summary>
    public class BEReminderCheckListItemCondition : BusinessEntityBase
    {
        /// <summary>
        /// チェック項目ID
        /// </summary>
        public int TaskId
        {
            get
            {
                return m_TaskId;
            }
            set
            {
                m_TaskId = value;
                // Assigning TaskId after TaskIdCollection switches matching back to the single id;
                // the list keeps its items.
                m_TaskIdOperator = WhereQueryOperator.Equal;
            }
        }
        private int m_TaskId = 0;
        /// <summary>
        /// チェック項目ID指定条件
        /// </summary>
        public List<int> TaskIdCollection
        {
            get
            {
                return m_TaskIdCollection;
            }
            set
            {
                m_TaskIdCollection = value;
                // Only assigning a list changes the operator; adding to the list returned by the
                // getter does not. A null value is stored as given.
                m_TaskIdOperator = WhereQueryOperator.CollectionEqual;
            }
        }
        private List<int> m_TaskIdCollection = new List<int>();
        /// <summary>
        /// チェック項目ID演算式
        /// </summary>
        public WhereQueryOperator TaskIdOperator
        {
            get
            {
                return m_TaskIdOperator;
            }
            set
            {
                m_TaskIdOperator = value;
            }
        }
        /// <summary>
        /// Until a setter or TaskIdOperator assigns it, this keeps the enum's default value.
        /// </summary>
        private WhereQueryOperator m_TaskIdOperator;

        /// <summary>
        /// ソート順
        /// </summary>
        public string Sort { get; set; }

        /// <summary>
        /// リマインダーチェック項目検索条件エンティティ内でのリマインダータスク条件存在チェック
        /// </summary>
        /// <param name="id">リマインダータスクID</param>
        /// <param name="throwOnError">trueの場合にはPcaBEExceptionエラー発生、falseの場合には戻り値返却</param>
        /// <param name="tag">TormetoBEException時の引数</param>
        /// <returns>true:OK、false:NG</returns>
        new public static bool ValidateTaskId(int id, bool throwOnError, object tag)
        {
            return BusinessEntityBase.ValidateItemHelper(throwOnError, () =>
            {
                // The id must pass CheckGreater against 0, and the error is reported under the
                // caption "ID".
                EntityValidator.CheckGreater(id, 0, "ID", tag);
            });
        }

        /// <summary>
        /// 正当性エラー時のメッセージ返却
        /// </summary>
        /// <returns>メッセージ (存在しない場合には空文字)</returns>
        public string GetInvalidMessage()
        {
            // Returns the text from the most recent Validate call, which is empty if that call
            // passed or Validate has not run.
            return m_InvalidMessage;
        }

        /// <summary>
        /// 正当性のチェック用メンバ
        /// </summary>
        private string m_InvalidMessage = string.Empty;

        /// <summary>
        /// ビジネスエンティティの各プロパティの正当性チェック
        /// </summary>
        /// <returns>チェック結果
        ///				true:OK、false:NG</returns>		
        public bool Validate()
        {
            StringBuilder errorLog = new StringBuilder();
            // Cleared first so that an earlier failure's message does not carry over to a passing
            // call.
            m_InvalidMessage = string.Empty;

            try
            {
                // This uses BEReminderTask's ID rule, not this class's ValidateTaskId. The single
                // id is checked only when the condition filters by TaskId rather than by
                // TaskIdCollection.
                if (this.TaskIdOperator != WhereQueryOperator.CollectionEqual)
                {
                    // Any operator other than CollectionEqual, including one assigned directly
                    // through TaskIdOperator, leads to this single-id check. Because throwOnError
                    // is true, a failure arrives as an exception that the catch below turns into a
                    // message line.
                    BEReminderTask.ValidateId(this.TaskId, true, this.TaskId);
                }
            }
            catch (TormetoBEException ex)
            {
                errorLog.AppendLine(ex.Message);
            }

            // Non-empty text means the check failed. The text is stored for GetInvalidMessage and
            // false is returned.
            if (0 < errorLog.Length)
            {
                m_InvalidMessage = errorLog.ToString();
                return false;
            }

            return true;
        }
    }
}
