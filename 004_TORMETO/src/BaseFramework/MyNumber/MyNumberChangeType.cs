namespace TORMETO.BaseFramework.MyNumber
{
    /// <summary>
    /// 個人番号の変更種類を定義します
    /// </summary>
    public enum MyNumberChangeType
    {
        /// <summary>
        /// 新規登録
        /// </summary>
        New = 0,

        /// <summary>
        /// 削除
        /// </summary>
        Delete = 1,

        /// <summary>
        /// 個人番号
        /// </summary>
        Code = 2,

        /// <summary>
        /// 氏名
        /// </summary>
        Name = 3,

        /// <summary>
        /// 生年月日
        /// </summary>
        BirthDate = 4,

        /// <summary>
        /// 退職年月日
        /// </summary>
        RetireDate = 5,

        /// <summary>
        /// 死亡年月日
        /// </summary>
        DeathDate = 6,

        /// <summary>
        /// 区別
        /// </summary>
        Dependent = 7,

        /// <summary>
        /// メールアドレス
        /// </summary>
        Mail = 8,

        /// <summary>
        /// 利用期限
        /// </summary>
        UseEndDate = 9,
    }
}
