/*
 * Measures one character cell of a control's font and derives standard control sizes from it. The
 * cell width is the GDI text extent of "0", and its height is the larger of that extent and the
 * TextRenderer height of "j^". An instance measures its control at construction and again on every
 * FontChanged event, so its properties follow font changes; the static CalculateSize overloads
 * work without an instance. Sizes are plain multiples or offsets of the cell: a cell height of 15
 * gives a 25 button, a 30 function bar and a 19 progress bar (19.5 truncated).
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using System.Security.Permissions;
using System.Windows.Forms;

using TORMETO.BaseFramework.PInvoke;

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// コントロールに対する画面サイズの調整を行う
    /// </summary>
    [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
    [SecurityPermission(SecurityAction.InheritanceDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
    public class ControlSizeUnit
    {
    	private Control m_Control;

    	private Size m_Size;

    	/// <summary>
    	/// Cell height plus the 3D border height and twice the fixed frame border height; the
    	/// constructor and the font handler both keep it in step with m_Size.
    	/// </summary>
    	private int m_ControlHieght;

    	/// <summary>
    	/// <see cref="ControlSizeUnit"/>の新しいインスタンスを初期化する。
    	/// </summary>
    	/// <param name="control">画面のサイズ調整を行うコントロール</param>
    	/// <exception cref="System.ArgumentNullException">引数 control に null を指定することはできません。</exception>
    	public ControlSizeUnit(Control control)
    	{
    		if(control == null)
    		{
    			throw new ArgumentNullException("control", "引数 control に null を指定することはできません。");
    		}

    		this.m_Control = control;
    		this.m_Size = CalculateSize(this.m_Control);
    		this.m_ControlHieght = this.m_Size.Height + SystemInformation.Border3DSize.Height + SystemInformation.FixedFrameBorderSize.Height*2;

    		// The subscription keeps the measurements current, and it makes the control hold a
    		// reference to this instance.
    		this.m_Control.FontChanged += Control_FontChanged;
    	}

    	void Control_FontChanged(object sender, EventArgs e)
    	{
    		this.m_Size = ControlSizeUnit.CalculateSize(this.m_Control);
    		this.m_ControlHieght = this.m_Size.Height + SystemInformation.Border3DSize.Height + SystemInformation.FixedFrameBorderSize.Height*2;
    	}


    	public static Size CalculateSize(Control control)
    	{
    		if(control == null)
    		{
    			throw new ArgumentNullException("control");
    		}

    		// TextRenderer's height for "j^" is a lower bound on the result height, used when the
    		// GDI extent is smaller.
    		var requiredHeight = TextRenderer.MeasureText("j^", control.Font).Height;

    		var brancSize = Size.Empty;
    		// Reading control.Handle creates the window handle if it does not exist yet, so this
    		// overload needs a control that can be given one.
    		using (var graphics = Graphics.FromHwnd(control.Handle))
    		{
    			var hdc = graphics.GetHdc();

    			Win32Native.SIZE sz;
    			var font = control.Font.ToHfont();
    			// The HFONT is selected into the DC only for the measurement; the previous object
    			// is selected back before DeleteObject, because a font still selected into a DC
    			// should not be deleted.
    			var oldHandle = Win32Native.SelectObject(hdc, font);
    			Win32Native.GetTextExtentPoint32(hdc, "0", 1, out sz);
    			var oldFont = Win32Native.SelectObject(hdc, oldHandle);
    			Win32Native.DeleteObject(font);

    			// ReleaseHdc must come before the Graphics is disposed, since the HDC was taken
    			// from GDI+ with GetHdc.
    			graphics.ReleaseHdc();

    			brancSize = new Size(sz.cx, sz.cy);
    		}

    		return new Size(brancSize.Width, Math.Max(brancSize.Height, requiredHeight));
    	}

    	public static Size CalculateSize(Font font)
    	{
    		if(font == null)
    		{
    			throw new ArgumentNullException("font");
    		}

    		var requiredHeight = TextRenderer.MeasureText("j^", font).Height;

    		var brancSize = Size.Empty;
    		// The bitmap exists only to supply a device context; its side is ten times the font
    		// size, for example 90x90 pixels for a 9-point font.
    		var s = (int)(font.Size * 10);
    		using (var image = new Bitmap(s, s))
    		{
    			using (var graphics = Graphics.FromImage(image))
    			{
    				var hdc = graphics.GetHdc();

    				Win32Native.SIZE sz;
    				var newFont = font.ToHfont();
    				var oldHandle = Win32Native.SelectObject(hdc, newFont);
    				Win32Native.GetTextExtentPoint32(hdc, "0", 1, out sz);
    				Win32Native.SelectObject(hdc, oldHandle);
    				Win32Native.DeleteObject(newFont);

    				graphics.ReleaseHdc();

    				brancSize = new Size(sz.cx, sz.cy);
    			}
    		}

    		return new Size(brancSize.Width, Math.Max(brancSize.Height, requiredHeight));
    	}


        /// <summary>
        /// 基本となる高さを取得する。
        /// </summary>
        public int BaseHeight
        {
            get { return this.m_Size.Height; }
        }

        /// <summary>
        /// 基本となる幅を取得する。
        /// </summary>
        public int BaseWidth
        {
            get { return this.m_Size.Width; }
        }

        /// <summary>
        /// 標準のコントロールの高さを取得する。
        /// </summary>
        public int ControlHeight
        {
            get { return m_ControlHieght; }
        }

        /// <summary>
        /// 標準のボタンの高さを取得する。
        /// </summary>
        public int ButtonHeight
        {
            get { return this.BaseHeight + 10; }
        }

        /// <summary>
        /// 標準のファンクションバーの高さを取得する。
        /// </summary>
        public int FunctionBarHeight
        {
            get { return this.BaseHeight * 2; }
        }

        /// <summary>
        /// 標準の進捗バーの高さを取得する。
        /// </summary>
        public int ProgressBarHeight
        {
            get { return (int)(this.BaseHeight * 1.3); }
        }

        /// <summary>
        /// 指定された文字列の長さに対応するコントロールの幅を取得する
        /// </summary>
        /// <param name="maxTextLength">文字列の長さ</param>
        public int GetControlWidth(int maxTextLength)
        {
            // Zero or negative lengths give 0; otherwise the width is cell width times characters,
            // for example 7 pixels × 10 = 70.
            if (maxTextLength <= 0)
            {
                return 0;
            }

            return this.BaseWidth * maxTextLength;
        }

        /// <summary>
        /// 指定された文字列の長さに対応するテキストボックスの幅を取得する
        /// </summary>
        /// <param name="maxTextLength">文字列の長さ</param>
        internal int GetTextBoxWidth(int maxTextLength)
        {
            return this.GetControlWidth(maxTextLength);
        }

        /// <summary>
        /// 指定された文字列の長さに対応するラベルの幅を取得する
        /// </summary>
        /// <param name="maxTextLength">文字列の長さ</param>
        internal int GetLabelWidth(int maxTextLength)
        {
            return this.GetControlWidth(maxTextLength);
        }

        /// <summary>
        /// 標準参照ボタンの幅を取得する
        /// </summary>
        public int RefButtonWidth
        {
            // Three character cells wide, for example 21 pixels for a 7-pixel cell.
            get { return this.GetControlWidth(3); }
        }

        /// <summary>
        /// 標準ドロップダウンボタンの幅を取得する
        /// </summary>
        public static int DropDownButtonWidth
        {
            // Follows the system scroll-bar arrow width rather than the font.
            get { return SystemInformation.HorizontalScrollBarArrowWidth; }
        }

        /// <summary>
        /// 標準パディングの幅を取得する
        /// </summary>
        public static int PaddingLength
        {
            get { return 12; }
        }
    }
}
