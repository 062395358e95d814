/*
 * Label that imitates transparency by painting images of its parent, and of the sibling controls
 * lying behind it, as its own background. OnPaintBackground first copies the part of the parent
 * under the label, then draws each overlapping sibling from the rearmost forward, and finally
 * fills with BackColor, which is Transparent by default, as the text is red by default.
 */
namespace TORMETO.BaseFramework
{
    using System;
    using System.Windows.Forms;
    using System.Drawing;
    using System.Drawing.Imaging;

    class TransparentLabel : Label
    {
        public TransparentLabel()
        {
            this.BackColor = Color.Transparent;
            this.ForeColor = Color.Red; 
        }

        /// <summary>
        /// コントロールの背景を塗りつぶしします。
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            // 親コントロールのイメージが取得できないので、
            // 親コントロールを描画して取得する。
            this.DrawParentControl(this.Parent, pevent);

            // 背面のコントロールの描画処理。
            for (int i = this.Parent.Controls.Count - 1; 0 <= i; i--)
            {
                // Controls lists siblings front to back, so counting down from the last index
                // draws the rearmost first and stops at this label, leaving controls in front of
                // it out.
                var control = this.Parent.Controls[i];   // 対象コントロール

                // ループ処理が自コントロールの場合は、
                // 背面の描画が行われたとして、ループを終了する。
                if (control == this)
                {
                    break;
                }

                // 対象となるコントロールの領域が同じ場合は、描画処理する。
                if (this.Bounds.IntersectsWith(control.Bounds))
                {
                    this.DrawBackControl(control, pevent);
                }
            }

            // 透過色で塗りつぶし。
            using (var b = new SolidBrush(this.BackColor))
            {
                // With the default Transparent color this fill changes nothing; a semi-transparent
                // BackColor would tint the copied image.
                pevent.Graphics.FillRectangle(b, this.ClientRectangle);
            }
        }

        /// <summary>
        /// 指定されたコントロールを透過可能な背景上に描画できる
        /// ようにイメージを取得して描画する。
        /// </summary>
        /// <param name="c">取得・描画するコントロール</param>
        /// <param name="pevent">描画先の<see cref="PaintEventArgs"/></param>
        private void DrawParentControl(Control c, PaintEventArgs pevent)
        {
            using (var bmp = new Bitmap(c.Width, c.Height, PixelFormat.Format32bppArgb))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    using (var e = new PaintEventArgs(g, c.ClientRectangle))
                    {
                        // Raises the parent's own background and paint handlers onto the bitmap,
                        // yielding an image of the parent.
                        this.InvokePaintBackground(c, e);
                        this.InvokePaint(c, e);
                    }
                }

                // このコントロール(Label)と親コントロール(panel)を描画した
                // 画像を切り出して描画する。
                int l = this.Left + (int)Math.Floor((this.Bounds.Width - this.ClientRectangle.Width) / 2.0);
                // Offsets the source rectangle by half the border: a Bounds width of 104 and a
                // client width of 100 give l = Left + 2.
                int t = this.Top + (int)Math.Floor((this.Bounds.Height - this.ClientRectangle.Height) / 2.0);
                pevent.Graphics.DrawImage(bmp, this.ClientRectangle, new Rectangle(l, t, this.ClientRectangle.Width, this.ClientRectangle.Height), GraphicsUnit.Pixel);
            }
        }

        /// <summary>
        /// 指定されたコントロールを透過可能な背景上に描画できる
        /// ようにイメージを取得して描画する。
        /// </summary>
        /// <param name="c">取得・描画するコントロール</param>
        /// <param name="pevent">描画先の<see cref="PaintEventArgs"/></param>
        private void DrawBackControl(Control c, PaintEventArgs pevent)
        {
            // Zero-size controls are skipped because a Bitmap needs positive dimensions.
            if (c.Width <= 0 || c.Height <= 0)
            {
                return;
            }

            // 描画対象の背面にある対象コントロールを描画する。
            using (var bmp = new Bitmap(c.Width, c.Height, PixelFormat.Format32bppArgb))
            {
                c.DrawToBitmap(bmp, new Rectangle(0, 0, c.Width, c.Height));
                // Places the sibling relative to this label's client origin: sibling Left 50,
                // label Left 40 and border offset 2 give l = 8.
                int l = c.Left - this.Left - (int)Math.Floor((this.Bounds.Width - this.ClientRectangle.Width) / 2.0);
                int t = c.Top - this.Top - (int)Math.Floor((this.Bounds.Height - this.ClientRectangle.Height) / 2.0);
                pevent.Graphics.DrawImage(bmp, l, t, c.Width, c.Height);
            }
        }
    }
}
