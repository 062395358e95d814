/*
 * Groups a customer period-price master record into one header entity and a list of detail
 * entities. Both are created in the constructor, so neither is null on a new instance.
 */
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 得意先別期間単価マスターデータ用エンティティ
    /// </summary>
    [Serializable]
    public class BEMasterTokuisakiKikanTanka : BusinessEntityBase
    {
        #region プロパティ
        /// <summary>ヘッダー部分のエンティティ</summary>
        public BEMasterTokuisakiKikanTankaHeader MasterTokuisakiKikanTankaHeader { get; set; }

        /// <summary>
        /// Readonly with no setter: callers change the contents through the getter but can never
        /// swap in another list.
        /// </summary>
        private readonly List<BEMasterTokuisakiKikanTankaDetail> m_MasterTokuisakiKikanTankaDetailList;
        /// <summary>明細部分のエンティティList</summary>
        public List<BEMasterTokuisakiKikanTankaDetail> MasterTokuisakiKikanTankaDetailList
        {
            get { return m_MasterTokuisakiKikanTankaDetailList; }
        }
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BEMasterTokuisakiKikanTanka()
            : base()
        {
            // A fresh header is always present, though the public setter allows replacing it,
            // including with null.
            MasterTokuisakiKikanTankaHeader = new BEMasterTokuisakiKikanTankaHeader();
            m_MasterTokuisakiKikanTankaDetailList = new List<BEMasterTokuisakiKikanTankaDetail>();
        }
    }
}
