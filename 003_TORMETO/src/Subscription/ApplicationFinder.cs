/*
 * Reads each subkey of HKLM\SOFTWARE\TORMETO as an application ID and collects those whose HOME
 * value is a non-empty string into InstalledApplications. Each InstalledApplication keeps that ID
 * and folder, and FindBinaryPath prefers a Bin subfolder when one exists.
 */
using System.Collections.Generic;
using System.IO;
using Microsoft.Win32;

namespace TORMETO.Subscription
{
    /// <summary>
    /// インストールされている TORMETO のアプリケーションを
    /// レジストリ (HKEY_LOCAL_MACHINE\SOFTWARE\TORMETO\&lt;AppId&gt; の HOME) から探します。
    /// </summary>
    public class ApplicationFinder
    {
        /// <summary>アプリケーションのレジストリキー</summary>
        private const string TormetoKeyPath = @"SOFTWARE\TORMETO";

        /// <summary>見つかったアプリケーション</summary>
        public List<InstalledApplication> InstalledApplications { get; } = new List<InstalledApplication>();

        /// <summary>インストールされているアプリケーションを探します。</summary>
        public void FindInstalledApplications()
        {
            // The list is cleared first, so calling again replaces the results instead of
            // appending.
            this.InstalledApplications.Clear();
            using (RegistryKey tormetoKey = Registry.LocalMachine.OpenSubKey(TormetoKeyPath))
            {
                // A missing TORMETO key leaves the list empty.
                if (tormetoKey == null)
                {
                    return;
                }
                foreach (string appId in tormetoKey.GetSubKeyNames())
                {
                    using (RegistryKey appKey = tormetoKey.OpenSubKey(appId))
                    {
                        // A HOME value of another registry type, such as a number, becomes null
                        // through the as-cast, and that subkey is skipped.
                        string home = appKey == null ? null : appKey.GetValue("HOME") as string;
                        if (!string.IsNullOrEmpty(home))
                        {
                            this.InstalledApplications.Add(new InstalledApplication(appId, home));
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// インストールされているアプリケーション
    /// </summary>
    public class InstalledApplication
    {
        public InstalledApplication(string appId, string home)
        {
            this.AppId = appId;
            this.Home = home;
        }

        /// <summary>アプリケーション識別 ID</summary>
        public string AppId { get; }

        /// <summary>インストール先のフォルダ</summary>
        public string Home { get; }

        /// <summary>実行ファイルのフォルダ (Home\Bin。なければ Home)。</summary>
        public string FindBinaryPath()
        {
            string bin = Path.Combine(this.Home, "Bin");
            // Existence is checked at call time, so the result changes if Bin is created or
            // removed later.
            return Directory.Exists(bin) ? bin : this.Home;
        }
    }
}
