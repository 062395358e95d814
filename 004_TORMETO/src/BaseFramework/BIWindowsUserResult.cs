using System;
using System.Xml.Serialization;

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// ＷｉｎｄｏｗｓユーザーＢＩ結果クラス。
    /// </summary>
    [Serializable()]
    public class BIWindowsUserResult : BusinessResult
    {
        /// <summary>
        /// ＷｉｎｄｏｗｓユーザーＢＥ集合。
        /// </summary>
        private BEWindowsUserCollection m_BEWindowsUsers;

        /// <summary>
        /// サービス実行結果を取得／設定します。
        /// </summary>
        [XmlArrayItem(typeof(BEWindowsUser))]
        public BEWindowsUserCollection WindowsUsers { get { return this.m_BEWindowsUsers; } set { this.m_BEWindowsUsers = value; } }
    }
}
