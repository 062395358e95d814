/*
 * Checks the trimmed length of a field against MinLength and MaxLength after the base checks, and
 * a bound of zero or less is not checked. Length comes from StringTool.GetStringLength, and the
 * messages give the limits in half-width units alongside a full-width count made by halving them.
 * Equal bounds ask for an exact length; otherwise the minimum, the maximum or both are applied,
 * and a single Length error is recorded when the value falls outside.
 */
using System;

namespace TORMETO.BaseFramework.TextFileTools
{
    /// <summary>
    /// 文字列型の項目を検証する機能を提供します。
    /// </summary>
    public class StringValidator : TextItemValidator
    {
        /// <summary>
        /// 長さの最小値を取得または設定します。
        /// </summary>
        public int MinLength
        {
            get { return m_MinLength; }
            set { m_MinLength = value; }
        }
        /// <summary>
        /// 長さの最小値を保持します。
        /// </summary>
        private int m_MinLength;

        /// <summary>
        /// 長さの最大値を取得または設定します。
        /// </summary>
        public int MaxLength
        {
            get { return m_MaxLength; }
            set { m_MaxLength = value; }
        }
        /// <summary>
        /// 長さの最大値を保持します。
        /// </summary>
        private int m_MaxLength;

        /// <summary>
        /// 最小の文字数（全角文字）を算出します。
        /// </summary>
        private int MinLengthZenkaku
        {
            // Half the minimum rounded up, e.g. 5 gives 3.
            get { return (int)Math.Ceiling((double)MinLength / 2); }
        }

        /// <summary>
        /// 最大の文字数（全角文字）を算出します。
        /// </summary>
        private int MaxLengthZenkaku
        {
            // Half the maximum rounded down, e.g. 5 gives 2.
            get { return (int)Math.Floor((double)MaxLength / 2); }
        }

        /// <summary>
        /// 長さの制限が設定されていない、
        /// StringValidatorクラスの新しいインスタンスを初期化します。
        /// </summary>
        public StringValidator()
        {
        }

        /// <summary>
        /// 文字列の長さの最大値を指定して、
        /// StringValidatorクラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="maxLength">文字列の長さの最大値。</param>
        public StringValidator(int maxLength)
        {
            MaxLength = maxLength;
        }

        /// <summary>
        /// 文字列の長さの最大値と最小値を指定して、
        /// StringValidatorクラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="minLength">文字列の長さの最小値。</param>
        /// <param name="maxLength">文字列の長さの最大値。</param>
        public StringValidator(int maxLength, int minLength)
        {
            // Arguments are taken maximum first, then minimum.
            MaxLength = maxLength;
            MinLength = minLength;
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

            if (!ValidateLength(schema, text)) return false;

            return true;
        }

        /// <summary>
        /// 一致する長さが指定されていない場合のエラーメッセージを表す文字列を保持します。
        /// </summary>
        private const string StringErrorLengthEqual = "'{0}'項目は半角{1}文字（全角{2}文字）で指定する必要があります。";
        private const string StringErrorLengthEqualHankaku = "'{0}'項目は半角{1}文字で指定する必要があります。";

        /// <summary>
        /// 長さの最小値が指定されていない場合のエラーメッセージを表す文字列を保持します。
        /// </summary>
        private const string StringErrorLengthLess = "'{0}'項目は半角{1}文字以上（全角{2}文字以上）で指定する必要があります。";

        /// <summary>
        /// 長さの最大値が指定されていない場合のエラーメッセージを表す文字列を保持します。
        /// </summary>
        private const string StringErrorLengthOver = "'{0}'項目は半角{1}文字以下（全角{2}文字以下）で指定する必要があります。";
        private const string StringErrorLengthOverHankaku = "'{0}'項目は半角{1}文字以下で指定する必要があります。";

        /// <summary>
        /// 長さの最大値と最小値が指定されていない場合のエラーメッセージを表す文字列を保持します。
        /// </summary>
        private const string StringErrorLengthLessAndOver = "'{0}'項目は半角{1}文字以上{2}文字以下（全角{3}文字以上{4}文字以下）で指定する必要があります。";

        /// <summary>
        /// 文字列の長さの検証を行います。
        /// </summary>
        /// <param name="schema">項目情報スキーマ。</param>
        /// <param name="text">検証する文字列。</param>
        /// <returns>検証に成功した場合はtrue、成功しなかった場合はfalse。</returns>
        private bool ValidateLength(TextItemSchema schema, string text)
        {
            // Neither bound positive means no length check at all, and StringTool is not called.
            bool isCheckMin = 0 < MinLength;
            bool isCheckMax = 0 < MaxLength;
            if (!isCheckMin && !isCheckMax)
            {
                return true;
            }

            int length = StringTool.GetStringLength(text);
            string message = string.Empty;

            // 一致
            if (MinLength == MaxLength)
            {
                // Equal bounds demand an exact length; an even limit such as 10 reports half-width
                // 10 and full-width 5, while an odd one such as 7 reports only the half-width
                // count, since it has no whole full-width equivalent.
                if (length != MinLength)
                {
                    // 偶数なら文字数単位、奇数の場合は半角単位
                    if (MaxLength % 2 == 0)
                    {
                        message = string.Format(StringErrorLengthEqual, schema.ItemName, MaxLength, MaxLengthZenkaku);
                    }
                    else
                    {
                        message = string.Format(StringErrorLengthEqualHankaku, schema.ItemName, MaxLength);
                    }
                }
            }
            // 最小・最大
            else if (isCheckMin && isCheckMax)
            {
                // Both bounds are inclusive, e.g. 2 and 10 accept lengths 2 through 10.
                if (length < MinLength || MaxLength < length)
                {
                    message = string.Format(StringErrorLengthLessAndOver, schema.ItemName, MinLength, MaxLength, MinLengthZenkaku, MaxLengthZenkaku);
                }
            }
            // 最大
            else if (!isCheckMin)
            {
                // A maximum of 1 uses the half-width-only message because MaxLengthZenkaku would
                // be 0.
                if (MaxLength < length)
                {
                    if (MaxLength == 1)
                    {
                        message = string.Format(StringErrorLengthOverHankaku, schema.ItemName, MaxLength);
                    }
                    else
                    {
                        message = string.Format(StringErrorLengthOver, schema.ItemName, MaxLength, MaxLengthZenkaku);
                    }
                }
            }
            // 最小
            else if (length < MinLength)
            {
                // Reached only when just the minimum is set.
                message = string.Format(StringErrorLengthLess, schema.ItemName, MinLength, MinLengthZenkaku);
            }

            // An empty message means every applied check passed; the error is set once, whichever
            // branch built the message.
            if (0 < message.Length)
            {
                SetError(TextErrorCodeItem.Length, message);
                return false;
            }
            return true;
        }
    }
}
