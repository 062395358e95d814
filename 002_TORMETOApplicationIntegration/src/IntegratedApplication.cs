/*
 * Wraps a remote application object reached through .NET Remoting, and adds a local client layer
 * for logon, data-area selection, record and verb calls, add-in attach, custom sessions, service
 * certification, settings and system-area queries. Remote calls run inside RemotingScope, so a
 * RemotingException surfaces as TormetoSessionNotAvailableException. Data-area calls fetch an
 * accessor from the remote app on first use and cache it in m_RemoteAccessor. LogOnSystem,
 * SelectDataArea, SwitchDataAreaInCompany, LogOffSystem and Close discard that accessor, so the
 * next call fetches a fresh one. The cache setting is fixed when LogOnSystem or AttachAddin runs.
 * Optional remote features are found by a type test on the remote object, and a missing feature
 * raises NotSupportedException or TormetoIntegratedException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Remoting;

using TORMETO.BaseFramework;
using TORMETO.ApplicationIntegration.Remoting;
using TORMETO.ApplicationIntegration.Injection;

namespace TORMETO.ApplicationIntegration {
    /// <summary>
    /// アプリケーション連携先を表します。
    /// </summary>
    public class IntegratedApplication : ManualSponsoredObject, IIntegratedApplication, IInternalIntegrationAccessor {

        /// <summary>
        /// Remote application proxy; null means the instance is closed, and ValidateSelfNotDisposed
        /// then throws ObjectDisposedException. Close sets it to null.
        /// </summary>
        private IRemoteIntegratedApplication m_RemoteApp;
        /// <summary>
        /// Registry entry whose AppId keys the client injection and custom sessions, and whose
        /// Edition and AppAlias serve as fallbacks for the Edition property.
        /// </summary>
        private IntegrationFactory.RegApp m_RegInfo;
        /// <summary>
        /// Cached data-area accessor, filled by QueryDataAreaAccessor and disposed and nulled by
        /// ClearDataAreaAccessor.
        /// </summary>
        private IRemoteDataAreaAccessor m_RemoteAccessor;
        /// <summary>
        /// Cache setting requested by the caller; it only takes effect once it is copied into
        /// m_FinalCacheEnabled.
        /// </summary>
        private bool m_CacheEnabled;
        /// <summary>
        /// Null until LogOnSystem or AttachAddin copies m_CacheEnabled into it; after that, the
        /// value stays fixed for the life of the instance.
        /// </summary>
        private bool? m_FinalCacheEnabled;

        /// <summary>
        /// 指定された連携対象のアプリケーションのリモートオブジェクトと、レジストリに登録されているその情報を使用して、
        /// アプリケーション連携先のインスタンスを初期化します。
        /// </summary>
        /// <param name="app">連携対象のアプリケーションのリモートオブジェクト</param>
        /// <param name="regInfo">レジストリに登録された連携対象のアプリケーションの情報</param>
        protected internal IntegratedApplication(IRemoteIntegratedApplication app, IntegrationFactory.RegApp regInfo) {
            this.m_RemoteApp = app;
            this.m_RegInfo = regInfo;
            // The injection is keyed by the application's AppId and wraps every accessor that the
            // data-area methods call.
            this.m_ClientInjection = new ClientAccessInjection(m_RegInfo.AppId);
        }

        /// <summary>
        /// 連携対象アプリケーションからデータ領域にアクセスするときに使用するユーザーIDです。(default="")
        /// </summary>
        public string UserId { get; set; }

        /// <summary>
        /// 連携対象アプリケーションからデータ領域にアクセスするときに使用するパスワードです。(default="")
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// 連携対象アプリケーションからデータ領域にアクセスするときに統合認証を使用するかどうかです。(default=false)
        /// </summary>
        public bool IntegratedSecurity { get; set; }

        /// <summary>
        /// 連携対象アプリケーションにおいて自タスクを一意に特定するための呼び出し元識別IDです。(default="")
        /// </summary>
        public string ProgramId { get; set; }

        /// <summary>
        /// 連携対象アプリケーションにおいて自タスクを一時的に識別するための呼び出し元識別IDです。(default="")
        /// </summary>
        public string ProgramName { get; set; }

        /// <summary>
        /// 連携対象アプリケーションの API-ライセンスキーです。(default="")
        /// </summary>
        public string ApiLicenseKey { get; set; }

        /// <summary>
        /// 連携対象アプリケーションの ワンタイムパスワードです。(default="")
        /// </summary>
        public string OnetimePassword { get; set; }

        /// <summary>
        /// LogOnSystem 成功時にキャッシュ機能を有効にするかどうかを取得または設定します。(default=false)
        /// </summary>
        public bool CacheEnabled {
            // Before logon this returns the requested value; after logon it returns the frozen
            // value.
            get {
                return (m_FinalCacheEnabled.HasValue) ? m_FinalCacheEnabled.Value : m_CacheEnabled;
            }
            set {
                // Once the value is frozen, any assignment throws, even one that passes the
                // current value.
                if (m_FinalCacheEnabled.HasValue) {
                    throw new InvalidOperationException("システムへログオンしてからこの値を設定することはできません。");
                }
                m_CacheEnabled = value;
            }
        }

        /// <summary>
        /// Filled from the XML in the logon result's BusinessValue, and reset to an empty list by a
        /// successful AttachAddin.
        /// </summary>
        private List<TORMETO.BaseFramework.BECommonDataArea> AvailableDataAreas { get; set; }

        /// <summary>
        /// サービスに対して認証済みであるか否かを返します。(default=false)
        /// </summary>
        private bool ServiceCertified { get; set; }

        /// <summary>
        /// ログオン済みであるか否かを返します。(default=false)
        /// </summary>
        private bool LoggedOn { get; set; }

        /// <summary>
        /// アドインとして接続済みであるか否かを返します。(default=false)
        /// </summary>
        private bool AddinAttached { get; set; }

        /// <summary>
        /// #48931 ワンタイムパスワード対応版の組込み機能からの
        ///        利用であれば ワンタイムパスワードの認証をスキップできることを
        ///        伝えるときに true を設定します。
        /// </summary>
        private bool BypassOTP { get; set; }

        /// <summary>
        /// 連携対象アプリケーションからデータ領域にアクセスするときに使用する情報をクレデンシャル情報で登録します。
        /// </summary>
        /// <param name="account">連携対象アプリケーションからデータ領域にアクセスするときに使用する情報を設定したクレデンシャル情報</param>
        public void SetIntegratedAccount(TORMETO.BaseFramework.IntegrationAccount account) {
            // A null account leaves any credentials set earlier unchanged.
            if (null == account) {
                return;
            }

            this.UserId = account.UserId;
            this.IntegratedSecurity = account.IntegratedSecurity;
            // A hashed password is sent with a space and the marker HASHED appended; for example,
            // hash "abc" becomes "abc HASHED". Otherwise the plain password is used.
            if (!string.IsNullOrEmpty(account.HashedPassword)) {
                this.Password = account.HashedPassword + " HASHED";
            } else {
                this.Password = account.Password;
            }

            // #48931 ワンタイムパスワード非対応版と連携しているときは 0。
            //        ワンタイムパスワード対応版からの組込み機能であれば
            //        ExtraCertified には何かしらの値が設定されている。
            //
            this.BypassOTP = (0 != (uint)account.ExtraCertified);

            // 平文パスワードは不要なので、パスワード情報を消去する。
            account.ClearPassword();
        }

        /// <summary>
        /// 連携対象アプリケーションのデータ領域にアクセスするときに使用するセッションを生成します。
        /// </summary>
        /// <returns>連携対象アプリケーションのデータ領域にアクセスするときに使用するセッション</returns>
        public IIntegratedResult LogOnSystem() {
            // Throws ObjectDisposedException once Close has run.
            this.ValidateSelfNotDisposed();

            // SaaS なら サービス認証
            if (0 == String.Compare(Edition, "SaaS", StringComparison.OrdinalIgnoreCase)) {
                var certifyResult = this.CertifyService();
                if (certifyResult.Status == IntegratedStatus.Failure) {
                    return certifyResult;
                }
            }

            // CacheEnabled 設定値をセッション中に固定する。
            this.m_FinalCacheEnabled = this.m_CacheEnabled;

            // Null properties become empty strings, so the remote call never receives null for
            // these values.
            var userId = this.UserId ?? string.Empty;
            var password = this.Password ?? string.Empty;

            var programId = this.ProgramId ?? string.Empty;
            var adhocProgramName = this.ProgramName ?? string.Empty;
            var otpCode = this.OnetimePassword ?? string.Empty;

            // CacheEnabled is sent as the text of the nullable bool, "True" or "False";
            // AccessorRenewable is always "True".
            var additionalData = new System.Collections.Generic.Dictionary<string, string>() {
                { "ProgramId", programId },
                { "ProgramName", adhocProgramName },
                { "CacheEnabled", this.m_FinalCacheEnabled.ToString() },
                { "AccessorRenewable", bool.TrueString },
                { "OnetimePassword", otpCode },
            };
            // #69746 ApiLicenseKey がない場合は渡さない。
            if (!string.IsNullOrEmpty(this.ApiLicenseKey)) {
                additionalData["ApiLicenseKey"] = this.ApiLicenseKey;
            }
            // #48931 ワンタイムパスワード対応版の組込み機能であれば
            //        ワンタイムパスワードの認証をスキップする。
            if (BypassOTP) {
                additionalData["BypassOTP"] = bool.TrueString;
            }

            IntegratedResult result = null;
            // The accessor is cleared inside the same scope whether logon succeeds or fails. If
            // the remote call throws, the accessor is left as it was.
            RemotingScope(() => {
                result = m_RemoteApp.LogOnSystem(userId, password, IntegratedSecurity, additionalData);
                // FindDataAreaやSelectDataAreaや別のデータ領域にLogOnしているかもしれないので、
                // Accessorを破棄する
                ClearDataAreaAccessor();
            });
            // On success, the password is blanked so it is not kept after logon, and the available
            // data areas are deserialized from BusinessValue. On failure, LoggedOn keeps its
            // previous value.
            if (result.Status == IntegratedStatus.Success) {
                LoggedOn = true;
                this.Password = string.Empty;
                this.AvailableDataAreas = IntegrationHelper
                                            .DeserializeFromXml<List<BECommonDataArea>>(result.BusinessValue);
            }
            return ToAppIntegratedResult(result);
        }

        /// <summary>
        /// 連携対象アプリケーションがログオン可能なデータ領域を検索した結果得られる、データ領域の一覧のインスタンスを取得します。
        /// </summary>
        public IIntegratedResult FindDataArea() {
            // Queries the remote app directly, without the cached data-area accessor, and leaves
            // that accessor untouched.
            this.ValidateSelfNotDisposed();

            IntegratedResult result = null;
            RemotingScope(() => {
                result = m_RemoteApp.FindDataArea();
            });
            return ToAppIntegratedResult(result);
        }

        /// <summary>
        /// 指定された名前のログオン先データ領域に切り替える
        /// </summary>
        public IIntegratedResult SelectDataArea(string dataArea) {
            this.ValidateSelfNotDisposed();

            IntegratedResult result = null;
            RemotingScope(() => {
                // Clearing comes after the remote switch, so the next data-area call fetches an
                // accessor bound to the newly selected area.
                result = m_RemoteApp.SelectDataArea(dataArea);
                // 新しいデータ領域にLogOnしているかもしれないので、
                // Accessorを破棄する
                ClearDataAreaAccessor();
            });
            return ToAppIntegratedResult(result);
        }

        /// <summary>
        /// LogOnSystemメソッドで作成したセッションを終了します。
        /// </summary>
        public IIntegratedResult LogOffSystem() {
            this.ValidateSelfNotDisposed();

            IntegratedResult result = null;
            RemotingScope(() => {
                // The accessor is disposed before the remote logoff is requested.
                ClearDataAreaAccessor();
                result = m_RemoteApp.LogOffSystem();
            });

            // Set to false even if the remote result is a failure. It is skipped only when
            // RemotingScope throws.
            this.LoggedOn = false;
            return ToAppIntegratedResult(result);
        }

        /// <summary>
        /// 連携対象アプリケーションのデータ領域にレコードまたはメッセージを登録します。
        /// </summary>
        /// <param name="uri">レコードまたはメッセージが属するエンティティの URI アドレス</param>
        /// <param name="entity">登録するレコードまたはメッセージの一覧を表す XML 文字列</param>
        /// <returns>登録に成功したレコードまたはメッセージの一覧</returns>
        public virtual IIntegratedResult Create(string uri, string entity) {
            // Checks that the instance is open and makes sure an accessor is cached before the
            // remote call.
            this.QueryDataAreaAccessor();
            IntegratedResult result = null;
            RemotingScope(() => {
                // The operation name, uri and cached accessor go to the client injection, and the
                // accessor it returns is the one actually called.
                var remote = this.m_ClientInjection.Inject<IRemoteDataAreaAccessor>("Create", uri, this.m_RemoteAccessor);
                result = remote.Create(uri, entity);
            });
            return ToAppIntegratedResult(result);
        }

        /// <summary>
        /// 連携対象アプリケーションのデータ領域のレコードまたはメッセージを更新します。
        /// </summary>
        /// <param name="uri">レコードまたはメッセージが属するエンティティの URI アドレス</param>
        /// <param name="entity">更新するレコードまたはメッセージの一覧を表す XML 文字列</param>
        /// <returns>更新に成功したレコードまたはメッセージの一覧</returns>
        public virtual IIntegratedResult Modify(string uri, string entity) {
            this.QueryDataAreaAccessor();
            IntegratedResult result = null;
            RemotingScope(() => {
                // Same sequence as Create, under the operation name "Modify".
                var remote = this.m_ClientInjection.Inject<IRemoteDataAreaAccessor>("Modify", uri, this.m_RemoteAccessor);
                result = remote.Modify(uri, entity);
            });
            return ToAppIntegratedResult(result);
        }

        /// <summary>
        /// 連携対象アプリケーションのデータ領域からレコードまたはメッセージを削除します。
        /// </summary>
        /// <param name="uri">レコードまたはメッセージが属するエンティティの URI アドレス</param>
        /// <param name="entity">削除するレコードまたはメッセージの一覧を表す XML 文字列</param>
        /// <returns>削除に成功したレコードまたはメッセージの一覧</returns>
        public virtual IIntegratedResult Erase(string uri, string entity) {
            this.QueryDataAreaAccessor();
            IntegratedResult result = null;
            RemotingScope(() => {
                // Same sequence as Create, under the operation name "Erase".
                var remote = this.m_ClientInjection.Inject<IRemoteDataAreaAccessor>("Erase", uri, this.m_RemoteAccessor);
                result = remote.Erase(uri, entity);
            });
            return ToAppIntegratedResult(result);
        }

        /// <summary>
        /// 連携対象アプリケーションのデータ領域から、指定された URI アドレスに位置するレコードまたはメッセージを照会します。
        /// </summary>
        /// <param name="uri">照会するレコードまたはメッセージの URI アドレス</param>
        /// <returns>照会されたレコードまたはメッセージの一覧</returns>
        public virtual IIntegratedResult Find(string uri) {
            this.QueryDataAreaAccessor();
            IntegratedResult result = null;
            RemotingScope(() => {
                // Same sequence as Create, under the operation name "Find"; only the uri is sent.
                var remote = this.m_ClientInjection.Inject<IRemoteDataAreaAccessor>("Find", uri, this.m_RemoteAccessor);
                result = remote.Find(uri);
            });
            return ToAppIntegratedResult(result);
        }

        /// <summary>
        /// 連携対象アプリケーションのデータ領域に対して verb 文字列で表されるビヘイビアを実行します。
        /// </summary>
        /// <param name="verb">実行するビヘイビアを表す verb 文字列</param>
        /// <param name="uri">データ領域における verb 文字列の実行対象となるレコードまたはメッセージが属するエンティティの URI アドレス。</param>
        /// <param name="condition">verb 文字列の引数として適用する条件</param>
        /// <returns>ビヘイビアの実行結果</returns>
        public virtual IIntegratedResult Invoke(string verb, string uri, string condition) {
            // Delegates to InvokeVerb, so a subclass that overrides InvokeVerb also changes
            // Invoke.
            return InvokeVerb(verb, uri, condition);
        }

        /// <summary>
        /// 連携対象アプリケーションのデータ領域に対して verb 文字列で表されるビヘイビアを実行します。
        /// </summary>
        /// <param name="verb">実行するビヘイビアを表す verb 文字列</param>
        /// <param name="uri">データ領域における verb 文字列の実行対象となるレコードまたはメッセージが属するエンティティの URI アドレス。</param>
        /// <param name="condition">verb 文字列の引数として適用する条件</param>
        /// <returns>ビヘイビアの実行結果</returns>
        public virtual IIntegratedResult InvokeVerb(string verb, string uri, string condition) {
            this.QueryDataAreaAccessor();
            IntegratedResult result = null;
            RemotingScope(() => {
                // The injection receives the operation name "Invoke", not "InvokeVerb".
                var remote = this.m_ClientInjection.Inject<IRemoteDataAreaAccessor>("Invoke", uri, this.m_RemoteAccessor);
                result = remote.Invoke(verb, uri, condition);
            });
            return ToAppIntegratedResult(result);
        }

        /// <summary>
        /// Close runs first so that logoff and remote disposal happen while m_RemoteApp is still
        /// set, and only then the base sponsorship disposal.
        /// </summary>
        public override void Dispose() {
            this.Close();
            base.Dispose();
        }

        /// <summary>
        /// Disposeメソッドと同じ処理を行ないます
        /// </summary>
        public void Close() {
            // A second call does nothing, because the first one set m_RemoteApp to null.
            if (null != this.m_RemoteApp) {
                if (LoggedOn) {
                    // LogOffSystem also clears the accessor and resets LoggedOn.
                    LogOffSystem();
                }
                RemotingScope(() => {
                    // After this, every method that checks ValidateSelfNotDisposed throws
                    // ObjectDisposedException.
                    this.m_RemoteApp.Dispose();
                    this.m_RemoteApp = null;
                    ClearDataAreaAccessor();
                });
            }
        }

        private void ValidateSelfNotDisposed() {
            if (this.m_RemoteApp == null) {
                throw new ObjectDisposedException("IntegratedApplication");
            }
        }

        /// <summary>
        /// データ領域にアクセスするときに使用するアクセサをリモートオブジェクトから取得する。
        /// 既に取得済みであればリモートオブジェクトを呼び出さない。
        /// </summary>
        private void QueryDataAreaAccessor() {
            // The remote app is asked for an accessor only when none is cached; the fetch runs
            // inside RemotingScope.
            this.ValidateSelfNotDisposed();
            RemotingScope(() => {
                if (this.m_RemoteAccessor == null) {
                    this.m_RemoteAccessor = this.m_RemoteApp.GetDataAreaAccessor();
                }
            });
        }

        private void ClearDataAreaAccessor() {
            // The second accessor is obtained by casting m_RemoteAccessor, so it is dropped
            // together with it.
            if(null != m_RemoteAccessor2) {
                m_RemoteAccessor2 = null;
            }

            if (null != this.m_RemoteAccessor) {
                // A RemotingException from disposal is swallowed because the remote side may
                // already be gone. Other exceptions propagate, but the finally block still nulls
                // the field.
                try {
                    this.m_RemoteAccessor.Dispose();
                }
                catch (RemotingException) {
                }
                finally {
                    this.m_RemoteAccessor = null;
                }
            }
        }

        /// <summary>
        /// 共通のIIntegratedResultオブジェクトを、アプリケーション専用のIIntegratedResultオブジェクトに変換するメソッド。
        /// アプリケーションで返された結果値を、アプリケーションで保存処理などに利用したい場合はオーバライドして利用してください。
        /// </summary>
        protected virtual IIntegratedResult ToAppIntegratedResult(IntegratedResult commonResult) {
            // The base implementation returns the common result unchanged.
            return commonResult;
        }

        /// <summary>
        /// Only RemotingException is translated into TormetoSessionNotAvailableException; any
        /// other exception from the action passes through unchanged.
        /// </summary>
        internal static void RemotingScope(Action action) {
            try {
                action();
            } catch (RemotingException) {
                var m = "連携対象のアプリケーションが応答しません。";
                // The new exception carries only the message text; the RemotingException is not
                // attached to it.
                throw new TORMETO.BaseFramework.TormetoSessionNotAvailableException(m);
            }
        }

        public IIntegratedResult AttachAddin(string callerId) {

            IntegratedResult result = null;

            // Throws if closed, then rejects a null or empty caller ID before any remote call.
            this.ValidateSelfNotDisposed();
            if (string.IsNullOrEmpty(callerId)) {
                throw new ArgumentException("暗号化された呼び出し元識別IDに"
                                          + " null または 空の文字列 を"
                                          + "指定することはできません。");
            }

            // The cache setting is frozen here, even when the remote app later proves not to
            // support add-ins.
            this.m_FinalCacheEnabled = this.m_CacheEnabled;
            if (this.m_RemoteApp is IRemoteDataAreaCustomizable) {
                var apiCustomizable = (IRemoteDataAreaCustomizable)this.m_RemoteApp;

                // Only the text before the first space is sent; for example, "ABC DEF" becomes
                // "ABC". The trimmed value is also what is decoded on success.
                if (callerId.Contains(' ')) {
                    callerId = callerId.Split(' ')[0];
                }
                var additionalData = new Dictionary<string, string>() {
                    { "CacheEnabled", this.m_FinalCacheEnabled.ToString() },
                    { "AccessorRenewable", bool.TrueString }
                };
                // #69746 ApiLicenseKey がない場合は渡さない。
                if (!string.IsNullOrEmpty(this.ApiLicenseKey)) {
                    additionalData["ApiLicenseKey"] = this.ApiLicenseKey;
                }

                RemotingScope(() => {
                    result = apiCustomizable.AttachAddin(callerId, additionalData);
                });
            }
            // A null result means the remote app does not implement IRemoteDataAreaCustomizable.
            if (null == result) {
                throw new NotSupportedException("現在のバージョンではカスタマイズ用アドインをサポートしていません。");
            }
            if (result.Status == IntegratedStatus.Success) {
                // The caller ID is decoded with Triple DES and parsed into settings, whose
                // ProgramId and AdhocProgramName entries replace the local program identifiers.
                var actualCallerSettings = CallerIdSettings
                                            .Parse(Tool
                                            .DecodeByTripleDES(callerId));

                this.AddinAttached = true;
                this.Password = string.Empty;
                this.ProgramId = actualCallerSettings["ProgramId"];
                this.ProgramName = actualCallerSettings["AdhocProgramName"];

                // An attached add-in receives no data-area list, so an empty list is stored.
                this.AvailableDataAreas = new List<BECommonDataArea>();
            }

            return ToAppIntegratedResult(result);
        }

        public ICustomCommand CreateIsolatedCommand(string sqlTemplate) {
            ValidateSelfNotDisposed();
            // Builds a session without a transaction and returns a single command created from the
            // SQL template.
            return CreateSessionCore(false).CreateCommand(sqlTemplate);
        }

        public ICustomSession CreateTransactionalSession() {
            ValidateSelfNotDisposed();
            return CreateSessionCore(true);
        }

        /// <summary>
        /// Wraps the remote session together with the transaction flag and the AppId. It throws
        /// NotSupportedException when the remote app is not customizable or returns no session.
        /// </summary>
        private CustomSession CreateSessionCore(bool transactionRequired) {
            CustomSession session = null;
            if (this.m_RemoteApp is IRemoteDataAreaCustomizable) {
                var apiCustomizable = (IRemoteDataAreaCustomizable)this.m_RemoteApp;

                IRemoteCustomSession remoteSession = null;
                RemotingScope(() => {
                    remoteSession = apiCustomizable.CreateSession();
                });

                if (remoteSession != null) {
                    session = new CustomSession(remoteSession, transactionRequired, this.m_RegInfo.AppId);
                }
            }

            if(session == null) {
                throw new NotSupportedException("現在のバージョンではカスタマイズ用セッションをサポートしていません。");
            }

            return session;
        }

        private Injection.ClientAccessInjection m_ClientInjection;
        private string m_ServiceCertString;

        /// <summary>
        /// サービスに対して認証済みであることの証明のために
        /// サービス側から発行された認証文字列を取得または設定します。
        /// CertifyService メソッドの呼び出しに使用します。
        /// </summary>
        public string ServiceCertString {
            get { return this.m_ServiceCertString; }
            set {
                // Assigning the current value is always allowed; a different value throws once the
                // service is certified.
                if (this.m_ServiceCertString != value) {
                    if (this.ServiceCertified) {
                        throw new TormetoIntegratedException("サービスに対して認証済みなので認証文字列を変更することはできません。");
                    }
                    this.m_ServiceCertString = value;
                }
            }
        }

        /// <summary>
        /// サービスに対して認証済みであることを確認し、その証明のために認証済みを示す文字列を返します。
        /// </summary>
        public IIntegratedResult CertifyService() {

            IntegratedResult result = null;

            this.ValidateSelfNotDisposed();

            // Once certified, this returns a new default IntegratedResult without calling the
            // remote side.
            if (this.ServiceCertified) {
                return new IntegratedResult();
            }

            if (this.m_RemoteApp is IRemoteIntegratedApplicationService) {
                var appService = (IRemoteIntegratedApplicationService)this.m_RemoteApp;
                RemotingScope(() => {
                    // When the remote side needs no service, a default IntegratedResult stands in.
                    // ServiceCertified is set only if that result's Status is Success.
                    if (appService.IsServiceRequired()) {
                        result = appService.CertifyService(this.ServiceCertString);
                    }
                    else {
                        result = new IntegratedResult();
                    }
                });
            }
            // A null result means the remote app does not implement
            // IRemoteIntegratedApplicationService.
            if (null == result) {
                throw new NotSupportedException("現在のバージョンではアプリケーションサービス機能をサポートしていません。");
            }
            if (result.Status == IntegratedStatus.Success) {
                this.ServiceCertified = true;
            }
            return result;
        }

        private IRemoteIntegratedApplicationSettings m_AppSettings;

        /// <summary>
        /// This constructor sets only the settings interface, so m_RemoteApp stays null here.
        /// </summary>
        internal IntegratedApplication(IRemoteIntegratedApplicationSettings remoteApplicationSettings) {
            this.m_AppSettings = remoteApplicationSettings;
        }

        /// <summary>
        /// 製品の種類（エディション）を取得します。
        /// エディションを取得できない場合は、Unknown を返します。
        /// </summary>
        public string Edition {
            // Fallback order is the remote "Edition" setting, then the registry Edition, then the
            // registry AppAlias unless it equals "PublicAPI" in any case, then "Unknown". For
            // example, empty settings, an empty Edition and alias "PublicAPI" give "Unknown". Each
            // read queries the remote settings again.
            get {
                var editin = this.GetRemoteIntegratedApplicationSettingsValue("Edition");
                if (string.IsNullOrEmpty(editin) && (null != this.m_RegInfo)) {
                    if (!string.IsNullOrEmpty(this.m_RegInfo.Edition)) {
                        editin = this.m_RegInfo.Edition;
                    }
                    else if (0 != string.Compare(m_RegInfo.AppAlias, "PublicAPI", StringComparison.OrdinalIgnoreCase)) {
                        editin = this.m_RegInfo.AppAlias;
                    }
                }

                if (string.IsNullOrEmpty(editin)) {
                    editin = "Unknown";
                }

                return editin;
            }
        }

        /// <summary>
        /// 製品の連携対象アプリケーションが動作している製品のバージョンを表す文字列を取得します。
        /// GetVersion がサポートされていない場合は、null を返します。
        /// </summary>
        public string GetVersion(string type) {
            // The type argument is used directly as the setting name.
            return this.GetRemoteIntegratedApplicationSettingsValue(type);
        }

        /// <summary>
        /// Returns null when settings are unsupported or the lookup status is not Success.
        /// </summary>
        private string GetRemoteIntegratedApplicationSettingsValue(string name) {

            string version = null;

            // IRemoteIntegratedApplicationSettings インタフェースをサポートしているか？
            var intf = this.QueryApplicationSettings();

            if (null != intf) {
                var getResult = intf.GetValue(name);
                if (IntegratedStatus.Success == getResult.Status) {
                    version = getResult.BusinessValue;
                }
            }

            return version;
        }

        /// <summary>
        /// Caches the remote app as the settings interface when it implements it; otherwise it
        /// returns null, and callers check for that.
        /// </summary>
        private IRemoteIntegratedApplicationSettings QueryApplicationSettings() {

            if (null == this.m_AppSettings) {
                try {
                    this.m_AppSettings = this.m_RemoteApp as IRemoteIntegratedApplicationSettings;
                }
                catch {
                }
            }

            return this.m_AppSettings;
        }

        /// <summary>
        ///  同じ会社内の指定されたデータ領域に一時的に切り替えます。
        /// </summary>
        public IIntegratedResult SwitchDataAreaInCompany(string dataArea) {

            IntegratedResult result = null;
            this.ValidateSelfNotDisposed();

            // Throws if closed; the accessor is cleared inside the scope before the remote switch.
            if (this.m_RemoteApp is IRemoteDataAreaSwitchable) {
                var intf = m_RemoteApp as IRemoteDataAreaSwitchable;
                RemotingScope(() => {
                    this.ClearDataAreaAccessor();
                    result = intf.SwitchDataAreaInCompany(dataArea);
                });
            }

            // A null result means the remote app does not implement IRemoteDataAreaSwitchable.
            if (null == result) {
                throw new NotSupportedException("現在のバージョンではデータ領域の一時的な切り替えをサポートしていません。");
            }

            return ToAppIntegratedResult(result);
        }

        private IRemoteSystemAreaAccessor m_SystemAreaAccessor;

        /// <summary>
        /// This constructor sets only the system-area accessor, so m_RemoteApp stays null here.
        /// </summary>
        internal IntegratedApplication(IRemoteSystemAreaAccessor remoteSystemAreaAccessor) {
            this.m_SystemAreaAccessor = remoteSystemAreaAccessor;
        }

        /// <summary>
        /// システムのキー情報を文字列として取得します。
        /// </summary>
        public string GetSystemValue(string name) {
            // Returns null when the lookup status is not Success. It throws
            // TormetoIntegratedException when system-area access is unsupported.
            string systemValue = null;
            var intf = this.QuerySystemAreaAccessor();
            RemotingScope(() => {
                var getResult = intf.GetSystemValue(name);
                if (getResult.Status == IntegratedStatus.Success) {
                    systemValue = getResult.BusinessValue;
                }
            });
            return systemValue;
        }

        /// <summary>
        /// The remote result is returned without passing through ToAppIntegratedResult.
        /// </summary>
        public IIntegratedResult GetLogOnUser() {
            IIntegratedResult result = null;
            var intf = this.QuerySystemAreaAccessor();
            RemotingScope(() => {
                result = intf.GetLogOnUser();
            });
            return result;
        }

        /// <summary>
        /// Like GetLogOnUser, the result is returned unconverted.
        /// </summary>
        public IIntegratedResult GetLogOnDataArea() {
            IIntegratedResult result = null;
            var intf = this.QuerySystemAreaAccessor();
            RemotingScope(() => {
                result = intf.GetLogOnDataArea();
            });
            return result;
        }

        /// <summary>
        /// Caches the remote app as the system-area interface on first use and throws when the cast
        /// yields null.
        /// </summary>
        private IRemoteSystemAreaAccessor QuerySystemAreaAccessor() {
            if (null == this.m_SystemAreaAccessor) {
                try {
                    this.m_SystemAreaAccessor = this.m_RemoteApp as IRemoteSystemAreaAccessor;
                } catch {
                }
                if (null == this.m_SystemAreaAccessor) {
                    throw new TormetoIntegratedException("現在のバージョンではシステム領域情報へのアクセスをサポートしていません。");
                }
            }
            return this.m_SystemAreaAccessor;
        }

        /// <summary>
        /// データ領域のレコードまたはメッセージを検索条件を指定して照会します。
        /// 連携する相手アプリケーションが"FindByCondition"メソッドをサポートしていない場合は例外が発生します。
        /// </summary>
        /// <param name="uri">具体的なエンティティの"uri"を設定。</param>
        /// <param name="condition">検索条件</param>
        public virtual IIntegratedResult FindByCondition(string uri, string condition) {
            // Needs an accessor that also implements IRemoteDataAreaAccessor2. The API name goes
            // into the error message when it does not.
            this.QueryDataAreaAccessor2("FindByCondition");
            IntegratedResult result = null;
            RemotingScope(()=>{
                var remote = this.m_ClientInjection.Inject<IRemoteDataAreaAccessor2>("FindByCondition",uri,this.m_RemoteAccessor2);
                result = remote.FindByCondition(uri, condition);
            });
            return ToAppIntegratedResult(result);
        }

        /// <summary>
        /// データ領域のレコードまたはメッセージを検索・集計条件を指定して集計します。
        /// 連携する相手アプリケーションが"CalculateOutput"メソッドをサポートしていない場合は例外が発生します。
        /// </summary>
        /// <param name="uri">具体的なエンティティの"uri"を設定。</param>
        /// <param name="behavior">集計方法</param>
        /// <param name="condition">検索条件</param>
        public virtual IIntegratedResult CalculateOutput(string uri, string behavior, string condition) {
            // Same sequence as FindByCondition, calling CalculateOutput with the behavior and
            // condition.
            this.QueryDataAreaAccessor2("CalculateOutput");
            IntegratedResult result = null;
            RemotingScope(() => {
                var remote = this.m_ClientInjection.Inject<IRemoteDataAreaAccessor2>("CalculateOutput", uri, this.m_RemoteAccessor2);
                result = remote.CalculateOutput(uri, behavior, condition);
            });
            return ToAppIntegratedResult(result);
        }

        private IRemoteDataAreaAccessor2 m_RemoteAccessor2;

        /// <summary>
        /// When the remote app returned no accessor, this returns without checking or throwing, and
        /// the second accessor stays null.
        /// </summary>
        private void QueryDataAreaAccessor2(string apiName) {
            QueryDataAreaAccessor();
            if (this.m_RemoteAccessor == null)
                return;

            if (this.m_RemoteAccessor2 == null) {
                try {
                    // The second accessor is the first one cast to the extended interface, so it
                    // shares that accessor's lifetime.
                    this.m_RemoteAccessor2 = this.m_RemoteAccessor as IRemoteDataAreaAccessor2;
                }
                catch {
                }
                if (null == this.m_RemoteAccessor2) {
                    throw new TormetoIntegratedException(string.Format("連携先アプリケーションの現在のバージョンでは {0} メソッドをサポートしていません。", apiName));
                }
            }
        }

        private IRemoteInternalAccessor m_InternalAccessor;


        /// <summary>
        /// This constructor sets only the internal accessor and the settings interface, so
        /// m_RemoteApp stays null here.
        /// </summary>
        internal IntegratedApplication(IRemoteInternalAccessor remoteInternalAccessor, IRemoteIntegratedApplicationSettings appSettings) {
            this.m_InternalAccessor = remoteInternalAccessor;
            this.m_AppSettings = appSettings;
        }


        /// <summary>
        /// Sends "True" or "False" as the remote CacheEnabled setting and does nothing when
        /// settings are unsupported. The local frozen cache flag is left unchanged.
        /// </summary>
        void IInternalIntegrationAccessor.ControlLocalCache(bool enabled) {
            RemotingScope(() => {
                var intf = this.QueryApplicationSettings();
                intf?.SetValue("CacheEnabled", enabled.ToString());
            });
        }

        /// <summary>
        /// A null request throws before any remote interface is looked up.
        /// </summary>
        IIntegratedResult IInternalIntegrationAccessor.CallDirect(Dictionary<string, object> request) {
            if (null == request) {
                throw new ArgumentNullException(nameof(request));
            }

            IIntegratedResult result = null;
            var intf = this.QueryInternalAccessor();
            RemotingScope(() => {
                result = intf.CallDirect(request);
            });
            return result;
        }

        /// <summary>
        /// Virtual, so a subclass can supply its own accessor. The default implementation caches
        /// the remote app cast and throws when that cast yields null.
        /// </summary>
        internal virtual IRemoteInternalAccessor QueryInternalAccessor() {
            if (null == this.m_InternalAccessor) {
                try {
                    this.m_InternalAccessor = this.m_RemoteApp as IRemoteInternalAccessor;
                } catch {
                }
                if (null == this.m_InternalAccessor) {
                    throw new TormetoIntegratedException("現在のバージョンではPACアプリケーション同士の内部データアクセスをサポートしていません。");
                }
            }
            return this.m_InternalAccessor;
        }
    }
}
