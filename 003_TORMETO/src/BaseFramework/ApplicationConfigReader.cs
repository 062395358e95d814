/*
 * Reads settings from TORMETO.Application.config, with a per-application user settings file and a
 * common profile layered over the main file that sits beside the program. Each property getter
 * calls one of three lookup paths: TryGetAppConfigValue for the main file,
 * TryGetUserSettingsConfigValueCore for the per-application folder file or the common profile, and
 * TryGetUserSettingsConfigValueByOriginalAppAlias for the folder named after the alias in the main
 * file. Each getter falls back to a default it supplies itself. Every path stores converted values
 * in a process-wide static dictionary, so later reads of the same key skip the files until
 * ClearCache empties it. The constructor triggers that when a recorded user file has a newer write
 * time. Profiles are loaded lazily per instance and released by Dispose, and the static factories
 * return either a shared reader or a new client, server or web-service reader.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;

namespace TORMETO.BaseFramework
{
	/// <summary>
	/// application.config ファイルへのアクセスを提供するクラスです。
	/// </summary>
	[DebuggerStepThrough]
	public class ApplicationConfigReader : IDisposable
	{
		/// <summary>
		/// Fallback for DefaultDatabaseCertification when the main file gives no
		/// DatabaseCertification value.
		/// </summary>
		protected const DatabaseCertifyType DefaultDatabaseCertifyType = DatabaseCertifyType.DB;

		/// <summary>
		/// Name of the settings file, used for the main file search and for the user settings
		/// folders.
		/// </summary>
		public const string FileName = "TORMETO.Application.config";
		private const string RemotingDefaultServerConfig = "Remoting.Server.config";
		private const string RemotingDefaultClientConfig = "Remoting.Client.config";
		private const string RemotingDefaultServerName = "localhost";
		/// <summary>
		/// Port returned by RemotingPort when the main file has no RemotingPort entry.
		/// </summary>
		public const int RemotingDefaultPort = 50000;

		/// <summary>
		/// Main profile, loaded on first use by LoadConfig and reused by this instance afterwards.
		/// </summary>
		private ProfileSettings m_Profile = null;
		/// <summary>
		/// User profile from the application data folder; it stays null when m_TargetAppId is empty
		/// or the file does not exist.
		/// </summary>
		private ProfileSettings m_UsersProfile = null;
		private ProfileSettings m_UsersProfileByOriginalAppAlias = null;
		private ProfileSettings m_CommonProfile = null;
		/// <summary>
		/// Application id passed to the constructor; it selects the user settings folder and
		/// prefixes keys in s_UsersProfileCache.
		/// </summary>
		private string m_TargetAppId = null;
		/// <summary>
		/// True for server readers; server-only getters throw when it is false, and client-only
		/// getters throw when it is true.
		/// </summary>
		protected bool m_ServerAccess = false;

		/// <summary>
		/// Process-wide cache of converted main-file values, keyed "section.entry" and shared by
		/// all instances; each cache is also the lock object for its own reads and writes.
		/// </summary>
		private static Dictionary<string, object> s_ProfileCache = new Dictionary<string, object>();
		private static Dictionary<string, object> s_UsersProfileCache = new Dictionary<string, object>();
		private static Dictionary<string, object> s_UsersProfileOriginalAppAliasCache = new Dictionary<string, object>();
		/// <summary>
		/// Last write time seen for s_UsersProfilePath; MinValue means no time has been recorded
		/// yet, so the first check can never mark the cache dirty.
		/// </summary>
		private static DateTime s_UsersProfileLastModified = DateTime.MinValue;
		private static DateTime s_UsersProfileLastModifiedByOriginalAppAlias = DateTime.MinValue;
		/// <summary>
		/// Path of the first user settings file any instance loaded; later instances never replace
		/// it, and ClearCacheIfModified watches only this path.
		/// </summary>
		private static string s_UsersProfilePath = null;
		private static string s_UsersProfilePathByOriginalAppAlias = null;
		/// <summary>
		/// When set, every factory method returns this instance and ignores its arguments.
		/// </summary>
		protected static ApplicationConfigReader s_ApplicationConfigReader;

		/// <summary>
		/// Leaves m_TargetAppId null and m_ServerAccess false, and does not run
		/// ClearCacheIfModified.
		/// </summary>
		protected ApplicationConfigReader()
		{

		}

		/// <summary>
		/// The user files are checked for changes only here. A change made while a reader exists is
		/// therefore seen only when a new reader is constructed.
		/// </summary>
		protected ApplicationConfigReader(string appId, bool serverAccess)
		{
			this.m_TargetAppId = appId;
			this.m_ServerAccess = serverAccess;
			ClearCacheIfModified();
		}

		/// <summary>
		/// Looks up a main-file value. A cache hit returns at once. Otherwise LoadConfig supplies
		/// the profile and TryGetProfileValueCore converts the entry. The cached value is whatever
		/// the first caller's getValue produced, so a later caller of the same key with a different
		/// default gets that first result.
		/// </summary>
		protected bool TryGetAppConfigValue<T>(string section, string entry, Func<ProfileEntry, T> getValue, out T value)
		{
			string cacheKey = string.Format("{0}.{1}", section, entry);
			// The lock covers only the dictionary access, so two threads can both miss and both
			// read the file.
			lock (s_ProfileCache)
			{
				object cached;
				if (s_ProfileCache.TryGetValue(cacheKey, out cached))
				{
					value = (T)cached;
					return true;
				}
			}
			// LoadConfig throws FileNotFoundException when no settings file is found; that
			// exception reaches the caller and nothing is cached.
			ProfileSettings config = LoadConfig();
			bool ret = TryGetProfileValueCore(config, section, entry, getValue, out value);
			if (ret)
			{
				lock (s_ProfileCache)
				{
					// Guards Add against the key another thread inserted after this thread's cache
					// miss; Dictionary.Add would throw ArgumentException on the duplicate.
					if (!s_ProfileCache.ContainsKey(cacheKey))
					{
						s_ProfileCache.Add(cacheKey, value);
					}
				}
			}
			return ret;
		}

		/// <summary>
		/// Searches three places in order and keeps the first existing file: the folder of the
		/// executing assembly, the AppDomain base directory, then the current directory. The result
		/// is held in m_Profile, so the search runs at most once per instance.
		/// </summary>
		private ProfileSettings LoadConfig()
		{
			if (this.m_Profile == null)
			{
				string targetPath = null;
				string extensionFolder = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

				string extensionPath = Path.Combine(extensionFolder, ApplicationConfigReader.FileName);

				if (File.Exists(extensionPath))
				{
					targetPath = extensionPath;
				}
				else
				{
					string executePath1 = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ApplicationConfigReader.FileName);
					if (File.Exists(executePath1))
					{
						targetPath = executePath1;
					}
					else
					{
						string executePath2 = Path.Combine(Environment.CurrentDirectory, ApplicationConfigReader.FileName);
						if (File.Exists(executePath2))
						{
							targetPath = executePath2;
						}
					}
				}

				if (string.IsNullOrEmpty(targetPath))
				{
					// No candidate path exists; every main-file getter fails with this exception
					// instead of returning its default.
					throw new FileNotFoundException(string.Format("アプリケーションプログラムと同じ場所に環境設定ファイル '{0}' が見つかりませんでした。", ApplicationConfigReader.FileName));
				}
				this.m_Profile = new ProfileSettings(targetPath);
			}
			return this.m_Profile;
		}

		/// <summary>
		/// Per-application user file lookup; it returns false, so callers fall back to the main
		/// file, when there is no target app id or no file.
		/// </summary>
		protected bool TryGetUserSettingsConfigValue<T>(string section, string entry, Func<ProfileEntry, T> getValue, out T value)
		{
			return TryGetUserSettingsConfigValueCore(false, section, entry, getValue, out value);
		}

		/// <summary>
		/// commonProfile picks between the common profile and the per-application user file. The
		/// cache key holds m_TargetAppId, section and entry but not commonProfile, so both sources
		/// share one slot for the same key, and whichever is read first fills it.
		/// </summary>
		protected bool TryGetUserSettingsConfigValueCore<T>(bool commonProfile, string section, string entry, Func<ProfileEntry, T> getValue, out T value)
		{
			// Example: appId "X", section "ServerAccess", entry "DatabaseInstance" gives the key
			// "X|ServerAccess.DatabaseInstance"; a null appId gives
			// "|ServerAccess.DatabaseInstance".
			string cacheKey = string.Format("{0}|{1}.{2}", this.m_TargetAppId, section, entry);
			lock (s_UsersProfileCache)
			{
				object cached;
				if (s_UsersProfileCache.TryGetValue(cacheKey, out cached))
				{
					value = (T)cached;
					return true;
				}
			}
			ProfileSettings config = null;
			if (commonProfile)
			{
				config = LoadCommonConfig();
			}
			else
			{
				config = LoadConfigWithUserSettings();
			}
			bool ret = TryGetProfileValueCore(config, section, entry, getValue, out value);
			if (ret)
			{
				lock (s_UsersProfileCache)
				{
					if (!s_UsersProfileCache.ContainsKey(cacheKey))
					{
						s_UsersProfileCache.Add(cacheKey, value);
					}
				}
			}
			return ret;
		}

		/// <summary>
		/// Reads the user file in the folder named by OriginalAppAlias. Its cache key has no app
		/// id, so all instances share values per section and entry.
		/// </summary>
		protected bool TryGetUserSettingsConfigValueByOriginalAppAlias<T>(string section, string entry, Func<ProfileEntry, T> getValue, out T value)
		{
			string cacheKey = string.Format("{0}.{1}", section, entry);
			lock (s_UsersProfileOriginalAppAliasCache)
			{
				object cached;
				if (s_UsersProfileOriginalAppAliasCache.TryGetValue(cacheKey, out cached))
				{
					value = (T)cached;
					return true;
				}
			}
			ProfileSettings config = null;
			config = LoadConfigWithUserSettingsByOriginalAppAlias();
			bool ret = TryGetProfileValueCore(config, section, entry, getValue, out value);
			if (ret)
			{
				lock (s_UsersProfileOriginalAppAliasCache)
				{
					if (!s_UsersProfileOriginalAppAliasCache.ContainsKey(cacheKey))
					{
						s_UsersProfileOriginalAppAliasCache.Add(cacheKey, value);
					}
				}
			}
			return ret;
		}

		/// <summary>
		/// A failure in CreateCommonProfile is swallowed and leaves m_CommonProfile null, so the
		/// lookup returns false and the next call tries again.
		/// </summary>
		private ProfileSettings LoadCommonConfig()
		{
			if (this.m_CommonProfile == null)
			{
				try
				{
					this.m_CommonProfile = ProfileSettings.CreateCommonProfile(this.AppId);
				}
				catch
				{
					//ignore exception for now
				}
			}

			return this.m_CommonProfile;
		}

		/// <summary>
		/// Builds the folder from Tool.GetUserAppDataPath for m_TargetAppId. When AppAlias is set,
		/// it appends "@" and the alias, or SharedAppAlias in its place. A missing file leaves
		/// m_UsersProfile null, so the search is repeated on the next call.
		/// </summary>
		private ProfileSettings LoadConfigWithUserSettings()
		{
			if (this.m_UsersProfile == null && !string.IsNullOrEmpty(this.m_TargetAppId))
			{
				string appId = this.AppId;
				string appAlias = this.AppAlias;
				string sharedAppAlias = this.SharedAppAlias;

				// Reads AppAlias and SharedAppAlias above, which query the main file and may throw
				// if it is missing.
				string foler = Tool.GetUserAppDataPath(this.m_TargetAppId, Environment.SpecialFolder.CommonApplicationData);
				if (!string.IsNullOrEmpty(appAlias))
				{
					// When SharedAppAlias is set it replaces the alias in the folder name.
					// Example: AppAlias "A" with SharedAppAlias "B" reads
					// "@B\TORMETO.Application.config" under the folder from
					// Tool.GetUserAppDataPath.
					if (!string.IsNullOrEmpty(sharedAppAlias))
					{
						appAlias = sharedAppAlias;
					}

					foler = Path.Combine(foler, "@" + appAlias);
				}

				string path = Path.Combine(foler, ApplicationConfigReader.FileName);
				if (File.Exists(path))
				{
					this.m_UsersProfile = new ProfileSettings(path);
					// Only the first path found in the process is recorded for change detection.
					lock (s_UsersProfileCache)
					{
						if (string.IsNullOrEmpty(s_UsersProfilePath))
						{
							s_UsersProfilePath = path;
						}
					}
				}
			}

			return this.m_UsersProfile;
		}

		/// <summary>
		/// Unlike LoadConfigWithUserSettings, the folder comes from the AppId setting in the main
		/// file, not from m_TargetAppId, and it runs even for readers without a target app id.
		/// </summary>
		private ProfileSettings LoadConfigWithUserSettingsByOriginalAppAlias()
		{
			if (this.m_UsersProfileByOriginalAppAlias == null)
			{
				string appId = this.AppId;
				string appAlias = this.OriginalAppAlias;

				string foler = Tool.GetUserAppDataPath(appId, Environment.SpecialFolder.CommonApplicationData);
				if (!string.IsNullOrEmpty(appAlias))
				{
					foler = Path.Combine(foler, "@" + appAlias);
				}

				string path = Path.Combine(foler, ApplicationConfigReader.FileName);
				if (File.Exists(path))
				{
					this.m_UsersProfileByOriginalAppAlias = new ProfileSettings(path);
					lock (s_UsersProfileOriginalAppAliasCache)
					{
						if (string.IsNullOrEmpty(s_UsersProfilePathByOriginalAppAlias))
						{
							s_UsersProfilePathByOriginalAppAlias = path;
						}
					}
				}
			}

			return this.m_UsersProfileByOriginalAppAlias;
		}

		/// <summary>
		/// Returns false only when no profile is loaded. With a profile it returns true, and what a
		/// missing section or entry yields is left to the ProfileSettings indexers and getValue.
		/// Callers therefore treat true as "a file was consulted", and getValue supplies their
		/// default.
		/// </summary>
		private bool TryGetProfileValueCore<T>(ProfileSettings config, string section, string entry, Func<ProfileEntry, T> getValue, out T value)
		{
			value = default(T);
			if (config == null)
			{
				return false;
			}

			ProfileEntry profileEntry = config.Sections[section].Entries[entry];
			value = getValue(profileEntry);
			return true;
		}

		/// <summary>
		/// Compares the recorded write time of each watched user file with its current one. Only a
		/// newer time marks the caches dirty, and an older time is still stored. The first check
		/// for a path only records the time. A dirty result clears both user caches but keeps
		/// s_ProfileCache.
		/// </summary>
		private static void ClearCacheIfModified()
		{
			bool dirty = false;
			if (!string.IsNullOrEmpty(s_UsersProfilePathByOriginalAppAlias))
			{
				lock (s_UsersProfileOriginalAppAliasCache)
				{
					try
					{
						// A TormetoFileIOException from this call is ignored, leaving dirty and
						// the stored time as they were.
						Tool.ActionWithAggregatedException(() =>
						{
							DateTime lastWriteTime = File.GetLastWriteTime(s_UsersProfilePathByOriginalAppAlias);
							// Example: the stored time is 10:00 and the file now reads 10:05, so
							// dirty is set and 10:05 is stored. If the stored time is MinValue,
							// 10:05 is stored and dirty stays false.
							if ((s_UsersProfileLastModifiedByOriginalAppAlias != DateTime.MinValue) && (s_UsersProfileLastModifiedByOriginalAppAlias < lastWriteTime))
							{
								dirty = true;
							}
							s_UsersProfileLastModifiedByOriginalAppAlias = lastWriteTime;
						});
					}
					catch (TormetoFileIOException)
					{
						//ここでの例外は無視
					}
				}
			}

			if (!string.IsNullOrEmpty(s_UsersProfilePath))
			{
				lock (s_UsersProfileCache)
				{
					try
					{
						Tool.ActionWithAggregatedException(() =>
						{
							DateTime lastWriteTime = File.GetLastWriteTime(s_UsersProfilePath);
							if ((s_UsersProfileLastModified != DateTime.MinValue) && (s_UsersProfileLastModified < lastWriteTime))
							{
								dirty = true;
							}
							s_UsersProfileLastModified = lastWriteTime;
						});
					}
					catch (TormetoFileIOException)
					{
						//ここでの例外は無視
					}
				}
			}

			if (dirty)
			{
				ClearCache(true);
			}
		}

		/// <summary>
		/// true empties only the two user-setting caches; false also empties the main-file cache,
		/// so every key is re-read on its next lookup.
		/// </summary>
		public static void ClearCache(bool userSettingsOnly)
		{
			if (!userSettingsOnly)
			{
				lock (s_ProfileCache)
				{
					s_ProfileCache.Clear();
				}
			}

			lock (s_UsersProfileCache)
			{
				s_UsersProfileCache.Clear();
			}

			lock (s_UsersProfileOriginalAppAliasCache)
			{
				s_UsersProfileOriginalAppAliasCache.Clear();
			}
		}

		#region 状況に応じて ApplicationConfigReader を使い分ける方法 (FromClient(), FromServer()等)

		/// <summary>
		/// Without a shared reader, builds a client reader with no target app id. Its
		/// per-application user file lookups always return false.
		/// </summary>
		public static ApplicationConfigReader FromClient()
		{
			if (ApplicationConfigReader.s_ApplicationConfigReader != null)
			{
				return ApplicationConfigReader.s_ApplicationConfigReader;
			}

			return new ApplicationConfigReader(null, false);
		}

		public static ApplicationConfigReader FromServer(bool webServiceEnvironment)
		{
			if (ApplicationConfigReader.s_ApplicationConfigReader != null)
			{
				return ApplicationConfigReader.s_ApplicationConfigReader;
			}

			// Passes a null app id, so the resulting server reader never consults the
			// per-application user file.
			return FromServerWithUserSettings(null, webServiceEnvironment);
		}

		public static ApplicationConfigReader FromServerWithUserSettings(string appId, bool webServiceEnvironment)
		{
			if (ApplicationConfigReader.s_ApplicationConfigReader != null)
			{
				return ApplicationConfigReader.s_ApplicationConfigReader;
			}

			// In a web-service environment the reader is a WebServiceConfigReader, and appId is
			// not used.
			if (webServiceEnvironment)
			{
				return new WebServiceConfigReader();
			}

			return new ApplicationConfigReader(appId, true);
		}

		protected bool ServerAccess
		{
			get { return this.m_ServerAccess; }
			set { this.m_ServerAccess = value; }
		}
		#endregion

		#region ServerAccess section

		/// <summary>
		/// Precedence: the user file under the original alias (only when AppAliasOverride is true),
		/// then the common profile, then the main file. SQLServer is used when all three give
		/// nothing. A null converter result counts as not found, and the search moves to the next
		/// source.
		/// </summary>
		public virtual DatabaseServerType DatabaseServerType
		{
			get
			{
				DatabaseServerType dbServerType = DatabaseServerType.SQLServer;
				bool found = false;

				object result;
				if (this.AppAliasOverride && TryGetUserSettingsConfigValueByOriginalAppAlias<object>(
					"ServerAccess",
					"DatabaseServerType",
					(x => x.GetEnum(typeof(DatabaseServerType))),
					out result)
					&& result != null)
				{
					dbServerType = (DatabaseServerType)result;
					found = true;
				}

				bool commonProfile = true;
				Type enumType = typeof(DatabaseServerType);
				// commonProfile is true, so this reads the common profile, and its cached value
				// shares the "appId|ServerAccess.DatabaseServerType" slot used by per-application
				// user reads.
				if (!found && TryGetUserSettingsConfigValueCore(
					commonProfile,
					"ServerAccess",
					"DatabaseServerType",
					(x => x.GetEnum(enumType)),
					out result)
					&& result != null)
				{
					dbServerType = (DatabaseServerType)result;
					found = true;
				}

				if (!found && TryGetAppConfigValue<object>(
					"ServerAccess",
					"DatabaseServerType",
					(x => x.GetEnum(dbServerType)),
					out result)
					&& result != null)
				{
					dbServerType = (DatabaseServerType)result;
				}

				return dbServerType;
			}
		}

		/// <summary>
		/// Returns None unless DatabaseServerType is SaaS. Otherwise it checks the common profile,
		/// then the main file, with SaasClient2 as the default.
		/// </summary>
		public virtual SaasClientType SaasClientType
		{
			get
			{
				if (this.DatabaseServerType != DatabaseServerType.SaaS)
				{
					return SaasClientType.None;
				}

				SaasClientType result = SaasClientType.SaasClient2;

				object value;
				if (TryGetUserSettingsConfigValueCore(
					true,
					"ServerAccess",
					"SaasClientType",
					(x => x.GetEnum(typeof(SaasClientType))),
					out value)
					&& value != null)
				{
					return (SaasClientType)value;
				}

				if (TryGetAppConfigValue<object>(
					"ServerAccess",
					"SaasClientType",
					(x => x.GetEnum(result)),
					out value)
					&& value != null)
				{
					return (SaasClientType)value;
				}

				return result;
			}
		}

		/// <summary>
		/// Read only from the main file; false when the entry yields false.
		/// </summary>
		public bool LinkToAppAlias
		{
			get
			{
				bool linkTo = false;
				bool value;
				if (this.TryGetAppConfigValue<bool>(
					"ServerAccess",
					"LinkToAppAlias",
					(x => x.GetBool(linkTo)),
					out value))
				{
					linkTo = value;
				}

				return linkTo;
			}
		}

		public virtual RegAccessType ServerAccessType
		{
			get
			{
				RegAccessType result = RegAccessType.InProcess;

				object value;
				if (this.TryGetAppConfigValue<object>(
					"ServerAccess",
					"AccessType",
					(x => x.GetEnum(result)),
					out value)
					&& value != null)
				{
					result = (RegAccessType)value;
				}

				return result;
			}
		}

		/// <summary>
		/// If the converter yields null, the Uri constructor throws ArgumentNullException; a
		/// relative URL string throws UriFormatException.
		/// </summary>
		public virtual Uri ServerAccessUrl
		{
			get
			{
				string result = null;
				string value;
				if (this.TryGetAppConfigValue<string>(
					"ServerAccess",
					"WebServiceUrl",
					(x => x.GetString()),
					out value))
				{
					result = value;
				}

				return new Uri(result);
			}
		}

		/// <summary>
		/// Server only. The per-application user file wins; an empty or null result there falls
		/// through to the main file entry of the same name.
		/// </summary>
		public virtual string DatabaseInstance
		{
			get
			{
				if (!this.m_ServerAccess)
				{
					throw new InvalidOperationException("このメソッドをクライアントから呼び出すことはあり得ません。");
				}

				string result = null;
				string value;
				if (TryGetUserSettingsConfigValue<string>(
					"ServerAccess",
					"DatabaseInstance",
					(x => x.GetString(result)),
					out value))
				{
					result = value;
				}

				if (string.IsNullOrEmpty(result) &&
					TryGetAppConfigValue<string>(
						"ServerAccess",
						"DatabaseInstance",
						(x => x.GetString(result)),
						out value))
				{
					result = value;
				}

				return result;
			}
		}

		/// <summary>
		/// Server only. A non-null enum value from the user file wins; otherwise the value comes
		/// from DefaultDatabaseCertification.
		/// </summary>
		public virtual DatabaseCertifyType DatabaseCertification
		{
			get
			{
				if (!this.m_ServerAccess)
				{
					throw new InvalidOperationException("このメソッドをクライアントから呼び出すことはあり得ません。");
				}

				DatabaseCertifyType result = DatabaseCertifyType.DB;
				bool found = false;

				object value;
				if (TryGetUserSettingsConfigValue<object>(
					"ServerAccess",
					"DatabaseCertification",
					(x => x.GetEnum(typeof(DatabaseCertifyType))),
					out value)
					&& value != null)
				{
					result = (DatabaseCertifyType)value;
					found = true;
				}

				if (!found)
				{
					result = this.DefaultDatabaseCertification;
				}

				return result;
			}
		}

		/// <summary>
		/// Main-file value only, defaulting to DefaultDatabaseCertifyType.
		/// </summary>
		internal DatabaseCertifyType DefaultDatabaseCertification
		{
			get
			{
				DatabaseCertifyType result = ApplicationConfigReader.DefaultDatabaseCertifyType;

				object value;
				if (TryGetAppConfigValue<object>(
					"ServerAccess",
					"DatabaseCertification",
					(x => x.GetEnum(result)),
					out value)
					&& value != null)
				{
					result = (DatabaseCertifyType)value;
				}

				return result;
			}
		}

		/// <summary>
		/// Server only. An empty user-file login falls back to DefaultDatabaseLogin.
		/// </summary>
		public virtual string DatabaseLogin
		{
			get
			{
				if (!this.m_ServerAccess)
				{
					throw new InvalidOperationException("このメソッドをクライアントから呼び出すことはあり得ません。");
				}

				string result = null;

				string value;
				if (TryGetUserSettingsConfigValue<string>(
					"ServerAccess",
					"DatabaseLogin",
					(x => x.GetString()),
					out value))
				{
					result = value;
				}

				if (string.IsNullOrEmpty(result))
				{
					result = this.DefaultDatabaseLogin;
				}

				return result;
			}
		}

		internal string DefaultDatabaseLogin
		{
			get
			{
				string result = null;

				string value;
				if (TryGetAppConfigValue<string>(
					"ServerAccess",
					"DatabaseLogin",
					(x => x.GetString()),
					out value))
				{
					result = value;
				}

				return result;
			}
		}

		/// <summary>
		/// Server only. The cache holds the stored string, and Tool.DecodeByTripleDES runs on every
		/// read. An empty stored or decoded value falls back to DefaultDatabasePassword.
		/// </summary>
		public virtual string DatabasePassword
		{
			get
			{
				if (!this.m_ServerAccess)
				{
					throw new InvalidOperationException("このメソッドをクライアントから呼び出すことはあり得ません。");
				}

				string result = null;

				string value;
				if (TryGetUserSettingsConfigValue<string>(
					"ServerAccess",
					"DatabasePassword",
					(x => x.GetString()),
					out value)
					&& !string.IsNullOrEmpty(value))
				{
					result = Tool.DecodeByTripleDES(value);
				}

				if (string.IsNullOrEmpty(result))
				{
					result = this.DefaultDatabasePassword;
				}

				return result;
			}
		}

		/// <summary>
		/// Main-file counterpart of DatabasePassword; it returns null when the entry is empty.
		/// </summary>
		internal string DefaultDatabasePassword
		{
			get
			{
				string result = null;

				string value;
				if (TryGetAppConfigValue<string>(
					"ServerAccess",
					"DatabasePassword",
					(x => x.GetString()),
					out value)
					&& !string.IsNullOrEmpty(value))
				{
					result = Tool.DecodeByTripleDES(value);
				}

				return result;
			}
		}

		/// <summary>
		/// Server only; it defaults to RemotingDefaultServerConfig unless the main file gives a
		/// value.
		/// </summary>
		public virtual string RemotingServerConfigPath
		{
			get
			{
				if (!this.m_ServerAccess)
				{
					throw new InvalidOperationException("このメソッドをクライアントから呼び出すことはあり得ません。");
				}

				string result = ApplicationConfigReader.RemotingDefaultServerConfig;

				string value;
				if (TryGetAppConfigValue<string>(
					"ServerAccess",
					"RemotingServerConfig",
					(x => x.GetString(result)),
					out value))
				{
					result = value;
				}

				return result;
			}
		}

		/// <summary>
		/// Client only; it defaults to RemotingDefaultClientConfig unless the main file gives a
		/// value.
		/// </summary>
		public virtual string RemotingClientConfigPath
		{
			get
			{
				if (this.m_ServerAccess)
				{
					throw new InvalidOperationException("このメソッドをサーバーから呼び出すことはあり得ません。");
				}

				string result = ApplicationConfigReader.RemotingDefaultClientConfig;

				string value;
				if (TryGetAppConfigValue<string>(
					"ServerAccess",
					"RemotingClientConfig",
					(x => x.GetString(result)),
					out value))
				{
					result = value;
				}

				return result;
			}
		}

		/// <summary>
		/// Client only; it defaults to "localhost" unless the main file gives a value.
		/// </summary>
		public virtual string RemotingServerName
		{
			get
			{
				if (this.m_ServerAccess)
				{
					throw new InvalidOperationException("このメソッドをサーバーから呼び出すことはあり得ません。");
				}

				string result = ApplicationConfigReader.RemotingDefaultServerName;

				string value;
				if (TryGetAppConfigValue<string>(
					"ServerAccess",
					"RemotingServerName",
					(x => x.GetString(result)),
					out value))
				{
					result = value;
				}

				return result;
			}
		}

		/// <summary>
		/// Client only; it defaults to RemotingDefaultPort.
		/// </summary>
		public virtual int RemotingPort
		{
			get
			{
				if (this.m_ServerAccess)
				{
					throw new InvalidOperationException("このメソッドをサーバーから呼び出すことはあり得ません。");
				}

				int result = ApplicationConfigReader.RemotingDefaultPort;

				int value;
				if (TryGetAppConfigValue<int>(
					"ServerAccess",
					"RemotingPort",
					(x => x.GetInt(result)),
					out value))
				{
					result = value;
				}

				return result;
			}
		}

		/// <summary>
		/// Server only. The "BuiltinDbLogin/BuiltinLogin" entry is read first. If that is empty,
		/// the "BuildInDbLogin/BuildInLogin" spelling is tried.
		/// </summary>
		public virtual string BuiltInDatabaseLogin
		{
			get
			{
				if (!this.m_ServerAccess)
				{
					throw new InvalidOperationException("このメソッドをクライアントから呼び出すことはあり得ません。");
				}

				string result = null;
				string value;
				if (TryGetAppConfigValue<string>(
					"BuiltinDbLogin",
					"BuiltinLogin",
					(x => x.GetString()),
					out value))
				{
					result = value;
				}

				if (string.IsNullOrEmpty(result))
				{
					if (TryGetAppConfigValue<string>(
						"BuildInDbLogin",
						"BuildInLogin",
						(x => x.GetString()),
						out value))
					{
						result = value;
					}
				}

				return result;
			}
		}

		/// <summary>
		/// Same two spellings as BuiltInDatabaseLogin; each non-empty value is passed through
		/// Tool.DecodeByTripleDES, and the first non-empty result wins.
		/// </summary>
		public virtual string BuiltInDatabasePassword
		{
			get
			{
				if (!this.m_ServerAccess)
				{
					throw new InvalidOperationException("このメソッドをクライアントから呼び出すことはあり得ません。");
				}

				string result = null;
				string value;
				if (TryGetAppConfigValue<string>(
					"BuiltinDbLogin",
					"BuiltinPassword",
					(x => x.GetString()),
					out value)
					&& !string.IsNullOrEmpty(value))
				{
					result = Tool.DecodeByTripleDES(value);
				}

				if (string.IsNullOrEmpty(result))
				{
					if (TryGetAppConfigValue<string>(
						"BuildInDbLogin",
						"BuildInPassword",
						(x => x.GetString()),
						out value)
						&& !string.IsNullOrEmpty(value))
					{
						result = Tool.DecodeByTripleDES(value);
                    }
				}

				return result;
			}
		}

		/// <summary>
		/// Server only. Returns the empty string unless SimpleLogEnabled is true; only then is
		/// SimpleLogPath read.
		/// </summary>
		public virtual string LogSimplePath
		{
			get
			{
				if (!this.m_ServerAccess)
				{
					throw new InvalidOperationException("このメソッドをクライアントから呼び出すことはあり得ません。");
				}

				string result = string.Empty;
				bool enable = false;

				// The return value is ignored because the converter default already leaves enable
				// false when the entry gives nothing.
				this.TryGetAppConfigValue<bool>(
					"AccessLog",
					"SimpleLogEnabled",
					(x => x.GetBool(false)),
					out enable);
				if (enable)
				{
					string value;
					if (this.TryGetAppConfigValue<string>(
						"AccessLog",
						"SimpleLogPath",
						(x => x.GetString()),
						out value))
					{
						result = value;
					}
				}

				return result;
			}
		}

		/// <summary>
		/// Same pattern as LogSimplePath, gated by DetailLogEnabled.
		/// </summary>
		public virtual string LogDetailPath
		{
			get
			{
				if (!this.m_ServerAccess)
				{
					throw new InvalidOperationException("このメソッドをクライアントから呼び出すことはあり得ません。");
				}

				string result = string.Empty;
				bool enable = false;

				this.TryGetAppConfigValue<bool>(
					"AccessLog",
					"DetailLogEnabled",
					(x => x.GetBool(false)),
					out enable);
				if (enable)
				{
					string value;
					if (this.TryGetAppConfigValue<string>(
						"AccessLog",
						"DetailLogPath",
						(x => x.GetString()),
						out value))
					{
						result = value;
					}
				}

				return result;
			}
		}

		/// <summary>
		/// Same pattern as LogSimplePath, gated by SqlCommandLogEnabled.
		/// </summary>
		public virtual string LogSqlPath
		{
			get
			{
				if (!this.m_ServerAccess)
				{
					throw new InvalidOperationException("このメソッドをクライアントから呼び出すことはあり得ません。");
				}

				string result = string.Empty;
				bool enable = false;

				this.TryGetAppConfigValue<bool>(
					"AccessLog",
					"SqlCommandLogEnabled",
					(x => x.GetBool(false)),
					out enable);
				if (enable)
				{
					string value;
					if (this.TryGetAppConfigValue<string>(
						"AccessLog",
						"SqlCommandLogPath",
						(x => x.GetString()),
						out value))
					{
						result = value;
					}
				}

				return result;
			}
		}

		/// <summary>
		/// Server only; it defaults to false.
		/// </summary>
		public virtual bool ExceptionLogOnly
		{
			get
			{
				if (!this.m_ServerAccess)
				{
					throw new InvalidOperationException("このメソッドをクライアントから呼び出すことはあり得ません。");
				}

				bool enable = false;

				bool value;
				if (this.TryGetAppConfigValue<bool>(
					"AccessLog",
					"ExceptionLogOnly",
					(x => x.GetBool(enable)),
					out value))
				{
					enable = value;
				}

				return enable;
			}
		}

		public virtual string TenantNumber
		{
			get
			{
				string result = null;

				string value;
				if (this.TryGetAppConfigValue<string>(
					"ClientAccess",
					"TenantNumber",
					(x => x.GetString()),
					out value))
				{
					result = value;
				}

				return result;
			}
		}

		/// <summary>
		/// Client only; it defaults to "OutProcess".
		/// </summary>
		public virtual string ClientProcessType
		{
			get
			{
				if (this.m_ServerAccess)
				{
					throw new InvalidOperationException("このメソッドをサーバーから呼び出すことはあり得ません。");
				}

				string result = "OutProcess";

				string value;
				if (this.TryGetAppConfigValue<string>(
					"ClientProcess",
					"ClientProcessType",
					(x => x.GetString(result)),
					out value))
				{
					result = value;
				}

				return result;
			}
		}

		/// <summary>
		/// Server only; it is read from the ProgramEnvironment section and defaults to false.
		/// </summary>
		public virtual bool ServerCallMonitor
		{
			get
			{
				if (!this.m_ServerAccess)
				{
					throw new InvalidOperationException("このメソッドをクライアントから呼び出すことはあり得ません。");
				}

				bool enable = false;

				bool value;
				if (this.TryGetAppConfigValue<bool>(
					"ProgramEnvironment",
					"ServerCallMonitor",
					(x => x.GetBool(enable)),
					out value))
				{
					enable = value;
				}

				return enable;
			}
		}

		#endregion

		#region ProgramEnvironment section

		/// <summary>
		/// Server only, although the value lives in the AccessLog section.
		/// </summary>
		public virtual string EventLogSource
		{
			get
			{
				if (!this.m_ServerAccess)
				{
					throw new InvalidOperationException("このメソッドをクライアントから呼び出すことはあり得ません。");
				}

				string result = null;

				string value;
				if (this.TryGetAppConfigValue<string>(
					"AccessLog",
					"EventLogSource",
					(x => x.GetString()),
					out value))
				{
					result = value;
				}

				return result;
			}
		}

		public virtual string BPContextAssembly
		{
			get
			{
				if (!this.m_ServerAccess)
				{
					throw new InvalidOperationException("このメソッドをクライアントから呼び出すことはあり得ません。");
				}

				string result = null;

				string value;
				if (this.TryGetAppConfigValue<string>(
					"ProgramEnvironment",
					"BPContextAssembly",
					(x => x.GetString()),
					out value))
				{
					result = value;
				}

				return result;
			}
		}

		/// <summary>
		/// Server only. A non-null enum value from the per-application user file wins; otherwise
		/// DefaultLocalDatabase decides.
		/// </summary>
		public virtual LocalCacheBehavior LocalDatabase
		{
			get
			{
				if (!this.m_ServerAccess)
				{
					throw new InvalidOperationException("このメソッドをクライアントから呼び出すことはあり得ません。");
				}

				LocalCacheBehavior setting = LocalCacheBehavior.Disabled;

				object result;
				bool found = false;

				if (TryGetUserSettingsConfigValue<object>(
					"ProgramEnvironment",
					"LocalDatabase",
					(x => x.GetEnum(typeof(LocalCacheBehavior))),
					out result)
					&& result != null)
				{
					setting = (LocalCacheBehavior)result;
					found = true;
				}

				if (!found)
				{
					setting = this.DefaultLocalDatabase;
				}

				return setting;
			}
		}

		/// <summary>
		/// When OriginalAppAlias is "Multi", the value comes only from the per-alias map keyed by
		/// AppAlias, with Disabled for aliases not in it, and the main-file LocalDatabase entry is
		/// not read.
		/// </summary>
		internal LocalCacheBehavior DefaultLocalDatabase
		{
			get
			{
				LocalCacheBehavior setting = LocalCacheBehavior.Disabled;
				if (OriginalAppAlias == "Multi")
				{
					LocalCacheBehavior value;
					if (DefaultLocalDatabasesForEachAppAlias.TryGetValue(AppAlias, out value))
					{
						setting = value;
					}

					return setting;
				}

				object result;
				if (TryGetAppConfigValue<object>(
					"ProgramEnvironment",
					"LocalDatabase",
					(x => x.GetEnum(setting)),
					out result)
					&& result != null)
				{
					setting = (LocalCacheBehavior)result;
				}

				return setting;
			}
		}

		/// <summary>
		/// Parses "alias?Value" pairs separated by commas. Example: "A?Disabled, B?Disabled" gives
		/// A and B mapped to Disabled. Items without exactly one '?' are skipped. Enum.Parse throws
		/// ArgumentException for an unknown name, and Add throws on a repeated alias. The map is
		/// rebuilt on every access.
		/// </summary>
		private Dictionary<string, LocalCacheBehavior> DefaultLocalDatabasesForEachAppAlias
		{
			get
			{
				Dictionary<string, LocalCacheBehavior> result = new Dictionary<string, LocalCacheBehavior>();

				string value;
				if (TryGetAppConfigValue<string>(
					"ProgramEnvironment",
					"LocalDatabasesForEachAppAlias", 
					(x => x.GetString()),
					out value))
				{
					foreach (var item in value.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
					{
						var parts = item.Trim().Split('?');
						if (parts.Length == 2)
						{
							LocalCacheBehavior cache = LocalCacheBehavior.Disabled;
							cache = (LocalCacheBehavior)Enum.Parse(cache.GetType(), parts[1]);

							result.Add(parts[0], cache);
						}
					}
				}

				return result;
			}
        }

		public virtual string SeriesSystem
		{
			get
			{
				string result = null;

				string value;
				if (TryGetAppConfigValue<string>(
					"ProgramEnvironment",
					"SeriesSystem",
					(x => x.GetString()),
					out value))
				{
					result = value;
				}

				return result;
			}
		}

		public virtual string Series
		{
			get
			{
				string result = null;

				string value;
				if (TryGetAppConfigValue<string>(
					"ProgramEnvironment",
					"Series",
					(x => x.GetString()),
					out value))
				{
					result = value;
				}

				return result;
			}
		}

		public virtual string AppId
		{
			get
			{
				string result = null;

				string value;
				if (TryGetAppConfigValue<string>(
					"ProgramEnvironment",
					"AppId",
					(x => x.GetString()),
					out value))
				{
					result = value;
				}

				return result;
			}
		}

		public virtual string SwitchAppId
		{
			get
			{
				string result = null;

				string value;
				if (TryGetAppConfigValue<string>(
					"ProgramEnvironment",
					"SwitchAppId",
					(x => x.GetString()),
					out value))
				{
					result = value;
				}

				return result;
			}
		}

		/// <summary>
		/// With LinkToAppAlias on and a SaaS database, the alias is always "SaaS". Otherwise the
		/// main-file alias is used, replaced by a non-empty AppAlias from the user file under the
		/// original alias when AppAliasOverride is true.
		/// </summary>
		public virtual string AppAlias
		{
			get
			{
				string result = null;

				if (LinkToAppAlias && this.DatabaseServerType == DatabaseServerType.SaaS)
				{
					result = "SaaS";
				}
				else
				{
					string value;
					if (TryGetAppConfigValue<string>(
					"ProgramEnvironment",
					"AppAlias",
					(x => x.GetString()),
					out value))
					{
						result = value;
					}

					if (this.AppAliasOverride &&
						TryGetUserSettingsConfigValueByOriginalAppAlias<string>(
						"ProgramEnvironment",
						"AppAlias",
						(x => x.GetString()),
						out value))
					{
						if (!string.IsNullOrEmpty(value))
						{
							result = value;
						}
					}
				}
				return result;
			}
		}

		/// <summary>
		/// Always the main-file AppAlias value, ignoring the SaaS link and any override; it also
		/// names the folder for the by-original-alias user file.
		/// </summary>
		public virtual string OriginalAppAlias
		{
			get
			{
				string result = null;

				string value;
				if (TryGetAppConfigValue<string>(
					"ProgramEnvironment",
					"AppAlias",
					(x => x.GetString()),
					out value))
				{
					result = value;
				}

				return result;
			}
		}

		public bool AppAliasOverride
		{
			get
			{
				bool aliasOverride = false;

				bool value;
				if (TryGetAppConfigValue<bool>(
					"ProgramEnvironment",
					"AppAliasOverride",
					(x => x.GetBool(aliasOverride)),
					out value))
				{
					aliasOverride = value;
				}

				return aliasOverride;
			}
		}

		/// <summary>
		/// Null when LinkToAppAlias is on with a SaaS database. For OriginalAppAlias "Multi" it
		/// looks up the current AppAlias in SharedAppAliases, or null if absent. Otherwise it reads
		/// the main-file SharedAppAlias entry.
		/// </summary>
		public virtual string SharedAppAlias
		{
			get
			{
				string result = null;

				if (!LinkToAppAlias || this.DatabaseServerType != DatabaseServerType.SaaS)
				{
					string value;
					if (this.OriginalAppAlias == "Multi")
					{
						if (SharedAppAliases.TryGetValue(AppAlias, out value))
						{
							result = value;
						}

						return result;
					}

					if (TryGetAppConfigValue<string>(
						"ProgramEnvironment",
						"SharedAppAlias",
						(x => x.GetString()),
						out value))
					{
						result = value;
					}
				}

				return result;
			}
		}


		/// <summary>
		/// Parses "alias?shared" pairs separated by commas. Example: "A?B, C?D" gives A mapped to B
		/// and C mapped to D. Only each item's outer spaces are trimmed, items without exactly one
		/// '?' are skipped, and a repeated alias makes Add throw.
		/// </summary>
		private Dictionary<string, string> SharedAppAliases
		{
			get
			{
				Dictionary<string, string> result = new Dictionary<string, string>();

				string value;
				if (TryGetAppConfigValue<string>(
					"ProgramEnvironment",
					"SharedAppAliases", 
					(x => x.GetString()),
					out value))
				{
					foreach (var item in value.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
					{
						var parts = item.Trim().Split('?');
						if (parts.Length == 2)
						{
							result.Add(parts[0], parts[1]);
						}
					}
				}

				return result;
			}
		}

		/// <summary>
		/// Splits on commas and drops empty items without trimming, so "A,,B" gives ["A","B"]. A
		/// null converter result leaves the property null.
		/// </summary>
		public virtual string[] VisitorUseAppAliases
		{
			get
			{
				string[] result = null;

				string value;
				if (TryGetAppConfigValue<string>(
					"ProgramEnvironment",
					"VisitorUseAppAliases",
					(x => x.GetString()),
					out value))
				{
					result = value?.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
				}

				return result;
			}
		}
		/// <summary>
		/// Defaults to true, unlike the other flags in this section.
		/// </summary>
		public virtual bool UsageFeedbackSupport
		{
			get
			{
				bool result = true;

				bool value;
				if (TryGetAppConfigValue<bool>(
					"ProgramEnvironment",
					"UsageFeedbackSupport",
					(x => x.GetBool(result)),
					out value))
				{
					result = value;
				}

				return result;
			}
		}

		#endregion

		#region ClientHostPool section

		/// <summary>
		/// Defaults to a pool of 1 when the ClientProcess section has no PoolSize.
		/// </summary>
		public virtual int ClientHostPoolSize
		{
			get
			{
				int result = 1;

				int value;
				if (this.TryGetAppConfigValue<int>(
					"ClientProcess",
					"PoolSize",
					(x => x.GetInt(result)),
					out value))
				{
					result = value;
				}

				return result;
			}
		}

		/// <summary>
		/// Defaults to 0 seconds.
		/// </summary>
		public virtual int ClientHostPoolDelaySeconds
		{
			get
			{
				int result = 0;

				int value;
				if (this.TryGetAppConfigValue<int>(
					"ClientProcess",
					"PoolDelaySeconds",
					(x => x.GetInt(result)),
					out value))
				{
					result = value;
				}

				return result;
			}
		}

		#endregion

		#region IDisposable メンバ

		/// <summary>
		/// Runs only if Dispose was not called, since Dispose suppresses finalization; it passes
		/// false, so only the disposed flag is set.
		/// </summary>
		~ApplicationConfigReader()
		{
			Dispose(false);
		}

		#region IDisposable member

		private bool m_Disposed = false;

		/// <summary>
		/// The thisClass override dispose method
		/// </summary>
		/// <param name="disposing">Determines whether to release Managed resource os also</param>
		protected virtual void Dispose(bool disposing)
		{
			// The flag makes repeated calls no-ops; profiles are disposed only on the explicit
			// Dispose path.
			if (!this.m_Disposed)
			{
				if (disposing)
				{
					// Release the Managed resources here if disposing.
					if (this.m_CommonProfile != null)
					{
						this.m_CommonProfile.Dispose();
					}

					if (this.m_UsersProfile != null)
					{
						this.m_UsersProfile.Dispose();
					}

					if (this.m_Profile != null)
					{
						this.m_Profile.Dispose();
					}
				}
			}
			this.m_Disposed = true;
		}

		/// <summary>
		/// Releases resources used by this instance of <see cref="ApplicationConfigReader" />.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		#endregion

		#endregion
	}
}
