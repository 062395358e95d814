/*
 * Holds everything the purchase order entry screen shows for one slip: a state code, the header,
 * the detail and Z lists, the T and C parts, and a flag for updating the last slip number. The
 * constructor creates every part, so none starts null, and sets the state to NONE and BEVersion to
 * 1. State is the serialized short form of StateEnum and accepts only numbers that name a HACState
 * member.
 */
using System;
using System.Collections.Generic;
using TORMETO.ApplicationIntegration;
using TORMETO.BaseFramework;
using static TORMETO.Pelrinix.BusinessEntity.BEInputCondition;
using System.Xml.Serialization;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 発注入力画面の表示情報を扱うビジネスエンティティです。
    /// </summary>
    [Serializable]
    public class BEInputHAC : BusinessEntityBase
    {
        /// <summary>
        /// ビジネスエンティティのバージョン番号を保持します。
        /// </summary>
        public int BEVersion { get; set; }

        #region 画面表示に必要な情報
        /// <summary>伝票の状態を表す列挙型</summary>
        [XmlIgnore]
        internal TORMETO.Pelrinix.BusinessEntity.BEInputHAC.HACState StateEnum { get; set; }

        /// <summary>伝票状態区分 です。</summary>
        public short State
        {
            // Cast of the internal enum, which the constructor sets to NONE.
            get { return (short)this.StateEnum; }
            set
            {
                // Any short that names no HACState member throws and leaves StateEnum as it was.
                if (Enum.IsDefined(typeof(TORMETO.Pelrinix.BusinessEntity.BEInputHAC.HACState), (int)value))
                {
                    this.StateEnum = (TORMETO.Pelrinix.BusinessEntity.BEInputHAC.HACState)value;
                }
                else
                {
                    throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "伝票状態区分"));
                }
            }
        }

        /// <summary>発注ヘッダ情報を保持します。</summary>
        public BEInputHACH InputHACH { get; set; }
        /// <summary>発注明細情報のリストを保持します。</summary>
        private readonly List<BEInputHACD> m_InputHACDList;
        /// <summary>
        /// Getter only, over a readonly field, so callers change the list's contents but never
        /// replace it; XmlSerializer fills such a list by adding items to the instance created
        /// here.
        /// </summary>
        public List<BEInputHACD> InputHACDList
        {
            get { return this.m_InputHACDList; }
        }
        /// <summary>発注T情報を保持します。</summary>
        public BEInputHACT InputHACT { get; set; }
        /// <summary>発注C情報を保持します。</summary>
        public BEInputHACC InputHACC { get; set; }
        /// <summary>最終伝票Noを更新するか否かを保持します。（画面から入力時）</summary>
        public bool UpdateLastDenpyoNo { get; set; }
        /// <summary>発注Z情報を保持します。</summary>
        private readonly List<BEInputHACZ> m_InputHACZList;
        /// <summary>
        /// Same get-only pattern as InputHACDList.
        /// </summary>
        public List<BEInputHACZ> InputHACZList
        {
            get { return this.m_InputHACZList; }
        }
        #endregion
        /// <summary>
        /// BEInputHACクラスの新しいインスタンスを初期化します。
        /// </summary>
        public BEInputHAC() : base()
        {
            //ここから発注入力画面特有の変数を初期化
            this.StateEnum = TORMETO.Pelrinix.BusinessEntity.BEInputHAC.HACState.NONE;
            // Header, T and C are settable and could be replaced later, but each starts as a fresh
            // object.
            this.InputHACH = new BEInputHACH();
            this.m_InputHACDList = new List<BEInputHACD>();
            this.InputHACT = new BEInputHACT();
            this.InputHACC = new BEInputHACC();
            // False by default, so the last slip number is updated only when a caller sets this
            // flag.
            this.UpdateLastDenpyoNo = false;
            this.m_InputHACZList = new List<BEInputHACZ>();
            // The version is set here and is publicly settable afterwards.
            this.BEVersion = 1;
        }

    }
}
