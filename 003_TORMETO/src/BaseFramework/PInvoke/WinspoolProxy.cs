/*
 * Forwards printer cache clearing to WinspoolNative and stops trying once its entry point is found
 * missing.
 */
using System;

namespace TORMETO.BaseFramework.PInvoke
{
    /// <summary>
    /// プリンターのユーティリティ関数を公開します。
    /// </summary>
    public static class WinspoolProxy
    {
        public static bool s_IsOriginal = false;

        /// <summary>
        /// プリンタキャッシュをクリアします。
        /// </summary>
        /// <param name="printerName"></param>
        public static void ClearCache(string printerName = null)
        {
            if (s_IsOriginal)
            {
                return;
            }
            try
            {
                WinspoolNative.ClearCache(printerName);
            }
            catch (EntryPointNotFoundException)
            {
                // Set on the first EntryPointNotFoundException, so every later call returns at
                // once; other exceptions propagate to the caller.
                s_IsOriginal = true;
            }
        }
    }
}
