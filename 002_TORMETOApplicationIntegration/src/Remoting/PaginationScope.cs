/*
 * Pages Find and FindByCondition results through files on disk. Paging is switched on only outside
 * a web host, only when the accessor's "<method>Core" method declares it for the URI's entity
 * through UriParameterSupportAttribute, and only when the URI asks for Pagination=true. The
 * constructor then installs an XmlSerializationContext on the static IntegrationHelper that points
 * at a per-process, per-entity directory. SaveCachePage runs the search, clears that context and
 * returns public pagination info, and ReadCachePage reads a window of a snapshot back. Dispose
 * also clears the context, so an instance belongs in a using block.
 */
using System;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;
using TORMETO.BaseFramework;

namespace TORMETO.ApplicationIntegration.Remoting
{
	/// <summary>
	/// 結果ページ分割取得
	/// </summary>
	internal class PaginationScope : IDisposable
	{
		private const int DefaultLimit = 100;
		private const int CachePageSize = 500;
		private const string ErrorCodePrefix = "INPAG300";

		private static readonly object s_SyncLock = new object();

		/// <summary>
		/// キャッシュの基底ディレクトリ
		/// </summary>
		public static string BaseDirectory
		{
			get
			{
				string id;
				// The base directory is recomputed on every access from the client configuration's
				// AppId.
				using (var reader = ApplicationConfigReader.FromClient())
				{
					id = reader.AppId;
				}
				return Path.Combine(Tool.GetWorkDirectory(id, true), "@@Pagination.Client");
			}
		}

		/// <summary>
		/// すべてのキャッシュを削除します。
		/// </summary>
		public static void ClearAllCaches()
		{
			lock (s_SyncLock)
			{
				// This process's own directory (base\<process id>) is deleted first. If it does
				// not exist, the method returns before any other process's directory is examined.
				string direcotry = GetEntityDirectory(null);
				if (!Directory.Exists(direcotry))
				{
					return;
				}

				Tool.DeleteDirectory(direcotry, true);

				Process currentProc = Process.GetCurrentProcess();

				// A per-process directory is removed when no process has its ID (GetProcessById
				// throws), or when that process is in this session under another process name.
				// Non-numeric names, other sessions and same-named processes are kept.
				foreach (var dir in Directory.GetDirectories(BaseDirectory))
				{
					DirectoryInfo dirInfo = new DirectoryInfo(dir);
					bool del = false;
					int pid;
					// プロセスID変換できなければ削除対象外スキップ
					if (int.TryParse(dirInfo.Name, out pid))
					{
						try
						{
							using (var proc = Process.GetProcessById(pid))
							{
								if (proc.SessionId == currentProc.SessionId)
								{
									if (proc.ProcessName != currentProc.ProcessName)
									{
										del = true;
									}
								}
							}
						}
						catch (Exception)
						{
							// プロセスが存在しなければ削除
							del = true;
						}
					}

					if (del)
					{
						if (Directory.Exists(dir))
						{
							Tool.DeleteDirectory(dir, true);
						}
					}
				}				
			}
		}

		/// <summary>
		/// エンティティ
		/// </summary>
		public string Entity { get; private set; }

		/// <summary>
		/// ページ分割取得するかどうか
		/// </summary>
		public bool Pagination { get; private set; }
		/// <summary>
		/// スナップショットID
		/// </summary>
		public string SnapshotId { get; private set; }
		/// <summary>
		/// 開始位置
		/// </summary>
		public int Offset { get; private set; }
		/// <summary>
		/// 件数
		/// </summary>
		public int Limit { get; private set; }

		/// <summary>
		/// キャッシュ参照要求かどうか(スナップショットIDが指定されたか)
		/// </summary>
		public bool IsSnapshotRequest { get { return !string.IsNullOrEmpty(SnapshotId); } }

		/// <summary>
		/// 検索結果をキャッシュに保存し、ページ分割情報を返却します。
		/// </summary>
		/// <param name="find">Find系公開用メソッド</param>
		public IntegratedResult SaveCachePage(Func<IntegratedResult> find)
		{
			// API操作
			var result = find();

			// This is also the path taken when the constructor returned early, since Pagination
			// then keeps its default of false.
			if (!Pagination)
			{
				return result;
			}

			if (result.Status == IntegratedStatus.Success)
			{
				// The context is dropped before SerializeToXml, so the public pagination object is
				// serialized with no pagination context installed.
				UninitializeContext();
				// 公開用のページ分割情報
				var bepub = new BEPublicArrayPagination();
				// 非公開のページ分割情報を取得
				var beprv = IntegrationHelper.DeserializeFromXml<BEArrayPagination>(result.BusinessValue);
				// 公開用へ変換
				bepub.FromPrivate(beprv);
				// 結果を置き換え
				result.BusinessValue = IntegrationHelper.SerializeToXml(bepub);
			}

			return result;
		}

		/// <summary>
		/// キャッシュからページ結果を返却する
		/// </summary>
		public IntegratedResult ReadCachePage()
		{
			var result = new IntegratedResult();
			// A negative offset is clamped to 0, and a limit of 0 or less becomes DefaultLimit.
			// Offset=-5 with Limit=0 therefore reads from 0 with a limit of 100.
			var offset = Math.Max(this.Offset, 0);
			var limit = this.Limit;
			if (limit <= 0)
			{
				limit = DefaultLimit;
			}

			string xmlList = IntegrationHelper.ReadXmlFromFiles(GetEntityDirectory(this.Entity), this.SnapshotId, offset, limit);

			if (!string.IsNullOrEmpty(xmlList))
			{
				result.BusinessValue = xmlList;
			}
			else
			{
				// Null or empty XML is reported as error code "INPAG300001", an unknown snapshot.
				result.Status = IntegratedStatus.Failure;
				result.ErrorCode = $"{ErrorCodePrefix}001";
				result.ErrorMessage = $"スナップショットID '{SnapshotId}' の結果セットは見つかりませんでした。";
			}

			return result;
		}

		/// <summary>
		/// インスタンスを初期化します。
		/// </summary>
		/// <param name="accessor">データ領域アクセサ</param>
		/// <param name="methodName">呼び出しメソッド名</param>
		/// <param name="uri">URI</param>
		public PaginationScope(RemoteDataAreaAccessorBase accessor, string methodName, string uri)
		{
			if (accessor == null)
			{
				throw new ArgumentNullException(nameof(accessor));
			}
			if (string.IsNullOrEmpty(methodName))
			{
				throw new ArgumentNullException(nameof(methodName));
			}
			if (string.IsNullOrEmpty(uri))
			{
				throw new ArgumentNullException(nameof(uri));
			}


			// 対応エンティティがない際には動作させず、何もしません
			if (!IsSupportDeclared(accessor, methodName, uri))
			{
				return;
			}

			// パース
			ParseUri(uri);

			// Paginationが有効でなければコンテキスト設定しない
			if (Pagination)
			{
				InitializeContext();
			}
		}

		/// <summary>
		/// Web上で動作しているかどうか
		/// </summary>
		private static bool IsWeb => string.Compare(Path.GetFileName(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile), "web.config", true) == 0;

		private static bool IsSupportDeclared(RemoteDataAreaAccessorBase accessor, string methodName, string uri)
		{
			// Webから利用する場合は対象外
			if (IsWeb)
			{
				return false;
			}

			// 対象APIメソッドのみ、結果ページ分割に対応
			if (methodName != "Find" && methodName != "FindByCondition")
			{
				return false;
			}

			// Core メソッドを取得
			var methodInfo = accessor.GetType().GetMethod(methodName + "Core");
			if (methodInfo == null)
			{
				return false;
			}

			// Core メソッドの属性を取得
			var attributes = methodInfo.GetCustomAttributes(typeof(UriParameterSupportAttribute), true);
			if (attributes == null || attributes.Length == 0)
			{
				return false;
			}

			// URIからエンティティを抜き出し
			var entityName = ApiTool.ParseUriEntityName(uri);

			// エンティティ名が一致する属性を検索
			var attribute = Array.FindAll(attributes, (x) =>
			{
				var attribue2 = x as UriParameterSupportAttribute;
				return string.Equals(attribue2.EntityName, entityName, StringComparison.OrdinalIgnoreCase);
			});

			if (attribute == null || attribute.Length < 1 || !(attribute[0] is UriParameterSupportAttribute attributeParam))
			{
				return false;
			}

			return attributeParam.Pagination;
		}

		private void ParseUri(string uri)
		{
			var parameters = ApiTool.ParseUriParameters(uri);

			// エンティティ抜き出し
			this.Entity = ApiTool.ParseUriEntityName(uri);
			// ページ分割取得するかどうか
			this.Pagination = ParseBoolean(parameters, nameof(this.Pagination), false);
			// スナップショットID
			this.SnapshotId = ParseString(parameters, nameof(this.SnapshotId), null);
			// 開始位置
			this.Offset = ParseInt32(parameters, nameof(this.Offset), 0);

			// 取得件数(指定がなければ既定値)
			this.Limit = ParseInt32(parameters, nameof(this.Limit), DefaultLimit);
		}

		private void InitializeContext()
		{
			var context = new XmlSerializationContext();
			// 格納先ディレクトリ
			var directory = GetEntityDirectory(this.Entity);

			// This shares s_SyncLock with ClearAllCaches, so creating this directory and deleting
			// cache directories cannot interleave.
			lock (s_SyncLock)
			{
				if (!Directory.Exists(directory))
				{
					Directory.CreateDirectory(directory);
				}
			}

			context.TargetDirectory = directory;
			// "N" formats the GUID as 32 hex digits without hyphens, giving each scope its own
			// base file name inside the entity directory.
			context.BaseFileName = Guid.NewGuid().ToString("N");
			context.PageSize = CachePageSize;

			IntegrationHelper.XmlSerializationContext = context;
		}

		private void UninitializeContext()
		{
			// Web動作時はコンテキストを保持する
			if (IsWeb)
			{
				return;
			}

			IntegrationHelper.XmlSerializationContext = null;
		}

		/// <summary>
		/// [Dispose]
		/// </summary>
		public void Dispose()
		{
			UninitializeContext();
		}

		private static string GetEntityDirectory(string entity)
		{
			// 基底ディレクトリ
			string path = BaseDirectory;

			// プロセスIDディレクトリ
			path = Path.Combine(path, Process.GetCurrentProcess().Id.ToString());

			if (!string.IsNullOrEmpty(entity))
			{
				// エンティティディレクトリ
				path = Path.Combine(path, entity);
			}

			return path;
		}

		private static int ParseInt32(NameValueCollection parameters, string name, int defaultValue)
		{
			if (ApiTool.ContainsUriParameter(parameters, name))
			{
				var value = ApiTool.ParseUriParameterValue(parameters, name);
				int intValue;
				if (int.TryParse(value, out intValue))
				{
					return intValue;
				}
			}
			return defaultValue;
		}

		private static string ParseString(NameValueCollection parameters, string name, string defaultValue)
		{
			if (ApiTool.ContainsUriParameter(parameters, name))
			{
				return ApiTool.ParseUriParameterValue(parameters, name);
			}

			return defaultValue;
		}

		private static bool ParseBoolean(NameValueCollection parameters, string name, bool defaultValue)
		{
			if (ApiTool.ContainsUriParameter(parameters, name))
			{
				var value = ApiTool.ParseUriParameterValue(parameters, name);
				bool boolValue;
				if (bool.TryParse(value, out boolValue))
				{
					return boolValue;
				}
			}

			return defaultValue;
		}
	}
}
