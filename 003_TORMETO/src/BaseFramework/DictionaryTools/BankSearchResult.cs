/*
 * Wraps the item array from one BankDictionary search; Items returns the same array that was
 * passed in.
 */
namespace TORMETO.BaseFramework.DictionaryTools
{
    /// <summary>
    /// 金融機関検索結果を表すクラス
    /// </summary>
    public sealed class BankSearchResult
    {
        private BankItem[] m_Items;

        internal BankSearchResult(BankItem[] items)
        {
            m_Items = items;
        }

        /// <summary>
        /// 検索結果の配列を取得します。
        /// </summary>
        public BankItem[] Items
        {
            get { return m_Items; }
        }
    }
}
