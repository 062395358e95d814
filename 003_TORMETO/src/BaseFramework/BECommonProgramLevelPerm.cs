namespace TORMETO.BaseFramework
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// 共通プログラム処理レベル利用権限情報を扱うビジネスエンティティを表します。
    /// </summary>
    [Serializable]
    public class BECommonProgramLevelPerm : BusinessEntityBase, IBusinessEntityBase
    {
        /// <summary>
        /// 処理IDの長さ。
        /// </summary>
        public const Int32 ProgramIdLength = 10;

        /// <summary>
        /// 権限種別の長さ。
        /// </summary>
        public const Int32 PermTypeLength = 10;

        #region プロパティ

        /// <summary>
        /// 処理レベルを取得、または設定します。
        /// </summary>
        [ToStringParameter]
        public Int32 Level { get; set; }

        /// <summary>
        /// 処理ID を取得、または設定します。
        /// </summary>
        [ToStringParameter]
        public String ProgramId { get; set; }

        /// <summary>
        /// 権限種別 を取得、または設定します。
        /// </summary>
        [ToStringParameter]
        public String PermType { get; set; }

        /// <summary>
        /// 権限値 を取得、または設定します。
        /// </summary>
        [ToStringParameter]
        public PermValueType PermValue { get; set; }

        #endregion

        /// <summary>
        /// ビジネスエンティティの内部整合性検証を行います。
        /// </summary>
        /// <returns>整合性が保たれていれば true を返却。それ以外の場合は false。</returns>
        public bool Validate()
        {
            // Always returns true; no field is checked.
            return true;
        }

        /// <summary>
        /// 内部整合性が取れていないフィールドのエラーメッセージを返却します。
        /// </summary>
        /// <returns>処理結果。</returns>
        public string GetInvalidMessage()
        {
            // Empty because Validate never reports a failure.
            return String.Empty;
        }
    }

    /// <summary>
    /// Lookups allow by default: access is denied only by an explicit entry.
    /// </summary>
    public static class BECommonProgramLevelPermListExtension
    {
        /// <summary>
        /// 特定の権限があるか否かを確認します。
        /// 権限データに該当する処理と権限があれば、その値が採用されます。
        /// </summary>
        /// <param name="beProgramLevelPerms">処理レベルごとの権限データ</param>
        /// <param name="programId">処理ID値</param>
        /// <param name="permType">権限種別</param>
        /// <returns>有限アクセス権限があれば true。ロックされている場合は false。</returns>
        public static bool HasPermission(this List<BECommonProgramLevelPerm> beProgramLevelPerms, String programId, String permType)
        {
            // A null list is treated as a setup error. An empty list, by contrast, grants every
            // permission.
            if (beProgramLevelPerms == null)
            {
                throw new ArgumentNullException("beProgramLevelPerms", "処理レベルの利用権限情報が正しく構築されていません。");
            }

            // Exact, case-sensitive match on both program ID and permission type. When several
            // entries match, the first one wins.
            var target = beProgramLevelPerms.Find(p => p.ProgramId == programId && p.PermType == permType);
            // Denied only when a matching entry has PermValue None. A missing entry, or any other
            // value, grants access.
            return (target == null || target.PermValue != PermValueType.None) ? true : false;
        }

        /// <summary>
        /// 該当の処理に対し、起動権限があるかを確認する。
        /// 権限データに該当する処理と権限があれば、その値が採用されます。
        /// </summary>
        /// <param name="beProgramLevelPerms">処理レベルごとの権限データ</param>
        /// <param name="programId">処理ID値</param>
        /// <returns>有限アクセス権限があれば true。ロックされている場合は false。</returns>
        public static bool HasLaunchPermission(this List<BECommonProgramLevelPerm> beProgramLevelPerms, String programId)
        {
            // Launch permission is the type "launch", under the same default-allow rule.
            return HasPermission(beProgramLevelPerms, programId, "launch");
        }
    }
}
