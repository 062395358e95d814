/*
 * Accepts session requests from a caller process through .NET Remoting. CreateApplication returns
 * a RemoteIntegratedApplication bound to the app ID and caller process ID given at construction.
 * ShutDown sets an event that the host can wait on through ShutDownRequested. Returning null from
 * InitializeLifetimeService gives the object no lease, so it stays reachable until the host ends.
 */
using System;
using System.Threading;

namespace TORMETO.ApplicationIntegration.Remoting
{
    /// <summary>
    /// 連携ホストが "Factory" として公開する連携ファクトリです。
    /// </summary>
    /// <remarks>
    /// 連携元プロセスごとに 1 つ作られ、連携元の <see cref="IntegrationBroker"/> からセッションの作成と終了を受け付けます。
    /// </remarks>
    public class RemoteIntegrationFactory : MarshalByRefObject, IRemoteIntegrationFactory
    {
        private readonly string m_AppId;
        private readonly int m_CallerProcessId;
        /// <summary>
        /// The event is manual-reset, so once ShutDown sets it, it stays signalled: every current
        /// waiter is released and any later wait returns at once.
        /// </summary>
        private readonly ManualResetEvent m_ShutDown = new ManualResetEvent(false);

        /// <param name="appId">連携対象のアプリケーション識別ID。</param>
        /// <param name="callerProcessId">連携元のプロセスID。</param>
        public RemoteIntegrationFactory(string appId, int callerProcessId)
        {
            this.m_AppId = appId;
            this.m_CallerProcessId = callerProcessId;
        }

        /// <summary>ShutDown が要求されるとシグナル状態になります。</summary>
        public WaitHandle ShutDownRequested
        {
            get { return this.m_ShutDown; }
        }

        public IRemoteIntegratedApplication CreateApplication()
        {
            return new RemoteIntegratedApplication(this.m_AppId, this.m_CallerProcessId);
        }

        public void ShutDown()
        {
            this.m_ShutDown.Set();
        }

        /// <summary>ホストが終了するまで公開し続けるため、リースを持ちません。</summary>
        public override object InitializeLifetimeService()
        {
            return null;
        }
    }
}
