/*
 * Wraps Windows network APIs to look up domain controllers, list the users of a computer, list
 * domains seen by the browser service, and list the local forest's trusted domains. Each public
 * method calls one or more native functions and checks the returned status code, throwing
 * NetNativeException for the codes it rejects. On success it walks the native buffer by adding
 * multiples of Marshal.SizeOf to its base address, copies each entry into a managed object, and
 * then releases the buffer with NetApiBufferFree. GetDomains2 chains the private helpers: it finds
 * the local domain's controller, then the forest's controller, then that controller's trusts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Permissions;

namespace TORMETO.BaseFramework.PInvoke
{
    /// <summary>
    /// Windows ネットワーク関連の機能を提供するクラスです。
    /// </summary>
    public static class NetNative
    {
        // ドメインコントローラーの名前を取得する
        [DllImport("netapi32.dll", ExactSpelling = true, CharSet = CharSet.Unicode)]
        static extern NET_API_STATUS NetGetDCName
        (
            [In]string servername,
            [In]string domainname,
            out IntPtr bufptr
        );

        // APIでアロケートされたバッファを開放する
        [DllImport("netapi32.dll", ExactSpelling = true)]
        static extern NET_API_STATUS NetApiBufferFree
        (
            [In]IntPtr Buffer
        );

        // ログオン ユーザーの情報を検索しユーザー データベースをすばやく列挙する
        [DllImport("netapi32.dll")]
        static extern NET_API_STATUS NetQueryDisplayInformation
        (
            [MarshalAs(UnmanagedType.LPWStr)]string ServerName,
            uint Level, // このパラメータは 1 に設定する必要がある
            uint Index,
            uint EntriesRequested,
            uint PreferredMaximumLength,
            out uint ReturnedEntryCount,
            out IntPtr SortedBuffer
        );

        // 指定した名前のアカウントのインデックスを取得する
        [DllImport("netapi32.dll")]
        static extern NET_API_STATUS NetGetDisplayInformationIndex
        (
            [MarshalAs(UnmanagedType.LPWStr)]string ServerName,
            uint Level,
            [MarshalAs(UnmanagedType.LPWStr)]string Prefix,
            out uint Index
        );

        // ドメインの一覧を取得する
        [DllImport("netapi32.dll")]
        static extern NET_API_STATUS NetServerEnum
        (
            [MarshalAs(UnmanagedType.LPWStr)]string servername, // COMPUTERNAME
            uint level, // 101
            out IntPtr bufptr, // IntPtr
            uint prefmaxlen,
            out uint entriesread, // uint
            out uint totalentries, // uint
            uint servertype,
            [MarshalAs(UnmanagedType.LPWStr)]string domain, // NetwrokDomain
            out uint resume_handle // 0
        );

        // ドメイン コントローラの名前とインターネット アドレス (IP アドレスまたは Internet Packet Exchange (IPX) アドレス) を取得します。
        [DllImport("netapi32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        static extern NET_API_STATUS DsGetDcName
        (
            [MarshalAs(UnmanagedType.LPWStr)]string ComputerName,
            [MarshalAs(UnmanagedType.LPWStr)]string DomainName,
            [In]GuidClass DomainGuid,
            [MarshalAs(UnmanagedType.LPWStr)]string SiteName,
            uint Flags,
            out IntPtr DomainControllerInfo
        );

        // 指定したコンピュータによって検出されたドメイン信頼関係を列挙します
        [DllImport("netapi32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        static extern NET_API_STATUS DsEnumerateDomainTrusts
        (
            string ServerName,
            uint Flags,
            out IntPtr Domains,
            out uint DomainCount
        );

        // ドメイン コントローラの名前とインターネット アドレス (IP アドレスまたは Internet Packet Exchange (IPX) アドレス) を表します。
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        struct DOMAIN_CONTROLLER_INFO
        {
            /// <summary>
            /// Field order and types follow the native layout that DsGetDcName fills.
            /// PtrToStructure copies the strings into managed strings, so the returned struct stays
            /// usable after GetDomainControllerInfo frees the native buffer.
            /// </summary>
            [MarshalAs(UnmanagedType.LPTStr)]
            public string DomainControllerName;
            [MarshalAs(UnmanagedType.LPTStr)]
            public string DomainControllerAddress;
            public uint DomainControllerAddressType;
            public Guid DomainGuid;
            [MarshalAs(UnmanagedType.LPTStr)]
            public string DomainName;
            [MarshalAs(UnmanagedType.LPTStr)]
            public string DnsForestName;
            public uint Flags;
            [MarshalAs(UnmanagedType.LPTStr)]
            public string DcSiteName;
            [MarshalAs(UnmanagedType.LPTStr)]
            public string ClientSiteName;

            // DomainControllerNameが空かどうか
            public bool IsEmpty() { return string.IsNullOrEmpty(this.DomainControllerName); }
        }

        // GUID
        [StructLayout(LayoutKind.Sequential)]
        class GuidClass
        {
            /// <summary>
            /// Wrapping the Guid in a class makes the marshaller pass a pointer to it. That is how
            /// DsGetDcName's DomainGuid parameter receives it.
            /// </summary>
            public Guid TheGuid;

            public GuidClass()
            {
            }
        }

        // ドメインを表します。
        // 注意！sizeof関数を使用するので構造体の各フィールドの位置を変えてはいけない
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        struct DS_DOMAIN_TRUSTS
        {
            [MarshalAs(UnmanagedType.LPTStr)]
            public string NetbiosDomainName;
            [MarshalAs(UnmanagedType.LPTStr)]
            public string DnsDomainName;
            public uint Flags;
            public uint ParentIndex;
            public uint TrustType;
            public uint TrustAttributes;
            /// <summary>
            /// Only the pointer value is copied, so DomainSid refers into the native buffer that
            /// GetTrustedDomains frees before returning. GetDomains2 reads only NetbiosDomainName.
            /// </summary>
            public IntPtr DomainSid;
            public Guid DomainGuid;
        }

        // 信頼関係の型
        [FlagsAttribute]
        enum DS_DOMAIN_TRUST_TYPE : uint
        {
            /// <summary>
            /// GetDomains2 ORs the first four of these values into the flags it passes to
            /// DsEnumerateDomainTrusts.
            /// </summary>
            DS_DOMAIN_IN_FOREST = 0x0001,  // ドメインは、呼び出し元ドメインと同じフォレストにあります。
            DS_DOMAIN_DIRECT_OUTBOUND = 0x0002, // DS_DOMAIN_PRIMARY ドメインとの直接信頼関係が発信しています。
            DS_DOMAIN_TREE_ROOT = 0x0004,  // ドメインは、ディレクトリ ツリーのルート ドメインです。
            DS_DOMAIN_PRIMARY = 0x0008,    // ドメインはプライマリ ドメインです。
            DS_DOMAIN_NATIVE_MODE = 0x0010,     // ドメインはネイティブ モードで実行されています。
            DS_DOMAIN_DIRECT_INBOUND = 0x0020,  // DS_DOMAIN_PRIMARY ドメインからの直接信頼関係が着信しています。
        }

        // ネットワーク関連でエラーが発生したときの値
        private enum NET_API_STATUS : uint
        {
            /// <summary>
            /// A native code missing from this list still converts to the enum. Callers then fall
            /// into their default branches, which report the raw number.
            /// </summary>
            NERR_Success = 0,
            ERROR_ACCESS_DENIED = 5,
            ERROR_NOT_ENOUGH_MEMORY = 8,
            ERROR_GEN_FAILURE = 31,
            ERROR_SHARING_VIOLATION = 32,
            ERROR_LOCK_VIOLATION = 33,
            ERROR_BAD_NETPATH = 53, // 作成したいマスターブラウザのネットワーク名が見つかりません。名前が正確で、ネットワークパスが使用できる状態にあることを確かめてください。
            ERROR_INVALID_PARAMETER = 87,
            ERROR_INVALID_NAME = 123, // ネットワーク名、デバイス名、またはの指定に間違いがあります。
            ERROR_INVALID_LEVEL = 124, // システム呼び出しに無効なレベルが指定されました。
            ERROR_MORE_DATA = 234, // それ以上のデータが利用可能です。
            ERROR_NO_MORE_ITEMS = 259, // データの終わりに達しました。
            ERROR_SESSION_CREDENTIAL_CONFLICT = 1219,
            ERROR_NO_LOGON_SERVERS = 1311, // ドメインコントローラが存在しないか、使用できません。
            ERROR_NO_SUCH_DOMAIN = 1355, // 指定したドメインが存在しないか、連絡を取れませんでした。
            ERROR_NO_TRUST_LSA_SECRET = 1786, // コンピュータアカウントに対する信頼関係情報がみつかりませんでした。
            ERROR_NO_TRUST_SAM_ACCOUNT = 1787, // 信頼関係が存在しないか、失われています。
            NERR_BASE = 2100,
            NERR_BadPassword = 2203, // パスワードが正しくないか、入力されていません。
            NERR_UserNotFound = 2221, // 指定したユーザーが存在しません。
            NERR_NotPrimary = 2226, // この操作はプライマリドメインコントローラ (PDC)でのみ実行できます。
            NERR_SpeGroupOp = 2234, // プライマリグループに関する操作は実行できません。
            NERR_PasswordTooShort = 2245, // 必須のパスワードの長さに満たないパスワードを入力したか、ユーザーがパスワードの長さの制限を持っています。
            NERR_InvalidComputer = 2351, // 指定したコンピュータ名が無効です。
            NERR_LastAdmin = 2452, // 指定した名前またはグループ名での最後の管理者アカウント。これを削除することができません。
            NERR_DCNotFound = 2453, // ドメインのドメインコントローラが見つかりません。
            ERROR_NO_BROWSER_SERVERS_FOUND = 6118, // ブラウザサーバが 1 台も見つからない場合、表示されます。
        }

        // ネットワーク ユーザーの情報
        struct NET_DISPLAY_USER
        {
            /// <summary>
            /// Layout of one level-1 entry from NetQueryDisplayInformation. GetWindowsUsers copies
            /// the name, comment, flags and full name, and uses usri1_next_index to continue
            /// paging.
            /// </summary>
            [MarshalAs(UnmanagedType.LPWStr)]
            public string usri1_name;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string usri1_comment;
            public uint usri1_flags;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string usri1_full_name;
            public uint usri1_user_id;
            public uint usri1_next_index;
        }

        // サーバ情報
        struct SERVER_INFO_101
        {
            /// <summary>
            /// Layout of one level-101 entry from NetServerEnum. GetDomains reads only sv101_name.
            /// </summary>
            public uint sv101_platform_id;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string sv101_name;
            public uint sv101_version_major;
            public uint sv101_version_minor;
            public uint sv101_type;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string sv101_comment;
        }


        /// <summary>
        /// 指定したドメインのドメインコントローラ名を取得します。
        /// </summary>
        /// <param name="domainName">取得したいドメイン名</param>
        /// <returns>ドメインコントローラの名前が返る。<c>null</c>ではない。</returns>
        /// <exception cref="NetNativeException">ドメインコントローラが見つからない場合</exception>
        [SecurityPermission(SecurityAction.Demand, Flags = SecurityPermissionFlag.UnmanagedCode)]
        public static string GetDomainControllerName(string domainName)
        {
            // Every non-success status throws, so the empty string is never returned. Only the
            // success branch reaches the return.
            var ret = string.Empty;
            var bufptr = IntPtr.Zero;
            try
            {
                // A null server name asks the local computer.
                var status = NetGetDCName(null, domainName, out bufptr);

                switch (status)
                {
                    case NET_API_STATUS.NERR_Success:
                        // The name is copied into a managed string here, before the finally block
                        // frees the buffer.
                        ret = Marshal.PtrToStringUni(bufptr);
                        break;
                    case NET_API_STATUS.ERROR_INVALID_NAME:
                        throw new NetNativeException("指定された名前が見つかりませんでした。");
                    case NET_API_STATUS.NERR_DCNotFound:
                        throw new NetNativeException("指定されたドメインのドメインコントローラが見つかりませんでした。");
                    default:
                        throw new NetNativeException(string.Format(
                            "不明なエラーが発生しました。エラーコードは {0} です。", (uint)status));
                }
            }
            finally
            {
                // The finally block runs after the success branch and after each throw, so the
                // buffer is released on every path out of the try.
                NetApiBufferFree(bufptr);
                bufptr = IntPtr.Zero;
            }
            return ret;
        }

        /// <summary>
        /// Windows ユーザーを取得します。
        /// </summary>
        /// <param name="computerName">[in]コンピュータ名</param>
        /// <param name="userName">[in,optional]ユーザー名。この値を指定するとこのユーザーを含むまでの一覧を返す。名前が見つからない場合は null が返る</param>
        /// <returns>Windows ユーザーの一覧。<c>null</c> にはならない。ユーザーが見つからなければ<c>Count</c>が 0 になる。</returns>
        [SecurityPermission(SecurityAction.Demand, Flags = SecurityPermissionFlag.UnmanagedCode)]
        public static BEWindowsUserCollection GetWindowsUsers(string computerName, string userName)
        {
            // The collection stays empty if no entries are read or no entry matches userName.
            var outv = new BEWindowsUserCollection();

            // An empty userName counts as absent, so the full list is returned.
            var hasUserName = !string.IsNullOrEmpty(userName);

            NET_API_STATUS status;

            // Level 1 selects the NET_DISPLAY_USER entry layout used to read the buffer below.
            uint level = 1;
            uint index = 0;
            uint entriesRead = 0;

            // The step between entries in the returned array. For a 64-bit process, with three
            // pointers, three uints and one padding slot, it is 40 bytes.
            var elementSize = (uint)Marshal.SizeOf(typeof(NET_DISPLAY_USER));

            if (hasUserName)
            {
                // The index of the first account matching the prefix becomes the starting point of
                // the query, so the listing begins near userName instead of at the start.
                status = NetGetDisplayInformationIndex(computerName, level, userName, out index);
                if (status != NET_API_STATUS.NERR_Success)
                {
                    switch (status)
                    {
                        case NET_API_STATUS.ERROR_ACCESS_DENIED:
                            throw new NetNativeException("ユーザーには、要求した情報へのアクセス権がありません。 ");
                        case NET_API_STATUS.ERROR_INVALID_LEVEL:
                            throw new NetNativeException("Level パラメータで指定した値が無効です。");
                        case NET_API_STATUS.ERROR_NO_MORE_ITEMS:
                            throw new NetNativeException("操作対象のアイテムがこれ以上ありませんでした。 ");
                        case NET_API_STATUS.NERR_InvalidComputer:
                            throw new NetNativeException("指定されたコンピュータ名が無効です。");
                        default:
                            throw new NetNativeException(string.Format(
                                "不明なエラーが発生しました。エラーコードは {0} です。", (uint)status));
                    }
                }
            }

            for (; ; )
            {
                var buf = IntPtr.Zero;
                // Each call asks for up to 100 entries starting at index. entriesRead reports how
                // many were actually returned.
                status = NetQueryDisplayInformation(computerName, level, index, 100, 0xFFFFFFFF, out entriesRead, out buf);
                switch (status)
                {
                    case NET_API_STATUS.ERROR_ACCESS_DENIED:
                        throw new NetNativeException("ユーザーには、要求した情報へのアクセス権がありません。 ");
                    case NET_API_STATUS.ERROR_INVALID_LEVEL:
                        throw new NetNativeException("Level パラメータで指定した値が無効です。");
                    case NET_API_STATUS.NERR_InvalidComputer:
                    case NET_API_STATUS.ERROR_INVALID_NAME:
                        throw new NetNativeException("指定されたコンピュータ名が無効です。");
                    case NET_API_STATUS.ERROR_BAD_NETPATH:
                        throw new NetNativeException("ネットワークパスが見つかりませんでした。");
                    default:
                        // A status not thrown above, including ERROR_MORE_DATA and success, lands
                        // here, and whatever entries were returned are read.
                        for (uint i = 0; i < entriesRead; ++i)
                        {
                            // Entry i sits at buf plus elementSize times i. With 40-byte entries,
                            // i = 2 is read at buf + 80.
                            var display = (NET_DISPLAY_USER)Marshal.PtrToStructure(
                                (IntPtr)((long)buf + ((long)elementSize * i)), typeof(NET_DISPLAY_USER));

                            // ユーザ情報を格納する
                            var item = new BEWindowsUser();
                            item.Name = display.usri1_name;
                            item.FullName = display.usri1_full_name;
                            item.Description = display.usri1_comment;
                            // The native uint is cast through int into the NetUserFlags enum.
                            item.UserFlags = (NetUserFlags)(int)display.usri1_flags;
                            if (hasUserName)
                            {
                                // Only a name equal to userName, ignoring case under the current
                                // culture, is kept. The Count check keeps at most one entry even
                                // if the batch matches again.
                                if (outv.Count <= 0 && string.Compare(item.Name, userName, StringComparison.CurrentCultureIgnoreCase) == 0)
                                {
                                    outv.Add(item);
                                }
                            }
                            else
                            {
                                outv.Add(item);
                            }

                            // Advancing index to the last entry's next_index makes the next loop
                            // call continue after the entries just read.
                            index = display.usri1_next_index;
                        }
                        // The entries have already been copied into managed objects, so the buffer
                        // can be released here.
                        if (buf != IntPtr.Zero)
                        {
                            NetApiBufferFree(buf);
                        }

                        // With userName, only the first batch of up to 100 entries from the found
                        // index is searched. If the name is not in that batch, the returned
                        // collection is empty.
                        if (hasUserName) return outv;
                        // ERROR_MORE_DATA means more entries remain after index, so the loop calls
                        // again. Any other status that falls through here, including an error code
                        // other than the ones thrown above, ends the loop with whatever has been
                        // collected so far.
                        if (status == NET_API_STATUS.ERROR_MORE_DATA) continue;
                        return outv;
                }
            }
        }

        /// <summary>
        /// このホストが属するすべてのドメインを取得します。
        /// </summary>
        /// <returns>ドメインの一覧</returns>
        [SecurityPermission(SecurityAction.Demand, Flags = SecurityPermissionFlag.UnmanagedCode)]
        public static BEWindowsDomainCollection GetDomains()
        {
            var ret = new BEWindowsDomainCollection();
            // Level 101 matches the SERVER_INFO_101 layout read from the buffer.
            var platformId = (uint)101; // SERVER_INFO_101
            // The maximum preferred length lets the API size the buffer itself, so the entries
            // come back from this single call.
            var prefmaxlen = unchecked((uint)-1); // MAX_PREFERRED_LENGTH
            // SV_TYPE_DOMAIN_ENUM
            var servertype = (uint)2147483648u;

            uint entriesread;
            uint totalentries;
            // A null server name and a null domain make NetServerEnum query from the local
            // computer for its own domain.
            var servername = default(string);
            var domain = default(string);
            var resumeHandle = (uint)0;

            var nextHandle = default(IntPtr);
            // The call is made once, and resumeHandle is not passed back, so with ERROR_MORE_DATA
            // only the entriesread entries in this buffer are collected.
            var status = NetServerEnum(servername, platformId, out nextHandle,
                prefmaxlen, out entriesread, out totalentries, servertype, domain, out resumeHandle);
            // ERROR_MORE_DATA is treated as a partial success rather than an error.
            if (status == NET_API_STATUS.NERR_Success || status == NET_API_STATUS.ERROR_MORE_DATA)
            {
                if (nextHandle != IntPtr.Zero)
                {
                    // 1要素のマーシャリングするサイズ
                    var elementSize = (uint)Marshal.SizeOf(typeof(SERVER_INFO_101));

                    // With entries of elementSize bytes, entry i is read at nextHandle +
                    // elementSize * i.
                    for (uint i = 0; i < entriesread; ++i)
                    {
                        var info = (SERVER_INFO_101)Marshal.PtrToStructure(
                            (IntPtr)((long)nextHandle + ((long)elementSize * i)), 
                            typeof(SERVER_INFO_101));

                        // ドメインリストを格納
                        var item = new BEWindowsDomain();
                        item.Name = info.sv101_name;
                        item.Type = WindowsDomainType.Domain;

                        ret.Add(item);
                    }   // for
                }   // if
                // Freed only on this success branch, after every entry has been copied.
                NetApiBufferFree(nextHandle);
            }
            else if (status != NET_API_STATUS.ERROR_NO_BROWSER_SERVERS_FOUND)
            {
                // This branch runs for every status other than success, more data and no browser
                // servers. It picks a message for the known codes and otherwise includes the
                // numeric code.
                var msg = default(string);
                switch (status)
                {
                    case NET_API_STATUS.ERROR_ACCESS_DENIED: // このプロセスには、要求した情報へのアクセス権がありません。
                        msg = "このプロセスには、要求した情報へのアクセス権がありません。";
                        break;
                    case NET_API_STATUS.ERROR_NO_BROWSER_SERVERS_FOUND: // ブラウザサーバーが 1 台も見つかりませんでした。
                        msg = "ブラウザサーバーが 1 台も見つかりませんでした。";
                        break;
                    case NET_API_STATUS.ERROR_BAD_NETPATH: // マスターブラウザが見つかりませんでした。
                        msg = "マスターブラウザが見つかりませんでした。";
                        break;
                    default:
                        msg = string.Format("ドメインの一覧を取得中に予期しないエラーが発生しました。エラーコードは {0} です。",
                            (uint)status);
                        break;
                }
                throw new NetNativeException(msg);
            }
            // When no browser servers are found, neither branch runs, and the empty collection is
            // returned without throwing.
            return ret;
        }

        /// <summary>
        /// このホストが属するドメインと信頼されているドメインを取得します。
        /// </summary>
        /// <returns>ドメインの一覧</returns>
        public static BEWindowsDomainCollection GetDomains2()
        {
            // Stays empty when the local computer's domain cannot be found.
            var domains = new BEWindowsDomainCollection();
            
            // 自身が属しているドメイン内のドメインコントローラ情報を取得する(nullでローカルホスト)
            var domainController = GetDomainControllerInfo();
            // GetDomainControllerInfo returns a default struct with a null name on
            // ERROR_NO_SUCH_DOMAIN, so IsEmpty skips the trust lookup in that case.
            if (!domainController.IsEmpty())
            {
                // フォレスト内のドメインコントローラ情報取得
                var forestController = GetDomainControllerInfo(domainController.DnsForestName);

                // フォレスト内のドメインコントローラから、信頼されているドメインの一覧を取得
                var flags =
                    (uint)(DS_DOMAIN_TRUST_TYPE.DS_DOMAIN_IN_FOREST
                    | DS_DOMAIN_TRUST_TYPE.DS_DOMAIN_DIRECT_OUTBOUND
                    | DS_DOMAIN_TRUST_TYPE.DS_DOMAIN_TREE_ROOT
                    | DS_DOMAIN_TRUST_TYPE.DS_DOMAIN_PRIMARY);
                // Trusts are listed from the forest's controller, not the local domain's. They are
                // ordered by NetBIOS name using the default string comparer.
                foreach (var max in GetTrustedDomains(forestController.DomainControllerName, flags)
                    .OrderBy(x => x.NetbiosDomainName))
                {
                    // Only the NetBIOS name is kept; the DNS name and trust attributes are
                    // dropped.
                    domains.Add(new BEWindowsDomain(WindowsDomainType.Domain, max.NetbiosDomainName));
                }
            }

            return domains;
        }

        // ドメインコントローラ情報を取得する
        private static DOMAIN_CONTROLLER_INFO GetDomainControllerInfo(string domainName = null)
        {
            // Starting at zero means the finally block gets zero if the call fails before writing
            // the pointer.
            var domainControllerInfoPtr = IntPtr.Zero;
            try
            {
                // A null computer name means the local computer, and a null domainName means that
                // computer's own domain. Flags of 0 request no extra options.
                var nerr = DsGetDcName(null, domainName, new GuidClass(), null, 0, out domainControllerInfoPtr);
                if (nerr != NET_API_STATUS.NERR_Success)
                {
                    if(nerr == NET_API_STATUS.ERROR_NO_SUCH_DOMAIN)
                    {
                        // A default struct has every string null, so the caller's IsEmpty returns
                        // true.
                        return default(DOMAIN_CONTROLLER_INFO);
                    }
                    // Any other failure throws with the domain name and numeric code.
                    throw new NetNativeException(string.Format(
                        "ドメイン名 '{0}' からドメインコントローラ情報の取得中に不明なエラーが発生しました。エラーコードは {1} です。",
                        domainName,
                        (uint)nerr));
                }
                // The strings are marshalled into managed copies here, so the struct survives the
                // free in the finally block.
                return (DOMAIN_CONTROLLER_INFO)Marshal.PtrToStructure(domainControllerInfoPtr, typeof(DOMAIN_CONTROLLER_INFO));
            }
            finally
            {
                // Runs after the copy on success, and also after the early return and the throw.
                NetApiBufferFree(domainControllerInfoPtr);
            }
        }

        // 信頼しているドメインを一覧を取得する
        private static List<DS_DOMAIN_TRUSTS> GetTrustedDomains(string dcName, uint flags)
        {
            var domains = new List<DS_DOMAIN_TRUSTS>();
            var bufPtr = IntPtr.Zero;
            uint domainCount = 0;

            // The call runs before the try, so the finally covers the status check and the copy
            // loop.
            var nerr = DsEnumerateDomainTrusts(dcName, flags, out bufPtr, out domainCount);
            try
            {
                switch (nerr)
                {
                    case NET_API_STATUS.NERR_Success:
                        // A null buffer with success is treated as no trusts.
                        if (bufPtr != IntPtr.Zero)
                        {
                            var typeDomainTrusts = typeof(DS_DOMAIN_TRUSTS);
                            // Stepping by Marshal.SizeOf relies on the struct matching the native
                            // entry size. This is why the field order must not change.
                            var structSize = (uint)Marshal.SizeOf(typeDomainTrusts);
                            for (uint i = 0; i < domainCount; i++)
                            {
                                // Entry i is read at bufPtr + structSize * i. With a 64-bit size
                                // of 56 bytes, i = 1 is read at bufPtr + 56.
                                var max = (DS_DOMAIN_TRUSTS)Marshal.PtrToStructure((IntPtr)((long)bufPtr + ((long)structSize * i)), typeDomainTrusts);
                                domains.Add(max);
                            }
                        }
                        break;
                    case NET_API_STATUS.ERROR_NO_LOGON_SERVERS:
                        throw new NetNativeException(string.Format("ドメインコントローラ '{0}' が見つかりません。", dcName));
                    case NET_API_STATUS.ERROR_NO_TRUST_LSA_SECRET:
                        throw new NetNativeException(string.Format("ドメインコントローラ '{0}' はクライアントとしての信頼関係が構成されていません。", dcName));
                    case NET_API_STATUS.ERROR_NO_TRUST_SAM_ACCOUNT:
                        throw new NetNativeException(string.Format("ドメインコントローラ '{0}' はサーバーからの信頼関係が構成されていません。", dcName));
                    default:
                        throw new NetNativeException(string.Format("'{0}' に対してドメインを問い合わせ中に不明なエラーが発生しました。エラーコードは {1} です。",
                            dcName,
                            (uint)nerr));
                }
            }
            finally
            {
                // The buffer is freed after the copy on success and also after each throw.
                NetApiBufferFree(bufPtr);
            }
            return domains;
        }
    }   // public class NetNative

    /// <summary>
    /// <see cref="NetNative"/>で発生した例外を表します。
    /// </summary>
    [Serializable]
    public class NetNativeException : Exception
    {
        /// <summary>
        /// Instances can be created only inside this assembly, with just a message and no inner
        /// exception.
        /// </summary>
        internal NetNativeException(string message) : base(message) { }
    }
}
