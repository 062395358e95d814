/*
 * Validates a text field as a date written as eight digits (year, month, day) or six digits (year,
 * month). FormatType picks the layout by swapping in a nested state object, which owns the
 * pattern, the split into parts and the choice of part checks. Validate runs the base checks,
 * trims, and can let an empty value or "0" through. It then matches the pattern, parses the text
 * into DateInfo, checks the parts and finally compares the packed value against MinDate and
 * MaxDate. The RequiredYear, RequiredMonth and RequiredDay flags from SetRequireDate change each
 * part check so that a part not required must be zero, and the first failing step records an error
 * code and message through SetError and returns false.
 */
using System;
using System.Text.RegularExpressions;

namespace TORMETO.BaseFramework.TextFileTools
{
    /// <summary>
    /// 日付型の項目を検証する機能を提供します。
    /// </summary>
    public class DateValidator : TextItemValidator
    {
        /// <summary>
        /// 日付を表す値の書式を表す型です。
        /// </summary>
        private DateValidatorFormatType m_FormatType = default(DateValidatorFormatType);

        /// <summary>
        /// 状態です。
        /// </summary>
        private DateValidatorFormatState m_FormatState = default(DateValidatorFormatState);

        /// <summary>
        /// 値がない状態を許可するか否かを表す値を取得または設定します。
        /// </summary>
        private bool m_AllowEmpty = false;

        /// <summary>
        /// 日付として正しくない形式の文字列が指定されていた場合の
        /// エラーメッセージを表す文字列を保持します。
        /// </summary>
        private const string StringErrorDate = "'{0}'項目の日付としての書式が正しくありません。";

        /// <summary>
        /// 有効な年の値が指定されていない場合のエラーメッセージを表す文字列を保持します。
        /// </summary>
        private const string StringErrorYear = "'{0}'項目の年が有効な値ではありません。";

        /// <summary>
        /// 有効な月の値が指定されていない場合のエラーメッセージを表す文字列を保持します。
        /// </summary>
        private const string StringErrorMonth = "'{0}'項目の月が有効な値ではありません。";

        /// <summary>
        /// 有効な日の値が指定されていない場合のエラーメッセージを表す文字列を保持します。
        /// </summary>
        private const string StringErrorDay = "'{0}'項目の日が有効な値ではありません。";

        /// <summary>
        /// 有効な日付の値範囲ではないエラーメッセージを表す文字列を保持します。
        /// </summary>
        private const string StringErrorDateRange = "'{0}'項目は有効な日付範囲ではありません。";

        /// <summary>
        /// 日付を表す値の書式の種類を取得または設定します。
        /// </summary>
        public DateValidatorFormatType FormatType
        {
            get { return m_FormatType; }
            // Assigning a type also builds a fresh state object through GetState, so FormatState
            // follows FormatType; the constructor relies on this to create the first state, since
            // the field starts as null.
            set
            {
                m_FormatType = value;
                m_FormatState = GetState(value);
            }
        }

        /// <summary>
        /// 処理を行う状態オブジェクトを取得します。
        /// </summary>
        private DateValidatorFormatState FormatState
        {
            get { return m_FormatState; }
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
        /// 年の入力の有無
        /// </summary>
        private bool m_RequiredYear = true;

        /// <summary>
        /// 年の入力の有無
        /// </summary>
        public bool RequiredYear
        {
            get { return m_RequiredYear; }
        }

        /// <summary>
        /// 月の入力の有無
        /// </summary>
        private bool m_RequiredMonth = true;

        /// <summary>
        /// 月の入力の有無
        /// </summary>
        public bool RequiredMonth
        {
            get { return m_RequiredMonth; }
        }

        /// <summary>
        /// 日の入力の有無
        /// </summary>
        private bool m_RequiredDay = true;

        /// <summary>
        /// 日の入力の有無
        /// </summary>
        public bool RequiredDay
        {
            get { return m_RequiredDay; }
        }

        /// <summary>
        /// 年,月,日の入力の有無を指定します
        /// </summary>
        /// <param name="year">年の入力有無</param>
        /// <param name="month">月の入力有無</param>
        /// <param name="day">日の入力有無</param>
        public void SetRequireDate(bool year, bool month, bool day)
        {
            // Two combinations are refused: nothing required, and year with day but no month; any
            // other combination is stored. The exception is thrown before any field is written, so
            // a refused call leaves the earlier flags in place.
            if (!year && !month && !day)
            {
                throw new TormetoArgumentException("全ての条件をflaseに設定することはできません");
            }
            else if (year && !month && day)
            {
                throw new TormetoArgumentException("月のみをflaseに設定することはできません");
            }
            m_RequiredYear = year;
            m_RequiredMonth = month;
            m_RequiredDay = day;
        }

        /// <summary>
        /// 有効な日付範囲の最小値
        /// </summary>
        private int m_MinDate = (int)IntDate.MinDate;

        /// <summary>
        /// 有効な日付範囲の最小値
        /// </summary>
        public IntDate MinDate
        {
            // The bound is kept in its int form so ValidateRange can truncate it with division and
            // remainder; IntDate is converted by cast in both directions.
            get { return (IntDate)m_MinDate; }
            set { m_MinDate = (int)value; }
        }
        /// <summary>
        /// 有効な日付範囲の最大値
        /// </summary>
        private int m_MaxDate = (int)IntDate.MaxDate;

        /// <summary>
        /// 有効な日付範囲の最大値
        /// </summary>
        public IntDate MaxDate
        {
            get { return (IntDate)m_MaxDate; }
            set { m_MaxDate = (int)value; }
        }

        /// <summary>
        /// 日付フォーマットと照合する正規表現を取得します。
        /// </summary>
        protected Regex RegexDate
        {
            get { return m_RegexDate; }
        }

        /// <summary>
        /// 年月のフォーマットと照合する正規表現を取得します。
        /// </summary>
        protected Regex RegexYearMonth
        {
            get { return m_RegexYearMonth; }
        }

        /// <summary>
        /// 照合する日付のフォーマットを表す正規表現の値を保持します。
        /// </summary>
        private static readonly Regex m_RegexDate = new Regex("^[0-9]{8}$");

        /// <summary>
        /// 照合する年月のフォーマットを表す正規表現の値を保持します。
        /// </summary>
        private static readonly Regex m_RegexYearMonth = new Regex("^[0-9]{6}$");

        /// <summary>
        /// DateValidatorクラスの新しいインスタンスを初期化します。
        /// </summary>
        public DateValidator()
        {
            // Going through the property matters: it creates the year-month-day state, and without
            // a state FormatState is null and Validate would throw on the first field.
            FormatType = DateValidatorFormatType.YearMonthDay;
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so the format is already year-month-day
        /// before the flags are applied; SetRequireDate throws for the two refused combinations,
        /// and the bounds are reset to the same IntDate limits as the field initializers.
        /// </summary>
        public DateValidator(bool year, bool month, bool day)
            : this()
        {
            SetRequireDate(year, month, day);
            MinDate = IntDate.MinDate;
            MaxDate = IntDate.MaxDate;
        }

        /// <summary>
        /// 指定された項目のスキーマ情報と値について、検証を行います。
        /// </summary>
        /// <param name="schema">項目情報スキーマ。</param>
        /// <param name="text">検証する文字列。</param>
        /// <returns>検証に成功した場合はtrue、成功しなかった場合はfalse。</returns>
        public override bool Validate(TextItemSchema schema, string text)
        {
            // A failed base check ends validation at once, without any date-specific error being
            // set.
            if (!base.Validate(schema, text)) return false;

            text = TrimSpace(schema, text);

            if (AllowEmpty)
            {
                // With AllowEmpty, null, an empty string and a literal "0" all count as no value
                // and pass; the test runs on the text returned by TrimSpace, not the raw input.
                if (string.IsNullOrEmpty(text) ||
                    text == "0")
                {
                    return true;
                }
            }

            // The pattern check has to come before Parse, which uses int.Parse and would throw on
            // non-digit text; because the pattern allows only 6 or 8 digits, the number always
            // fits in an int.
            if (!ValidateDateText(schema, text)) return false;

            DateInfo dateInfo = Parse(text);

            // Part checks run before the range check, so a value such as month 13 reports the
            // month error rather than a range error.
            if (!ValidateFormat(schema, dateInfo)) return false;
            if (!ValidateRange(schema, dateInfo)) return false;

            return true;
        }

        /// <summary>
        /// 日付の検証を行います。
        /// </summary>
        /// <param name="schema">項目情報スキーマ。</param>
        /// <param name="text">検証する文字列。</param>
        /// <returns>検証に成功した場合はtrue、成功しなかった場合はfalse。</returns>
        private bool ValidateDateText(TextItemSchema schema, string text)
        {
            if (!IsDate(text))
            {
                SetError(TextErrorCodeItem.Date, string.Format(StringErrorDate, schema.ItemName));
                return false;
            }
            return true;
        }

        /// <summary>
        /// 検証する文字列が日時の書式に合致しているか否かを調べます。
        /// </summary>
        /// <param name="text">検証する文字列。</param>
        /// <returns>検証に成功した場合はtrue、成功しなかった場合はfalse。</returns>
        private bool IsDate(string text)
        {
            return FormatState.IsDate(text);
        }

        /// <summary>
        /// テキスト形式で表された日付の情報を分解します。
        /// </summary>
        /// <param name="text">対象の文字列。</param>
        /// <returns>日付情報。</returns>
        private DateInfo Parse(string text)
        {
            // e.g. "00000315" becomes 315, which the year-month-day state still splits into year
            // 0, month 3, day 15, because the split works by division rather than by character
            // position.
            int date = int.Parse(text);
            return FormatState.Parse(date);
        }

        /// <summary>
        /// 書式の検証を行います。
        /// </summary>
        /// <param name="schema">項目情報スキーマ。</param>
        /// <param name="date">日付情報。</param>
        /// <returns>検証に成功した場合はtrue、成功しなかった場合はfalse。</returns>
        private bool ValidateFormat(TextItemSchema schema, DateInfo date)
        {
            // Delegates to the state, which decides which of CheckYear, CheckMonth and CheckDay
            // run and in what order.
            return FormatState.ValidateFormat(schema, date);
        }

        /// <summary>
        /// 年のチェックを行います。
        /// </summary>
        /// <param name="schema">項目情報スキーマ。</param>
        /// <param name="date">日付情報。</param>
        /// <returns>検証に成功した場合はtrue、成功しなかった場合はfalse。</returns>
        private bool CheckYear(TextItemSchema schema, DateInfo date)
        {
            if (!IsYear(date.Year))
            {
                SetError(TextErrorCodeItem.Year, string.Format(StringErrorYear, schema.ItemName));
                return false;
            }
            return true;
        }

        /// <summary>
        /// 月のチェックを行います。
        /// </summary>
        /// <param name="schema">項目情報スキーマ。</param>
        /// <param name="date">日付情報。</param>
        /// <returns>検証に成功した場合はtrue、成功しなかった場合はfalse。</returns>
        private bool CheckMonth(TextItemSchema schema, DateInfo date)
        {
            if (!IsMonth(date.Month))
            {
                SetError(TextErrorCodeItem.Month, string.Format(StringErrorMonth, schema.ItemName));
                return false;
            }
            return true;
        }

        /// <summary>
        /// 日のチェックを行います。
        /// </summary>
        /// <param name="schema">項目情報スキーマ。</param>
        /// <param name="date">日付情報。</param>
        /// <returns>検証に成功した場合はtrue、成功しなかった場合はfalse。</returns>
        private bool CheckDay(TextItemSchema schema, DateInfo date)
        {
            // The upper bound for the day comes from DaysInMonth, e.g. year 2023 month 2 gives 28,
            // so 20230229 fails while 20240229 passes; this needs CheckMonth to have passed first,
            // since DaysInMonth hands the month to DateTime.DaysInMonth.
            if (!IsDay(date.Day, DaysInMonth(date.Year, date.Month)))
            {
                SetError(TextErrorCodeItem.Day, string.Format(StringErrorDay, schema.ItemName));
                return false;
            }
            return true;
        }

        /// <summary>
        /// 年が有効か否かを判定します
        /// </summary>
        /// <param name="year">検査する年</param>
        /// <returns>有効ならtrue、無効ならfalse</returns>
        private bool IsYear(int year)
        {
            // A required year must lie between IntDate.MinYear and IntDate.MaxYear inclusive; a
            // year that is not required must be zero, so "00000315" passes this check only when
            // RequiredYear is false.
            if (RequiredYear)
            {
                if ((year < IntDate.MinYear) ||
                    (IntDate.MaxYear < year))
                {
                    return false;
                }
            }
            else
            {
                if (year != 0)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 月が有効か否かを判定します
        /// </summary>
        /// <param name="month">検査する月</param>
        /// <returns>有効ならtrue、無効ならfalse</returns>
        private bool IsMonth(int month)
        {
            // Month must be 1 to 12 when required and exactly 0 when not, e.g. a year-only value
            // 20240000 passes only with RequiredMonth false.
            if (RequiredMonth)
            {
                if ((month < 1) || (12 < month))
                {
                    return false;
                }
            }
            else
            {
                if (month != 0)
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// 日が有効か否かを判定します
        /// </summary>
        /// <param name="day">検査する日</param>
        /// <param name="daysInMonth">月の日数 -- 月の入力がなければ31</param>
        /// <returns>有効ならtrue、無効ならfalse</returns>
        private bool IsDay(int day, int daysInMonth)
        {
            // Day must be 1 to daysInMonth when required and exactly 0 when not.
            if (RequiredDay)
            {
                if ((day < 1) || (daysInMonth < day))
                {
                    return false;
                }
            }
            else
            {
                if (day != 0)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 指定した日と月の日数を返します。
        /// </summary>
        /// <param name="year">年</param>
        /// <param name="month">月</param>
        /// <returns>日、月の日数</returns>
        private int DaysInMonth(int year, int month)
        {
            // Without a month the limit is 31. With a year, DateTime.DaysInMonth counts leap
            // years; without a year February is fixed at 28, so a month-day value 0229 fails.
            if (!RequiredMonth) return 31;
            if (RequiredYear) return DateTime.DaysInMonth(year, month);
            switch (month)
            {
                case 2:
                    return 28;
                case 4:
                case 6:
                case 9:
                case 11:
                    return 30;
                default:
                    return 31;
            }
        }

        /// <summary>
        /// 範囲の検証を行います。
        /// </summary>
        /// <param name="schema">項目情報スキーマ。</param>
        /// <param name="date">日付情報。</param>
        /// <returns>検証に成功した場合はtrue、成功しなかった場合はfalse。</returns>
        private bool ValidateRange(TextItemSchema schema, DateInfo date)
        {
            // Bounds are packed as year*10000 + month*100 + day, the same layout as DateInfo.Date,
            // so one integer comparison covers the whole date.
            int minDate = (int)MinDate;
            int maxDate = (int)MaxDate;
            // 年月日を入力しない場合は有効日付範囲を調整する
            if ((!RequiredMonth) || (!FormatState.RequiredMonth))
            {
                //月を入力しない場合、月日を無視して検証
                minDate = (minDate / 10000) * 10000;
                // e.g. bounds 19000101 and 20991231 become 19000000 and 20990000, matching a
                // year-only value whose month and day are zero.
                maxDate = (maxDate / 10000) * 10000;
            }
            else if ((!RequiredDay) || (!FormatState.RequiredDay))
            {
                // e.g. a minimum of 19000115 becomes 19000100, so the year-month value 190001,
                // parsed as 19000100, is not rejected just for having no day; this branch is taken
                // for YearMonthState or when RequiredDay is false.
                minDate = (minDate / 100) * 100;
                maxDate = (maxDate / 100) * 100;
            }
            // 年を入力しない場合、年を無視して検証
            if (!RequiredYear)
            {
                // Without a year only the month-day part remains, e.g. bounds 19000101 and
                // 20991231 become 101 and 1231, and a parsed value with year 0 such as 0315 is
                // compared as 315.
                minDate = minDate % 10000;
                maxDate = maxDate % 10000;
            }
            // Both bounds are inclusive.
            if ((date.Date < minDate) || (maxDate < (date.Date)))
            {
                SetError(TextErrorCodeItem.DateRange, string.Format(StringErrorDateRange, schema.ItemName));
                return false;
            }
            return true;
        }

        /// <summary>
        /// 書式の種類に対応する状態オブジェクトを取得します。
        /// </summary>
        /// <param name="type">日付を表す値の書式の種類。</param>
        /// <returns>状態オブジェクト。</returns>
        private DateValidatorFormatState GetState(DateValidatorFormatType type)
        {
            // Any type other than YearMonth falls back to year-month-day, and each call builds a
            // new state bound to this validator.
            switch (type)
            {
                case DateValidatorFormatType.YearMonth:
                    return new YearMonthState(this);
                case DateValidatorFormatType.YearMonthDay:
                default:
                    return new YearMonthDayState(this);
            }
        }

        /// <summary>
        /// 日付情報を表す構造体です。
        /// </summary>
        private struct DateInfo
        {
            public readonly int Date;
            public readonly int Year;
            public readonly int Month;
            public readonly int Day;

            public DateInfo(int year, int month, int day)
            {
                // Date packs the parts into one number, e.g. 2024, 3, 15 gives 20240315, which
                // ValidateRange compares against the packed bounds.
                this.Date = year * 10000 + month * 100 + day;
                this.Year = year;
                this.Month = month;
                this.Day = day;
            }
        }

        /// <summary>
        /// 日付を検査する状態の抽象クラスです。
        /// </summary>
        private abstract class DateValidatorFormatState
        {
            /// <summary>
            /// These say which parts the format itself carries, apart from the validator's own
            /// Required flags; ValidateRange reads both sets.
            /// </summary>
            public abstract bool RequiredYear { get; }

            public abstract bool RequiredMonth { get; }

            public abstract bool RequiredDay { get; }

            /// <summary>
            /// 検証する文字列が日時の書式に合致しているか否かを調べます。
            /// </summary>
            /// <param name="text">検証する文字列。</param>
            /// <returns>検証に成功した場合はtrue、成功しなかった場合はfalse。</returns>
            public abstract bool IsDate(string text);

            /// <summary>
            /// 数値で表された日付の情報を分解します。
            /// </summary>
            /// <param name="date">数値で表された日付。</param>
            /// <returns>日付情報。</returns>
            public abstract DateInfo Parse(int date);

            /// <summary>
            /// 書式の検証を行います。
            /// </summary>
            /// <param name="schema">項目情報スキーマ。</param>
            /// <param name="date">日付情報。</param>
            /// <returns>検証に成功した場合はtrue、成功しなかった場合はfalse。</returns>
            public abstract bool ValidateFormat(TextItemSchema schema, DateInfo date);

            /// <summary>
            /// 親となる検査オブジェクトを取得または設定します。
            /// </summary>
            protected DateValidator Validator { get; set; }

            /// <summary>
            /// 親となる検査オブジェクトを指定して、DateValidatorFormatStateクラスの新しいインスタンスを初期化します。
            /// </summary>
            /// <param name="validator">検査オブジェクト。</param>
            protected DateValidatorFormatState(DateValidator validator)
            {
                // Keeps the owning validator so the state can use its regexes and its private part
                // checks, which a nested class may call.
                Validator = validator;
            }
        }

        /// <summary>
        /// 年月日形式の日付を処理する状態です。
        /// </summary>
        private class YearMonthDayState : DateValidatorFormatState
        {
            public override bool RequiredYear
            {
                get { return true; }
            }

            public override bool RequiredMonth
            {
                get { return true; }
            }

            public override bool RequiredDay
            {
                get { return true; }
            }

            /// <summary>
            /// YearMonthDayStateクラスの新しいインスタンスを初期化します。
            /// </summary>
            /// <param name="validator">親となる検査オブジェクト。</param>
            public YearMonthDayState(DateValidator validator)
                : base(validator)
            { }

            /// <summary>
            /// 検証する文字列が日時の書式に合致しているか否かを調べます。
            /// </summary>
            /// <param name="text">検証する文字列。</param>
            /// <returns>検証に成功した場合はtrue、成功しなかった場合はfalse。</returns>
            public override bool IsDate(string text)
            {
                // Requires exactly eight digits with nothing before or after them.
                if (!Validator.RegexDate.IsMatch(text)) return false;
                return true;
            }

            /// <summary>
            /// 数値で表された日付の情報を分解します。
            /// </summary>
            /// <param name="date">YYYYMMDD形式の日付。</param>
            /// <returns>日付情報。</returns>
            public override DateInfo Parse(int date)
            {
                // e.g. 20240315: 20240315 / 10000 = 2024; 20240315 % 10000 = 315 and 315 / 100 =
                // 3; 20240315 % 100 = 15.
                int year = date / 10000;
                int month = date % 10000 / 100;
                int day = date % 100;
                return new DateInfo(year, month, day);
            }

            /// <summary>
            /// 書式の検証を行います。
            /// </summary>
            /// <param name="schema">項目情報スキーマ。</param>
            /// <param name="date">日付情報。</param>
            /// <returns>検証に成功した場合はtrue、成功しなかった場合はfalse。</returns>
            public override bool ValidateFormat(TextItemSchema schema, DateInfo date)
            {
                // Year, then month, then day: the first failure stops the chain so only one error
                // is set, and the day check needs a month that has already passed.
                if (!Validator.CheckYear(schema, date)) return false;
                if (!Validator.CheckMonth(schema, date)) return false;
                if (!Validator.CheckDay(schema, date)) return false;
                return true;
            }
        }

        /// <summary>
        /// 年月形式の日付を処理する状態です。
        /// </summary>
        private class YearMonthState : DateValidatorFormatState
        {
            public override bool RequiredYear
            {
                get { return true; }
            }

            public override bool RequiredMonth
            {
                get { return true; }
            }

            public override bool RequiredDay
            {
                // Reporting no day makes ValidateRange drop the day from both bounds for this
                // format.
                get { return false; }
            }

            /// <summary>
            /// YearMonthStateクラスの新しいインスタンスを初期化します。
            /// </summary>
            /// <param name="validator">親となる検査オブジェクト。</param>
            public YearMonthState(DateValidator validator)
                : base(validator)
            { }

            /// <summary>
            /// 検証する文字列が日時の書式に合致しているか否かを調べます。
            /// </summary>
            /// <param name="text">検証する文字列。</param>
            /// <returns>検証に成功した場合はtrue、成功しなかった場合はfalse。</returns>
            public override bool IsDate(string text)
            {
                // Requires exactly six digits with nothing before or after them.
                if (!Validator.RegexYearMonth.IsMatch(text)) return false;
                return true;
            }

            /// <summary>
            /// 数値で表された日付の情報を分解します。
            /// </summary>
            /// <param name="date">YYYYMM形式の日付。</param>
            /// <returns>日付情報。</returns>
            public override DateInfo Parse(int date)
            {
                // e.g. 202403 gives year 2024 and month 3, and the day is fixed at 0, so
                // DateInfo.Date is 20240300.
                int year = date / 100;
                int month = date % 100;
                int day = 0;
                return new DateInfo(year, month, day);
            }

            /// <summary>
            /// 書式の検証を行います。
            /// </summary>
            /// <param name="schema">項目情報スキーマ。</param>
            /// <param name="date">日付情報。</param>
            /// <returns>検証に成功した場合はtrue、成功しなかった場合はfalse。</returns>
            public override bool ValidateFormat(TextItemSchema schema, DateInfo date)
            {
                // There is no day check in this format, so the validator's RequiredDay flag has no
                // effect here.
                if (!Validator.CheckYear(schema, date)) return false;
                if (!Validator.CheckMonth(schema, date)) return false;
                return true;
            }
        }
    }
}
