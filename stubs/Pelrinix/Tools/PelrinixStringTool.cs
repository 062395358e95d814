// Stand-in for the Pelrinix SDK contract type (outside product): members as 005 uses them.
using System.Linq;

namespace TORMETO.Pelrinix.Tools
{
    /// <summary>
    /// 文字列のツール
    /// </summary>
    public static class PelrinixStringTool
    {
        /// <summary>
        /// 数字だけのコードを指定桁数まで前ゼロで埋める。数字以外を含むコード、空のコード、桁数以上のコードはそのまま返す。
        /// </summary>
        /// <param name="code">コード</param>
        /// <param name="length">桁数</param>
        public static string FillZeroCode(string code, int length)
        {
            if (string.IsNullOrEmpty(code) || length <= code.Length || !code.All(c => '0' <= c && c <= '9'))
            {
                return code;
            }
            return code.PadLeft(length, '0');
        }
    }
}
