/*
 * Stores a calendar date as one int in yyyymmdd form, with 0 meaning empty, so equality, hashing
 * and ordering all work on the plain integer. Year, Month and Day split that integer by division
 * and modulo. Calendar work (AddDays, DayOfWeek, formatting, subtraction) converts to DateTime and
 * back. Conversions from int do no checking, so Validate is the range check. XML serialization
 * writes the integer as element text and reads it back.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Xml.Serialization;

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// <para>日付を yyyymmdd 形式の整数で保持する日付型です。</para>
    /// <para>0 は空の日付 (Empty) を表します。</para>
    /// </summary>
    /// <remarks>
    /// int との間は暗黙に変換できるので、比較 (== &lt; など) は整数値で行われます。
    /// XML には整数として書き出されます。
    /// </remarks>
    [Serializable]
    public struct IntDate : IComparable, IComparable<IntDate>, IEquatable<IntDate>, IXmlSerializable
    {
        #region 定数

        /// <summary>有効な年の最小値</summary>
        public static int MinYear { get { return 1900; } }

        /// <summary>有効な年の最大値</summary>
        public static int MaxYear { get { return 2099; } }

        /// <summary>空の日付</summary>
        public static IntDate Empty { get { return new IntDate(); } }

        /// <summary>有効な日付の最小値 (1900/01/01)</summary>
        public static IntDate MinDate { get { return new IntDate(MinYear * 10000 + 101); } }

        /// <summary>有効な日付の最大値 (2099/12/31)</summary>
        public static IntDate MaxDate { get { return new IntDate(MaxYear * 10000 + 1231); } }

        /// <summary>本日の日付</summary>
        public static IntDate Today { get { return new IntDate(DateTime.Today); } }

        /// <summary>
        /// 複合書式指定文字列 ("{0:yyyy/MM/dd}" など) かどうかを判定する正規表現
        /// </summary>
        public static Regex CustomDateFormatPattern { get; } = new Regex(@"\{\d+(\s*,\s*-?\d+)?(:[^{}]*)?\}", RegexOptions.Compiled);

        /// <summary>西暦 (グレゴリオ暦) で書式化する ja-JP の書式プロバイダ</summary>
        public static IFormatProvider RegularFormatProvider { get; } = CreateRegularFormatProvider();

        private static IFormatProvider CreateRegularFormatProvider()
        {
            CultureInfo culture = (CultureInfo)new CultureInfo("ja-JP").Clone();
            // Fixing the calendar to GregorianCalendar makes yyyy format as the Western year.
            culture.DateTimeFormat.Calendar = new GregorianCalendar();
            // Read-only, so callers of the shared static provider cannot change it.
            return CultureInfo.ReadOnly(culture);
        }

        #endregion 定数

        /// <summary>
        /// Holds the date as yyyymmdd; for example, 20991231 splits into Year 2099, Month 12 and
        /// Day 31. default(IntDate) holds 0, the empty date.
        /// </summary>
        private int m_Value;

        #region コンストラクタ

        /// <summary>yyyymmdd 形式の整数から初期化します。</summary>
        private IntDate(int value)
        {
            this.m_Value = value;
        }

        /// <summary>日付から初期化します。DateTime.MinValue は空の日付になります。</summary>
        public IntDate(DateTime date)
        {
            // The time of day is dropped. DateTime.MinValue maps to 0, matching the explicit cast,
            // which turns 0 back into DateTime.MinValue.
            this.m_Value = (date == DateTime.MinValue) ? 0 : date.Year * 10000 + date.Month * 100 + date.Day;
        }

        #endregion コンストラクタ

        #region プロパティ

        /// <summary>年</summary>
        public int Year { get { return this.m_Value / 10000; } }

        /// <summary>月</summary>
        public int Month { get { return this.m_Value / 100 % 100; } }

        /// <summary>日</summary>
        public int Day { get { return this.m_Value % 100; } }

        /// <summary>曜日</summary>
        public DayOfWeek DayOfWeek { get { return ((DateTime)this).DayOfWeek; } }

        #endregion プロパティ

        #region メソッド

        /// <summary>空の日付かどうかを返します。</summary>
        public bool IsEmpty()
        {
            return this.m_Value == 0;
        }

        /// <summary>指定した日数を加算した日付を返します。</summary>
        public IntDate AddDays(int days)
        {
            // The value passes through DateTime, so month and year rollover is handled there. On
            // Empty the cast gives DateTime.MinValue, so Empty.AddDays(1) returns 10102 (year 1)
            // rather than Empty.
            return new IntDate(((DateTime)this).AddDays(days));
        }

        /// <summary>yyyymmdd 形式の整数が有効な日付 (MinYear～MaxYear の実在日) かどうかを返します。</summary>
        public static bool Validate(int value)
        {
            int year = value / 10000;
            int month = value / 100 % 100;
            int day = value % 100;
            // The range checks come first because DateTime.DaysInMonth throws for a month outside
            // 1-12. For example, 20991300 fails here on month 13 instead of throwing.
            if (value <= 0 || year < MinYear || MaxYear < year || month < 1 || 12 < month || day < 1)
            {
                return false;
            }
            // This checks the length of each month, including leap years. For example, 20990229
            // gives 29 > 28, so it returns false.
            return day <= DateTime.DaysInMonth(year, month);
        }

        /// <summary>西暦の書式で文字列に変換します。空の日付は空文字列になります。</summary>
        public string ToString(string format)
        {
            return this.ToString(format, RegularFormatProvider);
        }

        /// <summary>指定した書式と書式プロバイダで文字列に変換します。空の日付は空文字列になります。</summary>
        public string ToString(string format, IFormatProvider provider)
        {
            // Empty is handled before the cast, which would otherwise format DateTime.MinValue.
            if (this.IsEmpty())
            {
                return string.Empty;
            }
            return ((DateTime)this).ToString(format, provider);
        }

        /// <summary>yyyymmdd 形式の文字列を返します。</summary>
        public override string ToString()
        {
            // Unlike the format overloads, this returns the raw integer, so Empty gives "0".
            // WriteXml writes this form.
            return this.m_Value.ToString(CultureInfo.InvariantCulture);
        }

        public override int GetHashCode()
        {
            return this.m_Value;
        }

        public override bool Equals(object obj)
        {
            return obj is IntDate && ((IntDate)obj).m_Value == this.m_Value;
        }

        public bool Equals(IntDate other)
        {
            return other.m_Value == this.m_Value;
        }

        public int CompareTo(IntDate other)
        {
            // yyyymmdd integers sort in date order, so integer comparison is chronological. Empty
            // (0) sorts before every date.
            return this.m_Value.CompareTo(other.m_Value);
        }

        int IComparable.CompareTo(object obj)
        {
            // Follows the IComparable convention that any instance is greater than null.
            if (obj == null)
            {
                return 1;
            }
            if (!(obj is IntDate))
            {
                throw new ArgumentException("IntDate ではありません。", "obj");
            }
            return this.CompareTo((IntDate)obj);
        }

        #endregion メソッド

        #region 変換・演算子

        public static implicit operator int(IntDate value)
        {
            return value.m_Value;
        }

        /// <summary>
        /// Accepts any int without checking; call Validate before relying on the result as a real
        /// date.
        /// </summary>
        public static implicit operator IntDate(int value)
        {
            return new IntDate(value);
        }

        public static implicit operator IntDate(DateTime value)
        {
            return new IntDate(value);
        }

        /// <summary>空の日付は DateTime.MinValue になります。</summary>
        public static explicit operator DateTime(IntDate value)
        {
            // Empty maps to DateTime.MinValue. Any other value goes to the DateTime constructor,
            // which throws ArgumentOutOfRangeException if the parts do not form a real date.
            if (value.IsEmpty())
            {
                return DateTime.MinValue;
            }
            return new DateTime(value.Year, value.Month, value.Day);
        }

        /// <summary>日付の差を返します。</summary>
        public static TimeSpan operator -(IntDate left, DateTime right)
        {
            // An empty left side counts as DateTime.MinValue.
            return (DateTime)left - right;
        }

        #endregion 変換・演算子

        #region IXmlSerializable

        System.Xml.Schema.XmlSchema IXmlSerializable.GetSchema()
        {
            return null;
        }

        void IXmlSerializable.ReadXml(System.Xml.XmlReader reader)
        {
            string text = reader.ReadElementContentAsString();
            int value;
            // ReadElementContentAsString consumes the whole element. Text that is not an integer
            // leaves the date Empty instead of throwing.
            this.m_Value = int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : 0;
        }

        void IXmlSerializable.WriteXml(System.Xml.XmlWriter writer)
        {
            writer.WriteString(this.ToString());
        }

        #endregion IXmlSerializable
    }
}
