/*
 * Validates a text field as a decimal number with an optional leading minus, one to 19 integer
 * digits and up to five decimal digits. Validate runs the base checks, trims, and lets an empty
 * value through when AllowEmpty is set. It then matches the pattern and splits the text into
 * NumericInfo, which keeps the integer magnitude, the decimal digits with trailing zeros removed,
 * and the sign apart. The parsed parts go through the digit-count checks, the sign and min/max
 * checks and finally the ValidFlags list, each stopping at the first failure after recording an
 * error through SetError. A limit left at zero generally switches its check off.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;


namespace TORMETO.BaseFramework.TextFileTools
{
    /// <summary>
    /// 数値型の項目を検証する機能を提供します。
    /// </summary>
    public class NumericValidator : TextItemValidator
    {
        /// <summary>
        /// 数値型かを調べる正規表現。小数は5桁まで
        /// 数値部はlongの最大値、最小値を考慮して19桁まで記述可能とする
        /// 1234567890123456789.12345
        /// </summary>
        private readonly Regex m_RegexNumber = new Regex(@"^-?[0-9]{1,19}((\.)[0-9]{0,5})?$");

        /// <summary>
        /// マイナスの値を許可するか否かを表す値。
        /// </summary>
        private bool m_AllowMinus = true;

        /// <summary>
        /// 数値として正しくない形式の文字列が指定されていた場合の
        /// エラーメッセージを表す文字列を保持します。
        /// </summary>
        private const string StringErrorNumeric = "'{0}'項目の数値としての書式が正しくありません。";

        /// <summary>
        /// 有効な整数桁数の値範囲ではないエラーメッセージを表す文字列を保持します。
        /// </summary>
        private const string StringErrorIntegerDigit = "'{0}'項目の整数部は{1}桁以下で指定する必要があります。";

        /// <summary>
        /// 有効な整数桁数の値範囲ではないエラーメッセージを表す文字列を保持します。
        /// </summary>
        private const string StringErrorMinusIntegerDigit = "'{0}'項目の整数部は{1}桁（マイナスの場合は{2}桁）以下で指定する必要があります。";
        /// <summary>
        /// 有効な小数桁数の値範囲ではないエラーメッセージを表す文字列を保持します。
        /// </summary>
        private const string StringErrorDecimalDigit = "'{0}'項目の小数部は{1}桁以下で指定する必要があります。";

        /// <summary>
        /// マイナスの値が指定されていた場合のエラーメッセージを表す文字列を保持します。
        /// </summary>
        private const string StringErrorMinus = "'{0}'項目にマイナスの数値を指定することはできません。";

        /// <summary>
        /// 有効な値の範囲を超えた値が指定されていた場合のエラーメッセージを表す文字列を保持します。
        /// </summary>
        private const string StringErrorRange = "'{0}'項目には{1}{2}{3}{4}数値を指定する必要があります。";

        /// <summary>
        /// 有効な値ではない値が指定されていた場合のエラーメッセージを表す文字列を保持します。
        /// </summary>
        private const string StringErrorFlag = "'{0}'項目にこの数値を指定することはできません。";

        /// <summary>
        /// 整数部の桁数の最大値を取得または設定します。
        /// </summary>
        public int IntegerDigit
        {
            get { return m_IntegerDigit; }
            set
            {
                // Negative counts throw; zero switches the integer-digit check off entirely in
                // ValidateIntegerDigit.
                if (value < 0) throw new TormetoArgumentException("0より小さい値は無効です");
                m_IntegerDigit = value;
            }
        }
        /// <summary>
        /// 整数部の桁数の最大値
        /// </summary>
        private int m_IntegerDigit;

        /// <summary>
        /// マイナス付の場合の整数部の桁数の最大値を取得または設定します。
        /// </summary>
        public int MinusIntegerDigit
        {
            get { return m_MinusIntegerDigit; }
            set
            {
                // Zero means negative values are held to IntegerDigit like positive ones.
                if (value < 0) throw new TormetoArgumentException("0より小さい値は無効です");
                m_MinusIntegerDigit = value;
            }
        }
        /// <summary>
        /// マイナス付の場合の整数部の桁数の最大値
        /// </summary>
        private int m_MinusIntegerDigit;

        /// <summary>
        /// 小数部の桁数の最大値を取得または設定します。
        /// </summary>
        public int DecimalDigit
        {
            get { return m_DecimalDigit; }
            set
            {
                // When both this and IntegerDigit are zero no decimal limit applies; with
                // IntegerDigit set, zero here refuses any non-zero decimal part.
                if (value < 0) throw new TormetoArgumentException("0より小さい値は無効です");
                m_DecimalDigit = value;
            }
        }
        /// <summary>
        /// 小数部の桁数の最大値
        /// </summary>
        private int m_DecimalDigit;

        /// <summary>
        /// 入力の最大値を取得または設定します。
        /// </summary>
        public long MaxValue
        {
            get { return m_MaxValue; }
            set
            {
                // Negative maximums throw, and zero means no upper bound in ValidateMaxRange.
                if (value < 0) throw new TormetoArgumentException("0より小さい値は無効です");
                m_MaxValue = value;
            }
        }
        /// <summary>
        /// 入力の最大値
        /// </summary>
        private long m_MaxValue;

        /// <summary>
        /// 入力した最大値と等しい値を有効とするか無効とするかを表す値を取得または設定します。
        /// </summary>
        public bool MaxIsValid
        {
            get { return m_MaxIsValid; }
            set { m_MaxIsValid = value; }
        }
        /// <summary>
        /// 入力した最大値と等しい値を有効とするか無効とするかを表す値を保持します。
        /// </summary>
        private bool m_MaxIsValid;

        /// <summary>
        /// 入力可能な最大値を指定します。
        /// </summary>
        /// <param name="maxValue">入力の最大値</param>
        /// <param name="maxIsValid">入力した最大値と等しい値を有効とするか無効とするか</param>
        public void SetMaxValue(long maxValue, bool maxIsValid)
        {
            // Goes through the property, so a negative maximum still throws here.
            MaxValue = maxValue;
            MaxIsValid = maxIsValid;
        }

        /// <summary>
        /// 入力の最小値を取得または設定します。
        /// </summary>
        public long MinValue
        {
            get { return m_MinValue; }
            // Unlike MaxValue, any value including a negative one is accepted.
            set { m_MinValue = value; }
        }
        /// <summary>
        /// 入力の最小値
        /// </summary>
        private long m_MinValue;

        /// <summary>
        /// 入力した最小値と等しい値を有効とするか無効とするかを表す値を取得または設定します。
        /// </summary>
        public bool MinIsValid
        {
            get { return m_MinIsValid; }
            set { m_MinIsValid = value; }
        }
        /// <summary>
        /// 入力した最小値と等しい値を有効とするか無効とするかを表す値を保持します。
        /// </summary>
        private bool m_MinIsValid;

        /// <summary>
        /// 入力可能な値の範囲を指定します。
        /// </summary>
        /// <param name="minValue">入力可能な最小値</param>
        /// <param name="minIsValid">最小値を有効な値に含むか否か</param>
        public void SetMinValue(long minValue, bool minIsValid)
        {
            MinValue = minValue;
            MinIsValid = minIsValid;
        }

        /// <summary>
        /// マイナスの値を許可するか否かを表す値を取得または設定します。
        /// </summary>
        public bool AllowMinus
        {
            get { return m_AllowMinus; }
            set { m_AllowMinus = value; }
        }

        /// <summary>
        /// 値がない状態を許可するか否かを表す値を取得または設定します。
        /// </summary>
        public bool AllowEmpty
        {
            get { return m_AllowEmpty; }
            set { m_AllowEmpty = value; }
        }
        /// <summary>
        /// 値がない状態を許可するか否かを表す値を保持します。
        /// </summary>
        private bool m_AllowEmpty = false;

        /// <summary>
        /// 有効となる値を一覧で設定します。
        /// </summary>
        /// <param name="validFlags"></param>
        public void SetValidFlags(List<int> validFlags)
        {
            // Clearing comes first, so passing null or an empty list leaves no flags and
            // ValidateFlag then accepts any value.
            m_ValidFlags.Clear();
            if (validFlags == null || validFlags.Count == 0) return;
            m_ValidFlags.AddRange(validFlags);
        }

        /// <summary>
        /// 有効となる値を一覧で設定します。
        /// </summary>
        /// <param name="validFlags"></param>
        public void SetValidFlags(params int[] validFlags)
        {
            m_ValidFlags.Clear();
            if (validFlags == null || validFlags.Length == 0) return;
            m_ValidFlags.AddRange(validFlags);
        }

        /// <summary>
        /// 有効となる値を取得します。
        /// </summary>
        public IList<int> ValidFlags
        {
            // Callers get a read-only view; the list only changes through SetValidFlags.
            get { return m_ValidFlags.AsReadOnly(); }
        }

        /// <summary>
        /// 数値形式と照合する正規表現を取得します。
        /// </summary>
        protected Regex RegexNumber
        {
            get { return m_RegexNumber; }
        }

        /// <summary>
        /// 有効となる値。
        /// </summary>
        private readonly List<int> m_ValidFlags = new List<int>();

        /// <summary>
        /// NumericValidatorクラスの新しいインスタンスを初期化します。
        /// </summary>
        public NumericValidator()
        {
        }

        /// <summary>
        /// 整数部の桁数の最大値を指定して、
        /// NumericValidatorクラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="integerDigit">整数部の桁数の最大値。</param>
        public NumericValidator(int integerDigit)
        {
            // Other limits stay at zero, so no range applies and, when IntegerDigit is positive, a
            // non-zero decimal part is refused unless DecimalDigit is set later.
            IntegerDigit = integerDigit;
        }

        /// <summary>
        /// 整数, 小数部の桁数の最大値を指定して、
        /// NumericValidatorクラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="integerDigit">整数部の桁数の最大値。</param>
        /// <param name="decimalDigit">小数部の桁数の最大値。</param>
        public NumericValidator(int integerDigit, int decimalDigit)
        {
            IntegerDigit = integerDigit;
            DecimalDigit = decimalDigit;
        }

        /// <summary>
        /// 指定された項目のスキーマ情報と値について、検証を行います。
        /// </summary>
        /// <param name="schema">項目情報スキーマ。</param>
        /// <param name="text">検証する文字列。</param>
        /// <returns>検証に成功した場合はtrue、成功しなかった場合はfalse。</returns>
        public override bool Validate(TextItemSchema schema, string text)
        {
            if (!base.Validate(schema, text)) return false;

            text = TrimSpace(schema, text);

            // Only null or empty text passes early; unlike the date validator, "0" still goes
            // through all numeric checks.
            if (AllowEmpty && string.IsNullOrEmpty(text)) return true;

            // The pattern is checked before Parse so Parse can assume at most one point, an
            // optional leading minus and only digits.
            if (!ValidateNumericText(schema, text)) return false;

            NumericInfo numinfo = Parse(text);

            // Digit counts are checked before the range, so an over-long value reports a digit
            // error even when it would also be out of range.
            if (!ValidateDigit(schema, numinfo)) return false;
            if (!ValidateRange(schema, numinfo)) return false;
            if (!ValidateFlag(schema, numinfo)) return false;

            return true;

        }

        /// <summary>
        /// 検証する文字列が数値の書式に合致しているか否かを調べます。小数点以下も検証します。
        /// </summary>
        /// <param name="text">検証する文字列。</param>
        /// <returns>検証に成功した場合はtrue、成功しなかった場合はfalse。</returns>
        private bool IsNumber(string text)
        {
            // e.g. "-12.50" and "7." match, the latter with no decimal digits; ".5", "+1", "1,000"
            // and "1e3" do not.
            return RegexNumber.IsMatch(text);
        }

        /// <summary>
        /// 検査条件となる数値の情報を保持した構造体。
        /// </summary>
        private struct NumericInfo
        {
            /// <summary>
            /// IntegerValue holds the magnitude without its sign, and DecimalValue is the decimal
            /// digits read as a whole number, so "0.05" stores 5.
            /// </summary>
            public readonly string IntegerText;
            public readonly long IntegerValue;
            public readonly string DecimalText;
            public readonly int DecimalValue;
            public readonly bool IsMinus;

            public NumericInfo(string integerText, long integerValue, string decimalText, int decimalValue, bool isMinus)
            {
                IntegerText = integerText;
                IntegerValue = integerValue;
                DecimalText = decimalText;
                DecimalValue = decimalValue;
                IsMinus = isMinus;
            }
        }

        /// <summary>
        /// 文字列から、整数と小数点を切り分ける
        /// </summary>
        /// <param name="text">文字列</param>
        /// <returns>数値情報</returns>
        private NumericInfo Parse(string text)
        {
            // Splitting on the point gives one part when there is no point and two when there is
            // one, since the pattern allows no more.
            string[] numtext = text.Split('.');

            //整数部のセットアップ
            long integer = 0;
            string intTxt = null;
            if (0 < numtext.Length)
            {
                // The minus is stripped so IntegerValue is a magnitude; 19 digits above
                // long.MaxValue fail TryParse and are clamped to long.MaxValue, so they still
                // count as 19 digits and as very large.
                intTxt = numtext[0].TrimStart('-');
                if (!string.IsNullOrEmpty(intTxt))
                {
                    if (!long.TryParse(intTxt, out integer)) integer = long.MaxValue;
                }
            }

            //少数部のセットアップ
            int deciaml = 0;
            string decTxt = null;
            if (1 < numtext.Length)
            {
                // Trailing zeros are dropped before counting, so "1.500" keeps "5" as one decimal
                // digit and "1.000" leaves an empty text with DecimalValue 0.
                decTxt = numtext[1].TrimEnd('0');
                if (!string.IsNullOrEmpty(decTxt))
                {
                    // The pattern allows five decimal digits at most, so the text always fits in
                    // an int.
                    int.TryParse(decTxt, out deciaml);
                }
            }
            //マイナス
            bool isMinus = (text.StartsWith("-", StringComparison.Ordinal) && (0 != integer || 0 != deciaml));
            return new NumericInfo(intTxt, integer, decTxt, deciaml, isMinus);
        }

        /// <summary>
        /// 桁数をカウントし返却する
        /// </summary>
        /// <param name="number">桁をカウントする数値</param>
        /// <returns>桁数</returns>
        private int CalclateDigit(long number)
        {
            // Zero gives 0 digits; for a positive number the count is the integer part of log10
            // plus one, e.g. 999 gives 2 + 1 = 3 and 1000 gives 3 + 1 = 4.
            int digit = 0;
            if (0 < number)
            {
                digit = (int)Math.Log10(number) + 1;
            }
            return digit;
        }

        /// <summary>
        /// 数値の書式が正しいかどうかの判定
        /// </summary>
        /// <param name="schema">スキーマ</param>
        /// <param name="text">テキスト</param>
        /// <returns>正しければtrue.間違っていればfalse</returns>
        private bool ValidateNumericText(TextItemSchema schema, string text)
        {
            if (!IsNumber(text))
            {
                SetError(TextErrorCodeItem.Nnumeric, string.Format(StringErrorNumeric, schema.ItemName));
                return false;
            }
            return true;
        }

        /// <summary>
        /// 桁数のチェックを行う
        /// </summary>
        /// <param name="schema">スキーマ</param>
        /// <param name="num">文字列の数値</param>
        /// <returns>チェックOKならtrue</returns>
        private bool ValidateDigit(TextItemSchema schema, NumericInfo num)
        {
            if (!ValidateIntegerDigit(num))
            {
                string errorText;
                // The longer message naming the negative limit is used whenever MinusIntegerDigit
                // is set, whether or not this value was negative.
                if (0 < MinusIntegerDigit)
                {
                    errorText = string.Format(StringErrorMinusIntegerDigit, schema.ItemName, IntegerDigit, MinusIntegerDigit);
                }
                else
                {
                    errorText = string.Format(StringErrorIntegerDigit, schema.ItemName, IntegerDigit);
                }
                // The IntDigit code is shared by the positive and the negative limit.
                SetError(TextErrorCodeItem.IntDigit, errorText);
                return false;
            }
            if (!ValidateDecimalDigit(num))
            {
                SetError(TextErrorCodeItem.DecDigit, string.Format(StringErrorDecimalDigit, schema.ItemName, DecimalDigit));
                return false;
            }
            return true;
        }

        /// <summary>
        /// 整数部の桁数を検証します
        /// </summary>
        /// <param name="num">検証する数値</param>
        /// <returns>整合性が取れている場合true、整合性が取れていないならfalseを返却します</returns>
        private bool ValidateIntegerDigit(NumericInfo num)
        {
            // IntegerDigit zero turns off the whole check, including the separate limit for
            // negatives.
            if (0 < IntegerDigit)
            {
                int calcDigit = CalclateDigit(num.IntegerValue);

                //マイナス
                if (num.IsMinus && 0 < MinusIntegerDigit)
                {
                    if (MinusIntegerDigit < calcDigit)
                    {
                        return false;
                    }
                }
                else
                {
                    if (IntegerDigit < calcDigit)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 少数部の桁数を検証します
        /// </summary>
        /// <param name="num">検証する数値</param>
        /// <returns>整合性が取れている場合true、整合性が取れていないならfalseを返却します</returns>
        private bool ValidateDecimalDigit(NumericInfo num)
        {
            // A zero decimal part is always accepted, so "5.000" and "5." pass even when no
            // decimal digits are allowed.
            if (0 == num.DecimalValue) return true;//少数部が０の場合は何もしない
            if ((0 < IntegerDigit) || (0 < DecimalDigit))
            {
                // The length is taken after trailing zeros were removed, so "1.2300" counts as two
                // decimal digits.
                int intLen = num.DecimalText.Length;
                if (DecimalDigit < intLen)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 有効値の範囲内の値かどうかの検証
        /// </summary>
        /// <param name="schema">スキーマ</param>
        /// <param name="num">テキストから算出した数値</param>
        /// <returns>正しければtrue.間違っていればfalse</returns>
        private bool ValidateRange(TextItemSchema schema, NumericInfo num)
        {
            // The sign is checked before the bounds so that a refused negative reports the Minus
            // code rather than Range.
            if (!AllowMinus && num.IsMinus)
            {
                SetError(TextErrorCodeItem.Minus, string.Format(StringErrorMinus, schema.ItemName));
                return false;
            }
            if (!ValidateMaxRange(num) || !ValidateMinRange(num))
            {
                // The message always names both bounds and both inclusivity words, even when only
                // one bound is in use.
                SetError(TextErrorCodeItem.Range, string.Format(StringErrorRange,
                                                              schema.ItemName,
                                                              MinValue,
                                                              m_MinIsValid ? "以上" : "より大きく",
                                                              MaxValue,
                                                              m_MaxIsValid ? "以下の" : "より小さい"));
                return false;
            }
            return true;
        }


        /// <summary>
        /// 最大値を越えた値かどうかを検証します。
        /// </summary>
        /// <param name="num">検証値</param>
        /// <returns>有効ならtrue</returns>
        private bool ValidateMaxRange(NumericInfo num)
        {
            //無効なら無視
            if (MaxValue <= 0) return true;
            //マイナス値なら有効とみなす
            if (num.IsMinus) return true;

            // Only the integer part is compared, except at equality: with MaxValue 100, "100"
            // passes only if MaxIsValid, "100.5" always fails and "99.9" passes. Negative values
            // were let through just above, since the maximum is never negative.
            if (num.IntegerValue == MaxValue)
            {
                //入力最大値が無効なら即座にエラー
                if (!MaxIsValid) return false;
                return (num.DecimalValue == 0);
            }
            else if (MaxValue < num.IntegerValue)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 有効な最小値以下の値かどうかを検証します。
        /// </summary>
        /// <param name="num">検証値</param>
        /// <returns>有効ならtrue</returns>
        private bool ValidateMinRange(NumericInfo num)
        {
            //最大値最小値が無効ならOK
            if (MaxValue == 0 && MinValue == 0) return true;

            if (num.IsMinus)
            {
                //最小値にプラスの値が入っている場合はエラー
                if (0 <= MinValue) return false;

                // The magnitude is negated back for comparison, e.g. MinValue -10: "-9.5" gives -9
                // and passes, "-10" passes only if MinIsValid, and "-10.5" gives -10 but fails
                // because its decimal part puts it below the bound.
                long minusNum = num.IntegerValue * -1;
                if (minusNum == MinValue)
                {
                    //入力最小値が無効なら即座にエラー、decimalは不可
                    if (!MinIsValid) return false;
                    return (num.DecimalValue == 0);
                }
                else if (minusNum < MinValue)
                {
                    return false;
                }
            }
            else
            {
                //最小値がマイナスの場合は下限チェックは不要
                if (MinValue < 0) return true;

                // e.g. MinValue 5: "5.1" always passes, "5" passes only if MinIsValid, and "4.9"
                // fails on its integer part 4.
                long calcNum = num.IntegerValue;
                if (calcNum == MinValue)
                {
                    //入力最小値が無効なら小数部がある場合のみ有効
                    if (!MinIsValid) return (0 < num.DecimalValue);
                    // With MinIsValid the decimal part does not matter, since any value with this
                    // integer part is at least the minimum.
                    return (0 <= num.DecimalValue);
                }
                else if (calcNum < MinValue)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 有効値かの検証
        /// </summary>
        /// <param name="schema">スキーマ</param>
        /// <param name="num">テキストから算出した数値</param>
        /// <returns>正しければtrue.間違っていればfalse</returns>
        private bool ValidateFlag(TextItemSchema schema, NumericInfo num)
        {
            //有効な数値が設定されていない場合は有効としておく
            if (m_ValidFlags == null || m_ValidFlags.Count == 0) return true;

            //有効値が小数点付きの場合は強制的にfalse
            bool result = false;
            // Only whole numbers within int range can match; "2.0" counts as 2 because trailing
            // zeros are dropped, and the sign is restored so "-3" is looked up as -3.
            if (0 == num.DecimalValue && num.IntegerValue <= int.MaxValue)
            {
                int chkValue = (int)num.IntegerValue;
                if (num.IsMinus) chkValue *= -1;

                result = m_ValidFlags.Contains(chkValue);
            }
            if (!result)
            {
                SetError(TextErrorCodeItem.Flag, string.Format(StringErrorFlag, schema.ItemName));
                return false;
            }
            return true;
        }
    }
}
