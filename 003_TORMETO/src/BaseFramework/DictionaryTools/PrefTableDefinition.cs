namespace TORMETO.BaseFramework.DictionaryTools
{
    /// <summary>
    /// データベースのテーブル: <c>Pref</c> の定義クラスです。
    /// </summary>
    /// <remarks>
    /// <note type="note">このクラスはアプリケーションから参照しません。</note>
    /// </remarks>
    internal abstract class PrefTableDefinition
    {
        /// <summary>
        /// このテーブルの名前を表す定数
        /// </summary>
        public const string TableName = "Pref";

        /// <summary>
        /// フィールド名を表す定数: 都道府県ID
        /// </summary>
        public const string Id = "Id";

        /// <summary>
        /// フィールド名を表す定数:都道府県名
        /// </summary>
        public const string Name = "Name";
    }
}
