/*
 * Looks up an external application by ID in an XML file next to the integration assembly, and
 * checks the Authenticode signature of a running process. Find is the entry point.
 * VerifyAuthenticode is then called on the returned identity with the caller's process ID, and it
 * turns every failure into false.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using TORMETO.BaseFramework.PInvoke;

namespace TORMETO.ApplicationIntegration.Remoting
{
    /// <summary>
    /// API 呼び出しを許可された外部アプリケーションの識別情報です。
    /// </summary>
    /// <remarks>
    /// 識別情報は連携アセンブリと同じ場所の TORMETO.ExternalAppIdentity.config に
    /// &lt;configuration&gt;&lt;AppIdentity id=".."/&gt;&lt;/configuration&gt; として登録します。
    /// </remarks>
    public class ExternalAppIdentity
    {
        public const string FileName = "TORMETO.ExternalAppIdentity.config";

        /// <summary>識別ID。</summary>
        public string Id { get; private set; }

        /// <summary>登録されている識別情報を返します。未登録の場合は null を返します。</summary>
        public static ExternalAppIdentity Find(string id)
        {
            if (string.IsNullOrEmpty(id))
            {
                return null;
            }

            // The config file is found from the assembly's own location, not the working
            // directory, so the result does not depend on how the host was started.
            var path = Path.Combine(Path.GetDirectoryName(typeof(ExternalAppIdentity).Assembly.Location), FileName);
            if (!File.Exists(path))
            {
                return null;
            }

            // IDs match ignoring case, but the returned Id keeps the spelling stored in the file.
            // If an ID appears more than once, the first entry in document order is used.
            return XDocument.Load(path).Root.Elements("AppIdentity")
                .Where(e => string.Equals((string)e.Attribute("id"), id, StringComparison.OrdinalIgnoreCase))
                .Select(e => new ExternalAppIdentity { Id = (string)e.Attribute("id") })
                .FirstOrDefault();
        }

        /// <summary>
        /// 指定プロセスの実行プログラムの Authenticode 署名が検証できるかどうかを返します。
        /// </summary>
        /// <remarks>
        /// 検証できた署名だけを受け入れます。プロセスが無い場合や WinTrust を呼び出せない環境（Mono）では確認できないものとして扱います。
        /// </remarks>
        public bool VerifyAuthenticode(int processId)
        {
            try
            {
                return WinTrustNative.VerifyAuthenticode(Process.GetProcessById(processId).MainModule.FileName) == AuthenticodeStatus.Success;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
