namespace TORMETO.BaseFramework.DictionaryTools
{
    /// <summary>
    /// データベースのテーブル: <c>City</c> の定義クラスです。
    /// </summary>
    /// <remarks>
    /// <note type="note">このクラスはアプリケーションから参照しません。</note>
    /// </remarks>
    internal abstract class CityTableDefinition
    {
        /// <summary>
        /// このテーブルの名前を表す定数
        /// </summary>
        public const string TableName = "City";

        /// <summary>
        /// フィールド名を表す定数:市区町村コード
        /// </summary>
        public const string Code = "Code";

        /// <summary>
        /// フィールド名を表す定数:都道府県ID
        /// </summary>
        public const string PrefId = "PrefId";

        /// <summary>
        /// フィールド名を表す定数:市区町村名
        /// </summary>
        public const string Name = "Name";

        /// <summary>
        /// フィールド名を表す定数:市区町村名カナ
        /// </summary>
        public const string Kana = "Kana";
    }
}
