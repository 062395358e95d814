// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using TORMETO.BaseFramework;

namespace TORMETO.Pelrinix.BusinessEntity
{
    /// <summary>
    /// 伝票承認１件分の結果。Target は承認（承認取消）した伝票のヘッダーID。
    /// </summary>
    [Serializable]
    public class SlipApproveResult : BusinessResult
    {
        public int Target { get; set; }

        /// <summary>
        /// この１件の処理状態
        /// </summary>
        public BusinessStatus InnerStatus { get; set; }

        public SlipApproveResult()
        {
        }
    }
}
