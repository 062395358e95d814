/*
 * Result base that carries a list of BELock entries; the constructor makes it an empty list so it
 * is not null on a fresh instance.
 */
using System.Collections.Generic;
using TORMETO.Pelrinix.BusinessEntity;

namespace TORMETO.Pelrinix.Integration
{
    /// <summary>
    /// 共通結果データクラス
    /// </summary>
    [System.Serializable]
    public class BILockResultBase
    {
        /// <summary>
        /// BELockリスト
        /// </summary>
        public List<BELock> ArrayOfBELock { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BILockResultBase()
        {
            ArrayOfBELock = new List<BELock>();
        }
    }
}
