// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using TORMETO.BaseFramework;

namespace TORMETO.Pelrinix.BusinessEntity
{
    /// <summary>
    /// 削除１件分の結果。Target は削除対象のID。
    /// </summary>
    [Serializable]
    public class ErasureResult : BusinessResult
    {
        public int Target { get; set; }

        /// <summary>
        /// この１件の処理状態
        /// </summary>
        public BusinessStatus InnerStatus { get; set; }

        public ErasureResult()
        {
        }
    }
}
