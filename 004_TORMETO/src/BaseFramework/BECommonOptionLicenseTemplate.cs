using TORMETO.BaseFramework;
using System;

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// オプションＯＰ情報[テンプレート版]
    /// </summary>
    [Serializable]
    public class BECommonOptionLicenseTemplate : TORMETO.BaseFramework.BusinessEntityBase
    {
        #region プロパティ
        /// <summary>
        /// 連番（付番は開発者の責任です、開発者が任意に指定できます）
        /// </summary>
        /// <remarks>
        /// Applicationレベルは0～99の範囲を指定すべし。
        /// Moduleレベルは1000～9999の範囲を指定すべし。
        /// </remarks>
        [ToStringParameter]
        public int Index { get; set; }

        /// <summary>
        /// オプションＩＤ（付番システムから発行されます）
        /// </summary>
        [ToStringParameter]
        public string OptionId { get; set; }

        /// <summary>
        /// オプション名称
        /// </summary>
        [ToStringParameter]
        public string OptionName { get; set; }

        /// <summary>
        /// オプションＯＰテンプレート
        /// </summary>
        [ToStringParameter]
        public string LicenseTemplate { get; set; }

        #endregion
    }
}
