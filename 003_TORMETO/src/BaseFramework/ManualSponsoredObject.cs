/*
 * Remoting base object whose lease is kept alive by a private sponsor until it is disposed.
 * InitializeLifetimeService sets the initial and renew-on-call lease times to the chosen interval
 * and registers a ManualSponsor that renews by that interval; Dispose turns renewal off so the
 * lease can run out. With UseRefCount on, each user calls AddRef and Dispose, and renewal stops
 * only when the count falls to zero.
 */
namespace TORMETO.BaseFramework
{
    using System;
    using System.Runtime.Remoting.Lifetime;

    public class ManualSponsoredObject : MarshalByRefObject, IDisposable
    {
        TimeSpan m_LeaseInterval;

        /// <summary>
        /// オブジェクトがRefCount機能を使用するかどうか。
        /// falseの場合は、各利用モジュールがパスを持つ。
        /// </summary>
        public bool UseRefCount
        {
            get;
            set;
        }

        private int m_RefCount;
        private ManualSponsor m_Sponsor;
        private bool m_Disposed;

        /// <summary>
        /// The default lease interval is one minute, without reference counting.
        /// </summary>
        public ManualSponsoredObject()
            : this(TimeSpan.FromMinutes(1))
        {
        }

        public ManualSponsoredObject(TimeSpan leaseInterval)
            : this(leaseInterval, false)
        {
        }

        public ManualSponsoredObject(TimeSpan leaseInterval, bool useRefCount)
        {
            m_LeaseInterval = leaseInterval;
            this.UseRefCount = useRefCount;
            // Counts the creator's reference; with counting off, the count stays 0.
            AddRef();
        }

        /// <summary>
        /// インスタンスをAddRef
        /// </summary>
        public int AddRef()
        {
            if (UseRefCount)
            {
                m_RefCount++;
            }

            return m_RefCount;
        }

        /// <summary>
        /// インスタンスをRelease
        /// </summary>
        protected int ReleaseRef()
        {
            if (UseRefCount)
            {
                m_RefCount--;
            }

            return m_RefCount;
        }

        #region 既存のContextからの移植

        public bool IsDisposed { get { return m_Disposed; } }

        public override Object InitializeLifetimeService()
        {
            var lease = (ILease)(base.InitializeLifetimeService());
            // Lease times can be set only while the lease is in its Initial state, so later calls
            // just return the existing lease.
            if (lease.CurrentState == LeaseState.Initial)
            {
                // アドインの場合は、基本的にアプリケーションのセッションと一緒に動かすのが望ましい
                // そのため、リース時間が生成された時刻に切れることはあってはならないため、
                // リース初期化時も呼び出し時も指定されたリース間隔とする
                lease.InitialLeaseTime = m_LeaseInterval;
                lease.RenewOnCallTime = m_LeaseInterval;

                // スポンサーを登録する
                m_Sponsor = new ManualSponsor(m_LeaseInterval);
                // The lease manager asks this sponsor before the lease expires, and its answer
                // decides the extension.
                lease.Register(m_Sponsor);
            }

            return lease;
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~ManualSponsoredObject()
        {
            // The finalizer passes false, which marks the object disposed without touching the
            // sponsor or the count.
            this.Dispose(false);
        }

        /// <summary>
        /// リソースの解放
        /// </summary>
        public virtual void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// 解放処理を実施しても、そもそも参照渡しになっているため、
        /// 少なくともDispose依頼で解放処理が行われなくても、
        /// 他が参照している限り解放は起きない。
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (m_Disposed == false)
            {
                if (disposing)
                {
                    // 解放時に参照中の場合は、解放処理を行わない
                    if (ReleaseRef() > 0)
                    {
                        // Returns before m_Disposed is set, so later Dispose calls keep counting
                        // down. Trace: with counting on, the constructor gives 1 and AddRef gives
                        // 2; the first Dispose drops to 1 and returns, and the second drops to 0
                        // and stops the sponsor. With counting off, the first Dispose stops it.
                        return;
                    }

                    // スポンサーの動作を停止する
                    if (m_Sponsor != null)
                    {
                        m_Sponsor.CanRenewal = false;
                    }
                }
            }

            m_Disposed = true;
        }

        private class ManualSponsor : MarshalByRefObject, ISponsor
        {
            TimeSpan m_LeaseInterval;

            internal ManualSponsor(TimeSpan leaseInterval)
            {
                m_LeaseInterval = leaseInterval;
                this.CanRenewal = true;
            }

            /// <summary>
            /// リース延長の可否
            /// </summary>
            public bool CanRenewal
            {
                get;
                set;
            }

            /// <summary>
            /// 永続化要求
            /// Sponsorが登録されているとリース延長要求を投げる。
            /// </summary>
            /// <param name="lease">リース情報</param>
            /// <returns>リース延長情報</returns>
            public TimeSpan Renewal(ILease lease)
            {
                if (!CanRenewal)
                {
                    // Zero means no extension, so the lease is allowed to expire.
                    return TimeSpan.Zero;
                }

                return m_LeaseInterval;
            }
        }

        #endregion
    }
}
