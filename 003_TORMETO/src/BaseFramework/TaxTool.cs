/*
 * Computes consumption tax on an amount. An instance holds a rate in percent, a calculation mode
 * and a rounding type, each validated by its property setter, and its Calculate overloads fill in
 * whichever of these the caller omits before calling the static Calculate. The static method
 * validates its arguments, maps TaxRoundType to FractionRoundType, gets the unrounded tax from
 * CalcZei and rounds it with Tool.Round. For example, 1000 at 10 percent with Outside gives 100,
 * and 1100 at 10 percent with Inside also gives 100.
 */
using System;

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// 消費税に関する処理を行います。
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    public class TaxTool
    {
        /// <summary>
        /// 消費税率を取得、設定します。単位：%
        /// </summary>
        public decimal TaxRate
        {
            get
            {
                return this.m_TaxRate;
            }
            set
            {
                // Zero is allowed and yields zero tax; only negative rates are rejected.
                if (value < 0) { throw new ArgumentOutOfRangeException("value", "消費税率に0未満の値は指定できません。"); }
                this.m_TaxRate = value;
            }
        }
        private decimal m_TaxRate;

        /// <summary>
        /// 算出ロジックを取得、設定します。
        /// </summary>
        public TaxCalcMode CalcMode
        {
            get
            {
                return this.m_CalcMode;
            }
            set
            {
                // NoneSpecified is rejected here, and the static Calculate rejects it again, so an
                // unset mode is caught on either path.
                if (value == TaxCalcMode.NoneSpecified) { throw new ArgumentOutOfRangeException("value", "TaxCalcMode.NoneSpecifiedは指定できません。"); }
                this.m_CalcMode = value;
            }
        }
        private TaxCalcMode m_CalcMode;

        /// <summary>
        /// 消費税の端数の丸め方を取得、設定します。
        /// </summary>
        public TaxRoundType RoundType
        {
            get
            {
                return this.m_RoundType;
            }
            set
            {
                if (value == TaxRoundType.NoneSpecified) { throw new ArgumentOutOfRangeException("value", "TaxRoundType.NoneSpecifiedは指定できません。"); }
                this.m_RoundType = value;
            }
        }
        private TaxRoundType m_RoundType;

        /// <summary>
        /// クラスの新しいインスタンスを初期化します
        /// </summary>
        public TaxTool()
        {
            // Only the rounding type gets a default. TaxRate starts at 0 and CalcMode keeps
            // default(TaxCalcMode) until they are set.
            this.m_RoundType = TaxRoundType.RoundOff;
        }

        /// <summary>
        /// 消費税を取得します。
        /// </summary>
        /// <param name="target">消費税：課税対象額</param>
        /// <returns>target×taxRate％+端数を丸めたもの</returns>
        public decimal Calculate(decimal target)
        {
            // Uses the instance's current properties, and the static overload validates them
            // again.
            return Calculate(target, this.TaxRate, this.CalcMode, this.RoundType);
        }

        /// <summary>
        /// 消費税を計算して返します
        /// </summary>
        /// <param name="target">消費税：課税対象額</param>
        /// <param name="taxRate">消費税率：％</param>
        /// <returns>target×taxRate％+端数を丸めたもの</returns>
        public decimal Calculate(decimal target, decimal taxRate)
        {
            return Calculate(target, taxRate, this.CalcMode, this.RoundType);
        }

        /// <summary>
        /// 消費税を計算して返します
        /// </summary>
        /// <param name="target">消費税：課税対象額</param>
        /// <param name="taxRate">消費税率：％</param>
        /// <param name="calcMode">算出ロジック</param>
        /// <returns>target×taxRate％+端数を丸めたもの</returns>
        public decimal Calculate(decimal target, decimal taxRate, TaxCalcMode calcMode)
        {
            return Calculate(target, taxRate, calcMode, this.RoundType);
        }

        /// <summary>
        /// 消費税を計算して返します
        /// </summary>
        /// <param name="target">消費税：課税対象額</param>
        /// <param name="taxRate">消費税率：％</param>
        /// <param name="calcMode">算出ロジック</param>
        /// <param name="roundType">端数の丸め方</param>
        /// <returns>target×taxRate％+端数を丸めたもの</returns>
        public static decimal Calculate(decimal target, decimal taxRate, TaxCalcMode calcMode, TaxRoundType roundType)
        {
            // Validation is repeated here because the static overload can be called directly,
            // without going through the property setters.
            if (taxRate < 0) { throw new ArgumentOutOfRangeException("taxRate", "消費税率に0未満の値は指定できません。"); }
            if (calcMode == TaxCalcMode.NoneSpecified) { throw new ArgumentOutOfRangeException("calcMode", "TaxCalcMode.NoneSpecifiedは指定できません。"); }

            // Each defined TaxRoundType maps to the FractionRoundType of the same name. An
            // undefined value falls through to default and keeps RoundOff.
            FractionRoundType type = FractionRoundType.RoundOff;
            switch (roundType)
            {
                case TaxRoundType.RoundDown:
                    type = FractionRoundType.RoundDown;
                    break;
                case TaxRoundType.RoundUp:
                    type = FractionRoundType.RoundUp;
                    break;
                case TaxRoundType.RoundOff:
                    type = FractionRoundType.RoundOff;
                    break;
                case TaxRoundType.NoneSpecified:
                    throw new ArgumentOutOfRangeException("roundType", "TaxRoundType.NoneSpecifiedは指定できません。");
                default:
                    break;
            }

            // The unrounded result of CalcZei is passed to Tool.Round together with 0 and the
            // mapped rounding type.
            return Tool.Round(CalcZei(target, taxRate, calcMode), 0, type);
        }

        /// <summary>
        /// 消費税を算出します。
        /// </summary>
        /// <param name="target">消費税:課税対象額</param>
        /// <param name="taxRate">消費税率</param>
        /// <param name="calcMode">算出ロジック</param>
        private static decimal CalcZei(decimal target, decimal taxRate, TaxCalcMode calcMode)
        {
            // NotCalc and any undefined mode leave the result at 0, so no tax is produced.
            decimal result = 0;

            switch (calcMode)
            {
                case TaxCalcMode.Outside:
                    // Tax is added on top of the price. The rate is given in percent here: 1000
                    // at 10 gives 100.
                    result = target * taxRate / 100;
                    break;
                case TaxCalcMode.Inside:
                    // Tax is extracted from a tax-inclusive amount: 1100 at 10 gives 1100 × 10 /
                    // 110 = 100. The rate is given in percent.
                    result = target * taxRate / (taxRate + 100);
                    break;
                // The public Calculate already rejects this value before calling here.
                case TaxCalcMode.NoneSpecified:
                    throw new ArgumentOutOfRangeException("calcMode", "TaxCalcMode.NoneSpecifiedは指定できません。");
                case TaxCalcMode.NotCalc:
                default:
                    break;
            }

            return result;
        }
    }
}
