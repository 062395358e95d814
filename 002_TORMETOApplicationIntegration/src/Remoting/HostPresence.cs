/*
 * Shows other processes that an integration host is running by holding a one-byte lock on a file
 * in the temp directory. The host calls Acquire once and keeps the returned object for its
 * lifetime. Other processes call IsHeld with the same name, which tests the lock without keeping
 * it. Disposing the returned object deletes the file and closes the stream, which releases the
 * lock.
 */
using System;
using System.IO;

namespace TORMETO.ApplicationIntegration.Remoting
{
    /// <summary>
    /// 連携ホストが起動していることを他のプロセスに示します。
    /// </summary>
    /// <remarks>
    /// Windows 以外では名前付きミューテックスがプロセス内でしか見えないため、
    /// 一時ディレクトリのロックファイル (&lt;name&gt;.lock) の先頭 1 バイトをロックして代わりとします。
    /// </remarks>
    public static class HostPresence
    {
        /// <summary>名前付きミューテックスがプロセス間で使えない環境かどうか。</summary>
        internal static bool UsesLockFile
        {
            get { return Environment.OSVersion.Platform == PlatformID.Unix || Environment.OSVersion.Platform == PlatformID.MacOSX; }
        }

        private static string GetLockPath(string name)
        {
            return Path.Combine(Path.GetTempPath(), name + ".lock");
        }

        /// <summary>
        /// ホストの存在を示すロックを取得します。破棄するまで保持され、破棄するとロックファイルを削除します。
        /// 既に他のプロセスが保持している場合は null を返します。
        /// </summary>
        public static IDisposable Acquire(string name)
        {
            // OpenOrCreate lets the first host create the file. The share flags let other
            // processes open and delete it, so contention shows up in Lock rather than when the
            // file is opened.
            var stream = new FileStream(GetLockPath(name), FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite | FileShare.Delete);
            try
            {
                stream.Lock(0, 1);
                return new Presence(stream);
            }
            catch (IOException)
            {
                stream.Dispose();
                return null;
            }
        }

        private sealed class Presence : IDisposable
        {
            private readonly FileStream m_Stream;

            public Presence(FileStream stream)
            {
                this.m_Stream = stream;
            }

            public void Dispose()
            {
                File.Delete(this.m_Stream.Name);
                this.m_Stream.Dispose();
            }
        }

        /// <summary>他のプロセスがロックを保持しているかどうかを返します。</summary>
        internal static bool IsHeld(string name)
        {
            FileStream stream;
            try
            {
                // FileMode.Open means a probe never creates the lock file itself.
                stream = new FileStream(GetLockPath(name), FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite | FileShare.Delete);
            }
            catch (FileNotFoundException)
            {
                // ロックファイルがない (ホストが終了時に削除した直後を含む)
                return false;
            }

            using (stream)
            {
                try
                {
                    // If the lock can be taken and released at once, the file is free. An
                    // IOException from Lock means another process holds it.
                    stream.Lock(0, 1);
                    stream.Unlock(0, 1);
                    return false;
                }
                catch (IOException)
                {
                    return true;
                }
            }
        }
    }
}
