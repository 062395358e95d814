/*
 * Carries a fetch timestamp and a list of BENyukinDenpyoCondition entries, and checks them with
 * Validate and GetInvalidMessage in the same way as the other condition classes.
 */
using System;
using System.Collections.Generic;
using System.Text;
using TORMETO.BaseFramework;


namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 入金消込情報抽出条件
    /// </summary>
    [System.Serializable]
    public class BENyukinKeshikomiCondition : BusinessEntityBase, IBusinessEntityBase
    {
        /// <summary>
        /// データ取得日時
        /// </summary>
        public DateTime GetDataTime
        {
            get;
            set;
        }

        /// <summary>
        /// 抽出情報
        /// </summary>
        public List<BENyukinDenpyoCondition> ConditionList
        {
            get;
            set;
        }

        /// <summary>
        /// エラーメッセージ
        /// </summary>
        private string m_InvalidMessage = string.Empty;

        /// <summary>
        /// エラーメッセージ取得
        /// </summary>
        /// <returns></returns>
        public string GetInvalidMessage()
        {
            // Returns the message from the last Validate call; it is empty before any call or
            // after a pass.
            return this.m_InvalidMessage;
        }

        /// <summary>
        /// プロパティ設定した値のチェック
        /// </summary>
        /// <returns></returns>
        public bool Validate()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            this.m_InvalidMessage = string.Empty;
            // ﾃﾞｰﾀ取得日時：条件状態追加
            if ((this.GetDataTime == default(DateTime)))
            {
                // A GetDataTime left at default(DateTime), which is DateTime.MinValue, counts as
                // not specified. Any other value passes. ConditionList is not inspected, so a null
                // or empty list is accepted.
                sb.AppendLine(string.Format("'{0}'が指定されていません。",
                    "データ取得日時"));
            }
            if (0 < sb.Length)
            {
                this.m_InvalidMessage = sb.ToString();
                return false;
            }
            return true;
        }
    }
}
