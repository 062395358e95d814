/*
 * A boolean business result for a connection test, with flags for an unreachable SQL server or
 * missing login information, plus the exception messages raised by the database.
 */
using System;

namespace TORMETO.BaseFramework
{
    [Serializable]
    public class BITestAccessResult : BusinessBoolResult
    {
        /// <summary>
        /// SQLサーバー不到達エラー発生時にtrueをセットする。
        /// </summary>
        public bool ServerNotFound { get; set; }

        /// <summary>
        /// ログイン情報不足エラー発生時にtrueをセットする。
        /// </summary>
        public bool LoginNotFound { get; set; }

        /// <summary>
        /// データベースで投げられた例外メッセージをセットする。
        /// </summary>
        public string[] ExceptionMessages { get; set; }
    }
}
