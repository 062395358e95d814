/*
 * Search condition for holidays: a single ID or a list of IDs, the operator that says which of
 * them applies, and a sort column that starts as "ID". Setting ID switches the operator to Equal
 * and assigning IDCollection switches it to Range, so whichever was assigned last decides unless
 * IDOperator is set afterwards.
 */
using System;
using System.Collections.Generic;

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// 休日検索条件クラス
    /// </summary>
    [Serializable]
    public class BEHolidayCondition : BusinessEntityBase, IBusinessEntityBase
    {

        /// <summary>ID</summary>
        private int m_ID;
        /// <summary>
        /// ID検索条件
        /// </summary>
        private WhereQueryOperator m_IDOperator;
        /// <summary>
        /// 休日ID
        /// </summary>
        private List<int> m_IDCollection = new List<int>();

        /// <summary>
        /// Sort text; both constructors set it to "ID".
        /// </summary>
        private string m_Sort = string.Empty;

        /// <summary>
        /// 所轄エンティティ実装エラーのメッセージ.不要になったかも。
        /// </summary>
        private string m_InvalidMessage = string.Empty;

        /// <summary>
        /// 各プロパティを初期値で初期化する
        /// </summary>
        public BEHolidayCondition()
        {
            this.Sort = "ID";
        }

        /// <summary>
        /// 休日情報のIDで初期化するコンストラクタ
        /// </summary>
        public BEHolidayCondition(BEHoliday entityValue)
        {
            this.Sort = "ID";
            // Only the entity's ID is taken, which also sets IDOperator to Equal; a null
            // entityValue throws NullReferenceException here.
            this.ID = entityValue.ID;

        }

        /// <summary>ID</summary>
        public int ID
        {
            get { return this.m_ID; }
            set
            {
                this.m_ID = value;
                this.m_IDOperator = WhereQueryOperator.Equal;
            }
        }

        /// <summary>
        /// ID配列
        /// </summary>
        public List<int> IDCollection
        {
            // The getter hands out the live list, so adding IDs to it leaves IDOperator as it is;
            // only assigning a new list switches it to Range.
            get { return m_IDCollection; }
            set
            {
                this.m_IDCollection = value;
                this.m_IDOperator = WhereQueryOperator.Range;
            }
        }

        /// <summary>
        /// ID操作
        /// </summary>
        public WhereQueryOperator IDOperator { get { return this.m_IDOperator; } set { this.m_IDOperator = value; } }

        /// <summary>
        /// 条件にソートがあるかの値
        /// </summary>
        public string Sort
        {
            get { return this.m_Sort; }
            set { this.m_Sort = value; }
        }

        /// <summary>
        /// プロパティにセットされた値のチェックをする
        /// </summary>
        /// <returns>妥当であればTrue、不当であればFalseを返します</returns>
        public bool Validate()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // Reset on each call, so GetInvalidMessage reflects only the latest Validate.
            this.m_InvalidMessage = string.Empty;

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
            return this.m_InvalidMessage;
        }

        /// <summary>
        /// Hides the base CopyTo with a typed overload that leaves all copying to
        /// BusinessEntityBase.
        /// </summary>
        public new void CopyTo(BEHolidayCondition obj)
        {
            base.CopyTo(obj);
        }

        /// <summary>
        /// The base clone is cast back, which requires the base Clone to return a
        /// BEHolidayCondition.
        /// </summary>
        public new BEHolidayCondition Clone()
        {
            return (BEHolidayCondition)base.Clone();
        }
    }
}
