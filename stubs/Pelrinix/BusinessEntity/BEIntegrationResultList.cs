// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;

namespace TORMETO.Pelrinix.BusinessEntity
{
    /// <summary>
    /// 一括登録・変更の結果。全体の成否は自身のエラー情報、１件ごとの結果は Target。
    /// </summary>
    [Serializable]
    public class BEIntegrationResultList<T> : BusinessResult where T : class
    {
        public List<BEPelrinixIntegrationResult<T>> Target { get; set; } = new List<BEPelrinixIntegrationResult<T>>();
    }
}
