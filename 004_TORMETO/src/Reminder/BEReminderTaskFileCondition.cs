/*
 * Describes a search over task attachments. It has task-id and file-name filters, each set as
 * either a single value or a list, with an operator kept in step with whichever of the two was
 * assigned last. It also holds a flag for loading file data and a sort string. Validate checks the
 * single task id only when the operator is not the list form, and checks the file name only for
 * length. It gathers any messages for GetInvalidMessage.
 */
using System.Collections.Generic;
using System.Text;
using Microsoft.Win32;
using TORMETO.BaseFramework;

namespace TORMETO.Reminder
{
    /// <summary>
    /// リマインダータスク添付書類検索条件エンティティ
    /// </summary>
    public class BEReminderTaskFileCondition : BusinessEntityBase
    {
        #region フィールド/プロパティ

        // [先] フィールド値の初期値

        #region WHERE

        /// <summary>
        /// タスクID
        /// </summary>
        private int m_TaskId;

        /// <summary>
        /// TaskIdの検索条件 デフォルトは「等しい」
        /// </summary>
        private WhereQueryOperator m_TaskIdOperator;

        /// <summary>
        /// タスクIDの一覧
        /// </summary>
        private List<int> m_TaskIdCollection = new List<int>();

        /// <summary>
        /// 値が一致するデータを抽出
        /// </summary>
        public int TaskId
        {
            get { return this.m_TaskId; }
            // Setting a single value switches the operator to Equal, so whichever of TaskId or
            // TaskIdCollection was assigned last decides how the id filter applies. Until either
            // setter runs, the operator holds the enum's default value.
            set
            {
                this.m_TaskId = value;
                this.m_TaskIdOperator = WhereQueryOperator.Equal;
            }
        }

        /// <summary>
        /// 値の何れかが一致するデータを抽出
        /// </summary>
        public List<int> TaskIdCollection
        {
            get { return this.m_TaskIdCollection; }
            set
            {
                // The caller's list is stored by reference, so later changes to it change the
                // condition. Assigning any list, even an empty one, selects CollectionEqual.
                // Adding ids to the initial list through the getter does not change the operator.
                this.m_TaskIdCollection = value;
                this.m_TaskIdOperator = WhereQueryOperator.CollectionEqual;
            }
        }

        /// <summary>
        /// TaskIdで使用する演算子を指定もしくは取得
        /// </summary>
        public WhereQueryOperator TaskIdOperator
		{
            get { return this.m_TaskIdOperator; }
            // An operator set explicitly after TaskId or TaskIdCollection overrides the one those
            // setters chose.
            set
            {
                this.m_TaskIdOperator = value;
            }
        }

        /// <summary>
        /// ファイル名値
        /// </summary>
        private string m_FileName;

        /// <summary>
        /// FileNameの検索条件 デフォルトは「等しい」
        /// </summary>
        private WhereQueryOperator m_FileNameOperator;

        /// <summary>
        /// ファイル名の一覧
        /// </summary>
        private List<string> m_FileNameCollection = new List<string>();

        /// <summary>
        /// 値が一致するデータを抽出
        /// </summary>
        public string FileName
        {
            get { return this.m_FileName; }
            // Works like TaskId: assigning a single name switches FileNameOperator to Equal.
            set
            {
                this.m_FileName = value;
                this.m_FileNameOperator = WhereQueryOperator.Equal;
            }
        }

        /// <summary>
        /// 値の何れかが一致するデータを抽出
        /// </summary>
        public List<string> FileNameCollection
        {
            get { return this.m_FileNameCollection; }
            set
            {
                // As with TaskIdCollection, only assigning a list selects CollectionEqual, and the
                // list is kept by reference.
                this.m_FileNameCollection = value;
                this.m_FileNameOperator = WhereQueryOperator.CollectionEqual;
            }
        }

        /// <summary>
        /// FileNameで使用する演算子を指定もしくは取得
        /// </summary>
        public WhereQueryOperator FileNameOperator
		{
            get { return this.m_FileNameOperator; }
            set
            {
                // An explicit operator set here overrides whatever the FileName or
                // FileNameCollection setter chose, until one of those setters runs again.
                this.m_FileNameOperator = value;
            }
        }

        #endregion

        #region 編集

        /// <summary>
        /// ファイルデータを取得するかどうか（ 初期値：しない ）
        /// </summary>
        public bool WithFileData { get; set; }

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
        /// 「タスクID値」が異常か検証する
        /// </summary>
        /// <param name="id">値</param>
        /// <param name="throwOnError">異常時に例外とするかどうか</param>
        /// <returns>正否</returns>
        public static bool ValidateTaskId(int id,bool throwOnError = false, object tag=null)
        {
            return ValidateItemHelper(throwOnError, () =>
            {
                // The id is compared against 0 under the literal caption ID.
                EntityValidator.CheckGreater(id, 0, "ID", tag);
            });
        }

        /// <summary>
        /// 「ファイル名」が異常か検証する
        /// </summary>
        /// <param name="fileName">値</param>
        /// <returns>正否</returns>
        public static bool ValidateFileName(string fileName, bool throwOnError = false, object tag = null)
        {
            return ValidateItemHelper(throwOnError, () =>
            {
                // A null or empty name means no file-name filter, so only a non-empty name is
                // checked. It is checked against the attachment entity's 128-character limit and
                // caption.
                if (!string.IsNullOrEmpty(fileName))
                { 
                    EntityValidator.CheckLength(fileName, BEReminderTaskFile.FileNameLength, BEReminderTaskFile.FileNameCaption, tag);
                }
            });
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BEReminderTaskFileCondition()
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
            // Reset so that the message reflects only this run.
            this.m_InvalidMessage = string.Empty;

            try
            {
                // The single id is checked only when the condition filters by TaskId rather than
                // by TaskIdCollection.
                if (this.TaskIdOperator != WhereQueryOperator.CollectionEqual)
                {
                    // If neither TaskId nor TaskIdCollection was assigned, the default TaskId of 0
                    // is still checked here.
                    ValidateTaskId(this.TaskId, true, this.TaskId);
                }
            }
            catch (TormetoBEException e)
            {
                message.AppendLine(e.Message);
            }

            try
            {
                // The file name is checked whatever FileNameOperator holds. Names in
                // FileNameCollection are not checked.
                ValidateFileName(this.FileName, true, this.FileName);
            }
            catch (TormetoBEException e)
            {
                message.AppendLine(e.Message);
            }

            // 異常値が存在した場合、エラー通知
            if (0 < message.Length)
            {
                // One line per failed check, ending with a line break.
                this.m_InvalidMessage = message.ToString();
                return false;
            }
            return true;
        }

        #endregion エンティティオブジェクトの一般的なメソッド
    }
}
