/*
 * Acts as the pass-through base for client injectors: Wrap stores the inner accessor and returns
 * this object as the same interface, and each API method forwards to that inner accessor unless a
 * subclass overrides it. ClientAccessInjection calls Configure with the app id before Wrap.
 */
using System;
using System.Linq.Expressions;
using System.Security.Cryptography;
using TORMETO.ApplicationIntegration.Remoting;
using TORMETO.BaseFramework;

namespace TORMETO.ApplicationIntegration.Injection
{
    internal class ClientInjector : IRemoteDataAreaAccessor, IDisposable, IRemoteDataAreaAccessor2
    {
        private IRemoteDataAreaAccessor m_Accessor;
        private IRemoteDataAreaAccessor2 m_Accessor2;
        protected string AppId { get; private set; }

        public virtual void Configure(string appId)
        {
            AppId = appId;
        }

        /// <summary>
        /// Only T exactly IRemoteDataAreaAccessor or IRemoteDataAreaAccessor2 is accepted; the
        /// matching field is set, the other is left untouched, and any other type throws.
        /// </summary>
        public T Wrap<T>(T accessor) where T : class
        {
            if (typeof(T) == typeof(IRemoteDataAreaAccessor))
            {
                m_Accessor = accessor as IRemoteDataAreaAccessor;
            }
            else if (typeof(T) == typeof(IRemoteDataAreaAccessor2))
            {
                m_Accessor2 = accessor as IRemoteDataAreaAccessor2;
            }
            else
            {
                throw new InvalidOperationException(string.Format("クライアントのAPI呼び出しに注入するインターフェイスとして '{0}' は正しくありません。", typeof(T).FullName));
            }
            return this as T;
        }

        /// <summary>
        /// Holds nothing to release; the wrapped accessor is not disposed here.
        /// </summary>
        public void Dispose()
        {
        }

        public virtual IntegratedResult Create(string uri, string entity)
        {
            return m_Accessor.Create(uri, entity);
        }

        public virtual IntegratedResult Modify(string uri, string entity)
        {
            return m_Accessor.Modify(uri, entity);
        }

        public virtual IntegratedResult Erase(string uri, string entity)
        {
            return m_Accessor.Erase(uri, entity);
        }

        public virtual IntegratedResult Find(string uri)
        {
            return m_Accessor.Find(uri);
        }

        public virtual IntegratedResult Invoke(string verb, string uri, string condition)
        {
            return m_Accessor.Invoke(verb, uri, condition);
        }

        /// <summary>
        /// IRemoteDataAreaAccessor2 methods forward to m_Accessor2, which is set only when this
        /// object was wrapped as that interface.
        /// </summary>
        public virtual IntegratedResult FindByCondition(string uri, string condition)
        {
            return m_Accessor2.FindByCondition(uri, condition);
        }

        public virtual IntegratedResult CalculateOutput(string uri, string behavior, string condition)
        {
            return m_Accessor2.CalculateOutput(uri, behavior, condition);
        }
    }
}
