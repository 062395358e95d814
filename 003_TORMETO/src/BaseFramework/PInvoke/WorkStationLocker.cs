/*
 * Locks the Windows workstation through a single shared instance and tracks whether the session is
 * locked. The instance subscribes to SystemEvents.SessionSwitch when the type is initialized.
 * IsLocked is set by a successful Lock and by session lock events, and cleared only by session
 * unlock events.
 */
using Microsoft.Win32;
using TORMETO.BaseFramework.PInvoke;
using System.Windows.Forms;

namespace TORMETO.BaseFramework.PInvoke
{
    /// <summary>
    /// ワークステーションのロックを行うクラスです。
    /// </summary>
    internal class WorkStationLocker
    {
        private static WorkStationLocker s_Singleton = new WorkStationLocker();
        public static WorkStationLocker Instance { get { return s_Singleton; } }

        private WorkStationLocker()
        {
            // Subscribing here means session changes are tracked from the first use of Instance.
            SystemEvents.SessionSwitch += new SessionSwitchEventHandler(SessionSwitch);
        }

        ~WorkStationLocker()
        {
            try
            {
                // Any failure while unsubscribing in the finalizer is ignored.
                SystemEvents.SessionSwitch -= new SessionSwitchEventHandler(SessionSwitch);
            }
            catch
            {
            }
        }

        /// <summary>ロックされているかどうか。</summary>
        public bool IsLocked { get; private set; }
        
        /// <summary>
        /// ワークステーションのロックを行います。
        /// </summary>
        public bool Lock()
        {
            Keys modKeys = Control.ModifierKeys;
            Keys ctrl = Keys.Control;
            Keys alt = Keys.Alt;
            // While Ctrl and Alt are both held down, no lock is attempted and false is returned,
            // whatever IsLocked is.
            if ((modKeys & ctrl) == ctrl &&
                (modKeys & alt) == alt)
            {
                return false;
            }
            bool result = false;
            // The result is true when IsLocked was already set or when the lock requested by this
            // call succeeds.
            if (!IsLocked)
            {
                // 既に画面ロック中の場合は、再びワークステーションのロックを行わないようにします。
                if (Win32Native.LockWorkStation())
                {
                    // IsLocked is set here as well as by the SessionLock event, so a second call
                    // before that event arrives does not lock again.
                    IsLocked = true;
                    result = true;
                }
            }
            else
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// セッションの切り替えに応じてロック状態を更新します。
        /// </summary>
        /// <param name="sender">SessionSwitch イベントジェネレータ。</param>
        /// <param name="e">セッションの切り替えに関する情報。</param>
        private void SessionSwitch(object sender, SessionSwitchEventArgs e)
        {
            // Other reasons, such as logon or remote connect, leave IsLocked unchanged.
            switch (e.Reason)
            {
                case SessionSwitchReason.SessionLock:
                    IsLocked = true;
                    break;
                case SessionSwitchReason.SessionUnlock:
                    IsLocked = false;
                    break;
            }
        }
    }
}
