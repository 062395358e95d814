/*
 * Gets the device context of a whole window, including its non-client area, through GetWindowDC,
 * and offers a Graphics for drawing on it. Dispose or the finalizer disposes the Graphics first
 * and then releases the device context with ReleaseDC, once.
 */
using System;
using System.Drawing;

namespace TORMETO.BaseFramework.PInvoke
{
    public class WindowsDCHandle : IDisposable
    {
        /// <summary>ウィンドウハンドル。</summary>
        private readonly IntPtr m_Handle;
        /// <summary>ウィンドウハンドルから取得したデバイスコンテキスト。</summary>
        private readonly IntPtr m_HDC;
        /// <summary>ウィンドウハンドルから取得した描画サーフェスの Graphics。</summary>
        private Graphics m_Graphics = null;
        private bool m_Disposed;

        /// <summary>
        /// 描画サーフェスの Graphics。
        /// </summary>
        public Graphics Graphics
        {
            get
            {
                if (m_Graphics == null)
                {
                    // The constructor already creates the Graphics, so this lazy creation runs
                    // only when the field is null.
                    m_Graphics = Graphics.FromHdc(this.m_HDC);
                }
                return m_Graphics;
            }
        }

        public WindowsDCHandle(IntPtr handle)
        {
            this.m_Handle = handle;
            this.m_HDC = Win32Native.GetWindowDC(this.m_Handle);
            this.m_Graphics = Graphics.FromHdc(this.m_HDC);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~WindowsDCHandle()
        {
            Dispose(false);
        }

        private void Dispose(bool disposing)
        {
            if (!m_Disposed)
            {
                if (m_Graphics != null)
                {
                    m_Graphics.Dispose();
                }
                // The Graphics is disposed before the device context it was created from is
                // released.
                Win32Native.ReleaseDC(this.m_Handle, this.m_HDC);
            }
            m_Disposed = true;
        }
    }
}
