using System;

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// スクリプト実行オプション
    /// </summary>
    [Flags]
    public enum DatabaseScriptOptions
    {
        /// <summary>
        /// Zero means no options are set. ForceAreaConvert is bit 1, and further options would take
        /// powers of two.
        /// </summary>
        None = 0,
        /// <summary>
        /// 領域変換スクリプトを強制実行する
        /// </summary>
        ForceAreaConvert = 1,
    }
}
