/*
 * Carries the outcome of a logon to the system and inherits the lockout and password checks of the
 * account lifetime result. Both lists start empty in the constructor. LogOnId is read through
 * LogOnInfo only when the logon has not failed.
 */
using System;
using System.Collections.Generic;

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// システムユーザーがシステムにログオンした結果を表すビジネスインジケータクラス
    /// </summary>
    [System.SerializableAttribute()]
    public class BICommonLogOnSystemResult : BIAccountLifetimeResult
    {
        public BICommonLogOnSystemResult()
        {
            // The lists are created here so a new result holds empty collections rather than null
            // until a setter replaces them.
            AvailableDataAreas = new List<BECommonDataArea>();
            SystemAddins = new List<BECommonAddinInfo>();
        }

        #region プロパティ
        /// <summary>
        /// ログオンID
        /// </summary>
        /// <exception cref="System.InvalidOperationException">ログオンに失敗しているとき</exception>
        public Guid LogOnId
        {
            get
            {
                // Only Failure is blocked; every other status reads the ID from the LogOnInfo that
                // was assigned to this result.
                if (this.Status == BusinessStatus.Failure)
                {
                    throw new InvalidOperationException("システムへのログオンに失敗しているのでログオンIDにアクセスできません。");
                }

                return this.LogOnInfo.LogOnId;
            }
        }

        /// <summary>
        /// システム情報
        /// </summary>
        public BECommonSystemInfo SystemInfo { get; set; }

        /// <summary>
        /// ログオン情報
        /// </summary>
        public BECommonLogOnInfo LogOnInfo { get; set; }

        /// <summary>
        /// ログオンの初期化に使用したクッキー
        /// </summary>
        public BECommonLogOnCookie LogOnInitCookie { get; set; }

        /// <summary>
        /// ログオンの成立に使用したクッキー
        /// </summary>
        public BECommonLogOnCookie LogOnCookie { get; set; }

        /// <summary>
        /// 使用可能なデータ領域情報
        /// </summary>
        public List<BECommonDataArea> AvailableDataAreas { get; set; }

        /// <summary>
        /// 競合しているログオン情報
        /// </summary>
        public BECommonLogOnInfo ConflictedLogOnInfo { get; set; }

        /// <summary>
        /// 共通部データ領域の存在チェック。システム管理用ユーザーのみ可
        /// </summary>
        public bool DataAreaExist { get; set; }

        /// <summary>
        /// システムのアドイン情報
        /// </summary>
        public List<BECommonAddinInfo> SystemAddins { get; set; }
        #endregion
    }
}
