using System;
using System.Xml.Serialization;

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// ＷｉｎｄｏｗｓユーザーＢＩ結果クラス。
    /// </summary>
    [Serializable()]
    public class BIWindowsUserQueryResult : BusinessStringResult
    {
        /// <summary>
        /// ＷｉｎｄｏｗｓユーザーＢＥ。
        /// </summary>
        public BEWindowsUser User { get; set; }
    }
}
