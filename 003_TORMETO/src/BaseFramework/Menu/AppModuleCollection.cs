/*
 * Keeps an ordered list of modules and lets callers find one by position or by name, and enumerate
 * them in insertion order. Add accepts any module, including repeated names, so the name lookup
 * returns the first module whose Name matches, or null when none does.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace TORMETO.BaseFramework.Menu
{
    /// <summary>
    /// AppModule のコレクション クラスです。
    /// </summary>
    [Serializable]
    public class AppModuleCollection : IEnumerable<AppModule>
    {
        /// <summary>
        /// AppModuleCollection クラスのインスタンスを初期化します。
        /// </summary>
        public AppModuleCollection()
        {
        }

        /// <summary>AppModules のリスト</summary>
        private List<AppModule> m_Modules = new List<AppModule>();

        /// <summary>
        /// モジュールを追加します。
        /// </summary>
        /// <param name="appModule">追加するモジュール</param>
        public void Add(AppModule appModule)
        {
            // Appends at the end, so the order of Add calls fixes the positions used by the
            // integer indexer.
            m_Modules.Add(appModule);
        }

        /// <summary>
        /// すべてのモジュールを削除します。
        /// </summary>
        public void Clear()
        {
            m_Modules.Clear();
        }

        /// <summary>
        /// このコレクションに含まれるモジュール数を取得します。
        /// </summary>
        public int Count
        {
            get { return m_Modules.Count; }
        }

        /// <summary>
        /// このコレクションに含まれるモジュールのインデックスを指定した位置でアクセスします。
        /// </summary>
        public AppModule this[int index]
        {
            // Delegates to the list, so an index outside 0 to Count-1 throws
            // ArgumentOutOfRangeException.
            get { return m_Modules[index]; }
        }

        /// <summary>
        /// このコレクションに含まれるモジュール名を指定してアクセスします。
        /// </summary>
        public AppModule this[string moduleName]
        {
            get
            {
                // Linear scan with ordinal, case-sensitive equality. Unlike AppAlias, Name here
                // can be null, so looking up null returns the first module whose Name was never
                // set.
                foreach (AppModule item in m_Modules)
                {
                    if (item.Name == moduleName)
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
            return ((IEnumerable)this.m_Modules).GetEnumerator();
        }

        /// <summary>
        /// コレクション内を反復処理する型付きの列挙子を返します。
        /// </summary>
        /// <returns>列挙子。</returns>
        public IEnumerator<AppModule> GetEnumerator()
        {
            // Both enumerators come from the underlying list, so changing the collection during
            // iteration makes the enumerator throw InvalidOperationException.
            return ((IEnumerable<AppModule>)this.m_Modules).GetEnumerator();
        }
    }
}
