// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;

namespace TORMETO.Pelrinix.BusinessEntity
{
    /// <summary>
    /// 一括削除の結果。全体の成否は自身のエラー情報、１件ごとの結果は Target。
    /// </summary>
    [Serializable]
    public class BEResultListForIntegrationErasure : BusinessResult
    {
        public List<ErasureResult> Target { get; set; } = new List<ErasureResult>();
    }
}
