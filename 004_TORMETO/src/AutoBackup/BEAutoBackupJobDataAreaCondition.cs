using System;
using System.Collections.Generic;
using System.Text;
using TORMETO.BaseFramework;
using TORMETO.AutoBackup;

namespace TORMETO.AutoBackup
{
    /// <summary>
    /// AutoBackupJobDataArea を検索するための条件。
    /// </summary>
    [Serializable]
    public class BEAutoBackupJobDataAreaCondition
        : BusinessEntityBase
    {
        #region フィールド
        /// <summary>
        /// One single job number, a list for IN, and an operator. Whichever setter ran last decides
        /// the operator.
        /// </summary>
        private int m_JobId;
        private WhereQueryOperator m_JobIdOperator;
        private List<int> m_JobIdCollection = new List<int>();
        private string m_Sort = string.Empty;
        private string m_InvalidMessage = string.Empty;
        #endregion

        #region コンストラクタ

        /// <summary>
        /// <see cref="BEAutoBackupJobDataAreaCondition"/> クラスの新しいインスタンスを初期化します。
        /// </summary>
        public BEAutoBackupJobDataAreaCondition()
        {

            // Results are ordered by JobId unless the caller sets another sort.
            Sort = "JobId";

        }

        /// <summary>
        /// エンティティの情報を利用して
        /// <see cref="BEAutoBackupJobDataAreaCondition"/> クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="entityValue">検索条件に変換するエンティティ。</param>
        public BEAutoBackupJobDataAreaCondition(BEAutoBackupJobDataArea entityValue)
        {
            Sort = "JobId";
            // 主キーを条件に設定
            {
                // Only JobId, the key field, is copied from the entity.
                JobId = entityValue.JobId;
            }
        }
        #endregion

        #region 公開プロパティ

        /// <summary>
        /// ジョブナンバーを取得または設定します。
        /// </summary>
		public int JobId
        {
            get { return m_JobId; }
            set
            {
                m_JobId = value;
                // Setting a single value switches the operator to Equal, even after a list was
                // assigned.
                m_JobIdOperator = WhereQueryOperator.Equal;
            }
        }

        /// <summary>
        /// ジョブナンバーのコレクションを取得または設定します。
        /// </summary>
		public List<int> JobIdCollection
        {
            get { return m_JobIdCollection; }
            set
            {
                m_JobIdCollection = value;
                // Assigning a list switches the operator to In, even if the list is empty.
                m_JobIdOperator = WhereQueryOperator.CollectionEqual;
            }
        }

        /// <summary>
        /// ジョブナンバーの比較演算子を取得または設定します。
        /// </summary>
		public WhereQueryOperator JobIdOperator
        {
            get { return m_JobIdOperator; }
            // A direct assignment overrides the operator chosen by the value or list setter.
            set { m_JobIdOperator = value; }
        }

        /// <summary>
        /// ソート句を取得または設定します。
        /// </summary>
        /// <remarks>
        /// ソート句を使用すると、AutoBackupJobDataArea を検索する際の並び順を指定できます。
        /// 昇順にソートする場合はカタカナ文字にアンダースコアを付けた文字列で、降順にソートする場合はハイフンを付けた文字列で指定します。
        /// 複数の句を結合すると、最初の句でソートし、それから次の句でソートする、といった具合に複数フィールドでのソートが可能です。
        /// 例）<br/>
        /// ・最初の句でソートし、それから次の句でソート<br/>
        /// 例）<br/>
        /// Sort = "_フィールド名"<br/>
        /// Sort = "_フィールド名,_フィールド名"<br/>
        /// Sort = "_フィールド名,_フィールド名,_フィールド名"
        /// ・最初の句で降順ソート<br/>
        /// 例）<br/>
        /// Sort = "-フィールド名"<br/>
        /// Sort = "-フィールド名,_フィールド名"<br/>
        /// Sort = "-フィールド名,_フィールド名,_フィールド名"
        /// ・フィールド１の用語でリストのソート<br/>
        /// Sort = "_フィールド１,_フィールド２"<br/>
        /// ・フィールド１の用語で降順にリストをソートし、<br/>
        /// 同じフィールド１のエントリで、フィールド２の用語でリストを昇順にソート<br/>
        /// Sort = "-フィールド１,_フィールド２"<br/>
        /// </remarks>
		public string Sort
        {
            get { return m_Sort; }
            set { m_Sort = value; }
        }

        #endregion

        #region Validate
        // ジョブナンバーの妥当性を検査
        public static bool ValidateJobId(int jobid, bool throwOnError, object tag)
        {
            // == 新シグネチャ実装 ==
            return (ValidateItemHelper(throwOnError, delegate
            {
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

            // ValidateJobId has no rules, so this always returns true with an empty message.
            m_InvalidMessage = string.Empty;

            // == 合成メッセージの確認 ==
            if (0 < invalidMsgBuilder.Length)
            {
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
            return m_InvalidMessage;
        }
        #endregion

        #region CopyTo

        /// <summary>この AutoBackupJobDataAreaCondition のプロパティを、指定したオブジェクトにコピーします。</summary>
        /// <param name="obj">プロパティをコピーする AutoBackupJobDataAreaCondition。</param>
        public void CopyTo(BEAutoBackupJobDataAreaCondition obj)
        {
            base.CopyTo(obj);
        }
        #endregion

        #region Clone
        /// <summary>この AutoBackupJobDataAreaCondition を複製します。</summary>
        /// <returns>この AutoBackupJobDataAreaCondition のクローン。</returns>
        public new BEAutoBackupJobDataAreaCondition Clone()
        {
            return (BEAutoBackupJobDataAreaCondition)base.Clone();
        }
        #endregion

    }
}
