/*
 * Base user control whose margin defaults to zero and which undoes size changes caused by a font
 * change. SetBoundsCore records the last requested bounds. When OnFontChanged finds the size
 * differs from them, it restores the recorded width and height through a native window move, with
 * the maximum size raised for the move, then lays out again and grows by one pixel.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TORMETO.BaseFramework.PInvoke;

namespace TORMETO.BaseFramework
{
    public class UserControlBase : UserControl
    {
        private Rectangle m_BoundsCore;
        public UserControlBase() : base()
        {
            this.Margin = new System.Windows.Forms.Padding(0);
        }

        /// <summary>
        /// The default matches the zero margin set in the constructor, so the designer does not
        /// serialize it.
        /// </summary>
        [DefaultValue(typeof(Padding), "0,0,0,0")]
        public new Padding Margin
        {
            get { return base.Margin; }
            set { base.Margin = value; }
        }
        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            // Set指定の値は使用しない
            this.m_BoundsCore = new Rectangle(x, y, width, height);
            base.SetBoundsCore(x, y, width, height, specified);
        }
        protected override void OnFontChanged(System.EventArgs e)
        {
            base.OnFontChanged(e);
            // 値が変更されている場合
            if (this.Width != m_BoundsCore.Width || this.Height != m_BoundsCore.Height)
            {
                // フォント変更の結果、値が変更された場合は、勝手に大きさが変更されているので修正する

                base.SuspendLayout();

                // 最大を超える値はセットしない
                Size rMax = this.MaximumSize;
                // Raising the limit keeps a recorded size above the current MaximumSize from being
                // clipped during the move.
                this.MaximumSize = new Size(5000, 5000);

                Win32Native.MoveWindow(Handle, Left, Top, this.m_BoundsCore.Width, this.m_BoundsCore.Height, true);
                // サイズ可変の場合には元に戻す
                if (this.IsSizable) this.MaximumSize = rMax;

                base.ResumeLayout(false);
                base.PerformLayout();

                // 勝手に大きさが変更されているので修正する
                if (this.IsSizable)
                {
                    // IsSizable always returns true, so this one-pixel growth runs after every
                    // corrected font change.
                    this.Size += new Size(1, 1);
                }
            }
        }

        /// <summary>
        /// コントロールのサイズが可変か否か
        /// </summary>
        private bool IsSizable
        {
            get
            {
                return true;
            }
        }
    }
}
