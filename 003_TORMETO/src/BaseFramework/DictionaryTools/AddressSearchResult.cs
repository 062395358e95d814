/*
 * Carries the items of one address search and whether that search went past its limit.
 */
namespace TORMETO.BaseFramework.DictionaryTools
{
    /// <summary>
    /// 住所検索結果を表すクラス
    /// </summary>
    public sealed class AddressSearchResult
    {
        private AddressItem[] m_Items;
        private bool m_LimitOver;

        internal AddressSearchResult(AddressItem[] items)
        {
            // Keeps the caller's array itself, so Items returns that same array.
            m_Items = items;
        }

        /// <summary>
        /// 住所情報を取得します。
        /// </summary>
        public AddressItem[] Items
        {
            get { return m_Items; }
        }

        /// <summary>
        /// 制限件数を超えたかどうかを取得します。
        /// </summary>
        public bool LimitOver
        {
            get { return m_LimitOver; }
            // Stays false unless set internally after construction.
            internal set { m_LimitOver = value; }
        }
    }
}
