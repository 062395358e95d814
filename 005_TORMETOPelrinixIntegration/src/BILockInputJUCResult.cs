/*
 * Carries lock results for order-entry documents: the inherited ArrayOfBELock list plus a list of
 * BEInputJUC entities. XmlType names the type BILockResult in serialized XML.
 */
using System;
using System.Collections.Generic;
using TORMETO.Pelrinix.BusinessEntity;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 受注入力・ロック処理の結果クラス。
    /// </summary>
    [Serializable]
    [System.Xml.Serialization.XmlType("BILockResult")]
    public class BILockInputJUCResult : BILockResultBase
    {
        /// <summary>
        ///     BEInputJUCの配列を取得します。
        /// </summary>
        public List<BEInputJUC> ArrayOfBEInputJUC { get; set; }

        /// <summary>
        ///     BILockInputJUCResultクラスの新しいインスタンスを初期化します。
        /// </summary>
        public BILockInputJUCResult()
        {
            // Both lists start empty, so callers can add to them without a null check.
            ArrayOfBELock = new List<BELock>();
            ArrayOfBEInputJUC = new List<BEInputJUC>();
        }
    }
}
