using System;

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// システムユーザーアカウントのユーザー証明の結果を表すビジネスインジケータクラス
    /// </summary>
    [System.SerializableAttribute()]
    public class BICommonLogOnUserCertResult : BIAccountLifetimeResult
    {
        /// <summary>
        /// システム情報
        /// </summary>
        public BECommonSystemInfo SystemInfo { get; set; }

        /// <summary>
        /// システムユーザー情報
        /// </summary>
        public BECommonSystemUser SystemUser { get; set; }
    }
}
