namespace TORMETO.BaseFramework
{
    /// <summary>
    /// 対象のクライアント種別
    /// </summary>
    public enum LogOnClientType
    {
        /// <summary>
        /// 本体
        /// </summary>
        [EnumFieldText("本体")]
        Main = 0, 
        /// <summary>
        /// 管理者
        /// </summary>
        [EnumFieldText("管理者")]
        Admin = 1,
        /// <summary>
        /// API内部利用
        /// </summary>
        [EnumFieldText("PCA連携")]
        ApiInternal = 10,
        /// <summary>
        /// API外部利用
        /// </summary>
        [EnumFieldText("外部連携")]
        ApiExternal = 11,
        /// <summary>
        /// Web本体
        /// </summary>
        [EnumFieldText("Web本体")]
        WebMain = 20,
        /// <summary>
        /// Web連携
        /// </summary>
        [EnumFieldText("Web連携")]
        WebApi = 21
    }
}
