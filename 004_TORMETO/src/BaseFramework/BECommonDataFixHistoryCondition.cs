/*
 * Search condition for data-fix history: a list of data areas, an optional fix code and status,
 * and a flag that limits results to the smallest data area. Validate adds nothing to its buffer,
 * so it always returns true and leaves the message empty.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// ビジネスエンティティ：データ修復履歴検索条件
    /// </summary>
    [Serializable]
    public class BECommonDataFixHistoryCondition : BusinessEntityBase, IBusinessEntityBase
    {
        private string m_InvalidMessage = string.Empty;

        public BECommonDataFixHistoryCondition()
        {
            // The list starts empty rather than null, so callers can add to it at once. The public
            // setter can still replace it with null.
            DataAreaList = new List<string>();
        }

        /// <summary>
        /// 対象データエリアリスト
        /// </summary>
        public List<string> DataAreaList { get; set; }

        public string FixCode { get; set; }

        public Nullable<Int16> Status { get; set; }

        /// <summary>
        /// true:最小のデータエリアに対応するデータ修復履歴のみを対象とします。
        /// false:全てのデータ修復履歴を対象とします。
        /// </summary>
        public bool LatestDataAreaVersionOnly { get; set; }

        /// <summary>
        /// エンティティクラスの整合性をチェック
        /// </summary>
        public bool Validate()
        {
            StringBuilder buff = new StringBuilder();

            m_InvalidMessage = string.Empty;

            if (0 < buff.Length)
            {
                m_InvalidMessage = buff.ToString();
                return false;
            }

            return true;
        }

        /// <summary>
        /// 最新の入力エラー情報を取得。
        /// </summary>
        /// <returns>入力エラー情報。</returns>
        public string GetInvalidMessage()
        {
            return m_InvalidMessage;
        }

    }
}
