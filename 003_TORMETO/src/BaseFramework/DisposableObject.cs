namespace TORMETO.BaseFramework
{
    using System;

    /// <summary>
    /// <see cref="IDisposable" />インターフェイスを実装する型の基本クラス。
    /// </summary>
    public class DisposableObject : IDisposable
    {
        private Boolean m_Disposed;

        /// <summary>
        /// <see cref="DisposableObject" />クラスのクラスデストラクタ。
        /// </summary>
        ~DisposableObject()
        {
            // The finalizer passes false, so overrides must not touch other managed objects on
            // this path.
            this.Dispose(false);
        }

        /// <summary>
        /// オブジェクトが既に破棄されているか否かを取得します。
        /// </summary>
        public Boolean IsDisposed
        {
            get { return m_Disposed; }
        }

        /// <summary>
        /// オブジェクトを破棄します。
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            // After an explicit Dispose, the finalizer no longer runs.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// 申請されているマネージド リソースを破棄します。<see cref="DisposableObject"/> クラスのサブクラスでオーバーライドされる可能性があります。
        /// </summary>
        /// <param name="disposing">申請されているマネージド リソースを破棄する場合は true、それ以外の場合は false。</param>
        protected virtual void Dispose(Boolean disposing)
        {
            // The base only sets the flag; overrides should call it. Repeated calls have no
            // further effect here.
            m_Disposed = true;
        }
    }
}
