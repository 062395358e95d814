namespace TORMETO.BaseFramework
{
    /// <summary>利用者情報種類</summary>
    public enum UserDataType
    {
        /// <summary>利用者情報</summary>
        Application = 0,

        /// <summary>システム利用者情報</summary>
        System = 1,

        /// <summary>操作時本人連携利用者情報</summary>
        SimplifiedTotal = 2,

        /// <summary>他システム利用者情報</summary>
        OtherApplication = 3,
    }
}
