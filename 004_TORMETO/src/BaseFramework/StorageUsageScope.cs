using TORMETO.BaseFramework;

namespace TORMETO.BaseFramework
{
    /// <summary>ストレージ情報の留意点区分</summary>
    public enum StorageUsageScope
    {
        /// <summary>すべてのユーザー</summary>
        [EnumFieldText("すべてのユーザー")]
        All = 0,

        /// <summary>システム管理者のみ</summary>
        [EnumFieldText("システム管理者のみ")]
        AdminOnly = 1,
    }
}
