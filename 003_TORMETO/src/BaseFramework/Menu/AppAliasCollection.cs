/*
 * Keeps an ordered list of application aliases and lets callers look them up by position or by
 * name, and enumerate them in insertion order. Add accepts any alias, including repeated names, so
 * the name lookup returns the first alias whose Name matches, or null when none does.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace TORMETO.BaseFramework.Menu
{
    /// <summary>
    /// AppAlias のコレクション クラスです。
    /// </summary>
    [Serializable]
    public class AppAliasCollection : IEnumerable<AppAlias>
    {
        /// <summary>
        /// AppAliasCollection クラスのインスタンスを初期化します。
        /// </summary>
        public AppAliasCollection()
        {
        }

        /// <summary>AppAliases リスト。</summary>
        private List<AppAlias> m_Aliases = new List<AppAlias>();

        /// <summary>
        /// アプリケーションエイリアスを追加します。
        /// </summary>
        /// <param name="appAlias">追加するエイリアス</param>
        public void Add(AppAlias appAlias)
        {
            // Appends at the end, so the order of Add calls fixes the positions used by the
            // integer indexer, and a later alias with an already used name is never found by name.
            this.m_Aliases.Add(appAlias);
        }

        /// <summary>
        /// すべてのアプリケーションエイリアスを削除します。
        /// </summary>
        public void Clear()
        {
            this.m_Aliases.Clear();
        }

        /// <summary>
        /// このコレクションに含まれるエイリアス数を取得します。
        /// </summary>
        public int Count
        {
            get { return this.m_Aliases.Count; }
        }

        /// <summary>
        /// このコレクションに含まれるエイリアスのインデックスを指定した位置でアクセスします。
        /// </summary>
        public AppAlias this[int index]
        {
            // Delegates to the list, so an index outside 0 to Count-1 throws
            // ArgumentOutOfRangeException.
            get { return this.m_Aliases[index]; }
        }

        /// <summary>
        /// このコレクションに含まれるエイリアス名を指定してアクセスします。
        /// </summary>
        public AppAlias this[string aliasName]
        {
            get
            {
                // Linear scan with ordinal, case-sensitive equality: with aliases named A, B and A
                // added in that order, looking up A returns the first one. A null aliasName
                // matches nothing, because Name never returns null.
                foreach (AppAlias item in this.m_Aliases)
                {
                    if (item.Name == aliasName)
                    {
                        return item;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// コレクション内を反復処理する列挙子を返します。
        /// </summary>
        /// <returns>列挙子。</returns>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return ((IEnumerable)this.m_Aliases).GetEnumerator();
        }

        /// <summary>
        /// コレクション内を反復処理する型付きの列挙子を返します。
        /// </summary>
        /// <returns>列挙子。</returns>
        public IEnumerator<AppAlias> GetEnumerator()
        {
            // Both enumerators come from the underlying list, so adding or clearing while
            // iterating makes the enumerator throw InvalidOperationException.
            return ((IEnumerable<AppAlias>)this.m_Aliases).GetEnumerator();
        }
    }
}
