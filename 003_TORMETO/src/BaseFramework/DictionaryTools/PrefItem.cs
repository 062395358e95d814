namespace TORMETO.BaseFramework.DictionaryTools
{
    /// <summary>
    /// 都道府県項目を表すクラス
    /// </summary>
    public sealed class PrefItem
    {
        /// <summary>
        /// 都道府県IDを取得、または設定します。
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// 都道府県名を取得、または設定します。
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// <see cref="PrefItem" />オブジェクトの値を文字列に変換します。
        /// </summary>
        public override string ToString()
        {
            // Only Name appears in the text; Id is left out.
            return Name;
        }
    }
}
