/*
 * Keeps key-value pairs in a Dictionary and records their order in a Queue, so that once a
 * capacity is set the oldest keys are evicted whenever the count goes over it. Add and the indexer
 * setter enqueue the key and then call DequeueHashData, which takes keys from the front of the
 * queue and deletes them until the count fits; a capacity of 0 turns eviction off. Setting an
 * existing key through the indexer moves it to the back of the queue. Remove only deletes from the
 * dictionary and leaves the key queued.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// データ数に制限のあるHashtableクラスです。
    /// </summary>
    public class QueuedHashtable<TKey, TValue>
    {
        int m_Capacity;
        Dictionary<TKey, TValue> m_Hashtable = new Dictionary<TKey, TValue>();
        /// <summary>
        /// The queue can hold keys already removed from the dictionary, and after Remove followed
        /// by Add the same key twice; DequeueHashData handles both cases.
        /// </summary>
        Queue<TKey> m_Queue = new Queue<TKey>();

        /// <summary>
        /// QueuedHashtableクラスの新しいインスタンスを初期化します。
        /// </summary>
        public QueuedHashtable()
        {
        }

        /// <summary>
        /// QueuedHashtableクラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="capacity">データ最大数</param>
        public QueuedHashtable(int capacity)
        {
            // Negative values clamp to 0, meaning no limit; the parameterless constructor also
            // leaves the limit at 0.
            m_Capacity = Math.Max(capacity, 0);
        }

        /// <summary>
        /// データキャパシティを取得又は設定します。
        /// 制限なしの場合は0です。
        /// </summary>
        public int Capacity
        {
            get
            {
                return m_Capacity;
            }
            set
            {
                if (m_Capacity != value)
                {
                    int oldCapacity = m_Capacity;
                    m_Capacity = Math.Max(value, 0);
                    // Trimming is only needed when a limit appears or shrinks, because raising a
                    // limit cannot put the count over it.
                    if (oldCapacity == 0 || m_Capacity < oldCapacity)
                    {
                        DequeueHashData();
                    }
                }
            }
        }

        /// <summary>
        /// 要素数を取得します。
        /// </summary>
        public int Count
        {
            get
            {
                return m_Hashtable.Count;
            }
        }

        /// <summary>
        /// 指定したキーを持つ要素にアクセスします。
        /// </summary>
        public TValue this[TKey key]
        {
            get
            {
                // A missing key yields default(TValue) instead of throwing, so a stored default
                // value and an absent key look the same.
                return m_Hashtable.ContainsKey(key) ? m_Hashtable[key] : default(TValue);
            }
            set
            {
                m_Hashtable[key] = value;
                if (m_Queue.Contains(key))
                {
                    // Rebuilding the queue without the key before enqueuing it makes the key the
                    // newest, so a recently set key is evicted last.
                    m_Queue = new Queue<TKey>(m_Queue.Where(k => !EqualityComparer<TKey>.Default.Equals(k, key)));
                }
                m_Queue.Enqueue(key);
                DequeueHashData();
            }
        }

        /// <summary>
        /// 全てのキーを取得します。
        /// </summary>
        public ICollection Keys
        {
            get
            {
                return m_Hashtable.Keys;
            }
        }

    	/// <summary>
    	/// 要素の追加を行います。
    	/// </summary>
    	/// <param name="key">キー</param>
    	/// <param name="value">値</param>
    	public void Add(TKey key, TValue value)
        {
            if (m_Hashtable.ContainsKey(key))
            {
                throw new TormetoArgumentException("このキーは既に追加されています。");
            }

            m_Hashtable.Add(key, value);
            m_Queue.Enqueue(key);
            DequeueHashData();
        }

        /// <summary>
        /// 指定したキーの要素を削除します。
        /// </summary>
        /// <param name="key">キー</param>
        public void Remove(TKey key)
        {
            if (m_Hashtable.ContainsKey(key))
            {
                m_Hashtable.Remove(key);
            }
        }

        /// <summary>
        /// オブジェクトの全要素を削除します。
        /// </summary>
        public void Clear()
        {
            m_Hashtable.Clear();
            m_Queue.Clear();
        }

        /// <summary>
        /// 指定したキーが見つかるかどうかを確認します。
        /// </summary>
        /// <param name="key">検索するキー</param>
        /// <returns>Hashtable が指定したキーを持っている場合は true。それ以外の場合は false</returns>
        public bool ContainsKey(TKey key)
        {
            return m_Hashtable.ContainsKey(key);
        }

        private void DequeueHashData()
        {
            if (Capacity == 0)
                return;


			while (Capacity < m_Hashtable.Count)
			{
				if (m_Queue.Count <= 0)
					return;

				TKey key = m_Queue.Dequeue();

				// A key that still appears later in the queue was added again after a Remove, so
				// only its older position is dropped. With capacity 2, adding a, b and c dequeues
				// a and deletes it, leaving b and c.
				if (!m_Queue.Contains(key))
				{
					m_Hashtable.Remove(key);
				}
			}

		}
    }
}
