/*
 * Reaches a factory published over .NET Remoting IPC by another process, named by that process's
 * id and an application id, to create integrated applications or shut the factory down. Each call
 * builds a fresh proxy, so a missing or unready remote process shows up only as a
 * RemotingException when a remote method is invoked.
 */
using TORMETO.ApplicationIntegration.Remoting;
using TORMETO.BaseFramework;
using System;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Activation;
using System.Runtime.Remoting.Contexts;
using System.Threading;

namespace TORMETO.ApplicationIntegration
{
    /// <summary>
    /// 連携ブローカー
    /// </summary>
    internal class IntegrationBroker : ManualSponsoredObject
    {
        private String AppId { get; }
        private Int32 IntegratedProcessId { get; }

        public IntegrationBroker(String appId, Int32 integratedProcessId)
        {
            if (String.IsNullOrEmpty(appId))
            {
                throw new ArgumentNullException("appId");
            }

            this.AppId = appId;
            this.IntegratedProcessId = integratedProcessId;
        }

        /// <summary>
        /// 連携ファクトリーのクラスを取得する。
        /// </summary>
        /// <returns>連携ファクトリーのクラス。</returns>
        private IRemoteIntegrationFactory GetRemoteFactory()
        {
            String uri = String.Format(
                "ipc://TORMETO.Integration_{0}_{1}/Factory",
                this.IntegratedProcessId,
                this.AppId);
            return Activator.GetObject(
                typeof(IRemoteIntegrationFactory),
                uri) as IRemoteIntegrationFactory;
        }

        public IIntegratedApplication CreateApplication(IntegrationFactory.RegApp regApp)
        {
            // Up to 20 attempts while the remote side may still be starting. The waits grow by 100
            // ms (100, 200, … 1900 ms), about 19 s in total. The last failure is rethrown as a
            // session-unavailable error with the remoting message appended.
            Int32 retryCount = 20;
            for (Int32 i = 0; i < retryCount; i++)
            {
                try
                {
                    return new IntegratedApplication(this.GetRemoteFactory().CreateApplication(), regApp);
                }
                catch (RemotingException e)
                {
                    if (i < retryCount - 1)
                    {
                        Thread.Sleep((i + 1) * 100);
                    }
                    else
                    {
                        throw new TormetoSessionNotAvailableException(
                            "連携対象のアプリケーションが応答しません。"
                            + Environment.NewLine + e.Message);
                    }
                }
            }

            // Reached only if retryCount is not positive, since every pass returns or throws.
            return null;
        }

        /// <summary>
        /// Only RemotingException is swallowed; any other exception reaches the caller.
        /// </summary>
        public void ShutDown()
        {
            try
            {
                this.GetRemoteFactory().ShutDown();
            }
            catch (RemotingException)
            {
                // リモートアプリケーションが存在しないので、無視。
            }
        }
    }
}
