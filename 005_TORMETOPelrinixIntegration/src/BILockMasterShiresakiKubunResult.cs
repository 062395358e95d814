/*
 * Serializable result of a lock check, written to XML as BILockResult, that pairs the inherited
 * BELock list with the supplier category entities involved.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using TORMETO.Pelrinix.BusinessEntity;

namespace TORMETO.Pelrinix.Integration
{

    /// <summary>
    /// ロックの検査結果を格納し、シリアライズ可能なクラス
    /// </summary>
    [Serializable()]
    [XmlType("BILockResult")]
    public class BILockMasterShiresakiKubunResult : BILockResultBase
    {
        ///<summary>
        /// BEMasterShiresakiKubunのリスト
        /// </summary>
        ///
        public List<BEMasterShiresakiKubun> ArrayOfBEMasterShiresakiKubun { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BILockMasterShiresakiKubunResult() : base()
        {
            // ArrayOfBELock is declared in the base class. Both lists are created here, so a new
            // result serializes with empty lists, not missing ones.
            this.ArrayOfBELock = new List<BELock>();
            this.ArrayOfBEMasterShiresakiKubun = new List<BEMasterShiresakiKubun>();
        }

    }
}
