/*
 * Supports application startup: it loads the application ID from the server configuration and uses
 * a per-user global named mutex to detect a second instance of the same application.
 * InitializeDoubleBootGuard builds the mutex name from AppId, so LoadAppId comes first;
 * StartExcluisve then tries to own the mutex and returns false when no guard was initialized. On a
 * second launch, ActionOnAlreadyBooted brings the earlier window forward or shows a message;
 * StopExclusive releases the mutex at shutdown. All these methods share the mutex in one static
 * field.
 */
using TORMETO.BaseFramework.PInvoke;
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Threading;
using System.Windows.Forms;

namespace TORMETO.BaseFramework.Menu
{
    /// <summary>
    /// アプリケーションの初期化ルーチンで使用される機能です。
    /// </summary>
    public static class SimpleStartupHelper
    {
        /// <summary>
        /// アプリケーションID を取得または設定します。
        /// </summary>
        public static string AppId { get; set; }

        public static bool LoadAppId()
        {
            // The reader is disposed right after AppId is read; false is returned when the ID is
            // null or empty, and AppId keeps that value.
            using (ApplicationConfigReader racr = ApplicationConfigReader.FromServer(false))
            {
                AppId = racr.AppId;
            }

            if (string.IsNullOrEmpty(AppId))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Set by InitializeDoubleBootGuard and cleared by UninitializeDoubleBootGuard; null means
        /// no guard is active.
        /// </summary>
        private static Mutex s_DoubleBootGuard = null;

        /// <summary>
        /// 2重起動防止用の排他チェックを初期化します。
        /// </summary>
        /// <param name="appKey">排他チェックするアプリキー。</param>
        /// <param name="launchKey">起動キーを指定する場合は、指定してください。</param>
        /// <returns>初期化されたかどうか。</returns>
        public static bool InitializeDoubleBootGuard(string appKey, string launchKey = "")
        {
            // The key is always prefixed with AppId. Example: AppId APP, appKey X and launchKey
            // a\b give APPXa_b before the user name is added.
            if (string.IsNullOrEmpty(appKey))
            {
                appKey = AppId;
            }
            else
            {
                appKey = AppId + appKey;
            }

            if (!string.IsNullOrEmpty(launchKey))
            {
                appKey += launchKey.Replace("\\", "_");
            }

            string mutexName = MakeGlobalMutexName(appKey);
            bool created;
            try
            {
                MutexSecurity mutexSecurity = new MutexSecurity();

                // ミューテックスへのアクセス制限を自分のアカウントにすると、
                // WindowsIdentity.GetCurrent().Name を取得するために Active Directory に問い合わせが行われ、
                // 数十秒間ブロックされる現象があったため、WorldSidを使用します。
                MutexAccessRule mutexAccessRule = new MutexAccessRule(
                    new SecurityIdentifier(WellKnownSidType.WorldSid, null),
                    MutexRights.Modify | MutexRights.Synchronize,
                    AccessControlType.Allow);

                mutexSecurity.AddAccessRule(mutexAccessRule);

                // Passing false for initial ownership only opens or creates the mutex, and
                // StartExcluisve takes ownership later. The rule grants Modify and Synchronize to
                // everyone, so each process of the same user can open it. Only
                // UnauthorizedAccessException becomes false; other exceptions propagate.
                s_DoubleBootGuard = new Mutex(false, mutexName, out created, mutexSecurity);
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
            return true;
        }

        internal static string MakeGlobalMutexName(string appKey)
        {
            string acountName = WindowsIdentity.GetCurrent().Name;
            string appKeyForMutex = string.Format("{0}\\{1}", appKey, acountName);
            return string.Format("Global\\{0}", appKeyForMutex.Replace("\\", "_"));
        }

        /// <summary>
        /// 排他制御を開始します。
        /// </summary>
        /// <param name="doubleBooted">2重に起動している場合はtrue、起動されていない場合は false。</param>
        /// <returns>排他制御を開始できなかった場合は false。</returns>
        public static bool StartExcluisve(out bool doubleBooted)
        {
            doubleBooted = false;
            if (s_DoubleBootGuard == null)
            {
                return false;
            }
            try
            {
                // A zero timeout makes this a non-blocking try. When another holder owns the
                // mutex, doubleBooted is true and the method still returns true; false comes only
                // when no guard exists or the mutex was abandoned, and the guard is also closed in
                // that case.
                if (!s_DoubleBootGuard.WaitOne(0, false))
                {
                    doubleBooted = true;
                }
            }
            catch (AbandonedMutexException)
            {
                UninitializeDoubleBootGuard();
                return false;
            }
            return true;
        }

        public static void ActionOnAlreadyBooted(Action showMessage)
        {
            // An earlier instance with a main window is brought forward; otherwise, including when
            // none is found, the caller's message is shown. Either way the guard is then closed
            // without ReleaseMutex.
            Process previousProcess = GetPreviousProcess();
            if (previousProcess != null && previousProcess.MainWindowHandle != IntPtr.Zero)
            {
                WakeupWindow(previousProcess.MainWindowHandle);
            }
            else
            {
                showMessage.Invoke();
            }

            UninitializeDoubleBootGuard();
        }

        public static Process GetPreviousProcess()
        {
            Process current = Process.GetCurrentProcess();
            // Looks at processes with the same name in the same session, skipping the current one,
            // and returns the first whose main module path equals the current one, ignoring case.
            // Processes whose module cannot be read are skipped, and null is returned when none
            // match.
            foreach (Process p in Process.GetProcessesByName(current.ProcessName))
            {
                if (p.SessionId != current.SessionId)
                {
                    continue;
                }
                if (p.Id == current.Id)
                {
                    continue;
                }
                try
                {
                    if (string.Compare(p.MainModule.FileName, current.MainModule.FileName, true) == 0)
                    {
                        return p;
                    }
                }
                catch
                {
                    // 権限が足りないプロセスの場合は例外が発生します
                }
            }
            return null;
        }

        public static void WakeupWindow(IntPtr hWnd)
        {
            Win32Native.WakeupWindow(hWnd);
        }

        /// <summary>
        /// 排他制御を停止します。
        /// </summary>
        public static void StopExclusive()
        {
            if (s_DoubleBootGuard != null)
            {
                // Releases the ownership taken in StartExcluisve, then closes the handle and
                // clears the field.
                s_DoubleBootGuard.ReleaseMutex();
            }

            UninitializeDoubleBootGuard();
        }

        public static void UninitializeDoubleBootGuard()
        {
            // Closes the handle and sets the field to null; when the field is already null the
            // call does nothing.
            if (s_DoubleBootGuard != null)
            {
                s_DoubleBootGuard.Close();
                s_DoubleBootGuard = null;
            }
        }
    }
}
