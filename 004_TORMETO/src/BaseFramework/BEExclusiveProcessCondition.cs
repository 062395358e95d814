/*
 * Condition used to fetch or delete exclusive-process entries, matching on ID, application,
 * program, user, computer and data area. Internal members shape how results are built: whether
 * normal users see other years' entries, whether system user names are added, and a cached user
 * list. IsEmpty reports whether no public criterion is set.
 */
using System;
using System.Collections.Generic;

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// 排他プロセス情報の取得・削除に使う条件オブジェクト。
    /// </summary>
    [Serializable]
    public class BEExclusiveProcessCondition : BusinessEntityBase, IBusinessEntityBase
    {
        #region 公開プロパティ

        /// <summary>
        /// 排他プロセスID。
        /// </summary>
        public int? Id { get; set; }

        /// <summary>
        /// アプリケーションID。
        /// </summary>
        public string AppId { get; set; }

        /// <summary>
        /// プログラムID。
        /// </summary>
        public string ProgramId { get; set; }

        /// <summary>
        /// ユーザーID。
        /// </summary>
        public string UserId { get; set; }

        /// <summary>
        /// コンピュータ名。
        /// </summary>
        public string ComputerName { get; set; }

        /// <summary>
        /// 対象データエリア名。
        /// </summary>
        public string DataArea { get; set; }

        #endregion

        #region 内部プロパティ

        /// <summary>
        /// true場合、一般ユーザーは他年度の排他情報を参照できない。
        /// </summary>
        internal bool OtherVisibleForNormalUser { get; set; }

        /// <summary>
        /// true場合、システムユーザー名をセットする。
        /// </summary>
        internal bool WithUserName { get; set; }

        /// <summary>
        /// システムユーザー情報のキャッシュ。
        /// </summary>
        internal List<BECommonSystemUser> SystemUsersCache { get; set; }

        #endregion

        #region パブリックメソッド

        /// <summary>
        /// 空状態かどうか。
        /// </summary>
        /// <returns></returns>
        public bool IsEmpty()
        {
            // True only when Id is null and each of the five strings is null or "". For example,
            // setting only DataArea to "A" gives false. A string of spaces counts as set.
            return (Id == null) &&
                   string.IsNullOrEmpty(AppId) &&
                   string.IsNullOrEmpty(ProgramId) &&
                   string.IsNullOrEmpty(UserId) &&
                   string.IsNullOrEmpty(ComputerName) &&
                   string.IsNullOrEmpty(DataArea);
        }

        public bool Validate()
        {
            return true;
        }

        /// <summary>
        /// Returns null, not an empty string, so callers must handle null here. Validate above
        /// never fails.
        /// </summary>
        public string GetInvalidMessage()
        {
            return null;
        }

        #endregion
    }
}
