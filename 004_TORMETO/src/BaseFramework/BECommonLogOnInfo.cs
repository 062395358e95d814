/*
 * Carries a logon's identifier as a serializable entity, and a static switch decides whether a
 * given logon client type counts as interactive.
 */
using System;

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// ログオン情報を表すビジネスエンティティクラスです。
    /// </summary>
    [Serializable]
    public class BECommonLogOnInfo : BusinessEntityBase
    {
        #region パブリックプロパティ
        /// <summary>
        /// ログオンIDを取得／設定する
        /// </summary>
        [ToStringParameter]
        public Guid LogOnId { get; set; }
        #endregion

        #region 静的メソッド
        /// <summary>
        /// クライアント種別が対話的なログオン（人が操作するクライアント）であるかを判定する
        /// </summary>
        /// <param name="clientType">クライアント種別</param>
        /// <returns>本体・管理者・Web本体の場合 true、連携（API）の場合 false</returns>
        public static bool IsInteractiveBehavior(LogOnClientType clientType)
        {
            switch (clientType)
            {
                case LogOnClientType.Main:
                case LogOnClientType.Admin:
                case LogOnClientType.WebMain:
                    return true;
                // Every other LogOnClientType member, and any undefined number cast to the enum,
                // falls through to false.
                default:
                    return false;
            }
        }
        #endregion
    }
}
