using System;
using System.Drawing;

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// コントロールの大きさ・位置を画面の DPI に合わせて換算します (基準は 96 DPI)。
    /// </summary>
    public static class ControlTool
    {
        /// <summary>基準の DPI</summary>
        private const float BaseDpi = 96f;

        private static readonly Lazy<float> s_Factor = new Lazy<float>(GetFactor);

        /// <summary>画面の DPI ÷ 96。画面に触れられない環境では 1。</summary>
        private static float GetFactor()
        {
            try
            {
                using (Graphics graphics = Graphics.FromHwnd(IntPtr.Zero))
                {
                    return graphics.DpiX / BaseDpi;
                }
            }
            catch (Exception)
            {
                return 1f;
            }
        }

        private static int Scale(int value)
        {
            return (int)Math.Round(value * s_Factor.Value);
        }

        private static int Unscale(int value)
        {
            return (int)Math.Round(value / s_Factor.Value);
        }

        /// <summary>96 DPI の値を画面の DPI の値にします。</summary>
        public static int GetPixelByDpi(int pixel)
        {
            return Scale(pixel);
        }

        /// <summary>96 DPI の大きさを画面の DPI の大きさにします。</summary>
        public static Size GetSizeByDpi(Size size)
        {
            return new Size(Scale(size.Width), Scale(size.Height));
        }

        /// <summary>96 DPI の位置を画面の DPI の位置にします。</summary>
        public static Point GetPointByDpi(Point point)
        {
            return new Point(Scale(point.X), Scale(point.Y));
        }

        /// <summary>96 DPI の矩形を画面の DPI の矩形にします。</summary>
        public static Rectangle GetRectangleByDpi(Rectangle rectangle)
        {
            return new Rectangle(GetPointByDpi(rectangle.Location), GetSizeByDpi(rectangle.Size));
        }

        /// <summary>画面の DPI の値を 96 DPI の値に戻します。</summary>
        public static int GetOriginalPixelByDpi(int pixel)
        {
            return Unscale(pixel);
        }

        /// <summary>画面の DPI の大きさを 96 DPI の大きさに戻します。</summary>
        public static Size GetOriginalSizeByDpi(Size size)
        {
            return new Size(Unscale(size.Width), Unscale(size.Height));
        }

        /// <summary>画面の DPI の位置を 96 DPI の位置に戻します。</summary>
        public static Point GetOriginalPointByDpi(Point point)
        {
            return new Point(Unscale(point.X), Unscale(point.Y));
        }

        /// <summary>画面の DPI の矩形を 96 DPI の矩形に戻します。</summary>
        public static Rectangle GetOriginalRectangleByDpi(Rectangle rectangle)
        {
            return new Rectangle(GetOriginalPointByDpi(rectangle.Location), GetOriginalSizeByDpi(rectangle.Size));
        }
    }
}
