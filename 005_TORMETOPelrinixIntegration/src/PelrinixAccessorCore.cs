/*
 * Serves as the base for per-entity accessors: each operation method (Find, Create, Modify, Erase
 * and so on) throws an integration exception naming the entity path unless a subclass overrides
 * it. The constructor stores EntityPath and CallerId. ThrowException reads EntityPath, and
 * ExclusiveProcessScope passes CallerId when it starts and ends an exclusive-process registration
 * around a subclass's work. The static Get helpers read one URI query parameter, reject repeats,
 * and convert it to a validated string, int, short or IntDate.
 */
using TORMETO.ApplicationIntegration;
using TORMETO.ApplicationIntegration.Remoting;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.BusinessEntity;
using TORMETO.Pelrinix.ClientProxy;
using TORMETO.Pelrinix.Tools;
using System;
using System.Collections.Specialized;
using System.Linq;

namespace TORMETO.Pelrinix.Integration
{
	/// <summary>
	/// 個社汎用のアクセッサ基底クラス
	/// </summary>
	class PelrinixAccessorCore
	{
		/// <summary>
		/// エンティティパス
		/// </summary>
		protected string EntityPath { get; set; }

		/// <summary>
		/// URIパラメータに含まれる呼出し元識別子
		/// </summary>
		protected string CallerId { get; set; }

		/// <summary>
		/// プライベートデフォルトコンストラクタ
		/// </summary>
		private PelrinixAccessorCore() { }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="entityPath">エンティティパス</param>
		/// <param name="callerId">呼出し元識別子</param>
		public PelrinixAccessorCore(string entityPath, string callerId)
		{
			// EntityPath appears in the message from ThrowException, and CallerId is passed to
			// both the start and end calls in ExclusiveProcessScope.
			this.EntityPath = entityPath;
			this.CallerId = callerId;
		}

		/// <summary>
		/// 検索
		/// </summary>
		/// <param name="query">URIパラメータ</param>
		/// <returns>統合結果</returns>
		public virtual IntegratedResult Find(NameValueCollection query)
		{
			// Default behavior: an accessor that does not override this operation rejects the
			// request with an exception naming its entity path.
			return ThrowException();
		}

		/// <summary>
		/// 条件付き検索
		/// </summary>
		/// <param name="entity">データ引数</param>
		/// <returns>統合結果</returns>
		public virtual IntegratedResult FindByCondition(string entity)
		{
			return ThrowException();
		}

		/// <summary>
		/// 新規作成
		/// </summary>
		/// <param name="entity">データ引数</param>
		/// <param name="query">URIパラメータ</param>
		/// <returns>統合結果</returns>
		public virtual IntegratedResult Create(string entity, NameValueCollection query)
		{
			return ThrowException();
		}

		/// <summary>
		/// 更新
		/// </summary>
		/// <param name="entity">データ引数</param>
		/// <param name="query">URIパラメータ</param>
		/// <returns>統合結果</returns>
		public virtual IntegratedResult Modify(string entity, NameValueCollection query)
		{
			return ThrowException();
		}

		/// <summary>
		/// 削除
		/// </summary>
		/// <param name="entity">データ引数</param>
		/// <param name="query">URIパラメータ</param>
		/// <returns>統合結果</returns>
		public virtual IntegratedResult Erase(string entity, NameValueCollection query)
		{
			return ThrowException();
		}

		/// <summary>
		/// 出力項目算出
		/// </summary>
		/// <param name="behavior">出力項目ビヘイビア</param>
		/// <param name="condition">検索条件</param>
		/// <returns>統合結果</returns>
		public virtual IntegratedResult CalculateOutput(string behavior, string condition)
		{
			return ThrowException();
		}

		/// <summary>
		/// 動詞実行
		/// </summary>
		/// <param name="verb">動詞</param>
		/// <param name="condition">検索条件</param>
		/// <param name="query">URIパラメータ</param>
		/// <returns>統合結果</returns>
		public virtual IntegratedResult InvokeVerb(string verb, string condition, NameValueCollection query)
		{
			return ThrowException();
		}

		/// <summary>
		/// PCA統合専用の例外をスローします。
		/// </summary>
		/// <returns>統合結果</returns>
		protected IntegratedResult ThrowException()
		{
			// The IntegratedResult return type lets overrides write "return ThrowException();",
			// but the method never returns normally.
			throw new TormetoIntegratedException(string.Format("URIに含まれるエンティティパス '{0}' が正しくありません。", EntityPath));
		}

		/// <summary>
		/// 排他制御スコープ
		/// </summary>
		/// <param name="programId">プログラムID</param>
		/// <param name="errorCode">エラーコードプレフィックス</param>
		/// <param name="func">処理</param>
		/// <returns>統合結果</returns>
		/// <remarks>IC側のログアウトログは発生しません。</remarks>
		protected IntegratedResult ExclusiveProcessScope(string programId, string errorCode, Func<IntegratedResult> func)
		{
			IntegratedResult result = new IntegratedResult();
			var exclusiveProcess = CPPelrinixExclusiveProcessFactory.Create();

			// A Failure status from starting is copied into the result and returned, so func does
			// not run and nothing is ended.
			var exclusiveResult = exclusiveProcess.StartWithoutOpLog(CallerId, programId);
			if (exclusiveResult.Status == BusinessStatus.Failure)
			{
				result.FromBusinessResult(exclusiveResult);
				return result;
			}

			// A successful start with IsStarted false means a conflicting program holds the lock.
			// func is skipped and the prefix gets "614" appended, so prefix "X" yields "X614".
			if (exclusiveResult.IsStarted == false)
			{
				//同時に実行できないプログラムがすでに実行中
				result.Status = IntegratedStatus.Failure;
				result.ErrorCode = errorCode + "614";
				result.ErrorMessage = "同時に実行できない処理が起動しているため実行できません。";
				// The conflicting programs are returned as serialized XML so the caller can see
				// what blocked it.
				result.BusinessValue = IntegrationHelper.SerializeToXml(exclusiveResult.ConflictedPrograms);
			}
			else
			{
				BusinessResult endResult;
				try
				{
					result = func();
				}
				finally
				{
					// The finally block ends the registration even when func throws. In that case
					// func's exception propagates and the end status below is not checked.
					endResult = exclusiveProcess.EndWithoutOpLog(CallerId, exclusiveResult.StartedProcess.Id);
				}
				if (endResult.Status == BusinessStatus.Failure)
				{
					// An end failure after func succeeded discards func's result and throws.
					throw new TormetoIntegratedException(endResult.ErrorMessage);
				}
			}

			return result;
		}

		/// <summary>
		/// urlからパラメータを取得し文字列を返却します。
		/// </summary>
		/// <param name="query">URIパラメータ</param>
		/// <param name="key">取得するパラメータのキー</param>
		/// <returns>パラメータの値</returns>
		protected static string GetString(NameValueCollection query, string key)
		{
			// A null collection or absent key yields null, which the typed helpers treat as "not
			// specified".
			if (query == null)
			{
				return null;
			}
			if (query.AllKeys.Contains(key) == false)
			{
				return null;
			}
			// A repeated key such as "?a=1&a=2" is refused rather than choosing one value.
			if (query.GetValues(key).Length > 1)
			{
				throw new TormetoIntegratedException("同一種類のパラメータが複数回指定されています。");
			}
			return ApiTool.ParseUriParameterValue(query, key);
		}

		/// <summary>
		/// urlからパラメータを取得しintを返却します。
		/// </summary>
		/// <param name="query">URIパラメータ</param>
		/// <param name="key">取得するパラメータのキー</param>
		/// <param name="keyMei">取得するパラメータの名称</param>
		/// <returns>パラメータの値</returns>
		protected static int GetInt(NameValueCollection query, string key, string keyMei)
		{
			var strValue = GetString(query, key);
			// An absent or empty value returns 0. Accepted values must be at least 1, so 0 can
			// only mean "not specified".
			if (string.IsNullOrEmpty(strValue))
			{
				return 0;
			}
			int value;
			// Non-numeric text or values beyond the int range, such as "3000000000", fail here.
			if (int.TryParse(strValue, out value) == false)
			{
				throw new TormetoIntegratedException(string.Format("uriパラメータとして指定された{0}が32ビット符号付き整数に変換可能な1以上の数値でありません。",
					keyMei + "(" + key + ")"));
			}
			// "0" and "-5" parse but are rejected with the same message, which keeps 0 reserved
			// for "not specified".
			if (value <= 0)
			{
				throw new TormetoIntegratedException(string.Format("uriパラメータとして指定された{0}が32ビット符号付き整数に変換可能な1以上の数値でありません。",
					keyMei + "(" + key + ")"));
			}
			return value;
		}

		/// <summary>
		/// urlからパラメータを取得しIntDateを返却します。
		/// </summary>
		/// <param name="query">URIパラメータ</param>
		/// <param name="key">取得するパラメータのキー</param>
		/// <param name="keyMei">取得するパラメータの名称</param>
		/// <returns>パラメータの値</returns>
		protected static IntDate GetIntDate(NameValueCollection query, string key, string keyMei)
		{
			var strValue = GetString(query, key);
			// An absent or empty value returns IntDate.Empty instead of throwing.
			if (string.IsNullOrEmpty(strValue))
			{
				return IntDate.Empty;
			}
			int value;
			// The value must first parse as an int. It then has to pass both IntDate.Validate and
			// ValidateTool.ValidateIntDate, and any failure gives the same message asking for
			// YYYYMMDD.
			if (int.TryParse(strValue, out value) == false)
			{
				throw new TormetoIntegratedException(
					string.Format("uriパラメータとして指定された{0}の値が日付として無効です。\r\nYYYYMMDD形式で指定してください。",
					keyMei + "(" + key + ")"));
			}
			if (IntDate.Validate(value) == false)
			{
				throw new TormetoIntegratedException(
					string.Format("uriパラメータとして指定された{0}の値が日付として無効です。\r\nYYYYMMDD形式で指定してください。",
					keyMei + "(" + key + ")"));
			}
			if (ValidateTool.ValidateIntDate((IntDate)value) == false)
			{
				throw new TormetoIntegratedException(
					string.Format("uriパラメータとして指定された{0}の値が日付として無効です。\r\nYYYYMMDD形式で指定してください。",
					keyMei + "(" + key + ")"));
			}
			// The cast happens only after both validators have accepted the integer.
			return (IntDate)value;
		}

		/// <summary>
		/// urlからパラメータを取得しshortを返却します。
		/// </summary>
		/// <param name="query">URIパラメータ</param>
		/// <param name="key">取得するパラメータのキー</param>
		/// <param name="keyMei">取得するパラメータの名称</param>
		/// <returns>パラメータの値</returns>
		protected static short GetShort(NameValueCollection query, string key, string keyMei)
		{
			var strValue = GetString(query, key);
			// Works like GetInt within the 16-bit range: absent or empty returns 0, "40000" fails
			// TryParse because it exceeds 32767, and values of 0 or below are rejected.
			if (string.IsNullOrEmpty(strValue))
			{
				return 0;
			}
			short value;
			if (short.TryParse(strValue, out value) == false)
			{
				throw new TormetoIntegratedException(string.Format("uriパラメータとして指定された{0}が16ビット符号付き整数に変換可能な1以上の数値でありません。",
					keyMei + "(" + key + ")"));
			}
			if (value <= 0)
			{
				throw new TormetoIntegratedException(string.Format("uriパラメータとして指定された{0}が16ビット符号付き整数に変換可能な1以上の数値でありません。",
					keyMei + "(" + key + ")"));
			}
			return value;
		}
	}
}
