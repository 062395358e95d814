/*
 * Wraps the item array of one city search; Items returns the same array the constructor received.
 */
namespace TORMETO.BaseFramework.DictionaryTools
{
    /// <summary>
    /// 市区町村検索結果を表すクラス
    /// </summary>
    public sealed class CitySearchResult
    {
        private CityItem[] m_Items;

        internal CitySearchResult(CityItem[] items)
        {
            m_Items = items;
        }

        /// <summary>
        /// 検索結果の配列を取得します。
        /// </summary>
        public CityItem[] Items
        {
            get { return m_Items; }
        }
    }
}
