/*
 * Holds one summary master row: a summary code, a name, an update date and a category ID. The ID
 * is stored as an EmsId with a separate "has been set" flag. The public short KubunId converts to
 * and from that enum, and reading the ID throws until a setter has run.
 */
using System;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.BusinessEntity;
using TORMETO.ApplicationIntegration;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 摘要マスターデータ用エンティティ
    /// </summary>
    [Serializable]
    public class BEMasterTekiyo : BusinessEntityBase
    {
        #region プロパティ
        /// <summary>
        /// Only the setters raise this flag. The constructor's default leaves it false.
        /// </summary>
        private bool m_SetKubunIdEnum = false;
        private EmsId m_KubunIdEnum;
        /// <summary>区分ID</summary>
        [System.Xml.Serialization.XmlIgnore]
        internal EmsId KubunIdEnum
        {
            get
            {
                // Reading before any assignment fails here instead of returning the constructor's
                // default.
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
            // The read goes through KubunIdEnum, so it throws when no setter has run yet.
            get { return (short)KubunIdEnum; }
            set
            {
                // Only a value declared in EmsId is accepted. Anything else reaches the throw
                // below, and the stored ID and flag stay unchanged.
                if (Enum.IsDefined(typeof(EmsId), (int)value))
                {
                    KubunIdEnum = (EmsId)value;
                    m_SetKubunIdEnum = true;
                    return;
                }

                throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "区分ID"));
            }
        }
        /// <summary>摘要コード</summary>
        public string TekiyoCode { get; set; }
        /// <summary>摘要名</summary>
        public string TekiyoMei { get; set; }
        /// <summary>更新日</summary>
        public DateTime Kosinbi { get; set; }
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BEMasterTekiyo()
            : base()
        {
            // This writes the backing field directly, so the flag stays false and KubunId still
            // throws on read.
            m_KubunIdEnum = EmsId.Tekiyou;
            TekiyoCode = string.Empty;
            TekiyoMei = string.Empty;
            // Local time at construction.
            Kosinbi = DateTime.Now;
        }
    }
}
