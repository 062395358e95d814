/*
 * Holds one sales slip as a serializable entity: a header, detail lines, totals, per-tax-rate
 * totals and a note object, plus a version and a state code. The constructor creates every part
 * empty, so a new slip never starts with a null part. The two lists are exposed without setters,
 * so callers fill or clear the existing lists rather than replacing them.
 */
using System.Collections.Generic;
using System;
using System.Xml.Serialization;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 売上伝票ビジネスエンティティクラス。IntegrateSyk が Pelrinix の BEInputSYK と相互にコピーします。
    /// </summary>
    [Serializable]
    public class BEInputSYK : TORMETO.BaseFramework.BusinessEntityBase
    {
        #region フィールド
        /// <summary>
        /// Created once in the constructor and never replaced; XmlSerializer fills a get-only list
        /// property by adding to this instance.
        /// </summary>
        private readonly List<BEInputSYKD> m_InputSYKDList;
        private readonly List<BEInputSYKZ> m_InputSYKZList;
        #endregion

        #region プロパティ

        /// <summary>
        /// バージョン
        /// </summary>
        public int BEVersion { get; set; }

        /// <summary>
        /// 状態（内部管理用）
        /// </summary>
        [XmlIgnore()]
        internal short StateEnum { get; set; }

        /// <summary>
        /// 状態
        /// </summary>
        public short State
        {
            // Passes straight through to StateEnum, which is XmlIgnore, so XML carries the state
            // only once, under State.
            get { return this.StateEnum; }
            set { this.StateEnum = value; }
        }

        /// <summary>
        /// 売上ヘッダ
        /// </summary>
        public BEInputSYKH InputSYKH { get; set; }

        /// <summary>
        /// 売上明細
        /// </summary>
        public List<BEInputSYKD> InputSYKDList
        {
            get { return m_InputSYKDList; }
        }

        /// <summary>
        /// 売上合計
        /// </summary>
        public BEInputSYKT InputSYKT { get; set; }

        /// <summary>
        /// 税率別合計
        /// </summary>
        public List<BEInputSYKZ> InputSYKZList
        {
            get { return m_InputSYKZList; }
        }

        /// <summary>
        /// 付箋
        /// </summary>
        public BEInputSYKC InputSYKC { get; set; }

        /// <summary>
        /// 最終伝票番号を保存するかどうか。保存する＝true
        /// </summary>
        public bool UpdateLastDenpyoNo { get; set; }

        #endregion

        #region コンストラクタ
        public BEInputSYK()
        {
            this.InputSYKH = new BEInputSYKH();
            this.m_InputSYKDList = new List<BEInputSYKD>();
            this.InputSYKT = new BEInputSYKT();
            this.m_InputSYKZList = new List<BEInputSYKZ>();
            this.InputSYKC = new BEInputSYKC();
            // A new slip does not store the last slip number unless a caller sets this to true.
            this.UpdateLastDenpyoNo = false;
            this.BEVersion = 1;
        }
        #endregion
    }
}
