/*
 * Copy options for pattern settings, combinable as bits; Default (0) sets none.
 */
using System;

namespace TORMETO.BaseFramework
{
    [Flags]
    public enum PatternSettingsCopyOptions
    {
        /// <summary>既定値</summary>
        Default = 0x00,

        /// <summary>上書き</summary>
        Overwrite = 0x01,
    }
}
