using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.BusinessEntity;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 排他BE配列クラス
    /// </summary>
    [SerializableAttribute()]
    [XmlTypeAttribute("ArrayOfBELock")]
    public class BEArrayOfBELock : BusinessEntityBase
    {
        /// <summary>
        /// BELockリスト（画面詳細設定名（固定値：BELock））
        /// </summary>
        [XmlElement("BELock")]
        public List<BELock> BELockList { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BEArrayOfBELock()
        {
            //初期化
            BELockList = new List<BELock>();
        }

    }
}
