/*
 * Stores a time of day as one int in hhmmss form, with 0 meaning empty. Hour, Minute and Second
 * split that integer by division and modulo, and equality, hashing and ordering compare the
 * integer. TryParse checks ranges, while the implicit conversion from int accepts any value. XML
 * serialization writes the integer as element text and reads it back, and unparsable text becomes
 * empty.
 */
using System;
using System.Globalization;
using System.Xml.Serialization;

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// <para>時刻を hhmmss 形式の整数で保持する時刻型です。</para>
    /// <para>0 は空の時刻 (Empty) を表します。</para>
    /// </summary>
    [Serializable]
    public struct IntTime : IComparable, IComparable<IntTime>, IEquatable<IntTime>, IXmlSerializable
    {
        private int m_Value;

        private IntTime(int value)
        {
            this.m_Value = value;
        }

        /// <summary>空の時刻</summary>
        public static IntTime Empty { get { return new IntTime(); } }

        /// <summary>時</summary>
        public int Hour { get { return this.m_Value / 10000; } }

        /// <summary>分</summary>
        public int Minute { get { return this.m_Value / 100 % 100; } }

        /// <summary>秒</summary>
        public int Second { get { return this.m_Value % 100; } }

        /// <summary>
        /// 時刻の文字列 ("H:mm", "H:mm:ss", "hhmm", "hhmmss") を解析します。
        /// </summary>
        public static bool TryParse(string text, out IntTime result)
        {
            // result is set to Empty first, so every false return leaves it empty.
            result = Empty;
            if (text == null)
            {
                return false;
            }
            text = text.Trim();
            int hour, minute, second = 0;
            if (text.Contains(":"))
            {
                string[] parts = text.Split(':');
                // NumberStyles.None rejects signs, spaces and empty parts, so "12:30:" and "-1:00"
                // both fail. With only two parts, second keeps its initial 0.
                if (parts.Length < 2 || 3 < parts.Length
                    || !int.TryParse(parts[0], NumberStyles.None, CultureInfo.InvariantCulture, out hour)
                    || !int.TryParse(parts[1], NumberStyles.None, CultureInfo.InvariantCulture, out minute)
                    || (parts.Length == 3 && !int.TryParse(parts[2], NumberStyles.None, CultureInfo.InvariantCulture, out second)))
                {
                    return false;
                }
            }
            else
            {
                int value;
                if ((text.Length != 4 && text.Length != 6) || !int.TryParse(text, NumberStyles.None, CultureInfo.InvariantCulture, out value))
                {
                    return false;
                }
                // A 4-digit string is hhmm, so it is shifted to hhmmss. For example, "0930"
                // becomes 93000, which gives hour 9, minute 30 and second 0.
                if (text.Length == 4)
                {
                    value *= 100;
                }
                hour = value / 10000;
                minute = value / 100 % 100;
                second = value % 100;
            }
            // Only upper bounds are needed, because NumberStyles.None leaves no part negative.
            // "24:00" fails here. "00:00" passes and yields 0, the same value Empty holds.
            if (23 < hour || 59 < minute || 59 < second)
            {
                return false;
            }
            result = new IntTime(hour * 10000 + minute * 100 + second);
            return true;
        }

        /// <summary>"H:mm:ss" 形式の文字列を返します。</summary>
        public override string ToString()
        {
            // D2 pads minutes and seconds but not hours, so 93000 gives "9:30:00".
            return this.ToString("{0}:{1:D2}:{2:D2}");
        }

        /// <summary>
        /// 複合書式指定文字列で変換します。{0} が時、{1} が分、{2} が秒です。
        /// </summary>
        public string ToString(string format)
        {
            // Formats with the invariant culture. A format such as "{0:D2}{1:D2}" turns 93000 into
            // "0930", the hhmm form that TryParse reads.
            return string.Format(CultureInfo.InvariantCulture, format, this.Hour, this.Minute, this.Second);
        }

        public override int GetHashCode()
        {
            return this.m_Value;
        }

        public override bool Equals(object obj)
        {
            return obj is IntTime && ((IntTime)obj).m_Value == this.m_Value;
        }

        public bool Equals(IntTime other)
        {
            return other.m_Value == this.m_Value;
        }

        public int CompareTo(IntTime other)
        {
            return this.m_Value.CompareTo(other.m_Value);
        }

        int IComparable.CompareTo(object obj)
        {
            if (obj == null)
            {
                return 1;
            }
            if (!(obj is IntTime))
            {
                throw new ArgumentException("IntTime ではありません。", "obj");
            }
            return this.CompareTo((IntTime)obj);
        }

        public static implicit operator int(IntTime value)
        {
            return value.m_Value;
        }

        public static implicit operator IntTime(int value)
        {
            // No range check is made; use TryParse to get a checked value.
            return new IntTime(value);
        }

        System.Xml.Schema.XmlSchema IXmlSerializable.GetSchema()
        {
            return null;
        }

        void IXmlSerializable.ReadXml(System.Xml.XmlReader reader)
        {
            int value;
            // Text that is not an integer leaves the time Empty instead of throwing.
            this.m_Value = int.TryParse(reader.ReadElementContentAsString(), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : 0;
        }

        void IXmlSerializable.WriteXml(System.Xml.XmlWriter writer)
        {
            writer.WriteString(this.m_Value.ToString(CultureInfo.InvariantCulture));
        }
    }
}
