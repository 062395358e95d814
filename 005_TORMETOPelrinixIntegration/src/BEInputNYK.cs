/*
 * Aggregates one receivable-payment slip: a header, lists of detail and note entities, total and
 * account entities, a validated state code and a version number. The constructor creates every
 * part, so each is non-null on a new instance. The two lists are fixed references, and only their
 * contents change.
 */
using System.Collections.Generic;
using TORMETO.Pelrinix.BusinessEntity;
using System;
using System.Xml.Serialization;
using NYKState = TORMETO.Pelrinix.BusinessEntity.BEInputNYK.NYKState;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 売掛入金ビジネスエンティティクラス。
    /// </summary>
    [Serializable]
    public class BEInputNYK : TORMETO.BaseFramework.BusinessEntityBase
    {

        #region フィールド
        /// <summary>
        /// Readonly and exposed without setters, so the same list object lives for the whole
        /// instance. XmlSerializer fills such get-only collections by adding to them.
        /// </summary>
        private readonly List<BEInputNYKD> m_InputNYKDList;
        private readonly List<BEInputNYKZ> m_InputNYKZList;
        #endregion

        #region プロパティ
        #region バージョン

        /// <summary>
        /// バージョン
        /// </summary>
        public int BEVersion { get; set; }
        #endregion

        #region 状態

        /// <summary>
        /// 状態列挙値
        /// </summary>
        [XmlIgnore()]
        internal NYKState StateEnum { get; set; }

        /// <summary>
        /// 状態
        /// </summary>
        public short State
        {
            get { return (short)this.StateEnum; }
            set
            {
                // State arrives as a short and is widened to int for Enum.IsDefined. An undefined
                // number throws with the label 伝票状態区分 and leaves StateEnum unchanged.
                if (Enum.IsDefined(typeof(NYKState), (int)value))
                {
                    this.StateEnum = (NYKState)value;
                }
                else
                {
                    throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(
                        string.Format("'{0}'は{1}として無効です。", value, "伝票状態区分"));
                }
            }
        }
        #endregion

        #region 請求ヘッダ
        public BEInputNYKH InputNYKH { get; set; }
        #endregion

        #region 請求データ
        /// <summary>
        /// Get-only: change the contents, not the list. A new instance always starts with an empty
        /// list.
        /// </summary>
        public List<BEInputNYKD> InputNYKDList
        {
            get { return m_InputNYKDList; }
        }
        #endregion

        #region 連絡事項
        public List<BEInputNYKZ> InputNYKZList
        {
            get { return m_InputNYKZList; }
        }
        #endregion

        #region 請求合計
        public BEInputNYKT InputNYKT { get; set; }
        #endregion

        #region 口座情報
        public BEInputNYKC InputNYKC { get; set; }
        #endregion

        #region 認証フラグ
        /// <summary>
        /// 最終伝票番号を保存するかどうか。保存する＝true
        /// </summary>
        public bool UpdateLastDenpyoNo { get; set; }
        #endregion

        #endregion

        #region コンストラクタ
        /// <summary>
        /// New slips start in the Normal state, with empty lists, fresh sub-entities,
        /// last-slip-number saving off and version 1.
        /// </summary>
        public BEInputNYK()
        {
            //状態 ( 0:通常 )
            this.StateEnum = NYKState.Normal;

            //明細ビジネスエンティティを生成
            this.InputNYKH = new BEInputNYKH();
            this.m_InputNYKDList = new List<BEInputNYKD>();
            this.InputNYKT = new BEInputNYKT();
            this.InputNYKC = new BEInputNYKC();

            //最終伝票No更新をしない
            this.UpdateLastDenpyoNo = false;

            //連絡事項
            this.m_InputNYKZList = new List<BEInputNYKZ>();

            // BEVersion is an ordinary settable int, and 1 is only its starting value.
            this.BEVersion = 1;
        }
        #endregion
    }
}
