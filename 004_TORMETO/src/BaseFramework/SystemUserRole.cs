using System;

namespace TORMETO.BaseFramework
{
    /// <summary>システムユーザーの役割</summary>
    [Flags]
    public enum SystemUserRole
    {
        /// <summary>すべて</summary>
        [EnumFieldText("すべての役割")]
        Full = 0x00,

        /// <summary>対話用ユーザー</summary>
        [EnumFieldText("対話用ユーザー")]
        Interactive = 0x01,

        /// <summary>連携用ユーザー</summary>
        [EnumFieldText("連携用ユーザー")]
        Integration = 0x10,
    }
}
