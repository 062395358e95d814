using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.Serialization;

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// <para>キャッシュするリストを表すクラスです。</para>
    /// <para>一部のメソッドは、実行が同期化されます。</para>
    /// <para>一部のプロパティは、現在の実装では、同期化されません。</para>
    /// </summary>
    /// <typeparam name="T"></typeparam>
    [Serializable]
    [DebuggerDisplay("Count = {Count}")]
    public sealed class CachedList<T> : ICachedList, IList<T>, IList
    {


        #region Events

        /// <summary>
        /// <para>持続処理から項目のリストを取得する必要がある場合に通知します。</para>
        /// </summary>
        public event EventHandler<CachedListEventArgs<T>> Retrieve;

        #endregion

        #region Private fields

        /// <summary>
        /// Stays DateTime.MinValue until the first sync succeeds; Sync treats that value as "never
        /// synced" and asks for a full load.
        /// </summary>
        private DateTime m_LastCachedTime = DateTime.MinValue;

        private List<T> m_InnerList;

        /// <summary>
        /// Set to true by BeginSync or the first SyncCore and never reset. Until then every member
        /// uses the inner list without locking; from then on each member takes SyncRoot.
        /// </summary>
        private volatile bool m_Synchronized;

        private IComparer<T> m_ItemComparer;

        /// <summary>
        /// Chosen once in the constructor and used for the sort and binary search inside Merge.
        /// Merge depends on it to match fetched items to cached items by identifier.
        /// </summary>
        [NonSerialized]
        private IComparer<T> m_DefaultItemComparer;

        /// <summary>
        /// Holds the Sync delegate between BeginSync and EndSync. Only one asynchronous sync at a
        /// time is tracked, because a second BeginSync overwrites this field.
        /// </summary>
        private Func<BusinessResult> m_SyncFunc;

        #endregion

        #region Ctors

        /// <summary>
        /// <para><see cref="CachedList&lt;T&gt;"/> クラスの新しいインスタンスを初期化します。</para>
        /// </summary>
        public CachedList()
        {

            m_InnerList = new List<T>();

            // Must run in every constructor, because Merge uses m_DefaultItemComparer without a
            // null check.
            InitializeItemComparer();

        }
        /// <summary>
        /// <para>既定のアイテム比較処理を初期化します。</para>
        /// </summary>
        private void InitializeItemComparer()
        {
            // Looks up the interface by its simple name, so any interface named like IEntityId on
            // T selects the entity comparer, whatever its namespace.
            if (typeof(T).GetInterface(typeof(IEntityId).Name) != null)
            {
                m_DefaultItemComparer = new EntityItemComparer();

                return;

            }
            // Reads a public instance property named Id through reflection. Construction still
            // succeeds when T has no such property; the failure shows up only when Merge first
            // compares items.
            m_DefaultItemComparer = new DefaultItemComparer();
          
        }

        [OnDeserialized]
        private void OnDeserialized(StreamingContext context)
        {
            InitializeItemComparer();
        }

        /// <summary>
        /// <para>指定のコレクションからを、要素が指定のコレクションからコピーされる <see cref="CachedList&lt;T&gt;"/> クラスの新しいインスタンスを初期化します。</para>
        /// </summary>
        /// <param name="collection">新しいリストの要素として使われるコレクション。</param>
        /// <exception cref="ArgumentNullException">コレクションが null です。</exception>
        public CachedList(IEnumerable<T> collection)
        {
            // A null collection throws ArgumentNullException from List<T> before the comparer is
            // initialized.
            m_InnerList = new List<T>(collection);

            InitializeItemComparer();
        }

        /// <summary>
        /// <para>初期容量が指定の容量である、空のリストを初期化します。</para>
        /// </summary>
        /// <param name="capacity">新しいリストが初期状態で保持できる要素の数。</param>
        /// <exception cref="ArgumentOutOfRangeException">容量は 0 未満に設定できません。</exception>
        public CachedList(Int32 capacity)
        {
            m_InnerList = new List<T>(capacity);

            InitializeItemComparer();
        }

        #endregion

        #region Synchronization

        /// <summary>
        /// <para>この <see cref="CachedList&lt;T&gt;"/> の同期中のバージョンを実行します。</para>
        /// </summary>
        /// <remarks>
        /// <para>最初の呼び出しではすべての項目を同期し、以降は変更された項目のみを同期します。</para>
        /// </remarks>
        /// <returns><see cref="BusinessResult"/> の新しいインスタンス。</returns>
        public BusinessResult Sync()
        {
            // The first call does a full load. Every later call asks only for items changed since
            // the last cached time. If a sync fails, the time is restored, so the next call
            // repeats the same kind of request.
            if (m_LastCachedTime == DateTime.MinValue)
            {
                return SyncFull();//〇はじめは全体、〇全ての場合
            }
            else
            {
                return SyncChanges();//あとから 変更した場合
            }
        }

        /// <summary>
        /// <para>同期メソッドへの非同期コールを開始します。</para>
        /// </summary>
        /// <param name="callback">非同期処理が完了したときに呼び出されるデリゲートを表す <see cref="AsyncCallback"/>。</param>
        /// <param name="asyncState">特定呼び出しに関する情報。</param>
        /// <returns><paramref name="asyncState"/> 引数で受け取ったユーザー固有の値を保持する <see cref="IAsyncResult"/> インターフェイスを実装するオブジェクト。</returns>
        public IAsyncResult BeginSync(AsyncCallback callback, Object asyncState)
        {
            // The delegate is kept in a field so that EndSync can call EndInvoke on the same
            // delegate instance that BeginInvoke ran on.
            m_SyncFunc = Sync;

            m_Synchronized = true;

            // Delegate BeginInvoke runs Sync on a thread-pool thread. The Retrieve handlers are
            // therefore called off the caller's thread.
            return m_SyncFunc.BeginInvoke(callback, asyncState);
        }

        /// <summary>
        /// <para>保留中の同期の完了を待機し、同期操作の結果を返します。</para>
        /// </summary>
        /// <param name="asyncResult">特定の処理要求に関する情報を格納する接続されたオブジェクト。</param>
        /// <returns><see cref="BusinessResult"/> の新しいインスタンス。</returns>
        public BusinessResult EndSync(IAsyncResult asyncResult)
        {
            // EndInvoke re-throws any exception Sync raised on the background thread, and it
            // blocks until that sync has finished.
            BusinessResult result = m_SyncFunc.EndInvoke(asyncResult);

            // Cleared only after EndInvoke returns. If EndInvoke throws, the field keeps the
            // delegate.
            m_SyncFunc = null;

            return result;
        }
    

        /// <summary>
        /// <para>この <see cref="CachedList&lt;T&gt;"/> のすべての項目を同期します。</para>
        /// </summary>
        /// <returns><see cref="BusinessResult"/> の新しいインスタンス。</returns>
        public BusinessResult SyncFull()
        {
            return SyncCore(true);
        }

        /// <summary>
        /// <para>この <see cref="CachedList&lt;T&gt;"/> の変更された項目を同期します。</para>
        /// </summary>
        /// <returns><see cref="BusinessResult"/> の新しいインスタンス。</returns>
        public BusinessResult SyncChanges()
        {
            return SyncCore(false);
        }

        /// <summary>
        /// アイテムの比較に使われる <see cref="IComparer&lt;T&gt;"/> を取得または設定する。
        /// </summary>
        public IComparer<T> ItemComparer
        {
            // When no comparer has been set, this returns the default Id-based comparer instead of
            // null.
            get { return m_ItemComparer == null ? m_DefaultItemComparer : m_ItemComparer; }
            set { m_ItemComparer = value; }
        }

        /// <summary>
        /// <para>アイテムの比較に使われるデリゲートを取得または設定する。</para>
        /// <para>取得時は、明示的にデリゲートが設定されていない場合は null が返されます。</para>
        /// </summary>
        public Comparison<T> ItemComparison
        {
            get
            {
                // Only a comparer created from a Comparison delegate is reported here. Any
                // IComparer assigned through ItemComparer makes this getter return null.
                if (m_ItemComparer is CustomItemComparer customComparer)
                {
                    return customComparer.Comparison;
                }

                return null;
            }
            set
            {
                if (value != null)
                {
                    // Wraps the delegate and replaces any comparer that was set before through
                    // ItemComparer.
                    m_ItemComparer = new CustomItemComparer(value);
                }
                else
                {
                    // Clearing the delegate also clears a comparer set through ItemComparer, so
                    // the default comparer applies again.
                    m_ItemComparer = null;
                }
            }
        }

        /// <summary>
        /// <para>実際の同期処理を提供します。</para>
        /// </summary>
        /// <param name="allItemsRequired">すべての項目をリストに含めるかどうか。</param>
        /// <returns><see cref="BusinessResult"/> の新しいインスタンス。</returns>
        private BusinessResult SyncCore(Boolean allItemsRequired)
        {
            // Set before the lock is taken and never cleared. From the first sync on, all other
            // members lock as well, because the sync may run on another thread through BeginSync.
            m_Synchronized = true;

            lock (this.SyncRoot)
            {
                // The previous time is kept so it can be restored on failure. It is also the
                // "changed since" point handed to the handlers.
                DateTime lastCachedTime = m_LastCachedTime;

                // The new timestamp is taken before the handlers run. A change that happens while
                // they are fetching will then fall after this time and will be picked up again by
                // the next delta sync, rather than slipping between two syncs.
                m_LastCachedTime = DateTime.Now;

                try
                {
                    CachedListEventArgs<T> args = new CachedListEventArgs<T>(lastCachedTime, allItemsRequired);

                    // Handlers run while SyncRoot is held. A handler that touches this list from
                    // another thread and waits for it would deadlock, because that thread would
                    // block on the same lock.
                    this.OnRetrieve(args);

                    // Args.Result must be set by a handler. With no handler, or a handler that
                    // leaves it null, this line throws NullReferenceException, and the catch block
                    // then rolls back the timestamp.
                    if (args.Result.Status == BusinessStatus.Failure)
                    {
                        // A failed result restores the previous time and leaves the list contents
                        // unchanged, so the next sync requests the same range again.
                        m_LastCachedTime = lastCachedTime;
                    }
                    else if (allItemsRequired)
                    {
                        // A full sync replaces the whole contents. A null Items value clears the
                        // list.
                        this.Initialize(args.Items);
                    }
                    else
                    {
                        // A delta sync passes Items to Merge without a null check, so a successful
                        // delta result needs a non-null Items. An empty sequence leaves the
                        // contents as they are, apart from re-sorting.
                        this.Merge(args.Items);
                    }

                    return args.Result;
                }
                catch
                {
                    // Any exception, including one thrown by a handler, restores the previous time
                    // before it is re-thrown. The list may already be partly cleared or merged at
                    // that point.
                    m_LastCachedTime = lastCachedTime;

                    throw;
                }
            }
        }

        /// <summary>
        /// <para>リストを初期化します。</para>
        /// <para>指定された項目が null でない場合、それらがリストに追加されます。</para>
        /// </summary>
        /// <param name="items">リストに含める項目。</param>
        private void Initialize(IEnumerable<T> items)
        {
            // The old contents are removed before the new items are added. The list is never a mix
            // of old and new items.
            m_InnerList.Clear();

            if (items != null)
            {
                // AddRange enumerates the items right here, inside the lock. A lazily evaluated
                // source is therefore evaluated during the sync.
                m_InnerList.AddRange(items);
            }
        }

        /// <summary>
        /// <para>リストと項目がマージされます。</para>
        /// </summary>
        /// <param name="items">リストに含める項目。</param>
        private void Merge(IEnumerable<T> items)
        {
            // BinarySearch needs the list in Id order. The list may be in a custom order from the
            // last merge or from callers, so it is sorted first on every delta sync.
            m_InnerList.Sort(m_DefaultItemComparer);

            foreach (T item in items)
            {
                // A non-negative result means an item with the same Id is already cached. A
                // negative result is the bitwise complement of the insertion point, which keeps
                // the list in order as items are added.
                Int32 index = m_InnerList.BinarySearch(item, m_DefaultItemComparer);

                if (0 <= index)
                {
                    // An existing item with the same Id is replaced by the fetched one. This is
                    // the "update" half of the merge. Example: cached Ids 1, 3, 5 and incoming Id
                    // 3 give 1, 3′, 5.
                    m_InnerList[index] = item;
                }
                else
                {
                    // A new Id is inserted where it keeps the Id order. Example: cached Ids 1, 3,
                    // 5 and incoming Id 4 give BinarySearch = ~3, which inserts at index 3 → 1, 3,
                    // 4, 5. Items removed at the source are never dropped here; only a full sync
                    // removes them.
                    m_InnerList.Insert(~index, item);
                }
            }


            // After merging, a user-supplied order is restored. If only the default Id comparers
            // are in use, the list simply stays sorted by Id.
            if (!(ItemComparer is DefaultItemComparer) && !(ItemComparer is EntityItemComparer))
            {
                m_InnerList.Sort(ItemComparer);

            }
        }
        /// <summary>
        /// <para><see cref="Retrieve"/> イベントを発生させます。</para>
        /// </summary>
        /// <param name="args">データ処理する際に使用する引数。</param>
        private void OnRetrieve(CachedListEventArgs<T> args)
        {
            // The handler list is copied to a local first, so that a handler unsubscribing on
            // another thread between the null check and the call cannot cause a
            // NullReferenceException.
            EventHandler<CachedListEventArgs<T>> eventHandler = Retrieve;

            if (eventHandler != null)
            {
                eventHandler(this, args);
            }
        }

        /// <summary>
        /// <para>内部リストへのアクセスの同期に使用するオブジェクトを取得します。</para>
        /// </summary>
        private Object SyncRoot { get { return ((ICollection)m_InnerList).SyncRoot; } }

        #endregion

        #region Properties

        /// <summary>
        /// 内部データ構造のサイズを変更せずに格納できる要素の数を取得または設定します。
        /// </summary>
        public Int32 Capacity
        {
            get
            {
                // The flag is read without a lock. A member called while a first sync is starting
                // on another thread may still take the unlocked path.
                if (!m_Synchronized)
                {
                    return m_InnerList.Capacity;
                }

                lock (this.SyncRoot)
                {
                    return m_InnerList.Capacity;
                }
            }
            set
            {
                if (!m_Synchronized)
                {
                    m_InnerList.Capacity = value;
                }
                else
                {
                    lock (this.SyncRoot)
                    {
                        m_InnerList.Capacity = value;
                    }
                }
            }
        }

        /// <summary>
        /// <see cref="ICollection{T}"/> に含まれる要素の数を取得します。
        /// </summary>
        public Int32 Count
        {
            get
            {
                if (!m_Synchronized)
                {
                    return m_InnerList.Count;
                }

                lock (this.SyncRoot)
                {
                    return m_InnerList.Count;
                }
            }
        }

        /// <summary>
        /// 指定したインデックスにある要素を取得または設定します。
        /// </summary>
        /// <param name="index">取得または設定する要素の、ゼロから始まるインデックス番号。</param>
        /// <returns>指定したインデックスにある要素。</returns>
        /// <exception cref="ArgumentOutOfRangeException">インデックスが 0 未満であるか、インデックスが IList のカウント以上です。</exception>
        public T this[Int32 index]
        {
            get
            {
                if (!m_Synchronized)
                {
                    return m_InnerList[index];
                }

                lock (this.SyncRoot)
                {
                    return m_InnerList[index];
                }
            }
            set
            {
                if (!m_Synchronized)
                {
                    m_InnerList[index] = value;
                }
                else
                {
                    lock (this.SyncRoot)
                    {
                        m_InnerList[index] = value;
                    }
                }
            }
        }

        #endregion

        #region Members

        #region III

        /// <summary>
        /// <para><see cref="ICollection&lt;T&gt;"/> に項目を追加する。</para>
        /// </summary>
        /// <param name="item">追加する項目。</param>
        public void Add(T item)
        {
            if (!m_Synchronized)
            {
                m_InnerList.Add(item);
            }
            else
            {
                lock (this.SyncRoot)
                {
                    m_InnerList.Add(item);
                }
            }
        }

        /// <summary>
        /// <para>ICollection&lt;T&gt; の終わりに、指定したコレクション内の要素を追加する。</para>
        /// </summary>
        /// <param name="collection">ICollection に順番に追加する要素を格納しているコレクション。 nullの参照 (Visual Basic の場合は Nothing) を指定することはできません。</param>
        /// <exception cref="ArgumentNullException">collection が null です。</exception>
        public void AddRange(IEnumerable<T> collection)
        {
            if (!m_Synchronized)
            {
                m_InnerList.AddRange(collection);
            }
            else
            {
                lock (this.SyncRoot)
                {
                    m_InnerList.AddRange(collection);
                }
            }
        }

        /// <summary>
        /// ICollection の現在の要素を表す読み取り専用のコレクションをラップします。
        /// </summary>
        /// <returns>現在のコレクションの読み取り専用のラッパー。</returns>
        public ReadOnlyCollection<T> AsReadOnly()
        {
            if (!m_Synchronized)
            {
                return m_InnerList.AsReadOnly();
            }

            lock (this.SyncRoot)
            {
                return m_InnerList.AsReadOnly();
            }
        }

        /// <summary>
        /// 既定のコンパレーを使用して、並べ替えられた要素全体を対象に要素を検索します。
        /// </summary>
        /// <param name="item">検索するオブジェクト。</param>
        /// <returns>項目が見つからない場合は負の値。それ以外の場合は、並べ替えられた ICollection 内で項目が存在する位置のインデックス。</returns>
        public Int32 BinarySearch(T item)
        {
            if (!m_Synchronized)
            {
                return m_InnerList.BinarySearch(item);
            }

            lock (this.SyncRoot)
            {
                return m_InnerList.BinarySearch(item);
            }
        }

        /// <summary>
        /// 指定したコンパレーを使用して、ICollection の要素全体を対象に、特定の要素を検索します。
        /// </summary>
        /// <param name="item">ICollection の要素を検索するオブジェクト。 要素の型に対して null は有効な値です。</param>
        /// <param name="comparer">要素の比較時に使用する IComparer 実装。または要素の既定のコンパレーを使用するには null。</param>
        /// <returns>項目が見つからない場合は負の値。それ以外の場合は、並べ替えられた ICollection 内で項目が存在する位置のインデックス。</returns>
        public Int32 BinarySearch(T item, IComparer<T> comparer)
        {
            if (!m_Synchronized)
            {
                return m_InnerList.BinarySearch(item, comparer);
            }

            lock (this.SyncRoot)
            {
                return m_InnerList.BinarySearch(item, comparer);
            }
        }

        /// <summary>
        /// 要素の型 T の指定したコンパレーを使用して、ICollection の要素の範囲を対象に、特定の要素を検索します。
        /// </summary>
        /// <param name="item">ICollection の要素を検索するオブジェクト。 要素の型に対して null は有効な値です。</param>
        /// <param name="index">範囲を検索するための、ゼロから始まるインデックス。</param>
        /// <param name="count">範囲内で検索する項目数。</param>
        /// <param name="comparer">要素の比較時に使用する IComparer 実装。または要素の既定のコンパレーを使用するには null。</param>
        /// <returns>項目が見つからない場合は負の値。それ以外の場合は、並べ替えられた ICollection 内で項目が存在する位置のインデックス。</returns>
        /// <exception cref="ArgumentOutOfRangeException">index が 0 未満です。- または -count が 0 未満です。</exception>
        /// <exception cref="ArgumentException">index と count が ICollection 内の有効な範囲を示していません。- または -comparer が null で T の既定のコンパレーを見つけることができません。
        /// </exception>
        public Int32 BinarySearch(Int32 index, Int32 count, T item, IComparer<T> comparer)
        {
            if (!m_Synchronized)
            {
                return m_InnerList.BinarySearch(index, count, item, comparer);
            }

            lock (this.SyncRoot)
            {
                return m_InnerList.BinarySearch(index, count, item, comparer);
            }
        }

        /// <summary>
        /// ICollection からすべての項目を削除する。
        /// </summary>
        public void Clear()
        {
            if (!m_Synchronized)
            {
                m_InnerList.Clear();
            }
            else
            {
                lock (this.SyncRoot)
                {
                    m_InnerList.Clear();
                }
            }
        }

        /// <summary>
        /// ICollection に値が含まれているかどうかを判断します。
        /// </summary>
        /// <param name="item">ICollection 内で検索するオブジェクト。 要素の型に対して null は有効な値です。</param>
        /// <returns>item が ICollection 内に存在する場合は true。それ以外の場合は false。</returns>
        public Boolean Contains(T item)
        {
            if (!m_Synchronized)
            {
                return m_InnerList.Contains(item);
            }

            lock (this.SyncRoot)
            {
                return m_InnerList.Contains(item);
            }
        }

        /// <summary>
        /// ICollection の各要素を別の型に変換し、変換された要素を含む新しい ICollection を返します。
        /// </summary>
        /// <typeparam name="TOutput">変換しようとしている要素の型。</typeparam>
        /// <param name="converter">現在の ICollection の各要素を出力コレクションの要素に変換するデリゲート。</param>
        /// <returns>現在の ICollection から変換された要素を含む ICollection。</returns>
        /// <exception cref="ArgumentNullException">converter が null です。</exception>
        public List<TOutput> ConvertAll<TOutput>(Converter<T, TOutput> converter)
        {
            if (!m_Synchronized)
            {
                return m_InnerList.ConvertAll<TOutput>(converter);
            }

            lock (this.SyncRoot)
            {
                return m_InnerList.ConvertAll<TOutput>(converter);
            }
        }

        /// <summary>
        /// ICollection の要素を、指定した Array にコピーします。
        /// </summary>
        /// <param name="array">ICollection からコピーされる要素の配置先となる 1 次元の Array。 Array には、ゼロから始まるインデックス番号が必要です。</param>
        /// <exception cref="ArgumentNullException">array が null です。</exception>
        public void CopyTo(T[] array)
        {
            if (!m_Synchronized)
            {
                m_InnerList.CopyTo(array);
            }
            else
            {
                lock (this.SyncRoot)
                {
                    m_InnerList.CopyTo(array);
                }
            }
        }

        /// <summary>
        /// ICollection の要素を、指定した配列の指定したインデックス位置にコピーします。
        /// </summary>
        /// <param name="array">ICollection からコピーされる要素の配置先となる 1 次元の Array。 配列には、ゼロから始まるインデックス番号が必要です。</param>
        /// <param name="arrayIndex">ICollection からコピーされる要素の配置先となる array のゼロから始まるインデックス。</param>
        /// <exception cref="ArgumentNullException">array が null です。</exception>
        /// <exception cref="ArgumentOutOfRangeException">arrayIndex が 0 未満です。</exception>
        /// <exception cref="ArgumentException">コピー元の要素数が、arrayIndex からコピー先の配列の末尾までに格納できる数を超えています。</exception>
        public void CopyTo(T[] array, Int32 arrayIndex)
        {
            if (!m_Synchronized)
            {
                m_InnerList.CopyTo(array, arrayIndex);
            }
            else
            {
                lock (this.SyncRoot)
                {
                    m_InnerList.CopyTo(array, arrayIndex);
                }
            }
        }

        /// <summary>
        /// ICollection の要素の範囲を、指定した Array にコピーします。
        /// </summary>
        /// <param name="index">コピーする現在の ICollection の要素範囲の、ゼロから始まるインデックス。</param>
        /// <param name="array">ICollection から指定範囲の要素がコピーされる 1 次元の Array。 配列には、ゼロから始まるインデックス番号が必要です。</param>
        /// <param name="arrayIndex">コピーした要素の配置先となる array のゼロから始まるインデックス。</param>
        /// <param name="count">現在の ICollection からコピーする要素の数。</param>
        /// <exception cref="ArgumentNullException">array が null です。</exception>
        /// <exception cref="ArgumentOutOfRangeException">countが 0 未満です。- または -index が 0 未満です。- または -arrayIndex が 0 未満です。</exception>
        /// <exception cref="ArgumentException">index と count が ICollection 内の有効な範囲を示していません。- または -コピーする要素数が、arrayIndex からコピー先の配列の末尾までの使用可能な領域より大きくなります。</exception>
        public void CopyTo(Int32 index, T[] array, Int32 arrayIndex, Int32 count)
        {
            if (!m_Synchronized)
            {
                m_InnerList.CopyTo(index, array, arrayIndex, count);
            }
            else
            {
                lock (this.SyncRoot)
                {
                    m_InnerList.CopyTo(index, array, arrayIndex, count);
                }
            }
        }

        /// <summary>
        /// 指定した条件に一致することを型が保証された各要素に対して定義するメソッドへの参照を使用して、ICollection に、指定した Predicate を満たす要素が含まれているかどうかを確認します。
        /// </summary>
        /// <param name="match">一致する要素を定義する、<see cref="T:System.Predicate`1"/> デリゲートによって実装されるメソッド。</param>
        /// <returns>指定した条件に一致する要素が見つかった場合は true。 それ以外の場合は false。</returns>
        /// <exception cref="ArgumentNullException">match が null です。</exception>
        public Boolean Exists(Predicate<T> match)
        {
            if (!m_Synchronized)
            {
                return m_InnerList.Exists(match);
            }

            lock (this.SyncRoot)
            {
                return m_InnerList.Exists(match);
            }
        }

        /// <summary>
        /// 指定した条件に一致することを型が保証された各要素に対して定義するメソッドへの参照を使用して、ICollection の要素を検索します。
        /// </summary>
        /// <param name="match">要素の条件を定義する <see cref="T:System.Predicate`1"/> デリゲートによって実装されるメソッド。</param>
        /// <returns>一致が見つかった場合は ICollection の最初の要素。それ以外の場合は型 T の既定値。</returns>
        /// <exception cref="ArgumentNullException">match が null です。</exception>
        public T Find(Predicate<T> match)
        {
            if (!m_Synchronized)
            {
                return m_InnerList.Find(match);
            }

            lock (this.SyncRoot)
            {
                return m_InnerList.Find(match);
            }
        }

        /// <summary>
        /// 指定した条件に一致することを型が保証された各要素に対して定義するメソッドへの参照を使用して、条件に一致するすべての要素を取得します。
        /// </summary>
        /// <param name="match">要素の条件を定義する <see cref="T:System.Predicate`1"/> デリゲートによって実装されるメソッド。</param>
        /// <returns>指定した条件に一致する、現在の ICollection の要素がすべて格納されている ICollection。 一致する要素がない場合は、空の ICollection が返されます。</returns>
        /// <exception cref="ArgumentNullException">match が null です。</exception>
        public List<T> FindAll(Predicate<T> match)
        {
            if (!m_Synchronized)
            {
                return m_InnerList.FindAll(match);
            }

            lock (this.SyncRoot)
            {
                return m_InnerList.FindAll(match);
            }
        }

        /// <summary>
        /// 指定した条件に一致することを型が保証された各要素に対して定義するメソッドへの参照を使用して、ICollection の要素を検索し、集合全体で見つかった最初の要素のゼロから始まるインデックスを返します。
        /// </summary>
        /// <param name="match">要素の条件を定義する <see cref="T:System.Predicate`1"/> デリゲートによって実装されるメソッド。</param>
        /// <returns>ICollection の全体で指定した条件に一致する最初の事例のインデックス (ゼロから始まります)。一致する事例が見つからない場合は -1。
        /// </returns>
        /// <exception cref="ArgumentNullException">match が null です。</exception>
        public Int32 FindIndex(Predicate<T> match)
        {
            if (!m_Synchronized)
            {
                return m_InnerList.FindIndex(match);
            }

            lock (this.SyncRoot)
            {
                return m_InnerList.FindIndex(match);
            }
        }

        /// <summary>
        /// 指定した条件に一致することを型が保証された各要素に対して定義するメソッドへの参照を使用して、ICollection の要素を検索し、集合の指定したインデックスから最後の要素までの間で最初に見つかった項目のゼロから始まるインデックスを返します。
        /// </summary>
        /// <param name="startIndex">検索を開始する、ゼロから始まるインデックス番号。</param>
        /// <param name="match">要素の条件を定義する <see cref="T:System.Predicate`1"/> デリゲートによって実装されるメソッド。</param>
        /// <returns>指定した条件に一致する最初の要素の、ゼロから始まるインデックス番号。指定した条件に一致する項目が存在しない場合は、「-1」。
        /// </returns>
        /// <exception cref="ArgumentNullException">match が null です。</exception>
        /// <exception cref="ArgumentOutOfRangeException">startIndex は、ターゲット リストのインデックスの有効な範囲外です。</exception>
        public Int32 FindIndex(Int32 startIndex, Predicate<T> match)
        {
            if (!m_Synchronized)
            {
                return m_InnerList.FindIndex(startIndex, match);
            }

            lock (this.SyncRoot)
            {
                return m_InnerList.FindIndex(startIndex, match);
            }
        }

        /// <summary>
        /// 指定した条件に一致することを型が保証された各要素に対して定義するメソッドへの参照を使用して、ICollection の要素を検索し、指定した要素の数が含まれている要素の範囲内で最初に見つかった要素のゼロから始まるインデックスを返します。
        /// </summary>
        /// <param name="startIndex">検索を開始する、ゼロから始まるインデックス番号。</param>
        /// <param name="count">検索の対象となる項目の数。</param>
        /// <param name="match">要素の条件を定義する <see cref="T:System.Predicate`1"/> デリゲートによって実装されるメソッド。</param>
        /// <returns>指定した条件に一致する最初の事例の、ゼロから始まるインデックス番号。一致する要素が存在しない場合は -1。
        /// </returns>
        /// <exception cref="ArgumentNullException">match が null です。</exception>
        /// <exception cref="ArgumentOutOfRangeException">startIndex は、ターゲット リストのインデックスの有効な範囲外です。- または -count が 0 未満です。- または -startIndex と count がターゲット リストの有効な範囲を示していません。</exception>
        public Int32 FindIndex(Int32 startIndex, Int32 count, Predicate<T> match)
        {
            if (!m_Synchronized)
            {
                return m_InnerList.FindIndex(startIndex, count, match);
            }

            lock (this.SyncRoot)
            {
                return m_InnerList.FindIndex(startIndex, count, match);
            }
        }

        /// <summary>
        /// 定義した条件に一致することを型が保証された各項目に対して定義するメソッドへの参照を使用して、ICollection の要素を検索し、集合の中で見つかった最後の要素を返します。
        /// </summary>
        /// <param name="match">要素の条件を定義する <see cref="T:System.Predicate`1"/> デリゲートによって実装されるメソッド。</param>
        /// <returns>一致が見つかった場合は ICollection の最後の要素。それ以外の場合は型 T の既定値。
        /// </returns>
        /// <exception cref="ArgumentNullException">match が null です。</exception>
        public T FindLast(Predicate<T> match)
        {
            if (!m_Synchronized)
            {
                return m_InnerList.FindLast(match);
            }

            lock (this.SyncRoot)
            {
                return m_InnerList.FindLast(match);
            }
        }

        /// <summary>
        /// 指定した条件に一致することを型が保証された各要素に対して定義するメソッドへの参照を使用して、ICollection の要素を検索し、集合の全体で見つかった最後の要素のゼロから始まるインデックスを返します。
        /// </summary>
        /// <param name="match">要素の条件を定義する <see cref="T:System.Predicate`1"/> デリゲートによって実装されるメソッド。</param>
        /// <returns>指定した条件に一致する集合の全体で見つかった最後のインスタンスのゼロから始まるインデックス。一致が見つからない場合は -1。</returns>
        /// <exception cref="ArgumentNullException">match が null です。</exception>
        public Int32 FindLastIndex(Predicate<T> match)
        {
            if (!m_Synchronized)
            {
                return m_InnerList.FindLastIndex(match);
            }

            lock (this.SyncRoot)
            {
                return m_InnerList.FindLastIndex(match);
            }
        }

        /// <summary>
        /// 指定した条件に一致することを型が保証された各要素に対して定義するメソッドへの参照を使用して、ICollection の要素を検索し、集合の要素の最初と指定したインデックスの間で見つかった最後のゼロから始まるインデックスを返します。
        /// </summary>
        /// <param name="startIndex">後方検索を開始する、ゼロから始まるインデックス番号。</param>
        /// <param name="match">要素の条件を定義する <see cref="T:System.Predicate`1"/> デリゲートによって実装されるメソッド。</param>
        /// <returns>指定した条件に一致する事例について、集合の最初と startIndex の間で見つかった最後の事例のゼロから始まるインデックス。一致する要素が見つからない場合は -1。
        /// </returns>
        /// <exception cref="ArgumentNullException">match が null です。</exception>
        /// <exception cref="ArgumentOutOfRangeException">startIndex は、ターゲット リストのインデックスの有効な範囲外です。</exception>
        public Int32 FindLastIndex(Int32 startIndex, Predicate<T> match)
        {
            if (!m_Synchronized)
            {
                return m_InnerList.FindLastIndex(startIndex, match);
            }

            lock (this.SyncRoot)
            {
                return m_InnerList.FindLastIndex(startIndex, match);
            }
        }

        /// <summary>
        /// 定義した条件に一致することを型が保証された各項目に対して定義するメソッドへの参照を使用して、ICollection の要素を検索し、指定したインデックスで終わり指定した数の要素を含む範囲内で見つかった最後の要素のゼロから始まるインデックスを返します。
        /// </summary>
        /// <param name="startIndex">後方検索を開始する要素のゼロから始まるインデックス。</param>
        /// <param name="count">検索の対象となる要素の数。</param>
        /// <param name="match">要素の条件を定義する <see cref="T:System.Predicate`1"/> デリゲートによって実装されるメソッド。
        ///</param>
        /// <returns>指定した条件に一致する最後の事例の、ゼロから始まるインデックス番号。一致する要素が存在しない場合は -1。</returns>
        /// <exception cref="ArgumentNullException">match が null です。</exception>
        /// <exception cref="ArgumentOutOfRangeException">startIndex は、ターゲット リストのインデックスの有効な範囲外です。- または -count は、ターゲット リストの逆方向における、startIndex で開始される部分の要素の数を超えています。</exception>
        public Int32 FindLastIndex(Int32 startIndex, Int32 count, Predicate<T> match)
        {
            if (!m_Synchronized)
            {
                return m_InnerList.FindLastIndex(startIndex, count, match);
            }

            lock (this.SyncRoot)
            {
                return m_InnerList.FindLastIndex(startIndex, count, match);
            }
        }

        /// <summary>
        /// ICollection の要素ごとに、指定したアクションを実行します。
        /// </summary>
        /// <param name="action">ICollection の各要素で実行される <see cref="T:System.Action`1"/> デリゲートによって実装されるメソッド。</param>
        /// <exception cref="ArgumentNullException">action が null です。</exception>
        public void ForEach(Action<T> action)
        {
            if (!m_Synchronized)
            {
                m_InnerList.ForEach(action);
            }
            else
            {
                lock (this.SyncRoot)
                {
                    m_InnerList.ForEach(action);
                }
            }
        }

        /// <summary>
        /// ICollection を反復処理する <see cref="T:System.Collections.Generic.List`1.Enumerator"/> を返します。
        /// </summary>
        /// <returns>ICollection の項目を反復処理する <see cref="T:System.Collections.Generic.List`1.Enumerator"/>。</returns>
        public List<T>.Enumerator GetEnumerator()
        {
            // Returning under the lock only protects the creation of the enumerator. Iteration
            // happens after the lock is released, so a concurrent sync can invalidate the
            // enumerator while it is in use.
            if (!m_Synchronized)
            {
                return m_InnerList.GetEnumerator();
            }

            lock (this.SyncRoot)
            {
                return m_InnerList.GetEnumerator();
            }
        }

        /// <summary>
        /// ICollection の要素の範囲を新しい ICollection にコピーします。
        /// </summary>
        /// <param name="index">コピーする現在の ICollection の要素範囲の、開始位置を示す 0 から始まるインデックス。</param>
        /// <param name="count">コピーされる範囲内の要素数。</param>
        /// <returns>現在の ICollection の要素のコピーが含まれる新しい ICollection。</returns>
        /// <exception cref="ArgumentOutOfRangeException">indexが 0 未満です。- または -countが 0 未満です。</exception>
        /// <exception cref="ArgumentException">index と count は、コレクション内の要素について有効な範囲を示していません。</exception>
        public List<T> GetRange(Int32 index, Int32 count)
        {
            if (!m_Synchronized)
            {
                return m_InnerList.GetRange(index, count);
            }

            lock (this.SyncRoot)
            {
                return m_InnerList.GetRange(index, count);
            }
        }

        /// <summary>
        /// ICollection に特定の値が含まれているかどうかを確認し、含まれている場合は、集合でのそのインデックス位置を返します。
        /// </summary>
        /// <param name="item"><see cref="ICollection&lt;T&gt;"/> 内で検索するオブジェクト。 要素の型に対して null は有効な値です。</param>
        /// <returns>item が ICollection にある場合は、集合でのそのインデックス番号。それ以外の場合は -1。
        /// </returns>
        public Int32 IndexOf(T item)
        {
            if (!m_Synchronized)
            {
                return m_InnerList.IndexOf(item);
            }

            lock (this.SyncRoot)
            {
                return m_InnerList.IndexOf(item);
            }
        }

        /// <summary>
        /// ICollection に特定の値が含まれているかどうかを確認し、含まれている場合は、指定したインデックスから最後の要素までの間で発見された場合に、集合でのそのインデックス位置を返します。
        /// </summary>
        /// <param name="item">ICollection 内で検索するオブジェクト。 要素の型に対して null は有効な値です。</param>
        /// <param name="index">検索を開始する、ゼロから始まるインデックス番号。</param>
        /// <returns>
        ///項目が指定されたインデックスから最後の要素までの間に見つかった場合は、ICollection でのそのインデックス番号。 それ以外の場合は -1。
        ///</returns>
        /// <exception cref="ArgumentOutOfRangeException">indexが 0 未満です。- または - indexが ICollection のカウントより大きい値です。</exception>
        public Int32 IndexOf(T item, Int32 index)
        {
            if (!m_Synchronized)
            {
                return m_InnerList.IndexOf(item, index);
            }

            lock (this.SyncRoot)
            {
                return m_InnerList.IndexOf(item, index);
            }
        }

        /// <summary>
        /// ICollection の要素の範囲の中に特定の値があるかどうかを確認し、存在する場合は、指定した要素の回数を含む、指定したインデックスから始まる範囲の集合で発見された場合に、そのインデックス番号を返します。
        /// </summary>
        /// <param name="item">ICollection の範囲の中で検索するオブジェクト。 要素の型に対して null は有効な値です。</param>
        /// <param name="index">検索を開始する、ゼロから始まるインデックス番号。</param>
        /// <param name="count">検索の対象となる要素の数。</param>
        /// <returns>index から始まり count 個の要素を含む範囲内で項目が見つかった場合は、そのゼロから始まるインデックス番号。それ以外の場合は -1。</returns>
        /// <exception cref="ArgumentOutOfRangeException">indexが 0 未満です。- または - indexが ICollection のカウントより大きい値です。- または - countが 0 未満です。- または - index と count が ICollection 内の有効な範囲を示していません。</exception>
        public Int32 IndexOf(T item, Int32 index, Int32 count)
        {
            if (!m_Synchronized)
            {
                return m_InnerList.IndexOf(item, index, count);
            }

            lock (this.SyncRoot)
            {
                return m_InnerList.IndexOf(item, index, count);
            }
        }

        /// <summary>
        /// ICollection の指定したインデックスの位置に要素を挿入します。
        /// </summary>
        /// <param name="index">item を挿入する位置の、ゼロから始まるインデックス番号。</param>
        /// <param name="item">挿入するオブジェクト。 要素の型に対して null は有効な値です。</param>
        /// <exception cref="ArgumentOutOfRangeException">index が 0 未満です。- または - index が ICollection のカウントより大きい値です。</exception>
        public void Insert(Int32 index, T item)
        {
            if (!m_Synchronized)
            {
                m_InnerList.Insert(index, item);
            }
            else
            {
                lock (this.SyncRoot)
                {
                    m_InnerList.Insert(index, item);
                }
            }
        }

        /// <summary>
        /// コレクションを、指定したインデックス位置に挿入します。
        /// </summary>
        /// <param name="index">新しい要素が挿入される位置の、ゼロから始まるインデックス。</param>
        /// <param name="collection">現在のコレクションに挿入するコレクション。 nullの参照 (Visual Basic の場合は Nothing) を指定することはできません。</param>
        /// <exception cref="ArgumentNullException">collectionが null です。</exception>
        /// <exception cref="ArgumentOutOfRangeException">index が 0 未満です。- または - index が ICollection のカウントより大きい値です。</exception>
        public void InsertRange(Int32 index, IEnumerable<T> collection)
        {
            if (!m_Synchronized)
            {
                m_InnerList.InsertRange(index, collection);
            }
            else
            {
                lock (this.SyncRoot)
                {
                    m_InnerList.InsertRange(index, collection);
                }
            }
        }

        /// <summary>
        /// ICollection に特定の値が含まれているかどうかを確認し、含まれている場合は、ICollection 全体の集合で見つかった最後の値のインデックス位置を返します。
        /// </summary>
        /// <param name="item">ICollection 内で検索するオブジェクト。 要素の型に対して null は有効な値です。</param>
        /// <returns>
        /// item が ICollection に存在する場合は、集合全体で見つかった最後の事例の、ゼロから始まるインデックス番号。それ以外の場合は -1。
        /// </returns>
        public Int32 LastIndexOf(T item)
        {
            if (!m_Synchronized)
            {
                return m_InnerList.LastIndexOf(item);
            }

            lock (this.SyncRoot)
            {
                return m_InnerList.LastIndexOf(item);
            }
        }

        /// <summary>
        /// ICollection に特定の値が含まれているかどうかを確認し、含まれている場合は、ICollection の最初の要素と指定したインデックスとの間で見つかる最後の値のインデックス位置を返します。
        /// </summary>
        /// <param name="item">ICollection 内で検索するオブジェクト。 要素の型に対して null は有効な値です。</param>
        /// <param name="index">逆方向検索を開始する、ゼロから始まるインデックス番号。</param>
        /// <returns>
        /// item が ICollection に存在する場合は、最初の要素から index までの集合の間で見つかった最後の事例の、ゼロから始まるインデックス番号。それ以外の場合は -1。
        /// </returns>
        /// <exception cref="ArgumentOutOfRangeException">index が ICollection のインデックスの有効な範囲外です。</exception>
        public Int32 LastIndexOf(T item, Int32 index)
        {
            if (!m_Synchronized)
            {
                return m_InnerList.LastIndexOf(item, index);
            }

            lock (this.SyncRoot)
            {
                return m_InnerList.LastIndexOf(item, index);
            }
        }

        /// <summary>
        /// ICollection の要素の範囲に特定の値が含まれているかどうかを確認し、含まれている場合は、指定した要素の回数のみを含む、指定したインデックスで終了する範囲を検索する ICollection で見つかった最後の値のインデックス位置を返します。
        /// </summary>
        /// <param name="item">ICollection の範囲の中で検索するオブジェクト。 要素の型に対して null は有効な値です。</param>
        /// <param name="index">逆方向検索を開始する、ゼロから始まるインデックス番号。</param>
        /// <param name="count">検索の対象となる要素の数。</param>
        /// <returns>
        /// index で終わり count 個の要素を含む範囲内で item が見つかった場合は、最後の事例のゼロから始まるインデックス番号。それ以外の場合は -1。
        /// </returns>
        /// <exception cref="ArgumentOutOfRangeException">
        ///index が ICollection のインデックスの有効な範囲外です。- または - countが 0 未満です。- または - index と count が ICollection 内の有効な範囲を示していません。
        /// </exception>
        public Int32 LastIndexOf(T item, Int32 index, Int32 count)
        {
            if (!m_Synchronized)
            {
                return m_InnerList.LastIndexOf(item, index, count);
            }

            lock (this.SyncRoot)
            {
                return m_InnerList.LastIndexOf(item, index, count);
            }
        }

        /// <summary>
        /// ICollection から最初に出現する特定のオブジェクトを削除します。
        /// </summary>
        /// <param name="item">ICollection から削除するオブジェクト。 要素の型に対して null は有効な値です。</param>
        /// <returns>
        /// <paramref name="item"/> が元 ICollection から正常に削除された場合は true。それ以外の場合は false。この値は、ICollection に <paramref name="item"/> が見つからなかった場合にも返されます。
        /// </returns>
        public Boolean Remove(T item)
        {
            if (!m_Synchronized)
            {
                return m_InnerList.Remove(item);
            }

            lock (this.SyncRoot)
            {
                return m_InnerList.Remove(item);
            }
        }

        /// <summary>
        /// 指定した条件に一致することを型が保証された各要素に対して定義するメソッドへの参照を使用して、ICollection から要素を削除します。
        /// </summary>
        /// <param name="match">要素の条件を定義する <see cref="T:System.Predicate`1"/> デリゲートによって実装されるメソッド。</param>
        /// <returns>ICollection から削除される要素の総数。</returns>
        public Int32 RemoveAll(Predicate<T> match)
        {
            if (!m_Synchronized)
            {
                return m_InnerList.RemoveAll(match);
            }

            lock (this.SyncRoot)
            {
                return m_InnerList.RemoveAll(match);
            }
        }

        /// <summary>
        /// ICollection の指定したインデックス位置にある要素を削除します。
        /// </summary>
        /// <param name="index">削除する要素の、ゼロから始まるインデックス番号。</param>
        /// <exception cref="ArgumentOutOfRangeException">indexが 0 未満です。- または - indexが ICollection のカウント以上です。</exception>
        public void RemoveAt(Int32 index)
        {
            if (!m_Synchronized)
            {
                m_InnerList.RemoveAt(index);
            }
            else
            {
                lock (this.SyncRoot)
                {
                    m_InnerList.RemoveAt(index);
                }
            }
        }

        /// <summary>
        /// ICollection から指定した範囲の要素を削除します。
        /// </summary>
        /// <param name="index">削除する要素の範囲の開始位置となる、ゼロから始まるインデックス番号。</param>
        /// <param name="count">削除する要素の範囲にある要素の数。</param>
        /// <exception cref="ArgumentOutOfRangeException">indexが 0 未満です。- または -countが 0 未満です。</exception>
        /// <exception cref="ArgumentException">index と count は、コレクション内の要素の間で有効な範囲を示していません。</exception>
        public void RemoveRange(Int32 index, Int32 count)
        {
            if (!m_Synchronized)
            {
                m_InnerList.RemoveRange(index, count);
            }
            else
            {
                lock (this.SyncRoot)
                {
                    m_InnerList.RemoveRange(index, count);
                }
            }
        }

        /// <summary>
        /// ICollection 全体の要素の順序を逆にします。
        /// </summary>
        public void Reverse()
        {
            if (!m_Synchronized)
            {
                m_InnerList.Reverse();
            }
            else
            {
                lock (this.SyncRoot)
                {
                    m_InnerList.Reverse();
                }
            }
        }

        /// <summary>
        /// ICollection の指定した範囲にある要素の順序を逆にします。
        /// </summary>
        /// <param name="index">順序を逆にする範囲の開始位置となる、ゼロから始まるインデックス番号。</param>
        /// <param name="count">順序を逆にする範囲にある要素の数。</param>
        /// <exception cref="ArgumentOutOfRangeException">indexが 0 未満です。- または -countが 0 未満です。</exception>
        /// <exception cref="ArgumentException">index と count は、コレクション内の要素の間で有効な範囲を示していません。</exception>
        public void Reverse(Int32 index, Int32 count)
        {
            if (!m_Synchronized)
            {
                m_InnerList.Reverse(index, count);
            }
            else
            {
                lock (this.SyncRoot)
                {
                    m_InnerList.Reverse(index, count);
                }
            }
        }

        /// <summary>
        /// ICollection 全体の要素を、要素の型に対して既定のコンパレーを使用して並べ替えます。
        /// </summary>
        /// <exception cref="InvalidOperationException">型 T の既定のコンパレーが見つかりません。</exception>
        public void Sort()
        {
            if (!m_Synchronized)
            {
                m_InnerList.Sort();
            }
            else
            {
                lock (this.SyncRoot)
                {
                    m_InnerList.Sort();
                }
            }
        }

        /// <summary>
        /// ICollection 全体の要素を、指定した比較対象を使用して並べ替えます。
        /// </summary>
        /// <param name="comparison">要素を比較する <see cref="T:System.Comparison`1"/>。</param>
        /// <exception cref="ArgumentNullException">comparison が null です。</exception>
        public void Sort(Comparison<T> comparison)
        {
            if (!m_Synchronized)
            {
                m_InnerList.Sort(comparison);
            }
            else
            {
                lock (this.SyncRoot)
                {
                    m_InnerList.Sort(comparison);
                }
            }
        }

        /// <summary>
        /// ICollection 全体内の要素を、指定した比較対象を使用して並べ替えます。
        /// </summary>
        /// <param name="comparer">要素を比較する場合に使用する <see cref="T:System.Collections.Generic.IComparer`1"/> の実装。または、各要素の <see cref="IComparable"/> 実装を使用する場合は、<see langword="null"/>。</param>
        /// <exception cref="InvalidOperationException">comparer が null で、型 T の既定のコンパレーが見つかりません。</exception>
        public void Sort(IComparer<T> comparer)
        {
            if (!m_Synchronized)
            {
                m_InnerList.Sort(comparer);
            }
            else
            {
                lock (this.SyncRoot)
                {
                    m_InnerList.Sort(comparer);
                }
            }
        }

        /// <summary>
        /// ICollection の要素の範囲を、指定したコンパレーを使用して並べ替えます。
        /// </summary>
        /// <param name="index">並べ替える範囲の開始位置となる、ゼロから始まるインデックス番号。</param>
        /// <param name="count">並べ替える範囲にある要素の数。</param>
        /// <param name="comparer">要素を比較する場合に使用する <see cref="T:System.Collections.Generic.IComparer`1"/> の実装。または、各要素の <see cref="IComparable"/> 実装を使用する場合は、<see langword="null"/>。</param>
        /// <exception cref="ArgumentOutOfRangeException"><paramref name="index"/> が 0 未満です。- または - <paramref name="count"/> が 0 未満です。</exception>
        /// <exception cref="ArgumentException">index と count は、コレクション内の要素の間で有効な範囲を示していません。</exception>
        /// <exception cref="InvalidOperationException">comparer が null で、型 T の既定のコンパレーが見つかりません。</exception>
        public void Sort(Int32 index, Int32 count, IComparer<T> comparer)
        {
            if (!m_Synchronized)
            {
                m_InnerList.Sort(index, count, comparer);
            }
            else
            {
                lock (this.SyncRoot)
                {
                    m_InnerList.Sort(index, count, comparer);
                }
            }
        }

        /// <summary>
        /// ICollection に格納されている要素を新しい配列にコピーします。
        /// </summary>
        /// <returns>現在の ICollection の要素のコピーが格納される配列。</returns>
        public T[] ToArray()
        {
            if (!m_Synchronized)
            {
                return m_InnerList.ToArray();
            }

            lock (this.SyncRoot)
            {
                return m_InnerList.ToArray();
            }
        }

        /// <summary>
        /// 容量を ICollection 内の実際の要素数に設定します。
        /// </summary>
        public void TrimExcess()
        {
            if (!m_Synchronized)
            {
                m_InnerList.TrimExcess();
            }
            else
            {
                lock (this.SyncRoot)
                {
                    m_InnerList.TrimExcess();
                }
            }
        }

        /// <summary>
        /// 指定した条件に一致することを型が保証された各要素に対して定義するメソッドへの参照を使用して、ICollection の各要素が条件を満たしているかどうかを確認します。
        /// </summary>
        /// <param name="match">要素の条件を定義する <see cref="T:System.Predicate`1"/> デリゲートによって実装されるメソッド。</param>
        /// <returns>ICollection の各要素が指定された条件に一致する場合は true。指定された条件を満たさない要素が 1 つでもある場合は false。ICollection が空の場合は true。</returns>
        /// <exception cref="ArgumentNullException">matchが null です。</exception>
        public Boolean TrueForAll(Predicate<T> match)
        {
            if (!m_Synchronized)
            {
                return m_InnerList.TrueForAll(match);
            }

            lock (this.SyncRoot)
            {
                return m_InnerList.TrueForAll(match);
            }
        }

        #endregion

        #region Explicit interface implementations

        #region ICollection<T>

        /// <summary>
        /// <para><see cref="ICollection&lt;T&gt;"/> が読み取り専用かどうかを示す値を取得します。</para>
        /// </summary>
        bool ICollection<T>.IsReadOnly
        {
            get
            {
                if (!m_Synchronized)
                {
                    return ((ICollection<T>)m_InnerList).IsReadOnly;
                }

                lock (this.SyncRoot)
                {
                    return ((ICollection<T>)m_InnerList).IsReadOnly;
                }
            }
        }


        #endregion

        #region IEnumerable<T>

        /// <summary>
        /// コレクションを反復処理する <see cref="IEnumerator&lt;T&gt;"/> を返します。
        /// </summary>
        /// <returns>コレクションを反復処理する <see cref="IEnumerator&lt;T&gt;"/>。</returns>
        IEnumerator<T> IEnumerable<T>.GetEnumerator()
        {
            if (!m_Synchronized)
            {
                return ((IEnumerable<T>)m_InnerList).GetEnumerator();
            }

            lock (this.SyncRoot)
            {
                return ((IEnumerable<T>)m_InnerList).GetEnumerator();
            }
        }

        #endregion

        #region IList

        /// <summary>
        /// ICollection に項目を追加します。
        /// </summary>
        /// <param name="value">追加するオブジェクト。</param>
        /// <returns>項目が挿入された位置。</returns>
        int IList.Add(object value)
        {
            if (!m_Synchronized)
            {
                return ((IList)m_InnerList).Add(value);
            }

            lock (this.SyncRoot)
            {
                return ((IList)m_InnerList).Add(value);
            }
        }

        /// <summary>
        /// ICollection に指定した値が含まれているかどうかを判断します。
        /// </summary>
        /// <param name="value">ICollection 内で検索するオブジェクト。</param>
        /// <returns><paramref name="value"/> が ICollection に見つかった場合は true。それ以外の場合は false。</returns>
        bool IList.Contains(object value)
        {
            if (!m_Synchronized)
            {
                return ((IList)m_InnerList).Contains(value);
            }

            lock (this.SyncRoot)
            {
                return ((IList)m_InnerList).Contains(value);
            }
        }

        /// <summary>
        /// ICollection 内の指定した項目の、0 から始まるインデックスを決定します。
        /// 見つからない場合は、-1 の値が返されます。
        /// </summary>
        /// <param name="value">ICollection 内で検索するオブジェクト。</param>
        /// <returns><paramref name="value"/> が ICollection 内にある場合は、そのインデックス。それ以外の場合は -1。</returns>
        int IList.IndexOf(object value)
        {
            if (!m_Synchronized)
            {
                return ((IList)m_InnerList).IndexOf(value);
            }

            lock (this.SyncRoot)
            {
                return ((IList)m_InnerList).IndexOf(value);
            }
        }

        /// <summary>
        /// ICollection の指定したインデックスに項目を挿入します。
        /// </summary>
        /// <param name="index">挿入される <paramref name="value"/> のインデックス番号。</param>
        /// <param name="value">挿入するオブジェクト。</param>
        void IList.Insert(int index, object value)
        {
            if (!m_Synchronized)
            {
                ((IList)m_InnerList).Insert(index, value);
            }
            else
            {
                lock (this.SyncRoot)
                {
                    ((IList)m_InnerList).Insert(index, value);
                }
            }
        }

        /// <summary>
        /// ICollection が読み取り専用かどうかを示す値を取得します。
        /// </summary>
        bool IList.IsReadOnly
        {
            get
            {
                if (!m_Synchronized)
                {
                    return ((IList)m_InnerList).IsReadOnly;
                }

                lock (this.SyncRoot)
                {
                    return ((IList)m_InnerList).IsReadOnly;
                }
            }
        }

        /// <summary>
        /// ICollection が固定サイズかどうかを示す値を取得します。
        /// </summary>
        bool IList.IsFixedSize
        {
            get
            {
                if (!m_Synchronized)
                {
                    return ((IList)m_InnerList).IsFixedSize;
                }

                lock (this.SyncRoot)
                {
                    return ((IList)m_InnerList).IsFixedSize;
                }
            }
        }

        /// <summary>
        /// ICollection は、特定のオブジェクトを削除します。
        /// 最初に一致したオブジェクトが削除されます。
        /// </summary>
        /// <param name="value">ICollection から削除するオブジェクト。 </param>
        void IList.Remove(object value)
        {
            if (!m_Synchronized)
            {
                ((IList)m_InnerList).Remove(value);
            }
            else
            {
                lock (this.SyncRoot)
                {
                    ((IList)m_InnerList).Remove(value);
                }
            }
        }

        /// <summary>
        /// 指定したインデックスにある要素を取得または設定します。
        /// </summary>
        /// <param name="index">取得または設定する要素の、ゼロから始まるインデックス番号。</param>
        /// <returns>指定したインデックスにある要素。</returns>
        /// <exception cref="ArgumentOutOfRangeException">インデックスが 0 未満であるか、インデックスが IList のカウント以上です。</exception>
        object IList.this[int index]
        {
            get
            {
                if (!m_Synchronized)
                {
                    return ((IList)m_InnerList)[index];
                }

                lock (this.SyncRoot)
                {
                    return ((IList)m_InnerList)[index];
                }
            }
            set
            {
                if (!m_Synchronized)
                {
                    ((IList)m_InnerList)[index] = value;
                }
                else
                {
                    lock (this.SyncRoot)
                    {
                        ((IList)m_InnerList)[index] = value;
                    }
                }
            }
        }

        #endregion

        #region ICollection

        /// <summary>
        /// ICollection の要素を、指定した Array にコピーします。
        /// </summary>
        /// <param name="array">ICollection からコピーされる要素の配置先となる 1 次元の <see cref="Array"/>。 Array には、ゼロから始まるインデックス番号が必要です。</param>
        /// <param name="index">array の 0 から始まるインデックス position。</param>
        /// <exception cref="ArgumentNullException">array が null です。</exception>
        /// <exception cref="ArgumentOutOfRangeException">indexが 0 未満です。</exception>
        void ICollection.CopyTo(Array array, Int32 index)
        {
            if (!m_Synchronized)
            {
                ((ICollection)m_InnerList).CopyTo(array, index);
            }
            else
            {
                lock (this.SyncRoot)
                {
                    ((ICollection)m_InnerList).CopyTo(array, index);
                }
            }
        }

        /// <summary>
        /// <para>ICollection へのアクセスが同期されているかどうかを示す値を取得します。</para>
        /// </summary>
        bool ICollection.IsSynchronized
        {
            get
            {
                // This reports whether any sync has run, not whether the list is a thread-safe
                // wrapper.
                lock (this.SyncRoot)
                {
                    return m_Synchronized;
                }
            }
        }

        /// <summary>
        /// ICollection へのアクセスの同期に使用するオブジェクトを取得します。
        /// </summary>
        object ICollection.SyncRoot { get { return ((ICollection)m_InnerList).SyncRoot; } }

        #endregion

        #region IEnumerable

        /// <summary>
        /// コレクションを反復処理する <see cref="IEnumerator"/> を返します。
        /// </summary>
        /// <returns>コレクションを反復処理する <see cref="IEnumerator"/>。 </returns>
        IEnumerator IEnumerable.GetEnumerator()
        {
            if (!m_Synchronized)
            {
                return ((IEnumerable)m_InnerList).GetEnumerator();
            }

            lock (this.SyncRoot)
            {
                return ((IEnumerable)m_InnerList).GetEnumerator();
            }
        }

        #endregion

        #endregion

        #endregion

        #region Private Class

        /// <summary>
        /// Id プロパティによる既定の比較処理機能を提供します。
        /// </summary>
        private class DefaultItemComparer : IComparer<T>
        {

            #region Private fields

            private PropertyInfo m_PropInfo;

            #endregion

            #region Ctors

            /// <summary>
            /// 型 T の Id プロパティを取得して、新しいインスタンスを初期化します。
            /// </summary>
            internal DefaultItemComparer()
            {
                m_PropInfo = typeof(T).GetProperty("Id", BindingFlags.Public | BindingFlags.Instance);

            }
            #endregion

            #region Members

            #region IComparer<TItem>

            /// <summary>
            /// 指定した 2 つのオブジェクトを Id で比較します。
            /// </summary>
            /// <param name="x"></param>
            /// <param name="y"></param>
            /// <returns></returns>
            public int Compare(T x, T y)
            {
                // The Id values are unboxed directly to Int32. The cast throws when Id is missing,
                // or when it is not an Int32 (for example a long), and GetValue throws when an
                // item is null.
                Int32 nextID = (Int32)m_PropInfo.GetValue(x, null);

                Int32 currentID = (Int32)m_PropInfo.GetValue(y, null);

                // CompareTo is used instead of subtraction, so large opposite-sign Ids still
                // compare correctly.
                return nextID.CompareTo(currentID);
            }

            #endregion

            #endregion

        }

        /// <summary>
        /// 既定の比較処理機能を提供します。
        /// </summary>
        private class EntityItemComparer : IComparer<T>
        {

            #region Members

            #region IComparer<TItem>

            /// <summary>
            /// 指定した T 型の 2 つのオブジェクトを比較し、その相対順序を示す 1 つの符号付き整数を返します。
            /// </summary>
            /// <param name="x">比較対象 T 型の最初のオブジェクト。</param>
            /// <param name="y">比較対象 T 型の 2 番目のオブジェクト。</param>
            /// <returns>値が負の場合は <paramref name="x"/> が <paramref name="y"/> に先行することを、値が 0 の場合は <paramref name="x"/> と <paramref name="y"/> が等価であることを、値が正の場合は <paramref name="x"/> が <paramref name="y"/> に従うことを意味する、符号付き整数。</returns>
            public int Compare(T x, T y)
            {
                IEntityId nextEntity = x as IEntityId;
                IEntityId currentEntity = y as IEntityId;

                // Ordering by subtraction can overflow. Example: int.MaxValue - (-1) wraps to a
                // negative number, which puts the items in the wrong order and can make
                // BinarySearch miss.
                return nextEntity.Id - currentEntity.Id;
            }

            #endregion

            #endregion

        }
        /// <summary>
        /// 比較処理機能を提供します。
        /// </summary>
        private class CustomItemComparer : IComparer<T>
        {
            private readonly Comparison<T> m_Comparison;

            #region Ctors

            /// <summary>
            /// 指定した比較デリゲートを使用して、
            /// 'CustomItemComparer` クラスの新しいインスタンスを初期化します。
            /// </summary>
            /// <param name="comparison">比較対象 <see cref="T:System.Comparison`1"/>。</param>
            internal CustomItemComparer(Comparison<T> comparison)
            {
                this.m_Comparison = comparison;
            }

            #endregion

            #region Properties

            /// <summary>
            /// アイテムの比較に使われる <see cref="T:System.Comparison`1"/> を取得する。
            /// </summary>
            public Comparison<T> Comparison { get { return m_Comparison; } }

            #endregion

            #region Members

            #region IComparer<T>

            /// <summary>
            /// <para>指定した T 型の 2 つのオブジェクトを比較し、その相対順序を示す符号付き整数を返します。</para>
            /// </summary>
            /// <param name="x">比較対象の最初のオブジェクト。</param>
            /// <param name="y">比較対象の 2 番目のオブジェクト。</param>
            /// <returns>値が負の場合は x が y に先行し、0 の場合は等価、正の場合は x が y に後続することを示す符号付き整数。</returns>
            public int Compare(T x, T y)
            {
                return m_Comparison(x, y);
            }

            #endregion

            #endregion

        }

        #endregion

    }
    /// <summary>
    /// <see cref="CachedList&lt;T&gt;.Retrieve"/> イベントのデータを提供します。
    /// </summary>
    [Serializable]
    public sealed class CachedListEventArgs<T> : EventArgs
    {

        #region Private fields

        private DateTime m_LastCachedTime;

        private Boolean m_AllItemsRequired;

        #endregion

        #region Ctors

        /// <summary>
        /// <see cref="CachedListEventArgs&lt;T&gt;"/> クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="lastCachedTime">前回のキャッシュの日時。</param>
        /// <param name="allItemsRequired">すべての項目をリストに含めるかどうか。</param>
        internal CachedListEventArgs(DateTime lastCachedTime, Boolean allItemsRequired)
        {
            m_LastCachedTime = lastCachedTime;

            m_AllItemsRequired = allItemsRequired;
        }

        #endregion

        #region Properties

        /// <summary>
        /// すべての項目をリストに含めるかどうかを取得します。
        /// </summary>
        public Boolean IsAllItemsRequired
        {
            // A handler is told to send everything when a full sync was requested, and also when
            // nothing has been cached yet, even if the call came in as a delta sync.
            get { return m_AllItemsRequired || m_LastCachedTime == DateTime.MinValue; }
        }

        /// <summary>
        /// 前回のキャッシュの日時を取得します。
        /// </summary>
        public DateTime LastCachedTime { get { return m_LastCachedTime; } }

        /// <summary>
        /// 項目を取得または設定します。
        /// </summary>
        public IEnumerable<T> Items { get; set; }

        /// <summary>
        /// 更新結果を表す <see cref="BusinessResult"/> を取得または設定します。
        /// </summary>
        public BusinessResult Result { get; set; }

        #endregion
    }
}
