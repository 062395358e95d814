/*
 * Holds one product-category master row: a category code, a name, an update date and a category
 * ID. The ID is stored as an EmsId with a separate "has been set" flag. The public short KubunId
 * converts to and from that enum, and reading the ID throws until one of the setters has run.
 */
using System;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.BusinessEntity;
using TORMETO.ApplicationIntegration;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 商品区分マスターデータ取得用エンティティ
    /// </summary>
    [Serializable]
    public class BEMasterSyohinKubun : BusinessEntityBase
    {
        #region プロパティ
        /// <summary>
        /// Only the two setters raise this flag. The constructor writes the backing field directly,
        /// so a new instance still counts as unset.
        /// </summary>
        private bool m_SetKubunIdEnum = false;
        private EmsId m_KubunIdEnum;
        /// <summary>区分ID</summary>
        [System.Xml.Serialization.XmlIgnore]
        internal EmsId KubunIdEnum
        {
            get
            {
                // Reading before any assignment fails here rather than returning the constructor's
                // default. This also applies to callers of KubunId.
                if (m_SetKubunIdEnum == false)
                    throw new TormetoIntegratedException(string.Format("'{0}'が指定されていません。", "区分ID"));
                return m_KubunIdEnum;
            }
            set
            {
                m_KubunIdEnum = value;
                m_SetKubunIdEnum = true;
            }
        }
        /// <summary>
        /// 区分ID
        /// </summary>
        public short KubunId
        {
            // The read goes through KubunIdEnum, so it throws the "not specified" error when the
            // ID was never set.
            get { return (short)KubunIdEnum; }
            set
            {
                // Only a value declared in EmsId passes. Any other short skips the assignment and
                // reaches the throw below, leaving the previous ID and flag unchanged.
                if (Enum.IsDefined(typeof(EmsId), (int)value))
                {
                    KubunIdEnum = (EmsId)value;
                    m_SetKubunIdEnum = true;
                    return;
                }

                throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "区分ID"));
            }
        }
        /// <summary>商品区分コード</summary>
        public string SyohinKubunCode { get; set; }
        /// <summary>商品区分名</summary>
        public string SyohinKubunMei { get; set; }
        /// <summary>更新日</summary>
        public DateTime Kosinbi { get; set; }
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BEMasterSyohinKubun()
            : base()
        {
            // This assigns the backing field without the flag. KubunId therefore keeps throwing on
            // read until a setter runs.
            m_KubunIdEnum = EmsId.SyohinKubun;
            SyohinKubunCode = string.Empty;
            SyohinKubunMei = string.Empty;
            // The update date defaults to the local time at construction.
            Kosinbi = DateTime.Now;
        }
    }
}
