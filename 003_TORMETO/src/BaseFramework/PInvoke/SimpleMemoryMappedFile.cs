/*
 * Wraps a named Win32 file-mapping object so that processes can share a block of memory and read
 * or write 32- and 64-bit integers at byte offsets. The constructor opens an existing mapping by
 * name, or creates one of the given size and zero-fills it. Each read or write maps a view, runs a
 * delegate on its address and unmaps it in a finally block, so no view stays mapped between calls.
 * The handle is closed once, by Dispose or by the finalizer.
 */
using System;
using System.Runtime.InteropServices;


namespace TORMETO.BaseFramework.PInvoke
{
    /// <summary>
    /// プロセス間でデータをやり取りするためのメモリマップドファイルです。
    /// </summary>
    public sealed class SimpleMemoryMappedFile : IDisposable
    {
        /// <summary>
        /// Makes the handle close only once, however often Dispose runs.
        /// </summary>
        bool m_Disposed = false;

        IntPtr m_Handle = IntPtr.Zero;

        public SimpleMemoryMappedFile(string name, int size)
        {
            // Opening first lets a second process attach to a mapping that another process
            // created; in that case size is not used and the existing contents are kept.
            this.m_Handle = Win32Native.OpenFileMapping(name);
            if (this.m_Handle == IntPtr.Zero)
            {
                this.m_Handle = Win32Native.CreateFileMapping(size, name);
                if (this.m_Handle == IntPtr.Zero)
                {
                    throw new TormetoException(string.Format(
                            "ファイルマッピングオブジェクトの作成に失敗しました。({0})",
                            Win32Native.GetLastError()));
                }
                // Only a newly created mapping is cleared, byte by byte over size bytes, so reads
                // before any write return 0.
                this.WriteCore((viewHandle) =>
                {
                    for (int i = 0; i < size; i++)
                    {
                        Marshal.WriteByte(viewHandle, i, 0);
                    }
                });
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // After an explicit Dispose the finalizer is skipped, because the handle is already
            // closed.
            GC.SuppressFinalize(this);
        }
        ~SimpleMemoryMappedFile()
        {
            Dispose(false);
        }

        void Dispose(bool disposing)
        {
            if (!m_Disposed)
            {
                Win32Native.CloseHandle(this.m_Handle);
                this.m_Handle = IntPtr.Zero;
            }
            m_Disposed = true;
        }

        /// <summary>
        /// 指定されたオフセットの int 値を書き込みます。
        /// </summary>
        /// <param name="offset"></param>
        /// <param name="value"></param>
        public void WriteInt32(int offset, int value)
        {
            WriteCore((viewHandle) =>
            {
                // The caller must keep offset + 4 within the mapping size; with size 16, the
                // largest valid Int32 offset is 12.
                Marshal.WriteInt32(viewHandle, offset, value);
            });
        }

        public void WriteInt64(int offset, long value)
        {
            WriteCore((viewHandle) =>
            {
                // The caller must keep offset + 8 within the mapping size; with size 16, offsets 0
                // to 8 are valid.
                Marshal.WriteInt64(viewHandle, offset, value);
            });
        }

        public void WriteCore(Action<IntPtr> writeToView)
        {
            IntPtr viewHandle = IntPtr.Zero;
            try
            {
                // A failed mapping throws TormetoException carrying the Win32 error code, and the
                // finally block unmaps the view even when the delegate throws.
                viewHandle = Win32Native.MapViewOfFile(this.m_Handle, Win32Native.FileMapAccess.FileMapWrite, 0);
                if (viewHandle == IntPtr.Zero)
                {
                    throw new TormetoException(string.Format(
                            "ファイルのビューを書き込み属性でマップできませんでした。({0})",
                            Win32Native.GetLastError()));
                }
                writeToView.Invoke(viewHandle);
            }
            finally
            {
                if (viewHandle != IntPtr.Zero)
                {
                    Win32Native.UnmapViewOfFile(viewHandle);
                }
            }
        }

        /// <summary>
        /// 指定されたオフセットの int 値を読み込みます。
        /// </summary>
        /// <param name="offset"></param>
        /// <returns></returns>
        public int ReadInt32(int offset)
        {
            return this.ReadCore<int>((viewHandle) =>
            {
                // Reads through a read-only view of the same named mapping, so values written by
                // another process are seen here.
                return Marshal.ReadInt32(viewHandle, offset);
            });
        }

        public long ReadInt64(int offset)
        {
            return this.ReadCore<long>((viewHandle) =>
            {
                return Marshal.ReadInt64(viewHandle, offset);
            });
        }

        public T ReadCore<T>(Func<IntPtr, T> readFromView)
        {
            IntPtr viewHandle = IntPtr.Zero;
            try
            {
                // Maps for reading only; a failed mapping throws TormetoException carrying the
                // Win32 error code, and the view is unmapped in finally after the delegate's value
                // is taken.
                viewHandle = Win32Native.MapViewOfFile(this.m_Handle, Win32Native.FileMapAccess.FileMapRead, 0);
                if (viewHandle == IntPtr.Zero)
                {
                    throw new TormetoException(string.Format(
                            "ファイルのビューを読み込み属性でマップできませんでした。({0})",
                            Win32Native.GetLastError()));
                }
                return readFromView.Invoke(viewHandle);
            }
            finally
            {
                if (viewHandle != IntPtr.Zero)
                {
                    Win32Native.UnmapViewOfFile(viewHandle);
                }
            }
        }
    }
}
