using System;

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// ターゲットサーバーで有効なサーバー認証区分
    /// </summary>
    [Flags]
    public enum AvailableDatabaseCertifications
    {
        /// <summary>
        /// Zero means no method is available. Test the others with HasFlag or a bit mask, for
        /// example Windows | CurrentSettings is 10.
        /// </summary>
        None = 0,
        /// <summary>
        /// システム管理者の認証情報に基づく
        /// </summary>
        SystemAdmin = 1,
        /// <summary>
        /// 現在Windowsにログオンしているユーザーに基づく
        /// </summary>
        Windows = 2,
        /// <summary>
        /// 共通モジュールで指定されているユーザーに基づく
        /// </summary>
        CommonBuiltIn = 4,
        /// <summary>
        /// 現在SQL Serverに接続に使用しているユーザーに基づく
        /// </summary>
        CurrentSettings = 8,
    }
}
