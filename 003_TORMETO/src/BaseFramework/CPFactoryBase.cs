/*
 * Gives derived factory classes the server access type and server URL from the client application
 * configuration; each property read creates a new config reader and disposes it before the value
 * is returned, so nothing is cached here.
 */
using System;

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// 会計オブジェクト生成ファクトリーの基本クラス
    /// </summary>
    public class CPFactoryBase
    {
        /// <summary>
        /// App.configから取得したアクセス先のタイプです。
        /// </summary>
        protected static RegAccessType AccessType
        {
            get
            {
                using (ApplicationConfigReader rConfigReader = ApplicationConfigReader.FromClient())
                {
                    return rConfigReader.ServerAccessType;
                }
            }
        }

        /// <summary>
        /// App.configから取得したアクセス先のユーリです。
        /// </summary>
        protected Uri WebServiceUriBase
        {
            get
            {
                using (ApplicationConfigReader rConfigReader = ApplicationConfigReader.FromClient())
                {
                    return rConfigReader.ServerAccessUrl;
                }
            }
        }
    }
}
