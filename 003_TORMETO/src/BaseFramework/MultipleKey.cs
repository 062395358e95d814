using System;
using System.Linq;

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// <para>複数の値からなるキー (複合キー) を表します。</para>
    /// <para>排他レコードの対象キーなどに使用します。</para>
    /// </summary>
    [Serializable]
    public class MultipleKey
    {
        /// <summary>空のキー</summary>
        public static MultipleKey Empty { get { return new MultipleKey(); } }

        /// <summary>キーの値 (XML シリアル化用に設定可能)</summary>
        public object[] Keys { get; set; } = new object[0];

        /// <summary>XML シリアル化用のコンストラクタです。</summary>
        public MultipleKey()
        {
        }

        /// <summary>キーの値を指定して初期化します。列挙値は整数として保持します。</summary>
        public MultipleKey(params object[] keys)
        {
            this.Keys = (keys ?? new object[0])
                .Select(key => key is Enum ? Convert.ToInt32(key) : key)
                .ToArray();
        }

        /// <summary>最初の整数キー。整数キーがなければ 0。</summary>
        public int IntKey1
        {
            get
            {
                object key = this.Keys.FirstOrDefault(IsIntegral);
                return key == null ? 0 : Convert.ToInt32(key);
            }
        }

        /// <summary>最初の文字列キー。なければ null。</summary>
        public string StringKey1
        {
            get { return this.Keys.OfType<string>().FirstOrDefault(); }
        }

        /// <summary>2 番目の文字列キー。なければ null。</summary>
        public string StringKey2
        {
            get { return this.Keys.OfType<string>().Skip(1).FirstOrDefault(); }
        }

        private static bool IsIntegral(object key)
        {
            return key is int || key is short || key is long || key is byte || key is sbyte || key is ushort || key is uint;
        }

        public override bool Equals(object obj)
        {
            MultipleKey other = obj as MultipleKey;
            return other != null && this.Keys.SequenceEqual(other.Keys);
        }

        public override int GetHashCode()
        {
            return this.Keys.Aggregate(17, (hash, key) => hash * 31 + (key == null ? 0 : key.GetHashCode()));
        }

        public override string ToString()
        {
            return string.Join(",", this.Keys.Select(key => Convert.ToString(key)));
        }
    }
}
