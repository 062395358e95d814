using System;
using System.Xml.Serialization;

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// ＷｉｎｄｏｗｓドメインＢＩ結果クラス。
    /// </summary>
    [Serializable()]
    public class BIWindowsDomainResult : BusinessResult
    {
        /// <summary>
        /// ＷｉｎｄｏｗｓドメインＢＥ集合。
        /// </summary>
        private BEWindowsDomainCollection m_BEWindowsDomains;

        /// <summary>
        /// サービス実行結果を取得／設定します。
        /// </summary>
        [XmlArrayItem(typeof(BEWindowsDomain))]
        public BEWindowsDomainCollection WindowsDomains { get { return this.m_BEWindowsDomains; } set { this.m_BEWindowsDomains = value; } }
    }
}
