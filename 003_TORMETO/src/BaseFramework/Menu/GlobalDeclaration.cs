/*
 * Exposes a process-wide, read-only proportional-font flag backed by a private static field
 * initialized to true; the class has no member that changes it.
 */
namespace TORMETO.BaseFramework.Menu
{
    /// <summary>
    /// システム共通（プロジェクト共通）で使用する各種設定などを定義したモジュールです。
    /// </summary>
    public abstract class GlobalDeclaration
    {
        private static bool MS_UI_GOTHIC = true;

        /// <summary>
        /// プロポーショナルフォントのフラグを取得します。
        /// </summary>
        public static bool ProportionalFont
        {
            get
            {
                return MS_UI_GOTHIC;
            }
        }
    }
}
