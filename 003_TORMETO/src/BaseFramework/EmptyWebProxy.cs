/*
 * An IWebProxy that sends each request straight to its destination. GetProxy hands back the URI
 * unchanged and IsBypassed answers true for every host. Credentials is only stored and returned.
 */
using System;
using System.Net;

namespace TORMETO.BaseFramework
{
    internal class EmptyWebProxy : IWebProxy
    {
        #region メンバー変数

        [NonSerializedAttribute]
        private ICredentials m_credentials;
        #endregion

        #region プロパティ

        /// <summary>
        ///  Proxyに使用される資格情報。
        /// </summary>
        public ICredentials Credentials
        {
            get { return m_credentials; }
            set { m_credentials = value; }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 要求されたインターネットリソースが返される URI を返す
        /// </summary>
        /// <param name="destination"></param>
        /// <returns></returns>
        public Uri GetProxy(Uri destination)
        {
            return destination;
        }

        /// <summary>
        /// Proxy サーバーをバイパスする
        /// </summary>
        /// <param name="host"></param>
        /// <returns></returns>
        public bool IsBypassed(Uri host)
        {
            // Because this returns true for every host, an HttpClientHandler given this instance
            // as its Proxy connects directly.
            return true;
        }

        #endregion
    }
}
