/*
 * Return value of the customer category lock method. It adds a list of category records to the
 * lock list that BILockResultBase provides, and it is serialized under the XML type name
 * BILockResult. The constructor starts both lists empty rather than null.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

using TORMETO.ApplicationIntegration;
using TORMETO.BaseFramework;

using TORMETO.Pelrinix.BusinessEntity;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// HG得意先区分ロックメソッドの返却値
    /// </summary>
    [Serializable]
    [XmlType("BILockResult")]
    public class BILockMasterTokuisakiKubunResult : BILockResultBase
    {

        /// <summary>
        /// 得意先区分情報Entity配列
        /// </summary>
        public List<BEMasterTokuisakiKubun> ArrayOfBEMasterTokuisakiKubun { set; get; }


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BILockMasterTokuisakiKubunResult()
            : base()
        {
           this.ArrayOfBELock = new List<BELock>();
           this.ArrayOfBEMasterTokuisakiKubun = new List<BEMasterTokuisakiKubun>(); 
        }

    }
}
