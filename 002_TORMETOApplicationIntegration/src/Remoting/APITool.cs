/*
 * Splits request URI strings of the form "entity?query" into an entity name, its '/'-separated
 * segments and a query-string collection, and reads typed values from that collection. Enum
 * parameters fall back to a caller-supplied default when absent or empty, and raise
 * TormetoIntegratedException when the text names no member. The AppIdentity helpers read the
 * "AppIdentity" query value and look the identity up through ExternalAppIdentity.Find.
 */
using System;
using System.Collections.Specialized;
using System.Linq;
using System.Web;
using TORMETO.BaseFramework;

namespace TORMETO.ApplicationIntegration.Remoting
{
	/// <summary>
	/// 呼び出しAPIで便利な機能を提供するツールクラスです。
	/// </summary>
	public static class ApiTool
	{
		/// <summary>
		/// 外部アプリケーション識別情報のクエリパラメータ名
		/// </summary>
		public const string AppIdentityParameterName = "AppIdentity";

		/// <summary>
		/// URI解析処理: URI からエンティティ名を取得します。
		/// </summary>
		/// <param name="uri">URI文字列</param>
		/// <returns>URIから取得したエンティティ名</returns>
		public static string ParseUriEntityName(string uri)
		{
			// Everything before the first '?' is the entity name, so "Orders/Lines?Element=Header"
			// gives "Orders/Lines". A null uri throws NullReferenceException here.
			var elememts = uri.Split('?');
			if (elememts.Length == 0)
			{
				return string.Empty;
			}

			return elememts[0];
		}

		/// <summary>
		/// URI解析処理: URI からエンティティ名を'/'で区切って、一階層ごとの要素の文字列配列として取得します。
		/// </summary>
		/// <param name="uri">URI文字列</param>
		/// <returns>URIから取得したエンティティ名の一階層ごとの文字列配列</returns>
		public static string[] ParseUriEntityNameSegments(string uri)
		{
			var entityName = ParseUriEntityName(uri);
			var segments = entityName.Split(new string[] {"/"}, StringSplitOptions.None);
			// An empty entity name, as from uri "" or "?Offset=0", yields one empty segment and is
			// rejected.
			if (segments.Length == 0 || (segments.Length == 1 && segments[0] == string.Empty))
			{
				throw new TormetoIntegratedException("URIに含まれるエンティティ名が正しくありません。");
			}

			if (segments.Length > 1)
			{
				// Only the last segment may be empty. "A/B/" gives ["A","B",""] and passes, while
				// "/A" or "A//B" throws.
				for (int i = 0; i < segments.Length - 1; i++)
				{
					if (segments[i] == string.Empty)
					{
						throw new TormetoIntegratedException($"URIに含まれるエンティティ名に末尾以外の空文字列は認められません。");
					}
				}
			}

			return segments;
		}

		/// <summary>
		/// URI解析処理: URI からパラメータを取得します。
		/// </summary>
		/// <param name="uri">URI文字列</param>
		/// <returns>URIから取得したパラメータのNameValueCollection</returns>
		public static NameValueCollection ParseUriParameters(string uri)
		{
			var elements = uri.Split('?');
			string query = string.Empty;
			// The query is read only when the URI has exactly one '?'. "A?x=1?y=2" splits into
			// three parts and yields an empty collection.
			if (elements.Length == 2)
			{
				query = elements[1];
			}

			// ParseQueryString URL-decodes names and values, so "Id=a%20b" is read as "a b".
			return HttpUtility.ParseQueryString(query);
		}

		/// <summary>
		/// パラメータ取得処理: 渡されたパラメータNameValueCollectionからパラメータの値を返却します。
		/// </summary>
		/// <param name="parameters">URIのパラメータ情報を含むNameValueCollection</param>
		/// <param name="parameterName">取得する値のパラメータ名</param>
		public static string ParseUriParameterValue(NameValueCollection parameters, string parameterName)
		{
			// NameValueCollection.Get returns null for an absent name and joins repeated values
			// with commas, so "x=1&x=2" gives "1,2".
			return parameters.Get(parameterName);
		}

		/// <summary>
		/// パラメータ存在確認処理: 渡されたパラメータNameValueCollectionがパラメータを持つかどうかを判定します。
		/// </summary>
		/// <param name="parameters">URIのパラメータ情報を含むNameValueCollection</param>
		/// <param name="parameterName">存在確認するパラメータ名</param>
		public static bool ContainsUriParameter(NameValueCollection parameters, string parameterName)
		{
			// Keys are compared with ==, so the match is ordinal and case-sensitive. A key given
			// with an empty value, such as "Offset=", still counts as present.
			return parameters.Cast<string>().Any(x => x == parameterName);
		}

		/// <summary>
		/// パラメータ"Element"の値を列挙型 UriEntityElement の値に変換します。
		/// </summary>
		/// <param name="parameters">URIのパラメータ情報を含むNameValueCollection</param>
		/// <param name="defaultValue">既定値</param>
		public static UriEntityElement ParseEntityElement(NameValueCollection parameters, UriEntityElement defaultValue)
		{
			return ParseUriEnumParameter(parameters, "Element", defaultValue);
		}

		/// <summary>
		/// パラメータ"TransactionScope"の値を列挙型 UriTransactionScope の値に変換します。
		/// </summary>
		/// <param name="parameters">URIのパラメータ情報を含むNameValueCollection</param>
		/// <param name="defaultValue">既定値</param>
		public static UriTransactionScope ParseTransactionScope(NameValueCollection parameters, UriTransactionScope defaultValue)
		{
			return ParseUriEnumParameter(parameters, "TransactionScope", defaultValue);
		}

		/// <summary>
		/// パラメータ"FlagFormat"の値を列挙型 UriEntityFlagFormat の値に変換します。
		/// </summary>
		/// <param name="parameters">URIのパラメータ情報を含むNameValueCollection</param>
		/// <param name="defaultValue">既定値</param>
		public static UriEntityFlagFormat ParseEntityFlagFormat(NameValueCollection parameters, UriEntityFlagFormat defaultValue)
		{
			return ParseUriEnumParameter(parameters, "FlagFormat", defaultValue);
		}

		/// <summary>
		/// パラメータの値を列挙型の値に変換します。
		/// </summary>
		/// <param name="parameters">URIのパラメータ情報を含むNameValueCollection</param>
		/// <param name="parameterName">取得する値のパラメータ名</param>
		/// <param name="defaultValue">既定値</param>
		public static T ParseUriEnumParameter<T>(NameValueCollection parameters, string parameterName, T defaultValue)
		{
			string parameterValue = ParseUriParameterValue(parameters, parameterName);
			// Both an absent parameter and an empty value such as "Element=" give defaultValue.
			if (string.IsNullOrEmpty(parameterValue))
			{
				return defaultValue;
			}

			try
			{
				// Enum.Parse here is case-sensitive and also accepts a numeric string or
				// comma-separated member names. An unknown name raises ArgumentException, which is
				// rewrapped with the parameter name and value.
				return (T)Enum.Parse(typeof(T), parameterValue);
			}
			catch (ArgumentException)
			{
				throw new TormetoIntegratedException($"uri の {parameterName} パラメータに指定された値 '{parameterValue}' が正しくありません。");
			}
		}

		/// <summary>
		/// パラメータのNameValueCollectionが、AppIdentityパラメータを持つかどうかを判定します。
		/// </summary>
		/// <param name="parameters">パラメータ情報を含むNameValueCollection</param>
		public static bool ContainsAppIdentity(NameValueCollection parameters)
		{
			// This is the same ordinal, case-sensitive key test as ContainsUriParameter, fixed to
			// AppIdentityParameterName.
			return parameters.Cast<string>().Any(x => x == AppIdentityParameterName);
		}

		/// <summary>
		/// URI解析処理: URI の"AppIdentity"パラメータに対応する外部アプリケーション識別情報を返却します。
		/// </summary>
		/// <param name="uri">URI文字列</param>
		/// <param name="id">AppIdentityのId</param>
		public static ExternalAppIdentity ParseAppIdentity(string uri, out string id)
		{
			return ParseAppIdentity(ParseUriParameters(uri), out id);
		}

		/// <summary>
		/// パラメータの"AppIdentity"に対応する外部アプリケーション識別情報を返却します。
		/// </summary>
		/// <param name="parameters">パラメータ情報を含むNameValueCollection</param>
		/// <param name="id">AppIdentityのId</param>
		public static ExternalAppIdentity ParseAppIdentity(NameValueCollection parameters, out string id)
		{
			id = null;
			// id is handed back as read. The caller sees null when the parameter is absent and ""
			// when its value is empty, and in both cases the result is null.
			id = ParseUriParameterValue(parameters, AppIdentityParameterName);
			if (string.IsNullOrEmpty(id))
			{
				return null;
			}

			return ExternalAppIdentity.Find(id);
		}

		/// <summary>
		/// エンティティが配列指定形式かどうかを判定します。
		/// </summary>
		/// <param name="entity">エンティティ</param>
		public static bool IsEntityArray(string entity)
		{
			return IntegrationHelper.StartsWithArrayOf(entity);
		}
	}
}
