/*
 * Result of fetching or deleting exclusive-process entries: the entry this call registered, if
 * any, and the existing entries it conflicted with. The conflict list is null until it is
 * assigned.
 */
using System;
using System.Collections.Generic;

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// 排他プロセス情報の取得・削除処理の結果。
    /// </summary>
    [Serializable]
    public class BIExclusiveProcessResult : BusinessResult
    {
        #region 公開プロパティ
        
        /// <summary>
        /// メソッド呼び出しが元となって排他情報が登録された場合、trueを返す。
        /// </summary>
        public bool IsStarted
        {
            // Derived rather than stored: true exactly when StartedProcess is non-null.
            get { return StartedProcess != null; }
        }

        /// <summary>
        /// メソッド呼び出しが元となって登録された排他情報。
        /// </summary>
        public BEExclusiveProcess StartedProcess { get; set; }

        /// <summary>
        /// 引数として渡された情報と重複している排他情報のリスト。
        /// </summary>
        public List<BEExclusiveProcess> ConflictedPrograms { get; set; }
        
        #endregion
    }
}
