/*
 * Holds the identity of one client program (its GUID, program ID and caller ID) and forwards every
 * query or request about it to an IClientCallReceiver supplied by the host. Members that need only
 * the receiver return an empty string or do nothing while it is unset. Members keyed by the client
 * GUID also fall back while ClientGuid is Guid.Empty, so both must be assigned before launches,
 * permissions, captions or invocation data work. Invocation data is fetched lazily into one
 * dictionary shared by IsLaunchedByClient, InvocationState, SourceProgramId and InvocationChain.
 * When the receiver raises Notify, that dictionary is dropped and NotifyUpdate is raised with a
 * freshly fetched source program ID and state.
 */
using System;
using System.Collections.Generic;


using TORMETO.BaseFramework.TextFileTools;

namespace TORMETO.BaseFramework
{
	public class ClientProcessInfo : IClientProcess
	{
		public static int ApplicationHostProcessId;

		private string m_ProgramId = string.Empty;

		private string m_CallerId = string.Empty;

		private Guid m_ClientGuid;

		/// <summary>クライアントGUID</summary>
		public event EventHandler ClientGuidChanged;
		public Guid ClientGuid
		/// <summary>クライアントGUID</summary>
		{
			get
			{
				return m_ClientGuid;
			}
			set
			{
				EntityValidator.CheckNull(value);
				// The changed event is raised only when the stored value differs, so assigning the
				// same GUID twice notifies once; ProgramId and CallerId follow the same pattern,
				// using ordinal string comparison.
				if(m_ClientGuid != value)
				{
					m_ClientGuid = value;

					//プロセス情報が変更されました。
					if(this.ClientGuidChanged != null)
					{
						this.ClientGuidChanged(this, EventArgs.Empty);
					}
				}
			}
		}

		/// <summary>プログラムID</summary>
		public event EventHandler ProgramIdChanged;
		public string ProgramId
		/// <summary>プログラムID</summary>
		{
			get
			{
				return m_ProgramId;
			}
			set
			{
				EntityValidator.CheckEmpty(value);
				if(m_ProgramId != value)
				{
					m_ProgramId = value;

					//プロセス情報が変更されました。
					if(this.ProgramIdChanged != null)
					{
						this.ProgramIdChanged(this, EventArgs.Empty);
					}
				}
			}
		}

		/// <summary>呼出し元ID</summary>
		public event EventHandler CallerIdChanged;
		public string CallerId
		/// <summary>呼出し元ID</summary>
		{
			get
			{
				return m_CallerId;
			}
			set
			{
				EntityValidator.CheckEmpty(value);
				if(m_CallerId != value)
				{
					m_CallerId = value;

					//プロセス情報が変更されました。
					if(this.CallerIdChanged != null)
					{
						this.CallerIdChanged(this, EventArgs.Empty);
					}
				}
			}
		}

		/// <summary>アプリケーションID</summary>
		/// <value>アプリケーションIDを表す文字列、または空文字列</value>
		/// <remarks>
		/// アプリケーションIDが未設定の場合は、空文字列が返される。
		/// プログラムの属するアプリケーションは今後追加，変更される可能性があります。
		/// </remarks>
		public string AppId
		/// <summary>アプリケーションID</summary>
		{
			get
			{
				var value = string.Empty;
				// AppId, AppAlias and AppOptions read through to the receiver on every call and
				// keep no copy, so a replaced receiver is seen at once.
				if(m_CallReceiver != null)
				{
					value = m_CallReceiver.AppId;
				}
				return value;
			}
		}

		/// <summary>アプリケーション表示名</summary>
		/// <value>アプリケーション表示名を表す文字列、または空文字列</value>
		/// <remarks>
		/// アプリケーション表示名が未設定の場合は、空文字列が返される。
		/// アプリケーション表示名はマスタで定義されており、変更される可能性があります。
		/// </remarks>
		public string AppAlias
		/// <summary>アプリケーション表示名</summary>
		{
			get
			{
				var value = string.Empty;
				if(m_CallReceiver != null)
				{
					value = m_CallReceiver.AppAlias;
				}
				return value;
			}
		}

		/// <summary>アプリケーションオプション</summary>
		/// <value>アプリケーションオプションを表す文字列、または空文字列</value>
		/// <remarks>
		/// アプリケーションオプションが未設定の場合は、空文字列が返される。
		/// </remarks>
		public string AppOptions
		/// <summary>アプリケーションオプション</summary>
		{
			get
			{
				var value = string.Empty;
				if(m_CallReceiver != null)
				{
					value = m_CallReceiver.AppOptions;
				}
				return value;
			}
		}

		/// <summary>指定されたアプリケーションオプションが含まれているか取得</summary>
		/// <param name="appOption">アプリケーションオプション</param>
		/// <returns>含まれていればtrue それ以外はfalse</returns>
		/// <remarks>
		/// アプリケーションオプション[AppOptions]のアプリケーションオプションを含んでいるか返す。
		/// </remarks>
		public bool ContainsAppOption(string appOption)
		{
			// The options string is parsed again by AppOptionHelper on each call; with no receiver
			// it is empty.
			var options = new AppOptionHelper(this.AppOptions);
			return options.ContainsOption(appOption);
		}

		/// <summary>プログラムが属しているアプリケーションを判定する</summary>
		/// <param name="appPrefix">判定するアプリケーションの接頭辞(ex: OM_)</param>
		/// <returns>アプリケーションに属する場合はtrue、属さない場合はfalse</returns>
		/// <remarks>
		///   プログラムIDの前方一致で、対象アプリケーションかを判定する。
		///   appPrefixにEmptyを指定した場合はfalseを返すので注意してください。
		/// </remarks>
		public bool MatchApp(string appPrefix)
		{
			// With no receiver AppId is empty, so any non-empty prefix yields false.
			return this.AppId.StartsWith(appPrefix);
		}

		/// <summary>導入表示モード</summary>
		/// <value>導入表示モードを表す文字列、または空文字列</value>
		/// <remarks>
		/// プログラムから導入を行う際の呼出元を4桁目による指定で表す。
		/// </remarks>
		public string GetSetupMode()
		/// <summary>導入表示モード</summary>
		{
			// Defaults to the string "0", which is replaced only when the receiver also implements
			// IClientCallReceiver2 and supplies a non-null VersionSettings whose InstallMode is
			// non-empty; a receiver without that interface therefore reports "0".
			var mode = "0";
			var samePackageVersion = m_CallReceiver as IClientCallReceiver2;
			if (samePackageVersion != null)
			{
				var info = samePackageVersion.VersionSettings;
				if (info != null && !string.IsNullOrEmpty(info.InstallMode))
				{
					mode = info.InstallMode;
				}
			}

			return mode;
		}

		/// <summary>非常導入か</summary>
		/// <value>非常導入ならtrue、それ以外はfalse</value>
		/// <remarks>
		/// 導入画面の標準プログラムが非常導入されているか調べる。
		/// </remarks>
		public bool EmergencySetup
		/// <summary>非常導入かを取得する</summary>
		/// <value>非常導入ならtrue、それ以外はfalse</value>
		/// <remarks>
		/// 導入画面の標準プログラムが非常導入されているか調べる。
		/// </remarks>
		{
			get
			{
				// True only when the mode string is exactly "7"; any other mode, including the "0"
				// default, gives false.
				return GetSetupMode() == "7";
			}
		}

		/// <summary>プログラム名</summary>
		/// <value>プログラム名を表す文字列、または空文字列</value>
		/// <remarks>
		/// プログラム名が未設定の場合は、空文字列が返される。
		/// </remarks>
		public string Caption
		/// <summary>プログラム名</summary>
		{
			get
			{
				var value = string.Empty;
				// The caption is looked up by client GUID on each read, so it stays empty until
				// both the receiver and the GUID are set.
				if (m_CallReceiver != null && m_ClientGuid != Guid.Empty)
				{
					value = m_CallReceiver.GetCaption(m_ClientGuid);
				}
				return value;
			}
		}

		#region プロパティ

		/// <summary>
		/// Null means not yet read; once filled, the value is kept for the life of this instance.
		/// </summary>
		private DatabaseCollationType? m_CollationCache;

		public DatabaseCollationType Collation
		/// <summary>起動したクライアントプログラムの整列方式を取得する</summary>
		/// <value>整列方式</value>
		/// <remarks>
		/// 起動方式が記録されていない場合は「辞書式」の値が使用されます。
		/// </remarks>
		{
			get
			{
				// The first read decides the value: if no receiver is set at that moment,
				// JapaneseDictionary is stored, and a receiver assigned later does not change what
				// is returned.
				if(!m_CollationCache.HasValue)
				{
					if(m_CallReceiver != null)
					{
						m_CollationCache = m_CallReceiver.Collation;
					}
					else
					{
						m_CollationCache = DatabaseCollationType.JapaneseDictionary;
					}
				}
				return m_CollationCache.Value;
			}
		}

		public GroupCompanyType GroupCompanyType
		/// <summary>起動したクライアントプログラムのグループ会社タイプを取得する</summary>
		/// <value>起動したクライアントプログラムのグループ会社タイプ</value>
		/// <remarks>
		/// 
		/// グループ会社タイプが取得できなかった場合はGroupCompanyType.Noneを返却します。
		/// クライアントプロセスがないか、取得したプロセスが異なるプロセス空間にある場合も
		/// GroupCompanyType.Noneを返却します。
		///
		/// </remarks>
		{
			get
			{
				// A null receiver and a receiver without IClientCallReceiverGroupCompany both fall
				// through the null-conditional to GroupCompanyType.None; GroupCompanyGroupId does
				// the same with Guid.Empty.
				return (this.CallReceiver as IClientCallReceiverGroupCompany)?.GroupCompanyType ?? GroupCompanyType.None;
			}
		}

		public Guid GroupCompanyGroupId
		/// <summary>起動したクライアントプログラムのグループGUIDを取得する</summary>
		/// <value>起動したクライアントプログラムのグループGUID</value>
		/// <remarks>
		///
		/// グループ会社タイプが単独の場合はEmptyGuidを返却します。
		/// クライアントプロセスがないか、取得したプロセスが異なるプロセス空間にある場合も
		/// EmptyGuidを返却します。
		///
		/// </remarks>
		{
			get
			{
				return (this.CallReceiver as IClientCallReceiverGroupCompany)?.GroupCompanyGroupId ?? Guid.Empty;
			}
		}

		public bool HasPermission(string permType)
		/// <summary>クライアントユーザに指定したプログラムIDと権限のパーミッションがあるか判定する</summary>
		/// <param name="permType">判定する権限</param>
		/// <returns>パーミッションがあるばあいはtrue,ないばあわfalse</returns>
		{
			// Checks against this client's own ProgramId.
			return HasPermission(permType, this.ProgramId);
		}

		public bool HasPermission(string permType, string programId)
		/// <summary>クライアントユーザに指定したプログラムIDと権限のパーミッションがあるか判定する</summary>
		/// <param name="permType">判定する権限</param>
		/// <param name="programId">判定対象のプログラムID</param>
		/// <returns>パーミッションがあるばあいはtrue,ないばあわfalse</returns>
		{
			// Permissions are fetched from the receiver on each call; no receiver, an empty GUID
			// or a null list all give false before the list's HasPermission is consulted.
			List<BECommonProgramLevelPerm> perms = null;
			if (m_CallReceiver != null && m_ClientGuid != Guid.Empty)
			{
				perms = m_CallReceiver.GetProgramPerms(m_ClientGuid);
			}
			if(perms == null)
			{
				return false;
			}
			return perms.HasPermission(programId, permType);
		}

		public ClientLaunchResult LaunchClient(string targetProgramId, object launchState, bool alwaysNewLaunch)
		/// <summary>指定したプログラムを起動する</summary>
		/// <param name="targetProgramId">起動対象プログラムID</param>
		/// <param name="launchState">起動パラメータ。リモートでデータ引き渡しする場合はSerializableBlock属性を適用しなければならない。</param>
		/// <param name="alwaysNewLaunch">常に新しいモジュールで起動するか</param>
		/// <returns>起動結果</returns>
		{
			// Unlike the void requests below, a launch reports its failure: a missing receiver or
			// empty GUID returns ClientLaunchResult.Failed without contacting the receiver.
			if (m_CallReceiver == null || m_ClientGuid == Guid.Empty)
			{
				return ClientLaunchResult.Failed;
			}
			return m_CallReceiver.LaunchAnotherClient(m_ClientGuid, targetProgramId, launchState, alwaysNewLaunch);
		}

		public void CallbackClient(object callbackState)
		/// <summary>呼び元のクライアントにCallbackを呼び出す</summary>
		/// <param name="callbackState">パラメータ。リモートでデータ引き渡しする場合はSerializableBlock属性を適用しなければならない。</param>
		{
			// Without a receiver or GUID the callback is dropped, and no exception or result tells
			// the caller.
			if (m_CallReceiver == null || m_ClientGuid == Guid.Empty)
			{
				return ;
			}
			m_CallReceiver.CallbackClient(m_ClientGuid, callbackState);
		}

		public void UpdateMultipleClients(string[] programIds, object updateState)
		/// <summary>指定したクライアントの更新処理を実行する</summary>
		/// <param name="programIds">起動対象プログラムID</param>
		/// <param name="updateState">パラメータ。リモートでデータ引き渡しする場合はSerializableBlock属性を適用しなければならない。</param>
		/// <remarks>指定たクライアントを起動していない場合は無視する</remarks>
		{
			// Same silent drop as CallbackClient.
			if (m_CallReceiver == null || m_ClientGuid == Guid.Empty)
			{
				return ;
			}
			m_CallReceiver.UpdateClients(m_ClientGuid, programIds, updateState);
		}

		/// <summary>
		/// Caches the launched-by-client answer apart from m_InvocationInfo; it is computed on
		/// first read.
		/// </summary>
		private bool? m_LaunchedByClient = null;

		/// <summary>このプログラムがクライアントによって起動されたかどうかを取得する</summary>
		/// <value>クライアントにより起動されていればtrue、それ以外はfalse</value>
		/// <remarks>
		/// このプログラムがクライアントによって起動されているかどうかを示す値を取得することができる。
		/// ただし、クライアント以外のプログラムから呼ばれた場合やクライアント側に何らかの障害が
		/// 発生した場合はfalseが返される。
		/// </remarks>
		public bool IsLaunchedByClient
		{
			get
			{
				if (!m_LaunchedByClient.HasValue)
				{
					this.GetInvocationInfo();
					// A null dictionary, whether from no receiver, an empty GUID or a null reply,
					// is stored as false.
					m_LaunchedByClient = (m_InvocationInfo != null);
				}
				return m_LaunchedByClient.Value;
			}
		}


		public object InvocationState
		/// <summary>クライアントによる起動時に渡された起動パラメータを取得する</summary>
		/// <value>起動パラメータ</value>
		/// <remarks>
		/// このプログラムの起動をクライアントに依頼した際の起動パラメータの値を取得する。
		/// クライアント以外のプログラムから呼ばれた場合やクライアント側に何らかの障害が
		/// 発生した場合はnullが返される。
		/// </remarks>
		/// <see cref="P:TORMETO.BaseFramework.ClientProcessInfo.IsLaunchedByClient" />
		{
			get
			{
				this.GetInvocationInfo();
				object value;
				// The state is read from the cached dictionary under the key "InvocationState";
				// SourceProgramId and InvocationChain use their own property names as keys in the
				// same way, and a value of another type becomes null through as.
				if(m_InvocationInfo != null && m_InvocationInfo.TryGetValue(nameof(InvocationState), out value))
				{
					return value;
				}
				return null;
			}
		}

		public string SourceProgramId
		/// <summary>呼び出し元のプログラムIDを取得する</summary>
		/// <value>呼び出し元のプログラムID</value>
		/// <remarks>
		/// このプログラムの起動をクライアントに依頼した際の呼び出し元のプログラムIDの値を取得する。
		/// クライアント以外のプログラムから呼ばれた場合やクライアント側に何らかの障害が
		/// 発生した場合はnullが返される。
		/// バッチ、FDのメニュー等から呼び出された時は"frmOpeningMenu"が返される。
		/// サーバープロセスから起動要求が来た場合はnullが返される。
		/// </remarks>
		/// <see cref="P:TORMETO.BaseFramework.ClientProcessInfo.IsLaunchedByClient" />
		{
			get
			{
				this.GetInvocationInfo();
				object value;
				if(m_InvocationInfo != null && m_InvocationInfo.TryGetValue(nameof(SourceProgramId), out value))
				{
					return value as string;
				}
				return null;
			}
		}

		public ClientInvocationChain InvocationChain
		/// <summary>呼び出し元までのプログラムの履歴を取得する</summary>
		/// <value>呼び出し元までのプログラムの履歴</value>
		/// <remarks>
		/// このプログラムの起動をクライアントに依頼した際の呼び出し元の履歴の値を取得する。
		/// クライアント以外のプログラムから呼ばれた場合やクライアント側に何らかの障害が
		/// 発生した場合はnullが返される。
		/// バッチ、FDのメニュー等から呼び出された時は"frmOpeningMenu"が返される。
		/// サーバープロセスから起動要求が来た場合はnullが返される。
		/// </remarks>
		/// <see cref="P:TORMETO.BaseFramework.ClientProcessInfo.IsLaunchedByClient" />
		{
			get
			{
				this.GetInvocationInfo();
				object value;
				if (m_InvocationInfo != null && m_InvocationInfo.TryGetValue(nameof(InvocationChain), out value))
				{
					return value as ClientInvocationChain;
				}
				return null;
			}
		}

		/// <summary>
		/// Filled by GetInvocationInfo and cleared in CallReceiver_Notify; null means either not
		/// fetched yet or unavailable.
		/// </summary>
		private IDictionary<string, object> m_InvocationInfo;

		private void GetInvocationInfo()
		{
			if(m_CallReceiver == null || m_ClientGuid == Guid.Empty)
			{
				return;
			}

			// Fetches only while the cache is empty, so repeated property reads cost one receiver
			// call; a null reply leaves it empty, and the next read asks again.
			if(m_InvocationInfo == null)
			{
				m_InvocationInfo = m_CallReceiver.GetInvocationInfo(m_ClientGuid);
			}
		}

		/// <summary>メニュー画面を確実に表示する</summary>
		/// <remarks>
		///     クライアント処理から呼ばれた場合、クライアント設定に依存してメニュー画面が表示されない場合がある。
		/// </remarks>
		public void ActivateLauncherMenu()
		{
			// Needs only a receiver, not a client GUID.
			if (m_CallReceiver == null)
			{
				return;
			}
			m_CallReceiver.ActivateLauncherMenu();
		}

		public void PostRequest(ClientRequestType requestType, object requestState)
		/// <summary>プロセスに特定要求を送信する</summary>
		/// <param name="requestType">
		/// 要求の種類。
		/// [ClientRequestType.LaunchAddressBook]を渡した場合は、
		/// クライアント設定の　共通設定／許容の同時起動モジュール数　が1の場合メニュー画面がアクティブになる。
		/// </param>
		/// <param name="requestState">要求の引数</param>
		{
			// Like ActivateLauncherMenu, this checks only the receiver and passes the current
			// ClientGuid along.
			if (m_CallReceiver == null)
			{
				return ;
			}
			m_CallReceiver.PostRequest(this.m_ClientGuid, requestType, requestState);
		}


		#endregion

		private IClientCallReceiver m_CallReceiver;

		public TextEncodingType GetTextFileEncoding()
		{
			// Auto is returned when the roaming profile has no non-empty TextFileSetting/Encoding
			// entry.
			var encoding = TextEncodingType.Auto;
			// Only TormetoFileIOException is swallowed here, leaving Auto; any other exception
			// that reaches this method propagates.
			try
			{
				Tool.ActionWithAggregatedException(() =>
				{
					using (var userSettings = ProfileSettings.CreateRoamingUserProfile(this))
					{
						var cachedValue = userSettings.Sections["TextFileSetting"].Entries["Encoding"].GetString();
						if (!string.IsNullOrEmpty(cachedValue))
						{
							// The stored text must be a TextEncodingType member name or numeric
							// value, matched case-sensitively as Enum.Parse requires without
							// ignoreCase.
							encoding = (TextEncodingType)Enum.Parse(typeof(TextEncodingType), cachedValue);
						}
					}
				});
			}
			catch(TormetoFileIOException)
			{
			}
			return encoding;
		}

		/// <summary>コンポーネントの所有者であるプロセスからクライアント操作要求を送信するために使用するインターフェイスを指定または取得する</summary>
		public event EventHandler CallReceiverChanged;
		/// <summary>コンポーネントの所有者であるプロセスからクライアント操作要求を送信するために使用するインターフェイスを指定または取得する</summary>
		public IClientCallReceiver CallReceiver
		/// <summary>コンポーネントの所有者であるプロセスからクライアント操作要求を送信するために使用するインターフェイスを指定または取得する</summary>
		{
			get
			{
				return m_CallReceiver;
			}
			set
			{
				EntityValidator.CheckNull(value);
				// A different receiver gets CallReceiver_Notify attached to its Notify event
				// before CallReceiverChanged is raised, so listeners already see a connected
				// receiver.
				if(m_CallReceiver != value)
				{
					m_CallReceiver = value;
					m_CallReceiver.Notify += new EventHandler(CallReceiver_Notify);

					if(this.CallReceiverChanged != null)
					{
						this.CallReceiverChanged(this, EventArgs.Empty);
					}
				}
			}
		}

		void CallReceiver_Notify(object sender, EventArgs args)
		{
			// The handler is copied before the cache is cleared; the cache is emptied on every
			// notification but is refetched here only when NotifyUpdate has a listener.
			var handler = this.NotifyUpdate;

			// クライアントに通知が来たらキャッシュをクリアする
			m_InvocationInfo = null;
			
			if(handler != null)
			{
				this.GetInvocationInfo();
				// SourceProgramId and InvocationState read the refreshed dictionary, so
				// subscribers receive the values the receiver holds after the notification.
				handler(this, new ClientNotifyEventArgs(this.SourceProgramId, this.InvocationState));
			}
		}

		public event EventHandler<ClientNotifyEventArgs> NotifyUpdate;
	}
}
