namespace TORMETO.BaseFramework
{
    /// <summary>メールアカウント状態</summary>
    public enum SystemUserMailAccountStatus
    {
        /// <summary>準備中</summary>
        [EnumFieldText("準備中")]
        Pending = 0,

        /// <summary>有効</summary>
        [EnumFieldText("有効")]
        Active = 1,

        /// <summary>エラー</summary>
        [EnumFieldText("エラー")]
        Error = 2
    }
}
