// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using TORMETO.BaseFramework;

namespace TORMETO.Pelrinix.BusinessEntity
{
    /// <summary>
    /// 連携処理１件分の結果。Target に処理したエンティティ、InnerStatus にその１件の成否を持つ。
    /// </summary>
    [Serializable]
    public class BEPelrinixIntegrationResult<T> : BusinessEntityResult<T> where T : class
    {
        /// <summary>
        /// この１件の処理状態
        /// </summary>
        public BusinessStatus InnerStatus { get; set; }

        public BEPelrinixIntegrationResult()
        {
        }
    }
}
