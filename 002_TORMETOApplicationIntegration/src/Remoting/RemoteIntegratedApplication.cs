/*
 * Holds one external caller's integration session on the host and passes log-on, data-area
 * selection, log-off, licence and service checks to TormetoServer.Current. m_CallerId is the
 * session handle: LogOnSystem or AttachAddin sets it, SelectDataArea replaces it, and LogOffSystem
 * clears it. LoggedOn simply tests whether it is non-null. m_DataArea must be set before
 * GetDataAreaAccessor or CreateSession can run; these pass the caller ID, data area and edition on
 * to accessor and custom-session objects. Results are returned as IntegratedResult values from
 * Success and Failure, except that those two methods throw when no data area is selected.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

using TORMETO.BaseFramework;
using TORMETO.Server;

namespace TORMETO.ApplicationIntegration.Remoting
{
    /// <summary>
    /// 連携ホスト側のアプリケーション連携セッションです。
    /// </summary>
    /// <remarks>
    /// ログオン、データ領域の選択、ログオフを TORMETO サーバーに要求し、選択したデータ領域に対する
    /// データアクセサ (TORMETO.&lt;AppId&gt;.Integration.config の ApplicationScope/@accessorType) を作成します。
    /// API エディション (AppAlias "PublicAPI") では API ライセンスキーを、SaaS ではサービス認証をサーバーで評価します。
    /// </remarks>
    public class RemoteIntegratedApplication : ManualSponsoredObject, IRemoteIntegratedApplication,
        IRemoteIntegratedApplicationService, IRemoteIntegratedApplicationSettings, IRemoteSystemAreaAccessor,
        IRemoteDataAreaCustomizable
    {
        private const string ApiEditionAlias = "PublicAPI";
        private const string SaaSEditionAlias = "SaaS";

        private readonly string m_AppId;
        private readonly string m_AppAlias;
        private readonly int m_CallerProcessId;

        private string m_CallerId;
        private string m_UserId;
        private string m_DataArea;
        private bool m_CacheEnabled;
        private bool m_ServiceCertified;
        /// <summary>
        /// Set when the session is borrowed through AttachAddin. LogOffSystem then clears local
        /// state but does not log the session off on the server.
        /// </summary>
        private bool m_AddinAttached;

        public RemoteIntegratedApplication(string appId, int callerProcessId)
        {
            this.m_AppId = appId;
            this.m_CallerProcessId = callerProcessId;

            // The edition alias is read once here, and for the object's whole lifetime it decides
            // whether the API licence and SaaS service checks apply.
            using (var reader = ApplicationConfigReader.FromClient())
            {
                this.m_AppAlias = reader.AppAlias;
            }
        }

        private static TormetoServer Server
        {
            get { return TormetoServer.Current; }
        }

        private bool LoggedOn
        {
            get { return this.m_CallerId != null; }
        }

        private static IntegratedResult Failure(string message, string errorCode = null)
        {
            return new IntegratedResult { Status = IntegratedStatus.Failure, ErrorCode = errorCode, ErrorMessage = message };
        }

        private static IntegratedResult Success(string businessValue)
        {
            return new IntegratedResult { Status = IntegratedStatus.Success, BusinessValue = businessValue };
        }

        private static IntegratedResult FromServerResult(ServerResult result)
        {
            // Server failures keep their message and error code. Successes carry no business
            // value.
            return result.Succeeded ? Success(null) : Failure(result.ErrorMessage, result.ErrorCode);
        }

        #region IRemoteIntegratedApplication

        public IntegratedResult LogOnSystem(string userId, string password, bool integreatedSecurity, Dictionary<string, string> additionalData)
        {
            // Missing options are treated as an empty dictionary, so each TryGetValue below yields
            // null.
            additionalData = additionalData ?? new Dictionary<string, string>();

            // 再ログオンは前のセッションを終了してから行う
            if (this.LoggedOn)
            {
                // A second log-on ends the current session first, so if it then fails, the object
                // is left logged off rather than still on the old session.
                LogOffSystem();
            }

            if (integreatedSecurity)
            {
                return Failure("Windows アカウントによるログオンはサポートしていません。");
            }

            // SaaS はサービス認証が済んでいなければログオンできない
            if (IsServiceRequired() && !this.m_ServiceCertified)
            {
                // Reached only in the SaaS edition, when the last CertifyService call on this
                // object did not succeed.
                return Failure("サービスの認証が済んでいません。");
            }

            // API エディションは API ライセンスキーの認証が必要
            var certified = CertifyApiLicense(additionalData);
            if (certified != null)
            {
                // A non-null result is the server's licence failure and is returned unchanged.
                // Null means the check passed or does not apply.
                return certified;
            }

            string programId, programName, cacheEnabled;
            additionalData.TryGetValue("ProgramId", out programId);
            additionalData.TryGetValue("ProgramName", out programName);
            additionalData.TryGetValue("CacheEnabled", out cacheEnabled);

            // ProgramId and ProgramName are optional and are passed as null when absent.
            var logOn = Server.LogOn(userId, password, programId, programName);
            if (!logOn.Succeeded)
            {
                return FromServerResult(logOn);
            }

            // The value the server returns becomes the caller ID. Any previously selected data
            // area is dropped until SelectDataArea is called.
            this.m_CallerId = logOn.Value;
            this.m_UserId = userId;
            this.m_DataArea = null;
            // A missing or unreadable CacheEnabled value, such as "yes", leaves caching off,
            // because TryParse writes false when it fails.
            bool.TryParse(cacheEnabled, out this.m_CacheEnabled);

            // A successful log-on returns the XML list of data areas the new session can see.
            return Success(SerializeDataAreas());
        }

        public IntegratedResult FindDataArea()
        {
            if (!this.LoggedOn)
            {
                return Failure("ログオンしていません。");
            }
            return Success(SerializeDataAreas());
        }

        public IntegratedResult SelectDataArea(string dataArea)
        {
            if (!this.LoggedOn)
            {
                return Failure("ログオンしていません。");
            }

            var selected = Server.SelectDataArea(this.m_CallerId, dataArea);
            if (!selected.Succeeded)
            {
                return FromServerResult(selected);
            }

            // Selecting a data area issues a new caller ID that replaces the log-on one, and later
            // server calls and accessors use it.
            this.m_CallerId = selected.Value;
            this.m_DataArea = dataArea;
            return Success(null);
        }

        public IntegratedResult LogOffSystem()
        {
            // アドインが借りている呼び出し元のセッションは呼び出し元がログオフする
            if (this.LoggedOn && !this.m_AddinAttached)
            {
                Server.LogOff(this.m_CallerId);
            }

            // Local state is cleared whether or not a session was open, so repeated calls do no
            // harm.
            this.m_CallerId = null;
            this.m_UserId = null;
            this.m_DataArea = null;
            this.m_AddinAttached = false;
            return Success(null);
        }

        /// <summary>
        /// 選択中のデータ領域に対するデータアクセサを作成します。
        /// </summary>
        /// <exception cref="TormetoSessionNotAvailableException">データ領域を選択していない場合。</exception>
        public IRemoteDataAreaAccessor GetDataAreaAccessor()
        {
            if (this.m_DataArea == null)
            {
                throw new TormetoSessionNotAvailableException("データ領域を選択できません。");
            }

            // The type name comes from the per-application config file. Type.GetType throws if the
            // name cannot be resolved, and non-public constructors are allowed.
            var accessorType = Type.GetType(ReadAccessorTypeName(), true);
            var accessor = (RemoteDataAreaAccessorBase)Activator.CreateInstance(accessorType, true);

            accessor.CallerId = this.m_CallerId;
            accessor.LogOnDataArea = this.m_DataArea;
            // The accessor starts switched to the same data area it logged on to.
            accessor.SwitchDataArea = this.m_DataArea;
            accessor.CallerProcessId = this.m_CallerProcessId;
            accessor.Account = new IntegrationAccount { UserId = this.m_UserId };
            accessor.Edition = this.m_AppAlias;

            return accessor;
        }

        /// <summary>
        /// TORMETO.&lt;AppId&gt;.Integration.config の configuration/ApplicationScope/@accessorType を返します。
        /// </summary>
        private string ReadAccessorTypeName()
        {
            // The file is looked up in the app domain's base directory; for app ID Foo it is
            // TORMETO.Foo.Integration.config. The first non-empty accessorType among the
            // ApplicationScope elements is used.
            var path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, string.Format("TORMETO.{0}.Integration.config", this.m_AppId));

            if (File.Exists(path))
            {
                var typeName = XDocument.Load(path).Elements("configuration").Elements("ApplicationScope")
                    .Select(scope => (string)scope.Attribute("accessorType"))
                    .FirstOrDefault(name => !string.IsNullOrEmpty(name));

                if (typeName != null)
                {
                    return typeName;
                }
            }

            // A missing file and a file without a usable accessorType both end here.
            throw new TormetoIntegratedException(string.Format("連携設定ファイル '{0}' にデータアクセサ (accessorType) が指定されていません。", path));
        }

        /// <summary>
        /// API エディションでは API ライセンスキーをサーバーで認証します。認証できなければ失敗の結果を、それ以外は null を返します。
        /// </summary>
        private IntegratedResult CertifyApiLicense(Dictionary<string, string> additionalData)
        {
            // Editions are compared ignoring case, so "publicapi" also triggers the licence check.
            if (!string.Equals(this.m_AppAlias, ApiEditionAlias, StringComparison.OrdinalIgnoreCase))
            {
                return null;
            }

            string apiLicenseKey;
            additionalData.TryGetValue("ApiLicenseKey", out apiLicenseKey);

            // A missing ApiLicenseKey is passed as null and left for the server to judge.
            var certified = Server.CertifyApiLicense(this.m_AppId, apiLicenseKey);
            return certified.Succeeded ? null : FromServerResult(certified);
        }

        private string SerializeDataAreas()
        {
            // Each area is copied into a BECommonDataArea that holds only Name and CompanyName
            // before it is serialized.
            var dataAreas = Server.FindDataAreas(this.m_CallerId)
                .Select(area => new BECommonDataArea { Name = area.Name, CompanyName = area.CompanyName })
                .ToList();

            return IntegrationHelper.SerializeToXml(dataAreas);
        }

        protected override void Dispose(bool disposing)
        {
            // The IsDisposed check stops a second Dispose from logging off again.
            if (disposing && !this.IsDisposed)
            {
                LogOffSystem();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region IRemoteDataAreaCustomizable

        /// <summary>
        /// アドインを呼び出し元のセッション (暗号化された呼び出し元識別ID) に接続します。
        /// </summary>
        public IntegratedResult AttachAddin(string callerId, Dictionary<string, string> additionalData)
        {
            additionalData = additionalData ?? new Dictionary<string, string>();

            // In the API edition the licence is checked before the caller ID is decoded.
            var certified = CertifyApiLicense(additionalData);
            if (certified != null)
            {
                return certified;
            }

            string actualCallerId;
            try
            {
                // Any decoding failure is reported as an invalid caller ID instead of being passed
                // up.
                actualCallerId = Tool.DecodeByTripleDES(callerId);
            }
            catch (Exception)
            {
                return Failure("呼び出し元識別IDが正しくありません。");
            }

            var attached = Server.Attach(actualCallerId);
            if (!attached.Succeeded)
            {
                return FromServerResult(attached);
            }

            // The existing session is ended only after the server accepts the attach, so a failed
            // attach keeps it. If that session was itself attached, LogOffSystem leaves it open on
            // the server.
            if (this.LoggedOn)
            {
                LogOffSystem();
            }

            string cacheEnabled;
            additionalData.TryGetValue("CacheEnabled", out cacheEnabled);
            bool.TryParse(cacheEnabled, out this.m_CacheEnabled);

            this.m_CallerId = actualCallerId;
            // The user ID is taken from the decoded caller ID itself, not from the server result.
            this.m_UserId = CallerIdSettings.Parse(actualCallerId)["UserId"];
            // An empty value from the server means no data area is selected, so
            // GetDataAreaAccessor and CreateSession stay unavailable.
            this.m_DataArea = string.IsNullOrEmpty(attached.Value) ? null : attached.Value;
            this.m_AddinAttached = true;
            return Success(null);
        }

        /// <summary>
        /// 選択中のデータ領域のデータベースに対する、カーネルのセッションとは別のセッションを作成します。
        /// </summary>
        /// <exception cref="TormetoSessionNotAvailableException">データ領域を選択していない場合。</exception>
        public IRemoteCustomSession CreateSession()
        {
            if (this.m_DataArea == null)
            {
                throw new TormetoSessionNotAvailableException("データ領域を選択できません。");
            }
            // The custom session keeps the current caller ID, so selecting another data area later
            // does not move sessions already created.
            return new RemoteCustomSession(this.m_CallerId);
        }

        #endregion

        #region IRemoteIntegratedApplicationService

        public bool IsServiceRequired()
        {
            return string.Equals(this.m_AppAlias, SaaSEditionAlias, StringComparison.OrdinalIgnoreCase);
        }

        public IntegratedResult CertifyService(string certString)
        {
            var certified = Server.CertifyService(certString);
            // Each call overwrites the flag, so a failed recertification blocks later log-ons even
            // after an earlier success.
            this.m_ServiceCertified = certified.Succeeded;
            return FromServerResult(certified);
        }

        #endregion

        #region IRemoteIntegratedApplicationSettings

        /// <summary>"Edition"、"CacheEnabled"、バージョン名 (<see cref="VersionNames"/>) などの設定値を返します。</summary>
        public IntegratedResult GetValue(string name)
        {
            // Edition and CacheEnabled are answered from this object. Other names go to the
            // server, and a null from the server becomes a failure.
            if (name == "Edition")
            {
                return Success(this.m_AppAlias);
            }
            if (name == "CacheEnabled")
            {
                // bool.ToString gives "True" or "False", which SetValue accepts back because
                // bool.TryParse ignores case.
                return Success(this.m_CacheEnabled.ToString());
            }

            var value = Server.GetValue(name);
            return value != null ? Success(value) : Failure(string.Format("設定値 '{0}' はありません。", name));
        }

        /// <summary>変更できるのは "CacheEnabled" だけです。</summary>
        public IntegratedResult SetValue(string name, string value)
        {
            bool enabled;
            // Any other name, or a value bool.TryParse rejects such as "1", is refused and the
            // setting stays unchanged.
            if (name == "CacheEnabled" && bool.TryParse(value, out enabled))
            {
                this.m_CacheEnabled = enabled;
                return Success(null);
            }
            return Failure(string.Format("設定値 '{0}' を '{1}' に変更することはできません。", name, value));
        }

        #endregion

        #region IRemoteSystemAreaAccessor

        public IntegratedResult GetSystemValue(string name)
        {
            // Unlike GetValue, Edition and CacheEnabled are not answered locally here.
            var value = Server.GetValue(name);
            return value != null ? Success(value) : Failure(string.Format("システムの値 '{0}' はありません。", name));
        }

        public IntegratedResult GetLogOnUser()
        {
            return this.LoggedOn ? Success(this.m_UserId) : Failure("ログオンしていません。");
        }

        public IIntegratedResult GetLogOnDataArea()
        {
            return this.m_DataArea != null ? Success(this.m_DataArea) : Failure("データ領域を選択できません。");
        }

        #endregion
    }
}
