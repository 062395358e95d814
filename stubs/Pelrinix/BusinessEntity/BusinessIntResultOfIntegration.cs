// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System;
using TORMETO.BaseFramework;

namespace TORMETO.Pelrinix.BusinessEntity
{
    /// <summary>
    /// 連携用の整数値結果（伝票Noの取得など）。
    /// </summary>
    [Serializable]
    public class BusinessIntResultOfIntegration : BusinessIntResult
    {
        /// <summary>
        /// 処理状態
        /// </summary>
        public BusinessStatus InnerStatus { get; set; }

        public BusinessIntResultOfIntegration()
        {
        }
    }
}
