/*
 * One city entry whose ToString joins the padded code, the padded name and the kana with single
 * spaces.
 */
namespace TORMETO.BaseFramework.DictionaryTools
{
    /// <summary>
    /// 市区町村項目を表すクラス
    /// </summary>
    public sealed class CityItem
    {
        /// <summary>
        /// 市区町村コードを取得、または設定します。
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// 市区町村名を取得、または設定します。
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 市区町村名カナを取得、または設定します。
        /// </summary>
        public string Kana { get; set; }

        /// <summary>
        /// <see cref="CityItem" />オブジェクトの値を文字列に変換します。
        /// </summary>
        public override string ToString()
        {
            // Code is padded to 10 and Name to 26 by StringTool.GetStringLength; a longer value
            // makes the count negative and the string constructor throws.
            var _CodeStr = Code + new string(' ', 10 - StringTool.GetStringLength(Code));
            var _NameStr = Name + new string(' ', 26 - StringTool.GetStringLength(Name));
            var _KanaStr = Kana;
            return string.Join(" ", _CodeStr, _NameStr, _KanaStr);
        }
    }
}
