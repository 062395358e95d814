/*
 * Lets the first click on a ToolStrip act even when its form is inactive, instead of being used up
 * by activation. The constructor attaches to the strip's window handle right away, or waits for
 * HandleCreated. WndProc lets default processing choose the WM_MOUSEACTIVATE result and then turns
 * activate-and-discard into plain activate.
 */
using System;
using System.Windows.Forms;

namespace TORMETO.BaseFramework
{
    // WM_MOUSEACTIVATE ハンドラ
    //   ToolStrip のクライアント領域に最初クリックしたとき
    //   最初クリックは、フォームをアクティベーションするだけで、
    //   クリックを無視する。
    //   2回目以降のクリックが有効になっている。
    //   1回目のクリックも有効するためのハンドラ
    internal class ClickThroughStripHook : NativeWindow
    {
        // WM_MOUSEACTIVATE
        private const uint WM_MOUSEACTIVATE = 0x0021;
        // WM_MOUSEACTIVATE 戻り値定数
        private const uint MA_ACTIVATE = 0x0001;
        private const uint MA_ACTIVATEANDEAT = 0x0002;
        public ClickThroughStripHook(ToolStrip strip)
        {
            if (strip.IsHandleCreated)
            {
                // 既にハンドルあり
                AssignHandle(strip.Handle);
            }
            else
            {
                // ハンドル作成後にウインドウハンドルをハンドラに割り当てる
                strip.HandleCreated += Strip_HandleCreated;
            }
        }
        private void Strip_HandleCreated(object sender, EventArgs e)
        {
            ToolStrip strip = (ToolStrip)sender;
            AssignHandle(strip.Handle);
            // Unsubscribing makes the deferred attach run once, on the first handle creation only.
            strip.HandleCreated -= Strip_HandleCreated;
        }

        // ウインドウプロシージャ
        protected override void WndProc(ref Message m)
        {
            // まず既定の処理を呼びます。
            base.WndProc(ref m);
            // WM_MOUSEACTIVATE フィルタ
            if (m.Msg == WM_MOUSEACTIVATE)
            {
                // Only activate-and-discard is rewritten; every other result passes through
                // unchanged.
                if (m.Result == new IntPtr(MA_ACTIVATEANDEAT))
                {
                    // MA_ACTIVATE 上書き
                    m.Result = new IntPtr(MA_ACTIVATE);
                }
            }
        }
    }
}
