using System;

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// <para>[BE] 排他制御処理</para>
    /// </summary>
    [Serializable]
    public class BEExclusiveProcess : BusinessEntityBase, IBusinessEntityBase
    {
        /// <summary>
        /// <para>データ・エリアのロック情報を保持する設定がされている事を表す識別子。</para>
        /// </summary>
        public const string AreaExclusiveLockId = "AREAXLOCK";

        /// <summary>
        /// <para>データ・エリアの最終データ削除日時を保持する設定がされている事を表す識別子。</para>
        /// </summary>
        public const string AreaErasureLockId = "AREAELOCK";

        /// <summary>
        /// <para>テーブル上でシステム・ユーザー管理により実現している、排他制御の識別子</para>
        /// </summary>
        public const string SystemUserLockId = "PA_SUS";

        #region エンティティの情報

        /// <summary>
        /// <para>エンティティ名を取得します。</para>
        /// </summary>
        public const string EntityName = "排他制御処理";

        #endregion エンティティの情報

        #region プロパティ


        /// <summary>
        /// <para>ID</para>
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// <para>アプリケーションID</para>
        /// </summary>
        public string AppId { get; set; }

        /// <summary>
        /// <para>処理ID</para>
        /// </summary>
        public string ProgramId { get; set; }

        /// <summary>
        /// <para>処理IDの項目名</para>
        /// </summary>
        public const string ProgramIdCaption = "処理ID";

        /// <summary>
        /// <para>処理IDの文字数</para>
        /// </summary>
        public const int ProgramIdLength = 10;

        /// <summary>
        /// <para>処理IDのvalidate用メソッド</para>
        /// </summary>
        /// <param name="value">入力データ</param>
        /// <param name="throwOnError">エラー時投げるかどうか</param>
        /// <param name="tag">引き渡す用のもの</param>
        /// <returns>true or false</returns>
        public static bool ValidateProgramId(string value, bool throwOnError, object tag)
        {
            // ProgramId must be non-null and non-empty, and at most ProgramIdLength (10)
            // characters long.
            return ValidateItemHelper(throwOnError, () =>
            {
                // 項目が nullでない
                EntityValidator.CheckNull(value, ProgramIdCaption, tag);

                // 最大の長さが指定した値を超えない
                EntityValidator.CheckLength(value, ProgramIdLength, ProgramIdCaption, tag);

                // 文字列は初期状態でない
                EntityValidator.CheckEmpty(value, ProgramIdCaption, tag);
            });
        }

        /// <summary>
        /// <para>処理名</para>
        /// </summary>
        public string ProgramName { get; set; }

        /// <summary>
        /// <para>ユーザーID</para>
        /// </summary>
        public string UserId { get; set; }

        /// <summary>
        /// <para>ユーザー名</para>
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// <para>コンピュータ名</para>
        /// </summary>
        public string ComputerName { get; set; }

        /// <summary>
        /// <para>データ・エリア</para>
        /// </summary>
        public string DataArea { get; set; }

        /// <summary>
        /// <para>プログラム・ロック設定</para>
        /// </summary>
        public ProgramLockMode ProgramLockMode { get; set; }

        /// <summary>
        /// <para>データ・エリアロック設定</para>
        /// </summary>
        public DataAreaLockMode DataAreaLockMode { get; set; }

        /// <summary>
        /// <para>更新日時</para>
        /// </summary>
        public System.DateTime UpdateTime { get; set; }

        #endregion プロパティ

        #region メソッド

        /// <summary>
        /// <para>セキュアなフィールド値をクリアする</para>
        /// </summary>
        public void ClearSecureValues()
        {
            // Only Id and UserId are reset here. AppId, ProgramId, the user and computer names,
            // DataArea, the lock modes and UpdateTime keep their values.
            this.Id = 0;
            this.UserId = string.Empty;
        }

        /// <summary>
        /// <para>フィールドに入っている値をエンティティ単位でチェックする。</para>
        /// </summary>
        /// <returns>問題なければ true、エラーがあれば false。</returns>
        public bool Validate()
        {
            // 排他制御処理はエンティティ単位チェックで判定しない。
            return true;
        }

        /// <summary>
        /// This always returns an empty string, which matches Validate always returning true for
        /// this entity.
        /// </summary>
        public string GetInvalidMessage()
        {
            return string.Empty;
        }

        #endregion メソッド
    }
}
