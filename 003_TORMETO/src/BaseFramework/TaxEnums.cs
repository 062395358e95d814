namespace TORMETO.BaseFramework
{
    /// <summary>税計算の方式</summary>
    public enum TaxCalcMode
    {
        /// <summary>指定なし</summary>
        NoneSpecified = 0,
        /// <summary>外税</summary>
        Outside,
        /// <summary>内税</summary>
        Inside,
        /// <summary>計算しない</summary>
        NotCalc,
    }

    /// <summary>税額の端数処理</summary>
    public enum TaxRoundType
    {
        /// <summary>指定なし</summary>
        NoneSpecified = 0,
        /// <summary>切り捨て</summary>
        RoundDown,
        /// <summary>切り上げ</summary>
        RoundUp,
        /// <summary>四捨五入</summary>
        RoundOff,
    }

    /// <summary>端数処理</summary>
    public enum FractionRoundType
    {
        /// <summary>指定なし</summary>
        NoneSpecified = 0,
        /// <summary>切り捨て</summary>
        RoundDown,
        /// <summary>切り上げ</summary>
        RoundUp,
        /// <summary>四捨五入</summary>
        RoundOff,
    }
}
