using TORMETO.BaseFramework;

namespace TORMETO.BaseFramework.MyNumber
{
    /// <summary>
    /// 個人番号個人区分のリストです
    /// </summary>
    public enum MyNumberPersonType
    {
        /// <summary>
        /// 社員
        /// </summary>
        [EnumFieldText("社員")]
        Staff = 0,

        /// <summary>
        /// 納税者
        /// </summary>
        [EnumFieldText("納税者（所得税）")]
        TaxPayer = 1,

        /// <summary>
        /// 受給者（報酬等）
        /// </summary>
        [EnumFieldText("受給者（報酬等）")]
        Houshuu = 11,

        /// <summary>
        /// 受給者（不動産等）
        /// </summary>
        [EnumFieldText("受給者（不動産等）")]
        Fudousan = 12,

        /// <summary>
        /// 受給者（配当等）
        /// </summary>
        [EnumFieldText("受給者（配当等）")]
        Haito = 13,

        /// <summary>
        /// 受給者（利子等）
        /// </summary>
        [EnumFieldText("受給者（利子等）")]
        Rishi = 14,

        /// <summary>
        /// 受給者（非居住者等）
        /// </summary>
        [EnumFieldText("受給者（非居住者等）")]
        Hikyoju = 15,
    }
}
