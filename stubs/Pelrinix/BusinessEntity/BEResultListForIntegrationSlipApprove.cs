// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using System.Collections.Generic;
using TORMETO.BaseFramework;

namespace TORMETO.Pelrinix.BusinessEntity
{
    /// <summary>
    /// 一括承認の結果。全体の成否は自身のエラー情報、伝票ごとの結果は Target。
    /// </summary>
    [Serializable]
    public class BEResultListForIntegrationSlipApprove : BusinessResult
    {
        public List<SlipApproveResult> Target { get; set; } = new List<SlipApproveResult>();
    }
}
