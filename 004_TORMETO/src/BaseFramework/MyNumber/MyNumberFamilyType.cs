namespace TORMETO.BaseFramework.MyNumber
{
    /// <summary>
    /// 個人番号管理台帳.家族区分のリストです
    /// </summary>
    public enum MyNumberFamilyType
    {
        /// <summary>
        /// 社員
        /// </summary>
        Staff = 0,

        /// <summary>
        /// 配偶者
        /// </summary>
        Spouse = 1,

        /// <summary>
        /// 扶養親族
        /// </summary>
        Dependent = 2,

        /// <summary>
        /// 配偶者（番号なし）
        /// </summary>
        SpouseNoNumber = 8,

        /// <summary>
        /// その他
        /// </summary>
        Other = 9,
    }
}
