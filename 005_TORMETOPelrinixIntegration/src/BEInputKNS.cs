/*
 * Represents a custom estimate entry: a header state, an attached BEInputNYK and a list of
 * BEInputKNSD detail lines. The state is exposed as a short that must match a KanseiState member.
 * The constructor starts a new entry as Draft, with version 1, an empty detail list and
 * UpdateLastDenpyoNo false.
 */
using System;
using TORMETO.ApplicationIntegration;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.BusinessEntity;
using System.Xml.Serialization;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// カスタム見積入力用クラス
    /// </summary>
    [Serializable()]
    public class BEInputKNS : BusinessEntityBase
    {
        /// <summary>
        /// BEバージョン
        /// </summary>
        public int BEVersion { get; set; }

        /// <summary>
        /// 伝票状態区分状態プロパティ（非公開フィールド）
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        internal BusinessEntity.BEInputKNS.KanseiState StateEnum { get; set; }

        /// <summary>
        /// 伝票状態区分状態：0-一時保存／1-確定-1／2-確定-2／3-ロック
        /// </summary>
        public short State
        {
            get
            {
                return (short)this.StateEnum;
            }
            set
            {
                // An undefined state code throws TormetoIntegratedException, so StateEnum only
                // ever holds a defined KanseiState.
                if (Enum.IsDefined(typeof(BusinessEntity.BEInputKNS.KanseiState), (int)value))
                {
                    this.StateEnum = (BusinessEntity.BEInputKNS.KanseiState)value;
                }
                else
                {
                    throw new TORMETO.ApplicationIntegration.TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "伝票状態区分"));
                }
            }
        }


        /// <summary>
        /// 得意先
        /// </summary>
        public BEInputNYK BEInputNYK { get; set; }

        /// <summary>
        /// 明細配列
        /// </summary>
        private readonly System.Collections.Generic.List<BEInputKNSD> m_InputKNSDList;

        /// <summary>
        /// 明細配列プロパティ
        /// </summary>
        public System.Collections.Generic.List<BEInputKNSD> InputKNSDList
        {
            // Get-only: the list instance is fixed at construction, so callers add or remove
            // details on it rather than replacing it.
            get { return m_InputKNSDList; }
        }

        /// <summary>
        /// PC,KS進む方法
        /// </summary>
        public bool UpdateLastDenpyoNo { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BEInputKNS()
        {
            this.StateEnum = BusinessEntity.BEInputKNS.KanseiState.Draft;
            // Created up front so that BEInputNYK is not null on a fresh instance.
            this.BEInputNYK = new BEInputNYK();
            m_InputKNSDList = new System.Collections.Generic.List<BEInputKNSD>();

            this.UpdateLastDenpyoNo = false; //KS

            // バージョンは初回は'1'を入れる
            this.BEVersion = 1;
        }

    }
}
