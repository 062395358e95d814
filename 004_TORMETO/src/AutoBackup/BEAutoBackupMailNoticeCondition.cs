/*
 * Holds the search conditions for mail-notice records, keyed by environment id. The id can be
 * matched as one value or against a list, and the operator field records which of the two is used.
 * The scalar setter switches it to Equal and the list setter to CollectionEqual, so whichever was
 * assigned last decides the match. The entity-based constructor copies the key from a notice, and
 * Sort defaults to the EnvironmentId column. Validate performs no checks and always returns true.
 */
using System;
using System.Collections.Generic;
using System.Text;
using TORMETO.BaseFramework;
using TORMETO.AutoBackup;

namespace TORMETO.AutoBackup
{
    /// <summary>
    /// AutoBackupMailNotice を検索するための条件。
    /// </summary>
    [Serializable]
    public class BEAutoBackupMailNoticeCondition
        : BusinessEntityBase
    {
        #region フィールド
        private int m_EnvironmentId;
        /// <summary>
        /// Starts at the enum's default value until the value setter, the list setter or
        /// EnvironmentIdOperator assigns it.
        /// </summary>
        private WhereQueryOperator m_EnvironmentIdOperator;
        /// <summary>
        /// The list starts empty rather than null, so callers can Add to it directly. Adding items
        /// does not change the operator; only assigning a list through the property does.
        /// </summary>
        private List<int> m_EnvironmentIdCollection = new List<int>();
        private string m_Sort = string.Empty;
        private string m_InvalidMessage = string.Empty;
        #endregion

        #region コンストラクタ

        /// <summary>
        /// <see cref="BEAutoBackupMailNoticeCondition"/> クラスの新しいインスタンスを初期化します。
        /// </summary>
        public BEAutoBackupMailNoticeCondition()
        {

            // The default sort is the bare column name, without the underscore or hyphen prefix
            // described in the Sort remarks.
            Sort = "EnvironmentId";

        }

        /// <summary>
        /// エンティティの情報を利用して
        /// <see cref="BEAutoBackupMailNoticeCondition"/> クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="entityValue">検索条件に変換するエンティティ。</param>
        public BEAutoBackupMailNoticeCondition(BEAutoBackupMailNotice entityValue)
        {
            Sort = "EnvironmentId";
            // 主キーを条件に設定
            {
                // Assigning through the property rather than the field also sets the operator to
                // Equal. A null entityValue throws NullReferenceException here.
                EnvironmentId = entityValue.EnvironmentId;
            }
        }
        #endregion

        #region 公開プロパティ

        /// <summary>
        /// 実行環境IDを取得または設定します。
        /// </summary>
		public int EnvironmentId
        {
            get { return m_EnvironmentId; }
            set
            {
                m_EnvironmentId = value;
                // Example: EnvironmentId = 3 followed by EnvironmentIdCollection = a list of 1 and
                // 2 leaves the operator at CollectionEqual with 3 still stored. Assigning
                // EnvironmentId again switches it back to Equal.
                m_EnvironmentIdOperator = WhereQueryOperator.Equal;
            }
        }

        /// <summary>
        /// 実行環境IDのコレクションを取得または設定します。
        /// </summary>
		public List<int> EnvironmentIdCollection
        {
            get { return m_EnvironmentIdCollection; }
            set
            {
                m_EnvironmentIdCollection = value;
                // Assigning null is stored as given and still sets CollectionEqual, because the
                // setter does not inspect the list.
                m_EnvironmentIdOperator = WhereQueryOperator.CollectionEqual;
            }
        }

        /// <summary>
        /// 実行環境IDの比較演算子を取得または設定します。
        /// </summary>
		public WhereQueryOperator EnvironmentIdOperator
        {
            get { return m_EnvironmentIdOperator; }
            // Setting the operator directly overrides the choice made by the last value or list
            // setter, without touching the stored value or list.
            set { m_EnvironmentIdOperator = value; }
        }

        /// <summary>
        /// ソート句を取得または設定します。
        /// </summary>
        /// <remarks>
        /// ソート句を使用すると、AutoBackupMailNotice を検索する際の並び順を指定できます。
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
        // 実行環境IDの妥当性を検査
        public static bool ValidateEnvironmentId(int environmentid, bool throwOnError, object tag)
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

            // Nothing is ever appended to the builder, so the branch below never runs. Validate
            // always clears the message and returns true.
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
            // Always the empty string here, because Validate never records a failure.
            return m_InvalidMessage;
        }
        #endregion

        #region CopyTo

        /// <summary>この AutoBackupMailNoticeCondition のプロパティを、指定したオブジェクトにコピーします。</summary>
        /// <param name="obj">プロパティをコピーする AutoBackupMailNoticeCondition。</param>
        public void CopyTo(BEAutoBackupMailNoticeCondition obj)
        {
            base.CopyTo(obj);
        }
        #endregion

        #region Clone
        /// <summary>この AutoBackupMailNoticeCondition を複製します。</summary>
        /// <returns>この AutoBackupMailNoticeCondition のクローン。</returns>
        public new BEAutoBackupMailNoticeCondition Clone()
        {
            // new hides the base Clone and casts its result to the condition type, so callers get
            // a typed copy.
            return (BEAutoBackupMailNoticeCondition)base.Clone();
        }
        #endregion

    }
}
