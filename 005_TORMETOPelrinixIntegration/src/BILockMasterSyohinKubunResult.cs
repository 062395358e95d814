/*
 * Result of a product-category lock check. It carries the lock entries inherited from
 * BILockResultBase and a list of product-category entities. XmlType gives it the XML type name
 * BILockResult, the same name the other two lock result classes use.
 */
using System;
using System.Collections.Generic;
using TORMETO.Pelrinix.BusinessEntity;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 商品区分ロック検査結果
    /// </summary>
    [Serializable]
    [System.Xml.Serialization.XmlType("BILockResult")]
    public class BILockMasterSyohinKubunResult : BILockResultBase
    {
        /// <summary>
        /// 商品区分エンティティList
        /// </summary>
        public List<BEMasterSyohinKubun> ArrayOfBEMasterSyohinKubun { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BILockMasterSyohinKubunResult()
            : base()
        {
            // This runs after the base constructor, so the inherited list is always a new empty
            // list here.
            ArrayOfBELock = new List<BELock>();
            ArrayOfBEMasterSyohinKubun = new List<BEMasterSyohinKubun>();
        }
    }
}
