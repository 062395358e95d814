/*
 * Holds one customer category record: the category it belongs to as an EmsId, its code, its name
 * and an update date. KubunId accepts only defined EmsId values, and a separate flag records
 * whether an id has been assigned at all.
 */
using System;
using System.Xml.Serialization;

using TORMETO.ApplicationIntegration;
using TORMETO.BaseFramework;

using TORMETO.Pelrinix.BusinessEntity;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// マスター得意先区分情報
    /// </summary>
    [Serializable]
    public class BEMasterTokuisakiKubun : BusinessEntityBase
    {
        /// <summary>区分ID 内部アクセス用(enum)</summary>
        [XmlIgnore]
        internal EmsId KubunIdEnum
        {
            set
            {
                // Storing a value through this setter also marks the id as set, so later reads
                // succeed.
                this.m_KubunIdEnum = value;
                this.m_SetKubunIdEnum = true;
            }
            get
            {
                // The flag decides, not the stored value. Although the constructor puts
                // Tokuisaki_Kubun1 into the field, a new object throws here until KubunId or
                // KubunIdEnum is assigned.
                if (!this.m_SetKubunIdEnum)
                { // 「区分ID」がセットされていない状態
                    throw new TormetoIntegratedException(
                        String.Format("'{0}'が指定されていません。", "区分ID"));
                }
                else
                {
                    return this.m_KubunIdEnum;
                }
            }
        }
        /// <summary>区分ID 外部アクセス用(int)</summary>
        public short KubunId
        {
            set
            {
                // An undefined short throws with the raw value and 区分ID in the message, and
                // neither the value nor the flag is changed.
                if (Enum.IsDefined(typeof(EmsId), (int)value))
                {//適正値
                    this.KubunIdEnum = (EmsId)value;
                    this.m_SetKubunIdEnum = true;
                }
                else
                {
                    //不正値の場合
                    throw new TormetoIntegratedException(
                        String.Format("'{0}'は{1}として無効です。"
                            , value
                            , "区分ID"));
                }
            }
            get
            {
                // This goes through the checked enum getter, so reading KubunId on a record whose
                // id was never set throws TormetoIntegratedException.
                return (short)this.KubunIdEnum;
            }
        }

        /// <summary>得意先区分コード</summary>
        public string TokuisakiKubunCode
        {
            get;
            set;
        }

        /// <summary>得意先区分名</summary>
        public string TokuisakiKubunMei
        {
            get;
            set;
        }

        /// <summary>更新日</summary>
        public DateTime Kosinbi
        {
            get;
            set;
        }

        #region フィールド
        /// <summary>区分IDが設定済みかを示すフラグ</summary>
        private Boolean m_SetKubunIdEnum = false;

        /// <summary>区分IDを設定するための変数</summary>
        private EmsId m_KubunIdEnum;
        #endregion フィールド

        #region メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BEMasterTokuisakiKubun()
            : base()
        {
            this.m_KubunIdEnum = EmsId.Tokuisaki_Kubun1;
            this.TokuisakiKubunCode = string.Empty;
            this.TokuisakiKubunMei = string.Empty;
            // Kosinbi starts at the local time of construction rather than an empty date.
            this.Kosinbi = System.DateTime.Now;
        }
        #endregion

    }
}
