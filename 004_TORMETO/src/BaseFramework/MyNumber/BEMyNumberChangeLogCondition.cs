/*
 * Holds the filter and sort settings used to query change-log records. ID, staff ID and person
 * type each have a single value, a collection and a WhereQueryOperator. Assigning a value or a
 * collection chooses a default operator only while that operator is still the zero value, so an
 * explicit operator or the first assignment decides it. Ordering defaults to UpdateTime ascending.
 * Validate records its result in m_InvalidMessage, which GetInvalidMessage reads, while copying
 * and cloning are handed to BusinessEntityBase.
 */
using System;
using System.Text;
using System.Collections.Generic;
using TORMETO.BaseFramework;

namespace TORMETO.BaseFramework.MyNumber
{
    #region BEMyNumberChangeLogCondition

    /// <summary>
    /// ビジネスエンティティ：個人番号管理用更新履歴抽出条件
    /// </summary>
    [Serializable]
    public class BEMyNumberChangeLogCondition : BusinessEntityBase
    {
        #region プロパティ項目

        /// <summary>
        /// オーダーの方法を定義
        /// </summary>
        public enum OrderByType
        {
            /// <summary>
            /// None
            /// </summary>
            None = 0,
            /// <summary>
            /// UpdateTime
            /// </summary>
            UpdateTime = 1
        }

        /// <summary>
        /// ＩＤを定義
        /// </summary>
        private int m_Id = 0;

        /// <summary>
        /// ＩＤを定義
        /// </summary>
        private List<int> m_IdCollection = new List<int>();

        /// <summary>
        /// 比較演算子を定義
        /// </summary>
        private WhereQueryOperator m_IdOperator = 0;

        /// <summary>
        /// 社員ＩＤを定義
        /// </summary>
        private int m_StaffId = 0;

        /// <summary>
        /// 社員ＩＤを定義
        /// </summary>
        private List<int> m_StaffIdCollection = new List<int>();

        /// <summary>
        /// 比較演算子を定義
        /// </summary>
        private WhereQueryOperator m_StaffIdOperator = 0;

        /// <summary>
        /// 本人区分を定義
        /// </summary>
        private MyNumberPersonType m_PersonType = 0;

        /// <summary>
        /// 本人区分を定義
        /// </summary>
        private List<MyNumberPersonType> m_PersonTypeCollection = new List<MyNumberPersonType>();

        /// <summary>
        /// 比較演算子を定義
        /// </summary>
        private WhereQueryOperator m_PersonTypeOperator = 0;

        #endregion

        #region 変数
        /// <summary>
        /// 順序条件項目を定めます。OrderByType で定義された以下の値を取ります。<br/>
        /// None, UpdateTime
        /// </summary>
        private OrderByType m_OrderBy = OrderByType.UpdateTime;

        /// <summary>
        /// 順序条件が昇順かどうかを定めます。true の場合は昇順、false の場合は降順となります。
        /// </summary>
        private bool m_OrderByDirection = true;
        #endregion

        #region 入力チェック

        /// <summary>
        /// エラーメッセージ
        /// </summary>
        private string m_InvalidMessage = string.Empty;

        /// <summary>
        /// 入力チェック
        /// </summary>
        /// <returns></returns>
        public bool Validate()
        {
            StringBuilder buffer = new StringBuilder();
            // Clearing the message first means GetInvalidMessage reports only the latest call's
            // result.
            m_InvalidMessage = string.Empty;

            // No checks append to the buffer here, so the message stays empty and true is
            // returned.
            if (0 < buffer.Length)
            {
                m_InvalidMessage = buffer.ToString();
                return false;
            }
            return true;
        }
        #endregion

        #region プロパティ

        /// <summary>
        /// ＩＤ
        /// </summary>
        public int Id
        {
            get { return m_Id; }
            set
            {
                m_Id = value;
                // Equal is picked only while the operator is still zero. Assigning Id after
                // IdCollection keeps CollectionEqual, and an operator set explicitly beforehand is
                // never overwritten.
                if (this.m_IdOperator == 0) this.m_IdOperator = WhereQueryOperator.Equal;
            }
        }

        /// <summary>
        /// ＩＤ
        /// </summary>
        public List<int> IdCollection
        {
            get { return this.m_IdCollection; }
            set 
            {
                this.m_IdCollection = value;
                // Same rule for the collection. Setting Id then IdCollection leaves Equal in
                // force, so set IdOperator explicitly when both are assigned. The list is stored
                // by reference, not copied.
                if (this.m_IdOperator == 0) this.m_IdOperator = WhereQueryOperator.CollectionEqual;
            }
        }
        /// <summary>
        /// ＩＤ比較演算子
        /// </summary>
        public WhereQueryOperator IdOperator
        {
            get { return m_IdOperator; }
            // Setting this directly bypasses the defaults and also stops later Id or IdCollection
            // assignments from choosing one.
            set { m_IdOperator = value; }
        }

        /// <summary>
        /// 社員ＩＤ
        /// </summary>
        public int StaffId
        {
            get { return m_StaffId; }
            set
            {
                m_StaffId = value;
                // Staff ID follows the same first-assignment rule: Equal for a single value,
                // unless an operator was already chosen.
                if (this.m_StaffIdOperator == 0) this.m_StaffIdOperator = WhereQueryOperator.Equal;
            }
        }

        /// <summary>
        /// 社員ＩＤ
        /// </summary>
        public List<int> StaffIdCollection
        {
            get { return this.m_StaffIdCollection; }
            set 
            {
                this.m_StaffIdCollection = value;
                // A collection assigned while the operator is zero selects CollectionEqual;
                // otherwise the earlier choice stands.
                if (this.m_StaffIdOperator == 0) this.m_StaffIdOperator = WhereQueryOperator.CollectionEqual;
            }
        }
        /// <summary>
        /// 社員ＩＤ比較演算子
        /// </summary>
        public WhereQueryOperator StaffIdOperator
        {
            get { return m_StaffIdOperator; }
            // Resetting this to zero lets the next StaffId or StaffIdCollection assignment choose
            // the default again.
            set { m_StaffIdOperator = value; }
        }

        /// <summary>
        /// 本人区分
        /// </summary>
        public MyNumberPersonType PersonType
        {
            get { return m_PersonType; }
            set
            {
                m_PersonType = value;
                // Person type uses the same rule as Id and StaffId.
                if (this.m_PersonTypeOperator == 0) this.m_PersonTypeOperator = WhereQueryOperator.Equal;
            }
        }

        /// <summary>
        /// 本人区分
        /// </summary>
        public List<MyNumberPersonType> PersonTypeCollection
        {
            get { return this.m_PersonTypeCollection; }
            set 
            {
                this.m_PersonTypeCollection = value;
                // The assigned list is shared with the caller, so later edits to it change this
                // condition.
                if (this.m_PersonTypeOperator == 0) this.m_PersonTypeOperator = WhereQueryOperator.CollectionEqual;
            }
        }
        /// <summary>
        /// 本人区分比較演算子
        /// </summary>
        public WhereQueryOperator PersonTypeOperator
        {
            get { return m_PersonTypeOperator; }
            // An explicit operator set here takes precedence over the defaults from the value
            // setters.
            set { m_PersonTypeOperator = value; }
        }

        /// <summary>
        /// 順序条件項目を取得、設定します。OrderByType で定義された以下の値を取ります。<br/>
        /// None, UpdateTime
        /// </summary>
        public OrderByType OrderBy
        {
            get { return m_OrderBy; }
            // Defaults to UpdateTime from the field initializer; None requests no ordering column.
            set { m_OrderBy = value; }
        }

        /// <summary>
        /// 順序条件が昇順かどうかを取得、設定します。true の場合は昇順、false の場合は降順となります。
        /// </summary>
        public bool OrderByDirection
        {
            // True, the default, means ascending; false means descending.
            get { return m_OrderByDirection; }
            set { m_OrderByDirection = value; }
        }
        #endregion

        #region エラー文字列の取得
        /// <summary>
        /// エラー文字列の取得
        /// </summary>
        /// <returns>認証エラー文字列</returns>
        public string GetInvalidMessage()
        {
            // Empty until Validate fails; it holds one line per failed check.
            return m_InvalidMessage;
        }

        #endregion

        #region ビジネスエンティティのコピー
        /// <summary>
        /// ビジネスエンティティのコピー
        /// </summary>
        /// <param name="obj">引き渡しを行うオブジェクト</param>
        public void CopyTo(BEMyNumberChangeLogCondition obj)
        {
            // Copying is delegated entirely to BusinessEntityBase.CopyTo.
            base.CopyTo(obj);
        }
        #endregion

        #region ビジネスエンティティのクローン
        /// <summary>
        /// ビジネスエンティティのクローンを作成する
        /// </summary>
        /// <returns>コピー内容を含んだビジネスエンティティ</returns>
        public new BEMyNumberChangeLogCondition Clone()
        {
            // The cast throws InvalidCastException unless base.Clone returns an instance of this
            // type.
            return (BEMyNumberChangeLogCondition)(base.Clone());
        }
        #endregion

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public BEMyNumberChangeLogCondition()
            : base()
        {

        }

        /// <summary>
        /// エンティティ値指定のコンストラクタ
        /// </summary>
        public BEMyNumberChangeLogCondition(BEMyNumberChangeLog entityValue)
        {
            // Only Id is taken from the entity. Because this goes through the property setter,
            // IdOperator becomes Equal, so the condition matches that single record.
            this.Id = entityValue.Id;
        }
    }
    #endregion
}
