/*
 * Finds installed applications that can be integrated by scanning the PCAOFC and TORMETO subkeys
 * under HKLM SOFTWARE, checking each install's Bin folder for a host executable and config files,
 * and then starts and stops the matching host process. FindIntegratedApplications fills the shared
 * m_RegApps list and returns it as XML. StartupHost reads that list, searching first if it is
 * still null, picks one entry by AppId, edition and alias priority, and launches its host with the
 * caller's process id and AppId. Host presence is checked through a named mutex or lock file built
 * from those same two values, so AppId and IntegratedProcessId are locked while this instance owns
 * a running host. CreateApplication chains StartupHost with the broker proxy.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml.Linq;
using System.Xml.XPath;

using Microsoft.Win32;

using TORMETO.BaseFramework;
using TORMETO.BaseFramework.PInvoke;

namespace TORMETO.ApplicationIntegration {
#region PublicClass

	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("61432304-C5FB-30B1-B55A-E221E4566045")]
	public class IntegrationFactory : IIntegrationFactory, IDisposable {
		/// <summary>
		/// LoadAppIntegraionInfo checks the host executables in this order: the Dream21 host, the
		/// Shotoku host, then this general one. Whichever it finds first decides how the install is
		/// read.
		/// </summary>
		private const string HostFileName = "TORMETO.IntegrationHost.exe";
		private const string Dream21HostFileName = "TORMETO.Dream21Host.exe";
		/// <summary>
		/// Given as AppId to every Dream21 entry and compared by IsDream21 against both AppId and
		/// AppAlias. As the source alias, it also switches FindIntegratedApplications to
		/// Dream21-only filtering.
		/// </summary>
		private const string Dream21AppId = "Dream21";
		private const string ShotokuHostFileName = "TORMETO.Sho.IntegrationHost.exe";
		private const string ShotokuAppId = "Sho";

		[Serializable]
		public class RegApp {
			public string KeyName;
			public string Home;
			public string AppId;
			public string AppAlias;
			public string AppName;
			public string Edition;

			/// <summary>
			/// Set only when an integration config has an ApplicationScope with
			/// crossDream21Boundary="true"; a "false" value never clears it. It lets an entry
			/// survive the Dream21 filtering in FindIntegratedApplications.
			/// </summary>
			internal bool CrossDream21Boundary;

			/// <summary>
			/// An entry is usable only once a loader has set AppId, and every loader returns this
			/// value as its success flag.
			/// </summary>
			public bool CanIntegrate { get { return !string.IsNullOrEmpty(this.AppId); } }
			public bool IsDream21 { get { return this.AppId == Dream21AppId || this.AppAlias == Dream21AppId; } }

			public override string ToString() {
				string home = this.Home;

				if (string.IsNullOrEmpty(home)) {
					home = "Unknown";
				}

				// For example, KeyName "X" with no Home gives "X - Unknown".
				return string.Format("{0} - {1}", this.KeyName, home);
			}
		}

		/// <summary>
		/// Null until the first search, replaced by each search and then narrowed by the alias
		/// filter. StartupHost picks its candidates from whatever it holds.
		/// </summary>
		private List<RegApp> m_RegApps;		// 連携させたいアプリケーションリストを返す。

		private string m_AppId;
		/// <summary>
		/// Filled only by the AppId setter when the value has exactly one dot. StartupHost uses it
		/// to narrow candidates by edition or alias.
		/// </summary>
		private string m_TargetEdition;		// アプリケーションのエディション名称
		private int m_IntegratedProcessId;
		/// <summary>
		/// True from the moment StartupHost launches a host until ShutDownHost finishes. It blocks
		/// changes to AppId and IntegratedProcessId and tells Dispose whether to shut a host down.
		/// A host found already running leaves it false.
		/// </summary>
		private bool m_HostRunning;
		/// <summary>
		/// Set by StartupHost to the chosen entry and handed to the broker in CreateApplication;
		/// ShutDownHost clears it.
		/// </summary>
		private RegApp m_SelectedRegApp = null;

		/// <summary>
		/// アプリケーション識別文字列
		/// </summary>
		public string AppId {
			get {
				return this.m_AppId;
			}
			set {
				if (this.m_HostRunning) {
					throw new TormetoIntegratedException("アプリケーションの連携を実行中にアプリケーション識別IDを変更することはできません。");
				}

				// Splits "AppId.Edition": "Foo.SQL" gives AppId "Foo" and edition "SQL". Any other
				// shape keeps the whole string as AppId with no edition, e.g. "A.B.C" (three
				// parts) or "Foo." (the empty part is removed, leaving one part).
				string rawString = value;
				bool isSeparated = false;

				if ((rawString != null) && rawString.Contains('.')) {
					string[] splitStrs = rawString.Split(new [] { '.' }, StringSplitOptions.RemoveEmptyEntries);

					if (splitStrs.Length == 2) {
						this.m_AppId = splitStrs[0];
						this.m_TargetEdition = splitStrs[1];
						isSeparated = true;
					}
				}

				if (isSeparated == false) {
					this.m_AppId = rawString;
					this.m_TargetEdition = null;
				}
			}
		}
		/// <summary>
		/// プロセスID
		/// </summary>
		public int IntegratedProcessId {
			get {
				return this.m_IntegratedProcessId;
			}
			set {
				if (this.m_HostRunning) {
					throw new TormetoIntegratedException("アプリケーションの連携を実行中に連携元プロセスIDを変更することはできません。");
				}

				// Zero means unset; StartupHost then fills in the current process id before
				// building the mutex name and host arguments.
				this.m_IntegratedProcessId = value;
			}
		}

		/// <summary>
		/// Cache shared by every instance in the process: the profile is read at most once, on the
		/// first AlwaysXArc access, and later instances reuse that value.
		/// </summary>
		private static object s_AlwaysXArcSync = new object();
		private static bool? s_AlwaysXArcCache;

		private static bool GetAlwaysXArcConfig(string sourceAppId, bool defaultValue) {
			if (string.IsNullOrEmpty(sourceAppId)) {
				throw new ArgumentNullException("sourceAppId");
			}

			// Reads the AlwaysXArc entry of the ApplicationIntegration section in the common
			// profile for the source AppId, falling back to defaultValue.
			using (var profile = ProfileSettings.CreateCommonProfile(sourceAppId)) {
				return profile.Sections["ApplicationIntegration"].Entries["AlwaysXArc"].GetBool(defaultValue);
			}
		}

		/// <summary>32bit と 64bit の両方のレジストリから連携先を常に検索するかどうかを返します。</summary>
		/// <remarks>
		/// 既定は <see langword="true"/> です。
		/// 連携先の検索時に適用されます。
		/// </remarks>
		protected virtual bool AlwaysXArc {
			get {
				lock (s_AlwaysXArcSync) {
					if (!s_AlwaysXArcCache.HasValue) {
						bool defaultValue = true;
						string sourceAppId = GetSourceAppId();

						// Without a source AppId (no config beside this assembly and no single
						// addin target), the default true is cached.
						s_AlwaysXArcCache =
							string.IsNullOrEmpty(sourceAppId)
							? defaultValue
							: GetAlwaysXArcConfig(sourceAppId, defaultValue);
					}

					return s_AlwaysXArcCache.Value;
				}
			}
		}

		private bool m_Disposed = false;

		public IntegrationFactory() {
		}

		/// <summary>COM 公開用の独立クラスに詰め替えて返す．</summary>
		/// <remarks>連携フレームワークを使うアプリケーションによっては継承して上書きすることも可能です。</remarks>
		protected virtual IIntegratedResult ToAppIntegratedResult(IntegratedResult commonResult) {
			return commonResult;
		}

		/// <summary>連携されるアプリケーション情報を返す。</summary>
		/// <param name="pattern">プログラムキー検索条件(省略可。部分一致正規表現)。</param>
		public IIntegratedResult FindIntegratedApplications(string pattern) {
			var result = new IntegratedResult();
			// Root under HKLM. "PCAOFC" and "TORMETO" are appended to it, and Wow6432Node is
			// inserted for the second pass.
			string regPath = @"SOFTWARE\";
			string xArcPattern = "<XARC>";
			bool alwaysXArc = this.AlwaysXArc;

			// A pattern such as "<XARC>^TORMETO" forces the second registry pass for this call and
			// leaves "^TORMETO" as the key-name regex, matched case-insensitively anywhere in the
			// name.
			if (!string.IsNullOrEmpty(pattern) && pattern.StartsWith(xArcPattern, StringComparison.OrdinalIgnoreCase)) {
				pattern = pattern.Substring(xArcPattern.Length);
				alwaysXArc = true;
			}

			// 念のため保持しておく
			m_RegApps = new List<RegApp>();
			// m_RegApps was just replaced, so repeated searches do not pile up. PCAOFC entries
			// come before TORMETO ones, and that order decides the prefix match below.
			DiscoverIntegratedApplications(pattern, regPath);

			// The second pass runs only on a 64-bit OS. A 64-bit process also scans the
			// Wow6432Node subtree with the managed registry. A 32-bit process uses the native
			// helper, which scans only PCAOFC and reads HOME and EDITION directly, without the
			// TORMETO21 and SHOTOKU layouts handled in GetRegApp.
			if (alwaysXArc && Tool.Is64BitOperatingSystem) {
				if (Tool.Is64BitProcess) {
					// 64bitプロセスから64bitキーを参照する。
					DiscoverIntegratedApplications(pattern, regPath + @"Wow6432Node\");
				} else {
					// 32bitプロセスから64bitキーを参照する。
					DiscoverIntegratedApplicationsFor64KeyInWow64(pattern, regPath);
				}
			}

			// COMの呼び出し元がPCA Dream21の場合は、Dream21を、
			// 呼び出し元がPCA Dream21以外の場合は、Dream21以外をフィルタする
			string sourceAppAlias = GetSourceAppAlias();

			// With no source alias (for example when no TORMETO.Application.config sits beside
			// this assembly), no filtering happens and every discovered entry is returned.
			if (!string.IsNullOrEmpty(sourceAppAlias)) {
				if (sourceAppAlias == Dream21AppId) {
					m_RegApps = m_RegApps.FindAll(delegate(RegApp app) {
						return app.IsDream21 || app.CrossDream21Boundary;
					});
				} else {
					// The first entry whose Home is a prefix of this assembly's folder is taken as
					// the caller's own install. Home is never empty here, since loaders drop
					// entries whose Home folder does not exist, so an empty prefix cannot match
					// everything.
					string executingDirectory = GetExecutingDirectory();
					var targetApp =
						m_RegApps.FirstOrDefault(
							(app) => executingDirectory.StartsWith(app.Home, StringComparison.OrdinalIgnoreCase));

					// 本アドインの実行ディレクトリから特定が出来ない場合、
					// もしくは、該当ディレクトリの連携アプリ情報にcrossDream21Boundaryが定義されていない場合

					// Dream21との連携を除外する
					if (targetApp == null || !targetApp.CrossDream21Boundary) {
						m_RegApps = m_RegApps.FindAll(delegate(RegApp app) {
							return !app.IsDream21;
						});
					}
				}
			}

			// m_RegApps keeps the filtered list, so a later StartupHost chooses only among the
			// entries the caller was shown.
			result.BusinessValue = IntegrationHelper.SerializeToXml(m_RegApps);
			return ToAppIntegratedResult(result);
		}

		/// <summary>レジストリから連携できるアプリケーションを捜す。</summary>
		/// <param name="pattern">連携させたいアプリケーションのキー名称。</param>
		private void DiscoverIntegratedApplications(string pattern, string regPath) {
            // Both subtrees go through the same enumerator; a missing subtree simply adds nothing.
            foreach (var item in EnumerateIntegratedApplications(pattern, regPath + "PCAOFC")) {
                m_RegApps.Add(item);
            }

            foreach (var item in EnumerateIntegratedApplications(pattern, regPath + "TORMETO")) {
                m_RegApps.Add(item);
            }
		}

		private void DiscoverIntegratedApplicationsFor64KeyInWow64(string pattern, string regPath) {
			using (Win32RegistryKey localMachine = Win32RegistryKey.OpenFromRoot(AdvApi32.HKEY_LOCAL_MACHINE, regPath + "PCAOFC")) {
				if (localMachine != null) {
					Regex regex = null;

					if (!string.IsNullOrEmpty(pattern)) {
						regex = new Regex(pattern, RegexOptions.IgnoreCase);
					}

					// Mirrors EnumerateIntegratedApplications for one subtree, but through the
					// native key wrapper and without GetRegApp's per-key special cases. Accepted
					// entries are added straight to m_RegApps.
					foreach (string appKeyName in localMachine.GetSubKeyNames()) {
						if (regex == null || regex.IsMatch(appKeyName)) {
							RegApp app = new RegApp {
								KeyName = appKeyName,
								// dummy
								Edition = "Unknown"
							};

							using (Win32RegistryKey appKey = localMachine.OpenSubKey(appKeyName)) {
								if (appKey != null) {
									// A missing HOME gives an empty Home, which
									// LoadAppIntegraionInfo then rejects because that directory
									// does not exist.
									app.Home = (string)appKey.GetValue("HOME", string.Empty);

									string edition = (string)appKey.GetValue("EDITION", null);

									if (!string.IsNullOrEmpty(edition)) {
										app.Edition = edition;
									}
								}
							}

							if (LoadAppIntegraionInfo(app)) {
								m_RegApps.Add(app);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// An iterator: nothing is read until it is enumerated, and the root key stays open until
		/// the loop over it finishes. Each matching subkey is turned into a RegApp and yielded only
		/// if LoadAppIntegraionInfo accepts it.
		/// </summary>
		private static IEnumerable<RegApp> EnumerateIntegratedApplications(string pattern, string tormetoPath) {
			using (RegistryKey tormetoKey = Registry.LocalMachine.OpenSubKey(tormetoPath)) {
				if (tormetoKey != null) {
					Regex regex = null;

					if (!string.IsNullOrEmpty(pattern)) {
						regex = new Regex(pattern, RegexOptions.IgnoreCase);
					}

					foreach (string appKeyName in tormetoKey.GetSubKeyNames()) {
						if (regex == null || regex.IsMatch(appKeyName)) {
							RegApp app = GetRegApp(tormetoKey, appKeyName);

							if (LoadAppIntegraionInfo(app)) {
								yield return app;
							}
						}
					}
				}
			}
		}

		private static RegApp GetRegApp(RegistryKey tormetoKey, string appKeyName) {
			RegApp app = new RegApp {
				KeyName = appKeyName,
				// dummy
				Edition = "Unknown"
			};

			// TORMETO21 keeps its values under SERVER or CLIENT. CLIENT is read only when SERVER
			// is missing or has an empty HOME.
			if (appKeyName == "TORMETO21") {
				using (RegistryKey tormetoParentKey = tormetoKey.OpenSubKey(appKeyName)) {
					bool readAppSetting = false;

					using (RegistryKey appKey = tormetoParentKey.OpenSubKey("SERVER")) {
						readAppSetting = ReadRegValues(appKey, app);
					}

					if (!readAppSetting) {
						using (RegistryKey appKey = tormetoParentKey.OpenSubKey("CLIENT")) {
							ReadRegValues(appKey, app);
						}
					}
				}
			}
			else if (appKeyName.StartsWith("SHOTOKU")) {
				using (RegistryKey shotokuParentKey = tormetoKey.OpenSubKey(appKeyName)) {
					// Shotoku keys hold one subkey per version, and the highest is chosen by
					// numeric value, so "10.0" beats "9.5" even though it sorts lower as a string.
					// Its INSTALL value becomes Home, and Edition stays "Unknown" here.
					var latestKeyName =
						shotokuParentKey.GetSubKeyNames()
						.Where(key => Regex.IsMatch(key, @"\d+.\d+"))
						.OrderByDescending((key) => decimal.Parse(key))
						.FirstOrDefault();

					if (!string.IsNullOrEmpty(latestKeyName)) {
						using (RegistryKey shotokuKey = shotokuParentKey.OpenSubKey(latestKeyName)) {
							ReadShotokuRegValues(shotokuKey, app);
						}
					}
				}
			}
			else {
				using (RegistryKey appKey = tormetoKey.OpenSubKey(appKeyName)) {
					ReadRegValues(appKey, app);
				}
			}

			return app;
		}

		private static bool ReadRegValues(RegistryKey appKey, RegApp regApp) {
			if (appKey == null || regApp == null) {
				return false;
			}

			// Home is set even when empty; the return value only tells whether a non-empty HOME
			// was found.
			regApp.Home = (string)appKey.GetValue("HOME", string.Empty);
			string edition = (string)appKey.GetValue("EDITION");

			if (!string.IsNullOrEmpty(edition)) {
				regApp.Edition = edition;
			}

			return !string.IsNullOrEmpty(regApp.Home);
		}

		private static bool ReadShotokuRegValues(RegistryKey shotokuKey, RegApp regApp) {
			if (shotokuKey == null || regApp == null) {
				return false;
			}

			regApp.Home = (string)shotokuKey.GetValue("INSTALL", string.Empty);

			return !string.IsNullOrEmpty(regApp.Home);
		}

		private static bool LoadAppIntegraionInfo(RegApp regApp) {
			if (regApp == null || !Directory.Exists(regApp.Home)) {
				return false;
			}

			string integrationDir = null;
			// The binary folder is chosen in this order: Bin\Product, Bin\UNICODE_Debug,
			// Bin\Debug, then plain Bin. The install is rejected only if none of them exists.
			// StartupHost repeats the same order to locate the host.
			string productDir = Path.Combine(regApp.Home, @"Bin\Product");
			string unicodeDir = Path.Combine(regApp.Home, @"Bin\UNICODE_Debug");
			string debugDir = Path.Combine(regApp.Home, @"Bin\Debug");

			if (Directory.Exists(productDir)) {
				integrationDir = productDir;
			}
			else if (Directory.Exists(unicodeDir)) {
				integrationDir = unicodeDir;
			}
			else if (Directory.Exists(debugDir)) {
				integrationDir = debugDir;
			}
			else {
				integrationDir = Path.Combine(regApp.Home, @"Bin");

				if (!Directory.Exists(integrationDir)) {
					return false;
				}
			}

			// Dream21 固有の処理
			string hostFile = Dream21HostFileName;

			// The first host executable found decides the loader, so a folder holding both the
			// Dream21 host and the general host is treated as Dream21.
			if (File.Exists(Path.Combine(integrationDir, hostFile))) {
				return LoadDream21IntegraionInfo(regApp, integrationDir);
			}

			// Shotoku 固有の処理
			hostFile = ShotokuHostFileName;

			if (File.Exists(Path.Combine(integrationDir, hostFile))) {
				return LoadShotokuIntegrationInfo(regApp, integrationDir);
			}

			// 一般の処理
			hostFile = HostFileName;

			if (!File.Exists(Path.Combine(integrationDir, hostFile))) {
				return false;
			}

			// The general path needs TORMETO.Application.config beside the host. AppId and
			// AppAlias come from its ProgramEnvironment section, and DatabaseServerType from its
			// ServerAccess section.
			var configPath = Path.Combine(integrationDir, "TORMETO.Application.config");

			if (!File.Exists(configPath)) {
				return false;
			}

			var doc = XDocument.Load(configPath);
			var pe = doc.XPathSelectElement("/configuration/Section[@name='ProgramEnvironment']");
			var sa = doc.XPathSelectElement("/configuration/Section[@name='ServerAccess']");

			regApp.AppId = pe.XPathSelectElement("Entry[@key='AppId']")?.Value;
			regApp.AppAlias = pe.XPathSelectElement("Entry[@key='AppAlias']")?.Value;
			var databaseServerType = DatabaseServerType.SQLServer;
			string multiSetupMode = null;
			Enum.TryParse(sa.XPathSelectElement("Entry[@key='DatabaseServerType']")?.Value, out databaseServerType);

			// A "Multi" install counts only when AppAliasOverride is true. Its real alias then
			// comes from the shared @Multi config under the common application data folder, e.g.
			// TORMETO\Foo\@Multi\TORMETO.Application.config, and the entry is rejected if no alias
			// is found there. That file may also override DatabaseServerType.
			if (regApp.AppAlias == "Multi") {
				bool overridden;

				if (bool.TryParse(pe.XPathSelectElement("Entry[@key='AppAliasOverride']")?.Value, out overridden) && overridden) {
					regApp.AppAlias = null;
				}
				else {
					return false;
				}

				var multiAppRoot = Path.Combine(
					Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
					"TORMETO",
					regApp.AppId,
					"@Multi"
				);

				var multiConfigPath = Path.Combine(multiAppRoot, "TORMETO.Application.config");

				if (File.Exists(multiConfigPath)) {
					var multiDoc = XDocument.Load(multiConfigPath);

					regApp.AppAlias = multiDoc.XPathSelectElement("/configuration/Section[@name='ProgramEnvironment']/Entry[@key='AppAlias']")?.Value;

					DatabaseServerType resultDbs;
					if (Enum.TryParse(multiDoc.XPathSelectElement("/configuration/Section[@name='ServerAccess']/Entry[@key='DatabaseServerType']")?.Value, out resultDbs)) {
						databaseServerType = resultDbs;
					}
				}

				if (string.IsNullOrEmpty(regApp.AppAlias)) {
					return false;
				}

				var activationConfigPath = Path.Combine(multiAppRoot, "License", regApp.AppAlias + @".config");

				if (File.Exists(activationConfigPath)) {
					var multiDoc = XDocument.Load(activationConfigPath);

					// SetupMode defaults to "0" when the license file lacks it. If the license
					// file itself is missing, multiSetupMode stays null and subscription captions
					// are never used.
					multiSetupMode = multiDoc.XPathSelectElement("/configuration/ActivationProduct/SetupMode")?.Value ?? @"0";
				}
			}
			else if (databaseServerType == DatabaseServerType.SaaS) {
				bool linked;

				// A SaaS database with LinkToAppAlias set to true is presented with the alias
				// "SaaS", whatever alias was configured.
				if (bool.TryParse(sa.XPathSelectElement("Entry[@key='LinkToAppAlias']")?.Value, out linked) && linked) {
					regApp.AppAlias = "SaaS";
				}
			}

			// Edition falls back to the alias, except for PublicAPI entries, which keep "Unknown"
			// or the registry value. StartupHost matches PublicAPI entries by Edition and other
			// entries by AppAlias.
			if (regApp.AppAlias != "PublicAPI" && regApp.Edition == "Unknown") {
				regApp.Edition = regApp.AppAlias;
			}

			/* 最後に連携アプリケーション物理名を設定する */
			if (regApp.CanIntegrate) {
				var menuConfigPath = Path.Combine(regApp.Home, string.Format(@"Script\{0}\{1}", regApp.AppId, "TORMETO.Menu.config"));

				if (File.Exists(menuConfigPath)) {
					var menuDoc = XDocument.Load(menuConfigPath);

					// Each TormetoApp caption overwrites the previous one, so the last wins; a
					// matching AppAlias caption below then replaces it.
					foreach (var app in menuDoc.Elements("TormetoApp").Select(app => app.Attribute("caption").Value)) {
						regApp.AppName = app;
					}

					if (!string.IsNullOrEmpty(regApp.AppAlias)) {
						// For a key ending in "Multi" with SetupMode "0", caption_subscription is
						// preferred when present; otherwise the plain caption is used. If several
						// AppAlias elements match, the last one wins.
						foreach (var appAlias in
							(from appAlias in menuDoc.Elements("TormetoApp").Elements("AppAliasList").Elements("AppAlias")
							 where (string.Compare(appAlias.Attribute("name").Value, regApp.AppAlias, StringComparison.OrdinalIgnoreCase) == 0)
							 select new {
								 appAlias = appAlias,
								 caption = appAlias.Attribute("caption").Value
							 } into c
							 select new {
								 c = c,
								 caption_subscription = c.appAlias.Attribute("caption_subscription")?.Value
							 }).Select(c =>
								regApp.KeyName.EndsWith("Multi") && multiSetupMode == @"0" && !string.IsNullOrEmpty(c.caption_subscription)
								? c.caption_subscription
								: c.c.caption)) {
							regApp.AppName = appAlias ;
						}
					}
				}

				var integrationConfigPath = Path.Combine(integrationDir, string.Format("TORMETO.{0}.Integration.config", regApp.AppId));

				if (File.Exists(integrationConfigPath)) {
					// Any ApplicationScope with crossDream21Boundary="true" sets the flag; missing
					// or "false" values leave it as it is.
					foreach (var crossDream21Boundary in XDocument.Load(integrationConfigPath).Elements("configuration").Elements("ApplicationScope").Select((appScope) => appScope.Attribute("crossDream21Boundary")?.Value)) {
						bool crossD21;
						if (bool.TryParse(crossDream21Boundary, out crossD21)) {
							if (crossD21) {
								regApp.CrossDream21Boundary = crossD21;
							}
						}
					}
				}
			}

			// Only entries that ended up with an AppId are kept; without an AppId, the menu and
			// integration configs are not read.
			return regApp.CanIntegrate;
		}

		private static bool LoadDream21IntegraionInfo(RegApp regApp, string binaryPath) {
			// Dream21 installs get fixed identity values without reading any config, so this
			// always succeeds.
			regApp.AppId = Dream21AppId;
			regApp.AppAlias = "PublicAPI";
			regApp.AppName = "TORMETO Dream21";

			return regApp.CanIntegrate;
		}

		private static bool LoadShotokuIntegrationInfo(RegApp regApp, string binaryPath) {
			// 動作モードの取得
			string appModeFile = Path.Combine(binaryPath, @"AppMode.cfg");

			if (!File.Exists(appModeFile)) {
				return false;
			}

			// The first line of AppMode.cfg selects the alias: "10" gives Standalone and "20"
			// gives SaaS. Anything else, including an empty file, rejects the install.
			using (var reader = new StreamReader(appModeFile, Encoding.GetEncoding("shift-jis"))) {
				var mode = reader.ReadLine();

				switch (mode) {
				case "10":
					regApp.AppAlias = "Standalone";
					break;
				case "20":
					regApp.AppAlias = "SaaS";
					break;
				default:
					return false;
				}
			}

			// アプリケーション名の取得
			string versionFile = Path.Combine(binaryPath, @"Version.org");

			if (File.Exists(versionFile)) {
				var value = new StringBuilder(128);

				// Version.org is read as an INI file: AppName comes from its APPNAME section,
				// limited to the 128-character buffer. Only a non-zero length replaces AppName.
				uint num = Win32Native.GetPrivateProfileString("APPNAME", "AppName", string.Empty, value, (uint)value.Capacity, versionFile);

				if (0 < num) {
					regApp.AppName = value.ToString();
				}
			}

			// dummy
			if (!string.IsNullOrEmpty(regApp.AppAlias) && regApp.Edition == "Unknown") {
				regApp.Edition = regApp.AppAlias;
			}

			// AppId is set last, so any earlier rejection leaves CanIntegrate false.
			regApp.AppId = ShotokuAppId;

			return regApp.CanIntegrate;
		}

		/// <summary>連携しているアプリケーションホストを起動する。</summary>
		public void StartupHost() {
			ValidateAppId();

			// Searches lazily with no pattern when no search has run. After an earlier search,
			// only the entries that search kept are considered.
			if (m_RegApps == null) {
				FindIntegratedApplications(null);
			}

			// Edition filter example: with "Foo.SQL", a PublicAPI entry matches when its Edition
			// is "SQL", and any other entry matches when its AppAlias is "SQL".
			var regApps = m_RegApps.FindAll((app) => app.AppId == this.AppId);

			if (!string.IsNullOrEmpty(this.m_TargetEdition)) {
				regApps = regApps.FindAll(
					(app) => app.AppAlias == "PublicAPI" ? app.Edition == this.m_TargetEdition : app.AppAlias == this.m_TargetEdition);
			}

			// いなかったら
			if (!regApps.Any()) {
				if (!string.IsNullOrEmpty(this.m_TargetEdition)) {
					throw new TormetoIntegratedException(
						string.Format("連携対象となるアプリケーション識別ID '{0}' およびエディション '{1}' が正しくありません。", this.AppId, this.m_TargetEdition));
				} else {
					throw new TormetoIntegratedException(
						string.Format("連携対象となるアプリケーション識別ID '{0}' が正しくありません。", this.AppId));
				}
			}

			m_SelectedRegApp = FindPrimayApp(regApps);

            if (this.IntegratedProcessId == 0) {
                this.IntegratedProcessId = Process.GetCurrentProcess().Id;
            }

			// MUTEXでホストが起動しているかどうか確認
			if (!IsHostRunning()) {
				string integrationDir = null;
				string productDir = Path.Combine(m_SelectedRegApp.Home, @"Bin\Product");
				string unicodeDir = Path.Combine(m_SelectedRegApp.Home, @"Bin\UNICODE_Debug");
				string debugDir = Path.Combine(m_SelectedRegApp.Home, @"Bin\Debug");
				string hostFile = HostFileName;

				if (Directory.Exists(productDir)) {
					integrationDir = productDir;
				}
				else if (Directory.Exists(unicodeDir)) {
					integrationDir = unicodeDir;
				}
				else if (Directory.Exists(debugDir)) {
					integrationDir = debugDir;
				}
				else {
					// Unlike the discovery path, this plain Bin fallback is not checked for
					// existence; a missing host file is reported by the check below.
					integrationDir = Path.Combine(m_SelectedRegApp.Home, @"Bin");
				}

				if (m_SelectedRegApp.AppId == Dream21AppId) {
					hostFile = Dream21HostFileName;
				} else if (m_SelectedRegApp.AppId == ShotokuAppId) {
					hostFile = ShotokuHostFileName;
				}

				var hostPath = Path.Combine(integrationDir, hostFile);
				// The host gets the process id and the AppId without the edition, e.g. "1234 Foo".
				// These are the two values in the mutex name that IsHostRunning checks.
				var arguments = string.Format("{0} {1}", this.IntegratedProcessId, this.AppId);

				if (!File.Exists(hostPath)) {
					throw new TormetoIntegratedException(
						string.Format("連携アプリケーションのホストプロセス '{0}' が見つかりません。", hostPath));
				}

				// m_HostRunning is set right after launching, without waiting for the host to take
				// its mutex.
				Process.Start(hostPath, arguments);
				m_HostRunning = true;
			}
		}

		/// <summary>複数の連携アプリからプライマリとなるアプリを捜して返す。</summary>
		/// <remarks>複数のアプリケーションが見つかった場合は、<see cref="GetAppAliasPriorityOrder"/> の順に優先する。</remarks>
		private RegApp FindPrimayApp(List<RegApp> regApps) {
			// With a single candidate, the profile is not read at all.
			if (regApps.Count == 1) {
				return regApps[0];
			}

			// 呼び出し元アプリのプロファイルを読む
			var sourceAppId = GetSourceAppId();

			if (string.IsNullOrEmpty(sourceAppId)) {
				sourceAppId = this.AppId;
			}

			// アプリケーション優先順リストを読んで、連携先のアプリケーションを並べ替える
			string[] priorityOrder = GetAppAliasPriorityOrder(sourceAppId, this.AppId);
			// The sort key is the alias's position in the priority list, compared
			// case-insensitively, with unknown aliases last; ties prefer keys not ending in
			// "Multi". For example, aliases SQL (index 1) and PublicAPI (index 3) put SQL first.
			// regApps is a FindAll copy, so m_RegApps keeps its order.
			regApps.Sort((app1, app2) => {
				int order1 = Array.FindIndex(priorityOrder, (p) => string.Compare(p, app1.AppAlias, true) == 0);

				if (order1 < 0) {
					order1 = int.MaxValue;
				}

				int order2 = Array.FindIndex(priorityOrder, (p) => string.Compare(p, app2.AppAlias, true) == 0);

				if (order2 < 0) {
					order2 = int.MaxValue;
				}

				if (order1 == order2) {
					int isMulti1 = !app1.KeyName.EndsWith("Multi") ? 0 : int.MaxValue;
					int isMulti2 = !app2.KeyName.EndsWith("Multi") ? 0 : int.MaxValue;

					return isMulti1 - isMulti2;
				}

				return order1 - order2;
			});

			return regApps.First();
		}

		/// <summary>アプリケーションの連携を終了する。</summary>
		public void ShutDownHost() {
			ShutDownHost(false);
		}

		/// <param name="disposing"><c>this</c> のデストラクタが状態を初期化するためにこのメソッドを明示的に呼んでいる場合は <see langword="true"/>。</param>
		private void ShutDownHost(bool disposing) {
			m_SelectedRegApp = null;

			// An empty AppId returns early, because IsHostRunning would throw from ValidateAppId.
			if (string.IsNullOrEmpty(this.AppId)) {
				return;
			}

			if (IsHostRunning()) {
				try {
					// The broker proxy asks the host to stop, and m_HostRunning is cleared in
					// finally even if that call throws. Only an explicit shutdown waits, polling
					// for up to 10 seconds; Dispose skips the wait.
					m_IntegrationBrokerProxy.CreateBroker(this.AppId, this.IntegratedProcessId);
					m_IntegrationBrokerProxy.ShutDown();
				}
				finally {
					if (!disposing) {
						WaitForHostShutdown(TimeSpan.FromSeconds(10));
					}
					m_HostRunning = false;
				}
			}
		}

		/// <summary>アプリケーションホストのプロセスが起動しているかどうか確認する。</summary>
		public bool IsHostRunning() {
			ValidateAppId();

			var mutexName = string.Format("{0}_{1}_{2}", "TORMETO.Integration", this.IntegratedProcessId, this.AppId);
			var hostRunning = false;

			// 名前付きミューテックスがプロセス間で見えない環境ではホストのロックファイルで確認する
			if (Remoting.HostPresence.UsesLockFile) {
				// The lock-file check uses the same name, so both paths identify a host by process
				// id and AppId.
				return Remoting.HostPresence.IsHeld(mutexName);
			}

			using (Mutex mutex = new Mutex(false, mutexName)) {
				// The host holds a mutex named for the caller's process id and AppId, e.g.
				// "TORMETO.Integration_1234_Foo". Getting it at once means no host owns it, so it
				// is released straight away and reported as not running.
				if (mutex.WaitOne(0, false)) {
					// 起こり得ない状態だが、後始末をちゃんとやっておく
					mutex.ReleaseMutex();
				} else {
					hostRunning = true;
				}
			}

			return hostRunning;
		}

		/// <summary>
		/// Polls every 10 ms and simply returns on timeout, with no error if the host is still
		/// running.
		/// </summary>
		private void WaitForHostShutdown(TimeSpan timeout) {
			Stopwatch stopwatch = Stopwatch.StartNew();

			while (IsHostRunning() && stopwatch.Elapsed < timeout) {
				Thread.Sleep(TimeSpan.FromMilliseconds(10));
			}
		}

		/// <summary>アプリケーション連携ファクトリのインスタンスを作成する。</summary>
		public IIntegratedApplication CreateApplication() {
			// StartupHost sets m_SelectedRegApp and makes sure a host exists. The broker is then
			// created with the same AppId and process id the host was keyed on.
			StartupHost();
			m_IntegrationBrokerProxy.CreateBroker(this.AppId, this.IntegratedProcessId);
			return m_IntegrationBrokerProxy.CreateApplication(m_SelectedRegApp);
		}

		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		~IntegrationFactory() {
			Dispose(false);
		}

		/// <param name="disposing"><see cref="Dispose()"/> によって呼ばれた時は <see langword="true"/>、ファイナライザから呼ばれた時は <see langword="false"/>。</param>
		private void Dispose(bool disposing) {
			// The finalizer path touches nothing, since the broker proxy may already be finalized.
			// Dispose shuts down only a host that this instance started and has not shut down.
			if (!m_Disposed) {
				if (disposing) {
					// アプリケーションの連携が終了していない場合はホストを終了する。
					if (this.m_HostRunning) {
						// Passing true skips the wait for the host to exit.
						ShutDownHost(true);
					}
				}

				m_Disposed = true;
			}
		}

		/// <summary>
		/// One proxy per instance, shared by ShutDownHost and CreateApplication; each of them
		/// creates the broker again before use.
		/// </summary>
		private IntegrationBrokerProxy m_IntegrationBrokerProxy = new IntegrationBrokerProxy();

		/// <summary>呼び出し元アプリケーションの AppId を返します。</summary>
		/// <remarks>呼び出し元のディレクトリで .config が見つからない場合は親ディレクトリからカスタマイズアドインの対象 AppId をさがす。</remarks>
		internal static string GetSourceAppId() {
			string addinRootPath;
			string sourceAppId = null;
			string executingPath = GetExecutingDirectory();
			string currentDirectory = Environment.CurrentDirectory;

			// The config lookups here are relative, so the process-wide current directory is
			// pointed at this assembly's folder and restored in finally.
			Environment.CurrentDirectory = executingPath;

			try {
				// 本体
				if (File.Exists("TORMETO.Application.config")) {
					// A TORMETO.Application.config beside this assembly means it runs inside an
					// application's own folder, and that config's AppId is the source.
					using (ApplicationConfigReader config = ApplicationConfigReader.FromServer(false)) {
						sourceAppId = config.AppId;
					}
				}
				else {
					// カスタマイズ
					addinRootPath = null;

					// Otherwise the parent folder is treated as a customization addin root. A
					// TormetoFileIOException while resolving it leaves the AppId null.
					try {
						Tool.ActionWithAggregatedException(() => {
							DirectoryInfo parent = Directory.GetParent(executingPath);

							if (parent != null) {
								addinRootPath = parent.FullName;
							}
						});
					}
					catch (TormetoFileIOException) {
					}

					if (addinRootPath != null) {
						var list = CustomAddinTool.FindAddinTargetAppIdsByRootPath(addinRootPath);

						// Only a single target AppId is accepted; zero or several leave the result
						// null.
						if (list.Count == 1) {
							sourceAppId = list[0];
						}
					}
				}
			}
			finally {
				Environment.CurrentDirectory = currentDirectory;
			}

			return sourceAppId;
		}

		/// <summary>アプリケーション連携のプライマリ設定を返します。</summary>
		/// <remarks>
		/// <p>既定の順序は SaaS、SQL、EasyNetwork、PublicAPI、SystemB、SystemA、Jiman。</p>
		/// <p>連携先アプリケーションごとに個別の設定をすることも出来ます。</p>
		/// </remarks>
		internal static string[] GetAppAliasPriorityOrder(string sourceAppId, string targetAppId) {
			// The configured order is used first, then any defaults not yet listed are appended.
			// For example, "PublicAPI, SQL" gives PublicAPI, SQL, SaaS, EasyNetwork, SystemB,
			// SystemA, Jiman. An entry keyed "AliasPriorityOrder:Foo" for target Foo takes
			// precedence over the general AliasPriorityOrder entry.
			string[] appAliasPriorityOrder = new [] { "SaaS", "SQL", "EasyNetwork", "PublicAPI", "SystemB", "SystemA", "Jiman" };

			using (ProfileSettings profile = ProfileSettings.CreateCommonProfile(sourceAppId)) {
				var section = "ApplicationIntegration";
				var entry = "AliasPriorityOrder";
				var targetEntry = string.Format("{0}:{1}", entry, targetAppId);
				var value = profile.Sections[section].Entries[targetEntry].GetString();

				if (string.IsNullOrEmpty(value)) {
					value = profile.Sections[section].Entries[entry].GetString();
				}

				if (!string.IsNullOrEmpty(value)) {
					var array = value.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select((p) => p.Trim());
					var list = new List<string>(array.ToArray());

					foreach (var appAlias in appAliasPriorityOrder) {
						if (!list.Exists((p) => string.Compare(p, appAlias, true) == 0)) {
							list.Add(appAlias);
						}
					}

					appAliasPriorityOrder = list.ToArray();
				}
			}

			return appAliasPriorityOrder;
		}

		/// <summary>この連携アドインアセンブリを含むディレクトリを返します。</summary>
		internal static string GetExecutingDirectory() {
			// This is the folder of this assembly, not of the running process's executable.
			return Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
		}

		/// <summary>呼出し元アプリケーションの AppAlias を返します。</summary>
		private static string GetSourceAppAlias() {
			string sourceAppAlias = null;
			string currentDirectory = Environment.CurrentDirectory;

			Environment.CurrentDirectory = GetExecutingDirectory();

			try {
				// 本体
				if (File.Exists("TORMETO.Application.config")) {
					// Unlike GetSourceAppId, this reads the client config and has no addin
					// fallback, so callers outside an application folder get null.
					using (ApplicationConfigReader config = ApplicationConfigReader.FromClient()) {
						sourceAppAlias = config.AppAlias;
					}
				}
			}
			finally {
				Environment.CurrentDirectory = currentDirectory;
			}

			return sourceAppAlias;
		}

		/// <summary>自身に見て連携元のアプリケーション識別 ID が存在することを確かめる。</summary>
		private void ValidateAppId() {
			// Runs before any mutex name is built, since both parts of the name must be known.
			if (string.IsNullOrEmpty(this.AppId)) {
				throw new TormetoIntegratedException("連携対象となるアプリケーション識別IDが指定されていません。");
			}
		}
	}

#endregion PublicClass
}
