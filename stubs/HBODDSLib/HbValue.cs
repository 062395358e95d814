// Stand-in for the HBODDSLib COM automation library of the sales-management application:
// the VARIANT conversion its properties apply. A property's type follows its name prefix
// (str: 文字列, l: 長整数, d: 実数, cy: 通貨, date: 日付), and a value of another type is
// converted on assignment as COM does; a value that cannot be converted is a type mismatch.
using System;
using System.Globalization;
using System.Runtime.InteropServices;

namespace HBODDSLib
{
    internal static class HbValue
    {
        private const int DISP_E_TYPEMISMATCH = unchecked((int)0x80020005);
        private static readonly CultureInfo ja = new CultureInfo("ja-JP");

        /// <summary>The value of a property never assigned.</summary>
        public static object Empty(string name)
        {
            switch (Kind(name))
            {
                case 'l': return 0;
                case 'd': return 0d;
                case 'c': return 0m;
                case 't': return DateTime.FromOADate(0);
                default: return "";
            }
        }

        public static object Coerce(string name, object value)
        {
            if (value == null || value is DBNull)
                return Empty(name);
            try
            {
                switch (Kind(name))
                {
                    case 'l': return Convert.ToInt32(Number(value));
                    case 'd': return Convert.ToDouble(Number(value));
                    case 'c': return Math.Round(Number(value), 4);
                    case 't': return Date(value);
                    default: return Convert.ToString(value, CultureInfo.InvariantCulture);
                }
            }
            catch (Exception e) when (e is FormatException || e is OverflowException || e is InvalidCastException || e is ArgumentException)
            {
                throw new COMException("型が一致しません。 " + name + "=" + value, DISP_E_TYPEMISMATCH);
            }
        }

        public static string ToText(object value)
        {
            if (value is DateTime)
                return ((DateTime)value).ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture);
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        private static char Kind(string name)
        {
            if (name.StartsWith("str")) return 's';
            if (name.StartsWith("date")) return 't';
            if (name.StartsWith("cy")) return 'c';
            if (name.StartsWith("l")) return 'l';
            if (name.StartsWith("d")) return 'd';
            return 's';
        }

        private static decimal Number(object value)
        {
            string s = value as string;
            if (s != null)
            {
                s = s.Trim();
                return s == "" ? 0m : decimal.Parse(s, NumberStyles.Float, CultureInfo.InvariantCulture);
            }
            if (value is bool)
                return (bool)value ? -1m : 0m;
            return Convert.ToDecimal(value, CultureInfo.InvariantCulture);
        }

        private static DateTime Date(object value)
        {
            if (value is DateTime)
                return (DateTime)value;
            string s = value as string;
            if (s != null)
                return DateTime.Parse(s.Trim(), ja);
            return DateTime.FromOADate(Convert.ToDouble(value, CultureInfo.InvariantCulture));
        }
    }
}
