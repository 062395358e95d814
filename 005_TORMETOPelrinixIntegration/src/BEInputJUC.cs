/*
 * Groups one order slip into a single serializable object made of a header (BEInputJUCH), a list
 * of detail rows (BEInputJUCD), a second list of BEInputJUCZ rows, a trailer of totals
 * (BEInputJUCT) and a comment block (BEInputJUCC). The constructor gives every part a fresh empty
 * instance, so callers can fill fields or add rows without null checks. The slip state is held as
 * an internal enum and exposed as an Int16 State. The State setter throws
 * TormetoIntegratedException for any number JUCState does not define. Because the enum is
 * XmlIgnore, only the Int16 form reaches XML.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using TORMETO.ApplicationIntegration;
using TORMETO.BaseFramework;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 受注入力のビジネスエンティティです。
    /// </summary>
    [Serializable]
    public class BEInputJUC : TORMETO.BaseFramework.BusinessEntityBase
    {
        #region 内部プロパティ

        #region 一般フィールド

        /// <summary>
        /// ビジネスエンティティのバージョンです。
        /// </summary>
        public Int32 BEVersion { get; set; }

        /// <summary>
        /// 伝票状態区分です。
        /// </summary>
        [XmlIgnore]
        internal BusinessEntity.BEInputJUC.JUCState StateEnum { get; set; }

        /// <summary>
        /// 伝票状態区分です。
        /// </summary>
        public Int16 State { get { return (Int16)StateEnum; } set { if (Enum.IsDefined(typeof(BusinessEntity.BEInputJUC.JUCState), (int)value)) { StateEnum = (BusinessEntity.BEInputJUC.JUCState)value; } else { throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "伝票状態区分")); } } }

        /// <summary>
        /// 受注ヘッダーです。
        /// </summary>
        public BEInputJUCH InputJUCH { get; set; }

        /// <summary>
        /// Readonly and exposed through a getter only, so the list created in the constructor is
        /// never replaced; rows are added to this same instance, which XmlSerializer also fills
        /// when reading a get-only collection.
        /// </summary>
        private readonly List<BEInputJUCD> m_InputJUCDList;
        /// <summary>
        /// 受注明細リストです。
        /// </summary>
        public List<BEInputJUCD> InputJUCDList
        {
            get { return m_InputJUCDList; }
        }

        private readonly List<BEInputJUCZ> m_InputJUCZList;
        public List<BEInputJUCZ> InputJUCZList
        {
            get { return m_InputJUCZList; }
        }

        /// <summary>
        /// 受注トレーラーです。
        /// </summary>
        public BEInputJUCT InputJUCT { get; set; }

        /// <summary>
        /// 受注コメントです。
        /// </summary>
        public BEInputJUCC InputJUCC { get; set; }

        #endregion 一般フィールド

        #region 汎用フィールド

        /// <summary>
        /// 伝票番号を更新するかどうかのフラグです。
        /// </summary>
        public Boolean UpdateLastDenpyoNo { get; set; }

        #endregion 汎用フィールド

        #endregion 内部プロパティ

        #region コンストラクタ
        /// <summary>
        /// 受注入力のビジネスエンティティのコンストラクタです。
        /// </summary>
        public BEInputJUC()
        {
            // 一般フィールドのメンバ初期化
            StateEnum = default(BusinessEntity.BEInputJUC.JUCState);
            InputJUCH = new BEInputJUCH();
            m_InputJUCDList = new List<BEInputJUCD>();
            InputJUCT = new BEInputJUCT();
            InputJUCC = new BEInputJUCC();

            // 汎用フィールドのメンバ初期化
            UpdateLastDenpyoNo = false;
            m_InputJUCZList = new List<BEInputJUCZ>();

            // Every new instance starts at version 1 for this entity layout.
            BEVersion = 1;
        }
        #endregion
    }
}
