/*
 * Filter object over records shaped like BEMasterFms, with two integer IDs as its only criteria.
 * Each ID setter also records an internal WhereQueryOperator, so assigning an ID both stores the
 * value and marks that field as an Equal filter, while the operator fields are kept out of XML.
 * Validate and GetInvalidMessage implement IBusinessEntityBase: Validate rebuilds m_InvalidMessage
 * on each call and GetInvalidMessage returns whatever the last call left.
 */
using System;
using TORMETO.BaseFramework;
using System.Xml.Serialization;

namespace TORMETO.Pelrinix.Integration
{
    #region 抽出条件エンティティ

    /// <summary>
    /// 先方担当者マスターを表すビジネスエンティティです。
    /// </summary>
    [Serializable()]
    public class BEMasterFmsCondition : BusinessEntityBase, IBusinessEntityBase
    {
        #region Field
        /// <summary>
        /// Backing fields for the two IDs; they start at 0, and only the property setters also
        /// update the matching operator.
        /// </summary>
        private int m_SenpoTantosyaId;
        private int m_AitesakiId;
        #endregion

        #region Property

        #region 先方担当者ＩＤ
        /// <summary>
        /// 先方担当者ＩＤを取得設定します
        /// <para>主キー</para>
        /// </summary>
        public int SenpoTantosyaId
        {
            get
            {
                return this.m_SenpoTantosyaId;
            }
            set
            {
                this.m_SenpoTantosyaId = value;
                // The operator is switched to Equal only while it is still None, so an operator
                // assigned beforehand by internal code survives; even assigning 0 turns the filter
                // on.
                if (this.SenpoTantosyaIdOperator == WhereQueryOperator.None)
                {
                    this.SenpoTantosyaIdOperator = WhereQueryOperator.Equal;
                }
            }
        }
        /// <summary>
        /// 先方担当者ＩＤ条件演算子
        /// </summary>
        [XmlIgnore()]
        internal WhereQueryOperator SenpoTantosyaIdOperator;
        #endregion

        #region 相手先ＩＤ
        /// <summary>
        /// 相手先ＩＤを取得設定します
        /// <para>主キー</para>
        /// </summary>
        public int AitesakiId
        {
            get
            {
                return this.m_AitesakiId;
            }
            set
            {
                this.m_AitesakiId = value;
                if (this.AitesakiIdOperator == WhereQueryOperator.None)
                {
                    this.AitesakiIdOperator = WhereQueryOperator.Equal;
                }
            }
        }
        /// <summary>
        /// 相手先ＩＤ条件演算子
        /// </summary>
        [XmlIgnore()]
        internal WhereQueryOperator AitesakiIdOperator;
        #endregion
        #endregion

        #region フィールド
        /// <summary>
        /// Holds the outcome text of the most recent Validate call; empty before the first call.
        /// </summary>
        private string m_InvalidMessage = string.Empty;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// 先方担当者マスター抽出条件ビジネスエンティティの新しいインスタンスを初期化します。
        /// </summary>
        public BEMasterFmsCondition()
        {
        }
        #endregion

        #region IBusinessEntityBase メンバ
        /// <summary>
        /// 直前の検証結果メッセージを返します。
        /// </summary>
        public string GetInvalidMessage()
        {
            // Returns the text left by the last Validate call without re-running any checks, so
            // Validate has to be called first for this to mean anything.
            return this.m_InvalidMessage;
        }

        /// <summary>
        /// エンティティの全プロパティに設定された値を検証し、結果を返します。
        /// </summary>
        public bool Validate()
        {
            //プロパティ値の検証の結果メッセージ文字列
            System.Text.StringBuilder sbResultMsg = new System.Text.StringBuilder();

            //前回の検証メッセージ文字列を空にしておく
            this.m_InvalidMessage = string.Empty;

            //プロパティ値の検証文字列があれば検証結果を返す
            if (0 < sbResultMsg.Length)
            {
                //プロパティ値の検証結果メッセージを取得
                this.m_InvalidMessage = sbResultMsg.ToString();
                return false;
            }
            //プロパティ値の検証結果を返す
            return true;
        }
        #endregion
    }
    #endregion
}
