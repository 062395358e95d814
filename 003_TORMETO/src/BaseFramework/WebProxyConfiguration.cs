/*
 * Holds proxy settings for outgoing HTTP calls, reads and writes them in a shared profile, and
 * applies them to a WebRequest, a WebClient or an HttpClientHandler. Load picks the product or
 * auto-update section and records that choice in the static Sec. It decodes stored credentials
 * and, for the product section only, also reads a fixed proxy from a separate section. Save writes
 * back to whichever section Sec names at that moment. Every SetProxySettings overload first checks
 * UseCustomWebProxy, and only when it is false does ProxyMode decide the proxy.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Text;

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// Webプロキシの指定を管理するクラス
    /// </summary>
    public class WebProxyConfiguration
    {
        #region 定数
        /// <summary>
        /// 製品側セクション  
        /// </summary>
        private const string Sec_Product = "ProductProxy";
        /// <summary>
        /// 自動更新セクション
        /// </summary>
        private const string Sec_Updater = "HttpWebProxy";
        /// <summary>
        /// 固定セクション
        /// </summary>
        private const string Sec_CustomWebProxy = "CustomProxy";

        /// <summary>
        /// Entry値。
        /// </summary>
        private class Entry
        {
            /// <summary>
            /// Mode, Cred, Name and Pass are read and written in both the product and auto-update
            /// sections. Custom is used only in the product section. Name and Pass are reused
            /// inside the custom proxy section next to ProxyAddress, BypassOnLocal and BypassList.
            /// </summary>
            public const string Mode = "ProxyMode";
            public const string Cred = "UseDefaultCredentials";
            public const string Name = "BasicCredentialUserName";
            public const string Pass = "BasicCredentialPassword";
            public const string Custom = "Custom";
            public const string ProxyAddress = "ProxyAddress";
            public const string BypassOnLocal = "BypassOnLocal";
            public const string BypassList = "BypassList";
        }
        #endregion

        #region プロパティ

        /// <summary>
        /// Proxyの使用方法をセット・取得する
        /// </summary>
        public WebProxyMode ProxyMode { get; set; }

        /// <summary>
        /// 既定の資格情報があるかどうかをセット・取得する
        /// </summary>
        public bool UseDefaultCredentials { get; set; }

        /// <summary>
        /// 基本認証に使用する資格情報のユーザ名（UseDefaultCredentialsがtrueの時は無視される）
        /// </summary>
        public string BasicCredentialUserName { get; set; }

        /// <summary>
        /// 基本認証に使用する資格情報のパスワード（UseDefaultCredentialsがtrueの時は無視される）
        /// </summary>
        public string BasicCredentialPassword { get; set; }

        /// <summary>
        /// Proxy ( http web server )　のアドレス
        /// </summary>
        public Uri ProxyAddress { get; set; }

        /// <summary>
        /// ローカルアドレスに対するproxy経由のアドレスを使用することを示ビアが有るかどうか。 true の場合、使用しない。
        /// </summary>
        public bool BypassOnLocal { get; set; }

        /// <summary>
        /// サーバーではなくクライアントコンピューター上でプロキシを使用するアドレスの正規表現文字列の配列
        /// </summary>
        public string[] BypassList { get; set; }

        /// <summary>
        /// Basic 認証に使用する資格情報の ユーザー名
        /// </summary>
        public string CustomProxyUserName { get; set; }

        /// <summary>
        /// Basic認証に使用する資格情報の パスワード
        /// </summary>
        public string CustomProxyPassword { get; set; }

        /// <summary>
        /// Web固定Propxyを使用するかどうか。 true の場合はWeb固定Proxyを使用する
        /// </summary>
        public bool UseCustomWebProxy { get; set; }

        #endregion

        #region 初期化/終了処理

        /// <summary>
        /// コンストラクタ 
        /// </summary>
        /// <param name="proxyMode"></param>
        private WebProxyConfiguration(WebProxyMode proxyMode)
        {
            // Only LoadProxySettings calls this private constructor. The mode passed in is the
            // fallback kept when the profile has no ProxyMode entry.
            ProxyMode = proxyMode;
        }

        /// <summary>
        /// プロキシ モードを有効にする
        /// </summary>
        public void EnableProxyMode()
        {
            // Extended is chosen whenever there is something to authenticate with. For example,
            // UseDefaultCredentials false with user name "user" gives Extended, while false with a
            // null or empty name gives Default. Disabled is never set here.
            if (UseDefaultCredentials || !string.IsNullOrEmpty(BasicCredentialUserName))
            {
                ProxyMode = WebProxyMode.Extended;
            }
            else
            {
                ProxyMode = WebProxyMode.Default;
            }
        }


        #endregion

        #region 設定値のロード・セーブ
        /// <summary>
        /// プロフィールのセクション名
        /// </summary>
        private static string Sec { get; set; }

        /// <summary>
        /// 自動更新用のセクションを読み書きする場合はtrue.
        /// </summary>
        public static bool UseUpdaterSection { get; set; }

        /// <summary>
        /// プロキシ情報を読込む
        /// </summary>
        public static WebProxyConfiguration Load()
        {
            // The static UseUpdaterSection flag is used here, so callers that set it once get the
            // same section on every parameterless Load.
            return Load(UseUpdaterSection);
        }

        /// <summary>
        /// プロキシ設定情報を読込む
        /// </summary>
        /// <param name="updater">product の場合 false, 自動更新の場合 true</param>
        /// <returns>プロキシ設定情報</returns>
        public static WebProxyConfiguration Load(bool updater)
        {
            return LoadProxySettings(updater);
        }

        /// <summary>
        /// ウェブプロキシ情報をプロフィールから読み込む
        /// </summary>
        private static WebProxyConfiguration LoadProxySettings(bool updater)
        {
            // When the profile holds no mode, product settings fall back to Extended and
            // auto-update settings to Default.
            var mode = updater ? WebProxyMode.Default : WebProxyMode.Extended;

            // Sec is static and is set on every Load from the updater flag, so Save uses the
            // section of the most recent Load.
            if (Sec != (updater ? Sec_Updater : Sec_Product))
            {
                if (updater)
                {
                    Sec = Sec_Updater;
                }
                else
                {
                    Sec = Sec_Product;
                }
            }

            var config = new WebProxyConfiguration(mode);
            // A fresh profile is opened on each call and disposed when the using block ends, so
            // nothing read here is kept between Loads.
            using (var profile = OpenProfile())
            {
                ProfileSection section = profile.Sections[Sec];


                // Each Get call receives the current value as its fallback, so a missing entry
                // keeps the constructor's mode and false for UseDefaultCredentials.
                config.ProxyMode = (WebProxyMode)section.Entries[Entry.Mode].GetEnum(config.ProxyMode);
                config.UseDefaultCredentials = section.Entries[Entry.Cred].GetBool(config.UseDefaultCredentials);

                // Both values are read raw and passed to Tool.DecodeByTripleDES only when
                // non-empty. An absent or empty entry therefore leaves the matching property null.
                string userName = section.Entries[Entry.Name].GetString(null);
                string password = section.Entries[Entry.Pass].GetString(null);

                if (!string.IsNullOrEmpty(userName))
                {
                    // 初期値はNULL、設定値がある場合だけ設定
                    config.BasicCredentialUserName = Tool.DecodeByTripleDES(userName);
                }
                if (!string.IsNullOrEmpty(password))
                {
                    // 初期値はNULL、設定値がある場合だけ設定
                    config.BasicCredentialPassword = Tool.DecodeByTripleDES(password);
                }

                // Only a product-section load reads the custom proxy values. An auto-update load
                // leaves UseCustomWebProxy false and ProxyAddress and BypassList null.
                if (Sec == Sec_Product)
                {
                    // 自動更新では使用しない値
                    config.UseCustomWebProxy = section.Entries[Entry.Custom].GetBool(false);


                    var custom = profile.Sections[Sec_CustomWebProxy];

                    Uri uri;
                    // An empty or relative address fails TryCreate with UriKind.Absolute and
                    // leaves ProxyAddress null. Save turns a null address back into an empty
                    // string, so the pair round-trips.
                    if (Uri.TryCreate(custom.Entries[Entry.ProxyAddress].GetString(string.Empty),
                        UriKind.Absolute, out uri))
                    {
                        config.ProxyAddress = uri;
                    }

                    string customProxyUserName = custom.Entries[Entry.Name].GetString(null);
                    string customProxyPassword = custom.Entries[Entry.Pass].GetString(null);

                    if (!string.IsNullOrEmpty(customProxyUserName))
                    {
                        config.CustomProxyUserName = Tool.DecodeByTripleDES(customProxyUserName);
                    }
                    if (!string.IsNullOrEmpty(customProxyPassword))
                    {
                        config.CustomProxyPassword = Tool.DecodeByTripleDES(customProxyPassword);
                    }

                    config.BypassOnLocal = custom.Entries[Entry.BypassOnLocal].GetBool(config.BypassOnLocal);
                    // Entries are separated by ';' and empty pieces are dropped. So "a;;b;" gives
                    // ["a","b"], and an absent entry gives an empty array. WebProxy treats each
                    // entry as a regular expression.
                    config.BypassList = custom.Entries[Entry.BypassList].GetString(string.Empty).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                }
            }
            return config;
        }

        /// <summary>
        /// プロキシ情報をプロフィールに設定する
        /// </summary>
        public void Save()
        {
            // Sec is static and shared by every instance. An instance loaded from the product
            // section is therefore written to the auto-update section if a Load with updater true
            // ran after it.
            using (var profile = OpenProfile())
            {
                ProfileSection section = profile.Sections[Sec];

                section.Entries[Entry.Mode].SetEnum(ProxyMode);

                // The three credential entries are removed before anything is written. A Default
                // mode, or a null user name or password, then leaves no earlier value behind, and
                // the block below re-adds only what is set.
                section.Entries[Entry.Cred].Remove();
                section.Entries[Entry.Name].Remove();
                section.Entries[Entry.Pass].Remove();

                // 通常モードの場合は、情報を全消去する
                if (ProxyMode != WebProxyMode.Default)
                {
                    section.Entries[Entry.Cred].SetBool(UseDefaultCredentials);

                    // 初期値はNULL、設定値がある場合だけ保存
                    if (BasicCredentialUserName != null)
                    {
                        // Tool.EncodeByTripleDES is the counterpart of the DecodeByTripleDES call
                        // in LoadProxySettings.
                        string userName = Tool.EncodeByTripleDES(BasicCredentialUserName);
                        section.Entries[Entry.Name].SetString(userName);
                    }
                    // 初期値はNULL、設定値がある場合だけ保存
                    if (BasicCredentialPassword != null)
                    {
                        string password = Tool.EncodeByTripleDES(BasicCredentialPassword);
                        section.Entries[Entry.Pass].SetString(password);
                    }
                }

                // Only a product-section save writes the custom flag and the custom proxy section.
                if (Sec == Sec_Product)
                {
                    section.Entries[Entry.Custom].SetBool(UseCustomWebProxy);

                    var customWebProxy = profile.Sections[Sec_CustomWebProxy];

                    string address = (ProxyAddress == null) ? string.Empty : ProxyAddress.AbsoluteUri;
                    customWebProxy.Entries[Entry.ProxyAddress].SetString(address);

                    // Custom credentials are written only when non-null, and are encrypted the
                    // same way as the basic ones.
                    if (CustomProxyUserName != null)
                    {
                        string pUserName = Tool.EncodeByTripleDES(CustomProxyUserName);
                        customWebProxy.Entries[Entry.Name].SetString(pUserName);
                    }
                    if (CustomProxyPassword != null)
                    {
                        string pPassword = Tool.EncodeByTripleDES(CustomProxyPassword);
                        customWebProxy.Entries[Entry.Pass].SetString(pPassword);
                    }

                    customWebProxy.Entries[Entry.BypassOnLocal].SetBool(BypassOnLocal);
                    // Joining with ';' matches the split in LoadProxySettings. A list saved here
                    // therefore reloads with any empty pieces dropped.
                    customWebProxy.Entries[Entry.BypassList].SetString(string.Join(";", BypassList));
                }

                profile.Save();
            }
        }

        /// <summary>
        /// プロフィールを開く
        /// </summary>
        private static ProfileSettings OpenProfile()
        {
            // Load and Save both open the same "Shared" common profile through this helper.
            return ProfileSettings.CreateCustomCommonProfile("Shared");
        }
        #endregion

        /// <summary>
        /// プロキシ設定を構成する
        /// </summary>
        /// <param name="request">要求情報</param>
        public void SetProxySettings(WebRequest request)
        {
            // UseCustomWebProxy takes priority: when it is set, ProxyMode is ignored for this
            // request.
            if (UseCustomWebProxy)
            {
                SetCustomProxySettings(request);
            }
            else
            {
                SetDefaultProxySettings(request);
            }
        }
        
        /// <summary>
        /// 既定のプロキシ設定
        /// </summary>
        /// <param name="request">要求情報</param>
        private void SetDefaultProxySettings(WebRequest request)
        {
            // WebProxyMode.Default has no case here, so the request keeps whatever Proxy it
            // already has.
            switch (ProxyMode)
            {
                case WebProxyMode.Extended:
                    {
                        // _requestUriはサーバーの種類ではなくリクエストによって決まる
                        // 何のリクエストか常に変化するので必ず取得すること
                        var requestUri = request.RequestUri;

                        // プロキシはFiddlerなどの外部のものを使用するか、IEと同じ設定を使用する。
                        IWebProxy proxy = request.Proxy;
                        // If the current proxy bypasses this URI, nothing changes. Otherwise, the
                        // proxy URI it resolves for this request is wrapped in a new WebProxy, so
                        // credentials can be attached without altering the original proxy object.
                        if (!proxy.IsBypassed(requestUri))
                        {
                            var p = new WebProxy(proxy.GetProxy(requestUri));

                            if (UseDefaultCredentials)
                            {
                                p.UseDefaultCredentials = true;
                            }
                            else
                            {
                                var userName = BasicCredentialUserName;
                                var password = BasicCredentialPassword;
                                // When UseDefaultCredentials is false, the basic credentials are
                                // used as loaded, even if both are null.
                                p.Credentials = new NetworkCredential(userName, password);
                            }
                            request.Proxy = p;
                        }
                    }
                    break;

                case WebProxyMode.Disabled:
                    // For a WebRequest a null Proxy means no proxy at all, so the request connects
                    // directly.
                    request.Proxy = null;
                    break;
            }
        }

        /// <summary>
        /// カスタムプロキシ設定
        /// </summary>
        /// <param name="request">要求情報</param>
        private void SetCustomProxySettings(WebRequest request)
        {
            // _requestUriはサーバーの種類ではなくリクエストによって決まる
            // 何のリクエストか常に変化するので必ず取得すること
            var requestUri = request.RequestUri;

            // 固定プロキシ設定の利用確認
            var p = new WebProxy();
            // With ProxyAddress null, WebProxy.IsBypassed returns true for every URI, so the check
            // below then leaves the request without a proxy.
            p.Address = ProxyAddress;
            p.BypassProxyOnLocal = BypassOnLocal;
            p.BypassList = BypassList;

            // Credentials are attached when either the custom user name or the password is
            // non-empty, so a password alone still produces a NetworkCredential.
            if (!string.IsNullOrEmpty(CustomProxyUserName) || !string.IsNullOrEmpty(CustomProxyPassword))
            {
                var userName = CustomProxyUserName;
                var password = CustomProxyPassword;
                p.Credentials = new NetworkCredential(userName, password);
            }

            // A bypassed URI sets Proxy to null, so the request connects directly instead of
            // falling back to a system proxy. A URI is bypassed when it is a local address with
            // BypassOnLocal set, or when it matches BypassList.
            if (!p.IsBypassed(requestUri))
            {
                request.Proxy = p;
            }
            else
            {
                request.Proxy = null;
            }
        }

        /// <summary>
        /// プロキシ設定を構成する
        /// </summary>
        /// <param name="webClient">要求情報</param>
        public void SetProxySettings(WebClient webClient, Uri requestUri)
        {
            // WebClient carries no target URI, so the caller supplies requestUri for the bypass
            // checks.
            if (UseCustomWebProxy)
            {
                SetCustomProxySettings(webClient, requestUri);
            }
            else
            {
                SetDefaultProxySettings(webClient, requestUri);
            }
        }

        /// <summary>
        /// 既定のプロキシ設定
        /// </summary>
        /// <param name="webClient">要求情報</param>
        private void SetDefaultProxySettings(WebClient webClient, Uri requestUri)
        {
            // As in the WebRequest overload, Default mode leaves webClient.Proxy as it is.
            switch (ProxyMode)
            {
                case WebProxyMode.Extended:
                    {
                        // プロキシはFiddlerなどの外部のものを使用するか、IEと同じ設定を使用する。
                        IWebProxy proxy = webClient.Proxy;
                        if (!proxy.IsBypassed(requestUri))
                        {
                            var p = new WebProxy(proxy.GetProxy(requestUri));

                            if (UseDefaultCredentials)
                            {
                                p.UseDefaultCredentials = true;
                            }
                            else
                            {
                                var userName = BasicCredentialUserName;
                                var password = BasicCredentialPassword;
                                p.Credentials = new NetworkCredential(userName, password);
                            }
                            webClient.Proxy = p;
                        }
                    }
                    break;

                case WebProxyMode.Disabled:
                    webClient.Proxy = null;
                    break;
            }
        }

        /// <summary>
        /// カスタムプロキシ設定
        /// </summary>
        /// <param name="webClient">要求情報</param>
        private void SetCustomProxySettings(WebClient webClient, Uri requestUri)
        {
            // 固定プロキシ設定の利用確認
            var p = new WebProxy();
            // The proxy is built the same way as in the WebRequest overload; only the object
            // receiving it differs.
            p.Address = ProxyAddress;
            p.BypassProxyOnLocal = BypassOnLocal;
            p.BypassList = BypassList;

            if (!string.IsNullOrEmpty(CustomProxyUserName) || !string.IsNullOrEmpty(CustomProxyPassword))
            {
                var userName = CustomProxyUserName;
                var password = CustomProxyPassword;
                p.Credentials = new NetworkCredential(userName, password);
            }

            if (!p.IsBypassed(requestUri))
            {
                webClient.Proxy = p;
            }
            else
            {
                webClient.Proxy = null;
            }
        }

        /// <summary>
        /// プロキシ設定を構成する
        /// </summary>
        /// <param name="handler">要求ハンドラ</param>
        /// <param name="requestUri">要求するURI</param>
        public void SetProxySettings(HttpClientHandler handler, Uri requestUri)
        {
            // Only this overload validates its arguments, and null for either one throws
            // ArgumentNullException here.
            if (handler == null) { throw new ArgumentNullException("handler"); }
            if (requestUri == null) { throw new ArgumentNullException("requestUri"); }

            // 固定プロキシ設定の利用確認
            if (UseCustomWebProxy)
            {
                var p = new WebProxy();
                p.Address = ProxyAddress;
                p.BypassProxyOnLocal = BypassOnLocal;
                p.BypassList = BypassList;

                if (!string.IsNullOrEmpty(CustomProxyUserName) || !string.IsNullOrEmpty(CustomProxyPassword))
                {
                    var userName = CustomProxyUserName;
                    var password = CustomProxyPassword;
                    p.Credentials = new NetworkCredential(userName, password);
                }

                // Proxyを通らないURLの場合はプロキシなしを設定
                if (!p.IsBypassed(requestUri))
                {
                    handler.Proxy = p;
                }
                else
                {
                    // For HttpClientHandler a null Proxy selects the default system proxy. Going
                    // direct therefore needs EmptyWebProxy, which bypasses every host.
                    handler.Proxy = new EmptyWebProxy();
                }
            }
            else
            {
                switch (ProxyMode)
                {
                    case WebProxyMode.Default:
                        // Null hands proxy selection back to the handler's default behaviour, the
                        // system proxy.
                        handler.Proxy = null;
                        break;

                    case WebProxyMode.Disabled:
                        handler.Proxy = new EmptyWebProxy();
                        break;

                    case WebProxyMode.Extended:
                        // Unlike the other overloads, the base proxy here is
                        // WebRequest.DefaultWebProxy rather than the handler's own Proxy.
                        var defaultProxy = WebRequest.DefaultWebProxy;

                        // プロキシはFiddlerなどの外部のものを使用するか、IEと同じ設定を使用する。
                        if (!defaultProxy.IsBypassed(requestUri))
                        {
                            // Reached only when the default proxy does not bypass the URI.
                            // Otherwise handler.Proxy is left untouched.
                            var p = new WebProxy(defaultProxy.GetProxy(requestUri));

                            if (UseDefaultCredentials)
                            {
                                p.UseDefaultCredentials = true;
                            }
                            else
                            {
                                var userName = BasicCredentialUserName;
                                var password = BasicCredentialPassword;
                                p.Credentials = new NetworkCredential(userName, password);
                            }
                            handler.Proxy = p;
                        }
                        break;
                }
            }
        }
    }
}
