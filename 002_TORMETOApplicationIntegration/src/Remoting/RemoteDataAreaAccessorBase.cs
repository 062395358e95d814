/*
 * Provides the shared call pipeline for remote data-area accessors. Each public API method runs
 * inside DataAccessLogScope and applies its validations: the data-area switch check for writing
 * methods, then the app identity and URI parameter attributes. BeginInvocation follows, and the
 * call goes either to an interface the Interceptor supplies for common requests or to the matching
 * virtual Core method, whose default throws a not-supported exception. Find and FindByCondition
 * also pass through PaginationScope. Exceptions after BeginInvocation become an error result or a
 * thrown integrated exception, and EndInvocation follows. The static OutOfService flag is shared
 * by all instances.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using TORMETO.BaseFramework;

namespace TORMETO.ApplicationIntegration.Remoting
{
    /// <summary>
    /// 本クラスはアプリケーション間連携用のサービスを提供します。
    /// </summary>
    /// <remarks>
    /// 本クラスは、TORMETO Application Integration. (以下 PAI. と表記。)の
    /// .NET Remoting機能を使用したデータアクセスにおける全ての基礎となる基底クラスです。
    /// 本クラスは抽象クラスのため、直接インスタンスを生成して使用することはできません。
    /// サーバ側のサービスは <see cref="T:BECommonDataAreaAccessor" /> クラスの派生クラスを使用し、
    /// クライアント側は <see cref="T:AppIntegratedDataAccessor" /> クラスの派生クラスを使用してください。
    /// </remarks>
    public abstract class RemoteDataAreaAccessorBase : ManualSponsoredObject, IRemoteTrackingTarget, IRemoteDataAreaAccessor, IDisposable, IRemoteDataAreaAccessor2, IRemoteDataAreaCaching
    {
        /// <summary>
        /// Backing value for CallerId, kept so the setter can also push it to the Interceptor.
        /// </summary>
        private string m_CallerId;

        /// <summary>
        /// Raised by BeginInvocation after the service check passes, and by EndInvocation when the
        /// call path finishes; both carry an empty DataAreaAccessorEventArg.
        /// </summary>
        internal event EventHandler<DataAreaAccessorEventArg> InvocationBegan;
        internal event EventHandler<DataAreaAccessorEventArg> InvocationEnded;

        /// <summary>呼び出し元のクライアントIDを取得または設定します。</summary>
        /// <value>クライアントIDを表す文字列。</value>
        public string CallerId
        {
            get { return m_CallerId; }
            // The value reaches the Interceptor only if one is already assigned; an Interceptor
            // set later does not see an earlier CallerId until CallerId is set again.
            set
            {
                m_CallerId = value;
                if (Interceptor != null)
                {
                    Interceptor.CallerId = m_CallerId;
                }
            }
        }

        /// <summary>アプリケーションIDを取得します。</summary>
        /// <value>アプリケーションIDを表す文字列。</value>
        public string AppId { get; }

        /// <summary>アプリケーション別名を取得します。</summary>
        /// <value>アプリケーション別名を表す文字列(例:"pcc")。</value>
        public string AppAlias { get; }

        /// <summary>アプリケーションのエディションを取得します。</summary>
        /// <value>アプリケーションのエディションを表す文字列(戻り値例:"sousi"、"saiki"、"demo"、NULL)。</value>
        public string Edition { get; internal set; }

        /// <summary>ログオンしたデータ領域名を取得します。</summary>
        /// <value>本オブジェクトがログオン中のデータ領域名を表す文字列を返します。</value>
        /// <remarks>
        /// このデータ領域におけるシステム情報の操作など管理的な用途のために使用されます。
        /// </remarks>
        public string LogOnDataArea { get; internal set; }

        /// <summary>一時切り替え中のデータ領域名を取得します。</summary>
        /// <value>API呼び出しのために一時切り替え中のデータ領域名を表す文字列。一時切り替え中のデータ領域がない場合はログオン中のデータ領域名。</value>
        /// <remarks>
        /// データ取得などを行うAPI呼び出しは、このデータ領域に対して実行されます。
        /// </remarks>
        public string SwitchDataArea { get; internal set; }

        /// <summary>クライアントのプロセスIDを取得します。</summary>
        /// <value>値の取得のみ可能です。</value>
        /// <example>
        /// <code>
        /// var accessor = BECommonDataAreaAccessor.CreateInstance(accountId, password);
        /// Debug.WriteLine("Your Process Id is {0}.", accessor.CallerProcessId);
        /// </code>
        /// </example>
        public int CallerProcessId { get; internal set; }

        /// <summary>ログオンアカウントIDとパスワードを取得します。</summary>
        /// <value>ログオンアカウントIDとパスワードが値として格納された <see cref="T:IntegrationAccount" /> インスタンス。</value>
        public IntegrationAccount Account { get; internal set; }

        /// <summary>ビジネスロジック呼び出しのサービス停止状態を取得または設定します。</summary>
        /// <remarks>
        /// サービス停止状態が真のとき、ビジネスロジックを呼び出すメソッド内で <see cref="T:TormetoIntegratedException" /> がスローされます。
        /// .NET Remoting機能を使用したデータアクセスでは <see cref="T:IntegratedResult" /> クラスは返しません。
        /// </remarks>
        public static bool OutOfService { get; set; }

        /// <summary>
        /// When set, decides which URIs are common requests, supplies the accessor for them and
        /// receives CallerId. When null, every call goes to a Core method and every URI is
        /// validated against attributes.
        /// </summary>
        internal IServerAccessInterception Interceptor { get; set; }

        /// <summary>
        /// AppId and AppAlias are read from the client configuration here once and cannot change
        /// afterwards.
        /// </summary>
        protected RemoteDataAreaAccessorBase()
            : base(TimeSpan.FromSeconds(1d), true)
        {
            using (var reader = ApplicationConfigReader.FromClient())
            {
                AppId = reader.AppId;
                AppAlias = reader.AppAlias;
            }
        }

        /// <summary>
        /// アプリケーションのサービス利用状態を検証します。
        /// </summary>
        /// <param name="throwOnError">サービス利用状態が「停止」の場合に例外をスローする場合は真。</param>
        /// <returns>サービス利用状態が「利用可能」な場合は真。</returns>
        protected static bool ValidateInService(bool throwOnError)
        {
            // Checked by BeginInvocation and by ParsePath, ParseQuery and ParseSegments, so
            // setting OutOfService stops new calls on all instances at once; with throwOnError
            // false the caller only gets false.
            if (OutOfService)
            {
                if (throwOnError)
                {
                    throw new TormetoIntegratedException("アプリケーションのサービスが利用可能な時間帯ではありません。");
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Called by Create, Modify, Erase, Invoke and CalculateOutput but not by Find or
        /// FindByCondition, so reads stay allowed while another data area is switched in. verb only
        /// appears in the message; Invoke passes "InvokeVerb".
        /// </summary>
        protected void ValidateReadOnlyInSwitchingDataArea(string verb)
        {
            if (IsDataAreaSwitching)
            {
                throw new TormetoIntegratedException(string.Format("一時的に切り替えているデータ領域 '{0}' に対して {1} メソッドを呼び出すことはできません。", SwitchDataArea, verb));
            }
        }

        /// <summary>
        /// Uses ordinal string equality, so "A" against "a" counts as switching while two nulls do
        /// not.
        /// </summary>
        public bool IsDataAreaSwitching
        {
            get { return LogOnDataArea != SwitchDataArea; }
        }

        /// <summary>
        /// Fails with the out-of-service exception before parsing, so while OutOfService is set,
        /// RaiseNotSupportedException reports that instead of its not-supported message.
        /// </summary>
        protected static string ParsePath(string uri)
        {
            ValidateInService(true);
            return ApiTool.ParseUriEntityName(uri);
        }

        protected static NameValueCollection ParseQuery(string uri)
        {
            ValidateInService(true);
            return ApiTool.ParseUriParameters(uri);
        }

        [Obsolete("ParseSegmentsメソッドは現時点では用途がありません。")]
        protected static string[] ParseSegments(string uri)
        {
            ValidateInService(true);
            return ApiTool.ParseUriEntityNameSegments(uri);
        }

        /// <summary>
        /// 新しいクライアントのIDを作成します。
        /// </summary>
        /// <remarks>
        /// 組み込みユーザーのIDを使って <see cref="BECommonDataAreaAccessor"/> の
        /// <see cref="IRemoteDataAreaAccessor.CallerId"/> に設定すると、クライアントの認証が行われず、
        /// 通常のログインをしていないクライアントとして判定されます。通常のログインをしていないクライアントとして
        /// 処理を進める場合は、組み込みユーザーIDをそのままCallerIdに設定するのではなく、
        /// 本メソッドが返す値を通常のログインをしていないクライアントのケースで設定する必要があります。
        /// </remarks>
        /// <param name="userId">組み込みユーザーのID文字列。</param>
        /// <returns>組み込みユーザーで認証を行わないクライアントIDを表す文字列を返します。</returns>
        /// <seealso cref="IRemoteDataAreaAccessor.Find"/>
        /// <seealso cref="IRemoteDataAreaAccessor.Invoke"/>
        /// <seealso cref="IRemoteDataAreaAccessor2.FindByCondition"/>
        /// <seealso cref="IRemoteDataAreaAccessor2.CalculateOutput"/>
        /// <seealso cref="BECommonSystemUser.LoadBuiltin"/>
        public string CreateCallerIdAsBuiltinUser(string userId)
        {
            // An empty string is treated like null and reported as ArgumentNullException.
            if (string.IsNullOrEmpty(userId))
            {
                throw new ArgumentNullException("userId");
            }

            if (!BECommonSystemUser.IsBuiltinUserId(userId))
            {
                throw new ArgumentException("ユーザーID '" + userId + "' は組み込みユーザーではありません。");
            }

            // The loaded user must be a BECommonBuiltinUser; any other result, null included,
            // leads to InvalidOperationException.
            var builtin = BECommonSystemUser.LoadBuiltin(AppId, userId) as BECommonBuiltinUser;
            if (builtin == null)
            {
                throw new InvalidOperationException("組み込みユーザー '" + userId + "' の読み込みに失敗しました。");
            }
            // The result depends on the CallerId, LogOnDataArea and AppAlias current at the time
            // of the call.
            return builtin.CreateCallerId(CallerId, LogOnDataArea, AppAlias);
        }

        /// <summary>
        /// 指定したエンティティに対応するデータを 1 件作成します。
        /// </summary>
        /// <returns>実行結果を表すインスタンス。渡された URI を解析しサポートしていないエンティティだった場合は例外がスローされます。</returns>
        /// <exception cref="TormetoIntegratedException">指定したエンティティはサポートしていないなどの理由により処理が中断した場合。</exception>
        public virtual IntegratedResult CreateCore(string uri, string entity)
        {
            // Default for entities a derived class does not handle; RaiseNotSupportedException
            // always throws, so this return never yields a value.
            return RaiseNotSupportedException("Create", uri);
        }

        /// <summary>
        /// 指定したエンティティに対応するデータを 1 件更新します。
        /// </summary>
        /// <returns>実行結果を表すインスタンス。渡された URI を解析しサポートしていないエンティティだった場合は例外がスローされます。</returns>
        /// <exception cref="TormetoIntegratedException">指定したエンティティはサポートしていないなどの理由により処理が中断した場合。</exception>
        public virtual IntegratedResult ModifyCore(string uri, string entity)
        {
            return RaiseNotSupportedException("Modify", uri);
        }

        /// <summary>
        /// 指定したエンティティに対応するデータを 1 件削除します。
        /// </summary>
        /// <returns>実行結果を表すインスタンス。渡された URI を解析しサポートしていないエンティティだった場合は例外がスローされます。</returns>
        /// <exception cref="TormetoIntegratedException">指定したエンティティはサポートしていないなどの理由により処理が中断した場合。</exception>
        public virtual IntegratedResult EraseCore(string uri, string entity)
        {
            return RaiseNotSupportedException("Erase", uri);
        }

        /// <summary>
        /// 指定したエンティティに対応するデータを検索します。
        /// </summary>
        /// <returns>実行結果を表すインスタンス。渡された URI を解析しサポートしていないエンティティだった場合は例外がスローされます。</returns>
        /// <exception cref="TormetoIntegratedException">指定したエンティティはサポートしていないなどの理由により処理が中断した場合。</exception>
        public virtual IntegratedResult FindCore(string uri)
        {
            return RaiseNotSupportedException("Find", uri);
        }

        /// <summary>
        /// 指定したエンティティに対応するデータを抽出条件により検索します。
        /// </summary>
        /// <returns>実行結果を表すインスタンス。渡された URI を解析しサポートしていないエンティティだった場合は例外がスローされます。</returns>
        /// <exception cref="TormetoIntegratedException">指定したエンティティはサポートしていないなどの理由により処理が中断した場合。</exception>
        public virtual IntegratedResult FindByConditionCore(string uri, string condition)
        {
            return RaiseNotSupportedException("FindByCondition", uri);
        }

        /// <summary>
        /// 指定したエンティティに対応するデータを指定した帳票振分で出力対象を特定します。
        /// </summary>
        /// <returns>実行結果を表すインスタンス。渡された URI を解析しサポートしていないエンティティだった場合は例外がスローされます。</returns>
        /// <exception cref="TormetoIntegratedException">指定したエンティティはサポートしていないなどの理由により処理が中断した場合。</exception>
        public virtual IntegratedResult CalculateOutputCore(string uri, string behavior, string condition)
        {
            return RaiseNotSupportedException("CalculateOutput", uri);
        }

        /// <summary>
        /// 指定したエンティティに対応する動詞を実行します。
        /// </summary>
        /// <returns>実行結果を表すインスタンス。渡された URI を解析しサポートしていないエンティティだった場合は例外がスローされます。</returns>
        /// <exception cref="TormetoIntegratedException">指定したエンティティはサポートしていないなどの理由により処理が中断した場合。</exception>
        public virtual IntegratedResult InvokeCore(string verb, string uri, string condition)
        {
            // "InvokeVerb" matches the name Invoke uses for logging, not the "Invoke" used to look
            // up InvokeCore.
            return RaiseNotSupportedException("InvokeVerb", uri);
        }

        /// <summary>
        /// 共通メソッド呼び出しの開始フックメソッド。
        /// </summary>
        /// <remarks>
        /// <see cref="P:OutOfService"/> が有効になっている場合は例外をスローして処理を中断します。
        /// </remarks>
        /// <exception cref="TormetoIntegratedException">サービスが利用可能な時間帯ではない場合。</exception>
        private void BeginInvocation()
        {
            // Throws before InvocationBegan is raised when OutOfService is set; because callers
            // call this outside their try block, InvocationEnded is then not raised either.
            ValidateInService(true);
            OnInvocationBegan(new DataAreaAccessorEventArg());
        }

        private void EndInvocation()
        {
            OnInvocationEnded(new DataAreaAccessorEventArg());
        }

        #region Error handling

        /// <summary>
        /// True when the AppDomain configuration file is named web.config in any letter case, such
        /// as a path ending in Web.Config; App.exe.config gives false.
        /// </summary>
        public static bool IsWeb
        {
            get { return string.Compare(Path.GetFileName(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile), "web.config", true) == 0; }
        }

        /// <summary>
        /// エラーの例外からAPI呼び出し結果を生成するユーティリティメソッド。
        /// </summary>
        /// <param name="ex">発生した例外。</param>
        /// <param name="result">例外の情報を格納したAPI呼び出し結果。</param>
        /// <returns>APIにおける結果情報に変換できる例外の場合は true、そうでなければ false。</returns>
        private bool TryConvertErrorResult(Exception ex, out IntegratedResult result)
        {
            if (ex == null)
            {
                throw new ArgumentNullException("ex");
            }

            result = null;

            // Only this one case is converted: a session-not-available exception carrying exactly
            // this data-area message becomes a Failure result with a fixed error code. The API
            // method returns that result instead of throwing; every other exception yields false.
            var psae = ex.AsTormetoSessionNotAvailableException();
            if (psae != null && psae.Message == "データ領域を選択できません。")
            {
                result = new IntegratedResult
                {
                    Status = IntegratedStatus.Failure,
                    ErrorCode = "INHST310100",
                    ErrorMessage = psae.Message,
                };
                return true;
            }

            return false;
        }

        /// <summary>
        /// 基盤系エラーを生成するユーティリティメソッド。
        /// </summary>
        /// <remarks>
        /// このメソッドは <see cref="TormetoIntegratedException"/> 以外の例外を <see cref="TormetoIntegratedException"/> に変換するために使用します。
        /// クライアントでWebアプリケーションのコードを実行している場合は <see cref="TormetoIntegratedWebException"/> の例外を返します。
        /// </remarks>
        private TormetoIntegratedException CreateIntegratedException(Exception ex)
        {
            // In a web host the web exception is thrown from here, so the caller's own throw is
            // not reached and no message chain is built.
            if (IsWeb)
            {
                throw new TormetoIntegratedWebException(ex);
            }

            // Web Service ではない場合でも例外の内容を詳しくするためにメッセージを複数行にする。
            var message = new StringBuilder();
            // Flattens the exception and all inner exceptions one per line, outermost first. An
            // InvalidOperationException "x" wrapping an IOException "y" gives
            // "[InvalidOperationException] x" then "[IOException] y". A TormetoIntegratedException
            // thrown inside the try block, such as the not-supported error, is wrapped the same
            // way.
            while (ex != null)
            {
                if (0 < message.Length)
                {
                    message.AppendLine();
                }
                message.AppendFormat("[{0}] {1}", ex.GetType().Name, ex.Message);
                ex = ex.InnerException;
            }
            return new TormetoIntegratedException(message.ToString());
        }

        #region ValidateAppIdentity

        /// <summary>
        /// API呼び出し認証の属性が付加されている場合に検証を行います。
        /// </summary>
        /// <param name="methodName">メソッド名(Create / Modify / Erase / Find / Invoke / FindByCondition)。</param>
        /// <param name="uri">クエリ文字列を含めた呼び出ししようとしているAPIのURI。</param>
        /// <param name="verb">API呼び出し動詞。</param>
        protected virtual void ValidateAppIdentity(string methodName, string uri, string verb = null)
        {
            // No check happens for an empty URI or for a common request handled by the
            // Interceptor.
            MethodInfo target = GetValidationTargetMethod(methodName, uri);
            if (target == null)
            {
                return;
            }

            Type attributeType = typeof(AppIdentityValidationAttribute);
            var appIdAttrs = new List<object>();
            string entityName = ApiTool.ParseUriEntityName(uri);
            NameValueCollection parameters = ApiTool.ParseUriParameters(uri);

            // Attributes on the class declaring the found Core method apply to all its Core
            // methods and are combined with those on the method itself.
            appIdAttrs.AddRange(target.DeclaringType.GetCustomAttributes(attributeType, true));
            appIdAttrs.AddRange(target.GetCustomAttributes(attributeType, true));

            // Entity names are compared ignoring case; verbs below are compared case-sensitively.
            IEnumerable<AppIdentityValidationAttribute> enumerable = appIdAttrs.Cast<AppIdentityValidationAttribute>().Where(x => string.Compare(x.EntityName, entityName, true) == 0);
            // For methods other than Invoke, verb is null and string.Compare treats two nulls as
            // equal, so verb-less attributes match here. The second pass also accepts an empty
            // Verb as a catch-all for any verb.
            bool verbFound = enumerable.Any(x => string.Compare(x.Verb, verb) == 0);
            if (!verbFound)
            {
                verbFound = enumerable.Any(x => string.IsNullOrEmpty(x.Verb));
            }

            if (verbFound)
            {
                // Once a matching attribute exists, the AppIdentity parameter is required and must
                // parse to a registered identity. The caller process must also pass
                // VerifyAuthenticode; a failure at any step throws.
                if (!ApiTool.ContainsAppIdentity(parameters))
                {
                    throw new TormetoIntegratedException(string.Format("'{0}' に対して {1} パラメータは必須です。", entityName, "AppIdentity"));
                }

                string errorMessage;
                // On failure errorMessage supplies the id shown in the exception; null is shown as
                // empty.
                ExternalAppIdentity attr = ApiTool.ParseAppIdentity(parameters, out errorMessage);
                if (attr == null)
                {
                    throw new TormetoIntegratedException(string.Format("識別ID '{0}' は未登録のため実行許可がありません。", errorMessage ?? string.Empty));
                }

                if (!attr.VerifyAuthenticode(CallerProcessId))
                {
                    throw new TormetoIntegratedException(string.Format("識別ID '{0}' の実行プログラムに対する身元が確認できないため実行許可がありません。", attr.Id));
                }
            }
        }

        #endregion // ValidateAppIdentity

        #region UriParameterSupport

        /// <summary>
        /// URI、entity、クエリ文字列の組み合わせを検証します。<see cref="T:UriParameterSupportAttribute"/> 属性が付加されているメソッドやクラスが対象です。
        /// </summary>
        /// <param name="methodName">メソッド名(Create / Modify / Erase / Find / Invoke / FindByCondition)。</param>
        /// <param name="uri">クエリ文字列を含めた呼び出ししようとしているAPIのURI。</param>
        /// <param name="entity">サーバ側実装メソッドに渡される文字列。</param>
        protected virtual void ValidateUriParameters(string methodName, string uri, string entity)
        {
            // Unlike ValidateAppIdentity, only attributes on the Core method itself are read. A
            // method with no UriParameterSupportAttribute also skips the element mismatch check.
            MethodInfo target = GetValidationTargetMethod(methodName, uri);
            if (target == null)
            {
                return;
            }

            object[] attrs = target.GetCustomAttributes(typeof(UriParameterSupportAttribute), true);
            if (attrs == null || attrs.Length == 0)
            {
                return;
            }

            string entityName = ApiTool.ParseUriEntityName(uri);
            NameValueCollection parameters = ApiTool.ParseUriParameters(uri);

            // The first attribute for the entity is used whatever its Verb. If none matches, no
            // query parameter is checked and supportedElement stays empty.
            UriParameterSupportAttribute attr = attrs.Cast<UriParameterSupportAttribute>().FirstOrDefault(x => string.Compare(x.EntityName, entityName, true) == 0);

            string supportedElement = string.Empty;
            if (attr != null)
            {
                ValidateUriParameter(entityName, parameters, "Element", attr.Element);
                ValidateUriParameter(entityName, parameters, "TransactionScope", attr.TransactionScope);
                ValidateUriParameter(entityName, parameters, "FlagFormat", attr.FlagFormat);
                supportedElement = attr.Element;
            }

            // Runs only when an entity body was passed; Find, FindByCondition and CalculateOutput
            // pass null here.
            if (!string.IsNullOrEmpty(entity))
            {
                ValidateElementMismatch(entityName, parameters, entity, supportedElement);
            }
        }

        /// <summary>
        /// URI、entity、クエリ文字列の組み合わせを検証します。
        /// <see cref="T:UriParameterSupportAttribute"/> 属性が付加されているメソッドやクラスが対象です。
        /// </summary>
        /// <param name="methodName">メソッド名(Create / Modify / Erase / Find / Invoke / FindByCondition)。</param>
        /// <param name="uri">クエリ文字列を含めた呼び出ししようとしているAPIのURI。</param>
        /// <param name="entity">サーバ側実装メソッドに渡される文字列。</param>
        /// <param name="verb">API呼び出し動詞。</param>
        protected virtual void ValidateUriParameters(string methodName, string uri, string entity, string verb)
        {
            MethodInfo target = GetValidationTargetMethod(methodName, uri);
            if (target == null)
            {
                return;
            }

            object[] attrs = target.GetCustomAttributes(typeof(UriParameterSupportAttribute), true);
            if (attrs == null || attrs.Length == 0)
            {
                return;
            }

            string entityName = ApiTool.ParseUriEntityName(uri);
            NameValueCollection parameters = ApiTool.ParseUriParameters(uri);

            // An attribute whose Verb equals verb exactly is preferred; otherwise one without a
            // verb serves as the entity's default.
            UriParameterSupportAttribute attr = attrs.Cast<UriParameterSupportAttribute>().FirstOrDefault(x => string.Compare(x.EntityName, entityName, true) == 0 && string.Compare(x.Verb, verb) == 0);
            if (attr == null)
            {
                attr = attrs.Cast<UriParameterSupportAttribute>().FirstOrDefault(x => string.Compare(x.EntityName, entityName, true) == 0 && string.IsNullOrEmpty(x.Verb));
            }

            string supportedElement = string.Empty;
            if (attr != null)
            {
                ValidateUriParameter(entityName, parameters, "Element", attr.Element);
                ValidateUriParameter(entityName, parameters, "TransactionScope", attr.TransactionScope);
                ValidateUriParameter(entityName, parameters, "FlagFormat", attr.FlagFormat);
                supportedElement = attr.Element;
            }

            // Invoke passes its condition as entity, so the condition text is checked against
            // Element.
            if (!string.IsNullOrEmpty(entity))
            {
                ValidateElementMismatch(entityName, parameters, entity, supportedElement);
            }
        }

        /// <summary>
        /// Looks up the public method named methodName plus "Core" on the runtime type, so "Invoke"
        /// gives InvokeCore; null tells both validators to skip.
        /// </summary>
        private MethodInfo GetValidationTargetMethod(string methodName, string uri)
        {
            // サーバ側の継承先の型を取得し、継承先でオーバーライドされているかリフレクションを使って確認する。
            var derivedType = this.GetType();

            if (string.IsNullOrEmpty(uri))
            {
                return null;
            }

            if (Interceptor != null && Interceptor.IsCommonRequest(uri))
            {
                return null;
            }

            return derivedType.GetMethod(methodName + "Core");
        }

        /// <summary>
        /// 条件が満たない場合は例外をスローします。
        /// </summary>
        protected void ValidateUriParameter(string entityName, NameValueCollection parameters, string parameterName, string supportTargets)
        {
            // A parameter absent from the URI is always accepted.
            if (!ApiTool.ContainsUriParameter(parameters, parameterName))
            {
                return;
            }

            if (!string.IsNullOrEmpty(supportTargets))
            {
                // Allowed values form a comma or space separated list and are compared
                // case-sensitively; with "Single, Array", Element=Array passes but Element=array
                // throws.
                var supports = supportTargets.Split(new[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries);
                var actualValue = ApiTool.ParseUriParameterValue(parameters, parameterName);
                var found = supports.Any(x => x == actualValue);
                if (!found)
                {
                    throw new TormetoIntegratedException(string.Format("'{0}' の {1} パラメータに対して '{2}' はサポートされていません。", entityName, parameterName, actualValue));
                }
            }
            else
            {
                // A parameter present in the URI with no allowed values declared is rejected
                // outright.
                throw new TormetoIntegratedException(string.Format("'{0}' に対して {1} パラメータはサポートされていません。", entityName, parameterName));
            }
        }

        #endregion // UriParameterSupport

        #region ElementPrefer

        /// <summary>
        /// Element パラメータの指定値が渡されたXMLデータ構成と矛盾する場合は、例外をスローします。
        /// </summary>
        protected void ValidateElementMismatch(string entityName, NameValueCollection parameters, string entity, string supportTargets)
        {
            // Element is Auto when the URI omits it, and then the first mismatch check cannot
            // fail.
            var element = ApiTool.ParseEntityElement(parameters, UriEntityElement.Auto);
            var arrayFound = ApiTool.IsEntityArray(entity);
            var mismatch = IsElementMismatch(element, arrayFound);
            if (mismatch)
            {
                throw new TormetoIntegratedException(string.Format("'{0}' の Element パラメータの値 '{1}' は、実際のXMLデータ構成と一致していません。", entityName, element));
            }

            // データ構成が特定の1種類のみサポートしているエンティティに対して、
            // Element パラメータが指定されておらず、かつ、データ構成が矛盾した場合は、
            // データ構成が矛盾したエラーにする。
            if (!string.IsNullOrEmpty(supportTargets))
            {
                var supportsArray = supportTargets.Split(new[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries);
                // With no explicit Element and exactly one declared structure, that structure is
                // enforced; declared "Single" with an array entity throws the acceptance error.
                // Enum.Parse is case-sensitive, so the declared value must match an enum name
                // exactly.
                if (element == UriEntityElement.Auto)
                {
                    if (supportsArray.Length == 1)
                    {
                        var uriSupportElement = (UriEntityElement)Enum.Parse(typeof(UriEntityElement), supportsArray[0]);
                        if (IsElementMismatch(uriSupportElement, arrayFound))
                        {
                            throw new TormetoIntegratedException(string.Format("'{0}' に対して受け入れ可能なXMLデータ構成ではありません。", entityName));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 要素とデータ構成のミスマッチを検出。
        /// </summary>
        /// <remarks>
        /// element の値が UriEntityElement.Auto の場合はミスマッチを検出しません。
        /// </remarks>
        /// <param name="element">要素。</param>
        /// <param name="arrayFound">データ構成の検出結果(配列が見つかれば真、それ以外の場合は偽)。</param>
        /// <returns>ミスマッチの場合は真、それ以外の場合は偽。</returns>
        private bool IsElementMismatch(UriEntityElement element, bool arrayFound)
        {
            // Only Single and Array can mismatch; Auto or any other value gives false.
            bool mismatch = false;
            switch (element)
            {
                case UriEntityElement.Single:
                    mismatch = arrayFound;
                    break;
                case UriEntityElement.Array:
                    mismatch = !arrayFound;
                    break;
            }
            return mismatch;
        }

        #endregion // ElementPrefer

        /// <summary>
        /// Always throws; the return type only lets Core methods use it in a return statement. An
        /// empty URI gets the missing-argument message instead of an entity name.
        /// </summary>
        private IntegratedResult RaiseNotSupportedException(string apiName, string uri)
        {
            string message = null;
            if (string.IsNullOrEmpty(uri))
            {
                message = string.Format("{0} メソッドの引数 uri は必須です。", apiName);
            }
            else
            {
                var entityName = ParsePath(uri);
                message = string.Format("'{0}' に対して {1} メソッドはサポートされていません。", entityName, apiName);
            }
            throw new TormetoIntegratedException(message);
        }

        #endregion // Error handling

        #region Events

        /// <summary>
        /// The handler is copied to a local first, so an unsubscription between the check and the
        /// call cannot leave it null.
        /// </summary>
        private void OnInvocationBegan(DataAreaAccessorEventArg e)
        {
            var handler = InvocationBegan;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        private void OnInvocationEnded(DataAreaAccessorEventArg e)
        {
            var handler = InvocationEnded;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        #endregion // Events

        /// <summary>
        /// The as cast yields null if the interceptor's object lacks the interface, which also
        /// sends the call to the Core method.
        /// </summary>
        private IRemoteDataAreaAccessor GetCommonAccessor(string uri)
        {
            return GetCommonAccessorCore(uri, typeof(IRemoteDataAreaAccessor)) as IRemoteDataAreaAccessor;
        }

        private IRemoteDataAreaAccessor2 GetCommonAccessor2(string uri)
        {
            return GetCommonAccessorCore(uri, typeof(IRemoteDataAreaAccessor2)) as IRemoteDataAreaAccessor2;
        }

        /// <summary>
        /// Returns null when no Interceptor is set or the URI is not a common request, which routes
        /// the call to the Core method; otherwise returns the interceptor's object for
        /// interfaceType.
        /// </summary>
        private object GetCommonAccessorCore(string uri, Type interfaceType)
        {
            if (Interceptor == null)
            {
                return null;
            }

            if (!Interceptor.IsCommonRequest(uri))
            {
                return null;
            }

            return Interceptor.GetInterface(uri, interfaceType);
        }

        /// <summary>
        /// Every API method wraps its whole body here, validations included, so rejected calls are
        /// logged too. Only a TormetoIntegratedException reaches Stop as the error; any other
        /// exception leaves both result and error null.
        /// </summary>
        private IntegratedResult DataAccessLogScope(string method, string uri, string entity, string verb, Func<IntegratedResult> dataAccess)
        {
            IntegratedResult result = null;
            TormetoIntegratedException error = null;

            using (var logger = DataAccessLogger.Start(method, uri, entity, verb))
            {
                try
                {
                    result = dataAccess.Invoke();
                }
                catch (TormetoIntegratedException ex)
                {
                    error = ex;
                    throw;
                }
                finally
                {
                    logger.Stop(result, error);
                }
            }

            return result;
        }

        #region IAppIntegratedDataAccessor

        /// <summary>
        /// 指定したエンティティに対応するデータを 1 件作成します。
        /// </summary>
        /// <returns>実行結果を表すインスタンス。渡された URI を解析しサポートしていないエンティティだった場合は例外がスローされます。</returns>
        public virtual IntegratedResult Create(string uri, string entity)
        {
            // method names both the log entry and the Core method the validators look up.
            var method = "Create";
            return DataAccessLogScope(method, uri, entity, null, () =>
            {
                // Validations run before BeginInvocation, so a rejected call reports a validation
                // error rather than out-of-service, and no invocation event is raised.
                ValidateReadOnlyInSwitchingDataArea(method);
                ValidateAppIdentity(method, uri);
                ValidateUriParameters(method, uri, entity);
                BeginInvocation();
                try
                {
                    // A common request is served wholly by the interceptor's accessor; CreateCore
                    // is not called.
                    var accessor = GetCommonAccessor(uri);
                    if (accessor != null)
                    {
                        return accessor.Create(uri, entity);
                    }
                    return CreateCore(uri, entity);
                }
                catch (Exception ex)
                {
                    // A converted error is returned as a normal result, so DataAccessLogScope logs
                    // it as a result, not as an error.
                    IntegratedResult result;
                    if (TryConvertErrorResult(ex, out result))
                    {
                        return result;
                    }
                    throw CreateIntegratedException(ex);
                }
                finally
                {
                    // Runs for every outcome once BeginInvocation has succeeded, converted and
                    // rethrown errors included.
                    EndInvocation();
                }
            });
        }

        /// <summary>
        /// 指定したエンティティに対応するデータを 1 件更新します。
        /// </summary>
        /// <returns>実行結果を表すインスタンス。渡された URI を解析しサポートしていないエンティティだった場合は例外がスローされます。</returns>
        public virtual IntegratedResult Modify(string uri, string entity)
        {
            var method = "Modify";
            return DataAccessLogScope(method, uri, entity, null, () =>
            {
                ValidateReadOnlyInSwitchingDataArea(method);
                ValidateAppIdentity(method, uri);
                ValidateUriParameters(method, uri, entity);
                BeginInvocation();
                try
                {
                    var accessor = GetCommonAccessor(uri);
                    if (accessor != null)
                    {
                        return accessor.Modify(uri, entity);
                    }
                    return ModifyCore(uri, entity);
                }
                catch (Exception ex)
                {
                    IntegratedResult result;
                    if (TryConvertErrorResult(ex, out result))
                    {
                        return result;
                    }
                    throw CreateIntegratedException(ex);
                }
                finally
                {
                    EndInvocation();
                }
            });
        }

        /// <summary>
        /// 指定したエンティティに対応するデータを 1 件削除します。
        /// </summary>
        /// <returns>実行結果を表すインスタンス。渡された URI を解析しサポートしていないエンティティだった場合は例外がスローされます。</returns>
        public virtual IntegratedResult Erase(string uri, string entity)
        {
            var method = "Erase";
            return DataAccessLogScope(method, uri, entity, null, () =>
            {
                ValidateReadOnlyInSwitchingDataArea(method);
                ValidateAppIdentity(method, uri);
                ValidateUriParameters(method, uri, entity);
                BeginInvocation();
                try
                {
                    var accessor = GetCommonAccessor(uri);
                    if (accessor != null)
                    {
                        return accessor.Erase(uri, entity);
                    }
                    return EraseCore(uri, entity);
                }
                catch (Exception ex)
                {
                    IntegratedResult result;
                    if (TryConvertErrorResult(ex, out result))
                    {
                        return result;
                    }
                    throw CreateIntegratedException(ex);
                }
                finally
                {
                    EndInvocation();
                }
            });
        }


        /// <summary>
        /// 指定したエンティティに対応するデータを検索します。
        /// </summary>
        /// <returns>実行結果を表すインスタンス。渡された URI を解析しサポートしていないエンティティだった場合は例外がスローされます。</returns>
        public virtual IntegratedResult Find(string uri)
        {
            var method = "Find";
            return DataAccessLogScope(method, uri, null, null, () =>
            {
                ValidateAppIdentity(method, uri);
                ValidateUriParameters(method, uri, null);
                BeginInvocation();
                try
                {
                    var accessor = GetCommonAccessor(uri);
                    if (accessor != null)
                    {
                        return accessor.Find(uri);
                    }
                    // Non-common finds go through PaginationScope: a snapshot request is answered
                    // from the cached page without calling FindCore, otherwise FindCore's result
                    // is handed to SaveCachePage. Common requests skip the scope.
                    using (var scope = new PaginationScope(this, method, uri))
                    {
                        if (scope.IsSnapshotRequest)
                        {
                            return scope.ReadCachePage();
                        }
                        return scope.SaveCachePage(() => FindCore(uri));
                    }
                }
                catch (Exception ex)
                {
                    IntegratedResult result;
                    if (TryConvertErrorResult(ex, out result))
                    {
                        return result;
                    }
                    throw CreateIntegratedException(ex);
                }
                finally
                {
                    EndInvocation();
                }
            });
        }

        /// <summary>
        /// 指定したエンティティに対応する動詞を実行します。
        /// </summary>
        /// <returns>実行結果を表すインスタンス。渡された URI を解析しサポートしていないエンティティだった場合は例外がスローされます。</returns>
        public virtual IntegratedResult Invoke(string verb, string uri, string condition)
        {
            // "InvokeVerb" is used for the log and the switch message, while the validators get
            // "Invoke" so InvokeCore is found; the verb is logged in the verb slot and condition
            // in the entity slot.
            var method = "InvokeVerb";
            return DataAccessLogScope(method, uri, condition, verb, () =>
            {
                ValidateReadOnlyInSwitchingDataArea(method);
                ValidateAppIdentity("Invoke", uri, verb);
                ValidateUriParameters("Invoke", uri, condition, verb);
                BeginInvocation();
                try
                {
                    var accessor = GetCommonAccessor(uri);
                    if (accessor != null)
                    {
                        return accessor.Invoke(verb, uri, condition);
                    }
                    // Exact, case-sensitive match, handled before InvokeCore and after common
                    // requests have gone to the interceptor.
                    if (verb == "SynchronizeAllCaches")
                    {
                        return SynchronizeAllCaches(condition);
                    }
                    return InvokeCore(verb, uri, condition);
                }
                catch (Exception ex)
                {
                    IntegratedResult result;
                    if (TryConvertErrorResult(ex, out result))
                    {
                        return result;
                    }
                    throw CreateIntegratedException(ex);
                }
                finally
                {
                    EndInvocation();
                }
            });
        }

        #endregion // IAppIntegratedDataAccessor

        #region IAppIntegratedDataAccessor2

        /// <summary>
        /// 指定したエンティティに対応するデータを抽出条件により検索します。
        /// </summary>
        /// <returns>実行結果を表すインスタンス。渡された URI を解析しサポートしていないエンティティだった場合は例外がスローされます。</returns>
        public virtual IntegratedResult FindByCondition(string uri, string condition)
        {
            var method = "FindByCondition";
            return DataAccessLogScope(method, uri, condition, null, () =>
            {
                ValidateAppIdentity(method, uri);
                // condition is not passed as entity, so unlike Invoke no element mismatch check
                // applies to it.
                ValidateUriParameters(method, uri, null);
                BeginInvocation();
                try
                {
                    var accessor = GetCommonAccessor2(uri);
                    if (accessor != null)
                    {
                        return accessor.FindByCondition(uri, condition);
                    }
                    // Paginated like Find, with the same cached answer for snapshot requests.
                    using (var scope = new PaginationScope(this, method, uri))
                    {
                        if (scope.IsSnapshotRequest)
                        {
                            return scope.ReadCachePage();
                        }
                        return scope.SaveCachePage(() => FindByConditionCore(uri, condition));
                    }
                }
                catch (Exception ex)
                {
                    IntegratedResult result;
                    if (TryConvertErrorResult(ex, out result))
                    {
                        return result;
                    }
                    throw CreateIntegratedException(ex);
                }
                finally
                {
                    EndInvocation();
                }
            });
        }

        /// <summary>
        /// 指定したエンティティに対応するデータを指定した帳票振分で出力対象を特定します。
        /// </summary>
        /// <returns>実行結果を表すインスタンス。渡された URI を解析しサポートしていないエンティティだった場合は例外がスローされます。</returns>
        public virtual IntegratedResult CalculateOutput(string uri, string behavior, string condition)
        {
            var method = "CalculateOutput";
            // behavior is logged in the verb slot, but neither validator receives a verb.
            return DataAccessLogScope(method, uri, condition, behavior, () =>
            {
                // Handled like a writing call: blocked while another data area is switched in.
                ValidateReadOnlyInSwitchingDataArea(method);
                ValidateAppIdentity(method, uri);
                ValidateUriParameters(method, uri, null);
                BeginInvocation();
                try
                {
                    var accessor = GetCommonAccessor2(uri);
                    if (accessor != null)
                    {
                        return accessor.CalculateOutput(uri, behavior, condition);
                    }
                    return CalculateOutputCore(uri, behavior, condition);
                }
                catch (Exception ex)
                {
                    IntegratedResult result;
                    if (TryConvertErrorResult(ex, out result))
                    {
                        return result;
                    }
                    throw CreateIntegratedException(ex);
                }
                finally
                {
                    EndInvocation();
                }
            });
        }

        #endregion // IAppIntegratedDataAccessor2

        /// <summary>
        /// By default succeeds after the service check and does nothing else; Invoke reaches it for
        /// the verb SynchronizeAllCaches, and derived classes may override it.
        /// </summary>
        public virtual IntegratedResult SynchronizeAllCaches(string condition)
        {
            ValidateInService(true);
            return new IntegratedResult()
            {
                Status = IntegratedStatus.Success,
            };
        }
    }

    /// <summary>
    /// Carries no data; the events only signal that a call began or ended.
    /// </summary>
    internal class DataAreaAccessorEventArg : EventArgs
    {
    }
}
