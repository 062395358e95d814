using TORMETO.BaseFramework.Common;

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// データ領域の状態
    /// </summary>
    public enum DataAreaStatus
    {
        /// <summary>
        /// 正常
        /// </summary>
        [EnumFieldText("正常")]
        Healthy = 0,
        /// <summary>
        /// 新規作成中
        /// </summary>
        [EnumFieldText("作成中")]
        Creating = 1,
        /// <summary>
        /// 削除中
        /// </summary>
        [EnumFieldText("削除中")]
        Erasing = 2,
        /// <summary>
        /// ロック中
        /// </summary>
        [EnumFieldText("ロック中")]
        Locked = 3,
        /// <summary>
        /// 不明
        /// </summary>
        [EnumFieldText("不明")]
        Unknown = 99,
    }
}
