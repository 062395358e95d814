/*
 * Wraps the item array of one prefecture search; Items returns the same array the constructor
 * received.
 */
namespace TORMETO.BaseFramework.DictionaryTools
{
    /// <summary>
    /// 都道府県検索結果を表すクラス
    /// </summary>
    public sealed class PrefSearchResult
    {
        private PrefItem[] m_Items;

        internal PrefSearchResult(PrefItem[] items)
        {
            m_Items = items;
        }

        /// <summary>
        /// 検索結果の配列を取得します。
        /// </summary>
        public PrefItem[] Items
        {
            get { return m_Items; }
        }
    }
}
