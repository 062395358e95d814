/*
 * Describes a call from an external program as account credentials plus program, data-area, URI
 * and method fields, and converts it to and from a Dictionary<string, object>. ToDictionary always
 * writes the account and five core keys, and adds the four optional fields only when they are
 * non-empty. TryParse reads them back with exact type checks and then runs Validate, which checks
 * the fields each method name needs. LoadBuiltinAccount swaps Account for a built-in user's
 * credentials, and VersionNames holds four version key names.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using TORMETO.BaseFramework;

namespace TORMETO.ApplicationIntegration
{
	/// <summary>
	/// 外部プログラムによる呼び出しを行うためのリクエスト。
	/// </summary>
	[Serializable]
	[DebuggerDisplay("Uri={Uri} MethodName={MethodName}")]
	public class IntegrationRequest
    {
		/// <summary>
		/// Account starts as a new, empty account, so ToDictionary and Validate find one without
		/// LoadBuiltinAccount. Setting it to null makes both throw.
		/// </summary>
		public IntegrationAccount Account { get; set; } = new IntegrationAccount();

		public string ProgramId { get; set; }

		public string ProgramName { get; set; }

		public string DataArea { get; set; }

		public string Uri { get; set; }

		public string MethodName { get; set; }

		public string Verb { get; set; }

		public string Behavior { get; set; }

		public string Entity { get; set; }

		public string Condition { get; set; }

		public void LoadBuiltinAccount(string appId, string userId)
		{
			if (string.IsNullOrEmpty(appId))
			{
				throw new ArgumentNullException(nameof(appId));
			}
			if (string.IsNullOrEmpty(userId))
			{
				throw new ArgumentNullException(nameof(userId));
			}
			if (!BECommonSystemUser.IsBuiltinUserId(userId))
			{
				throw new ArgumentException(nameof(userId));
			}

			BECommonSystemUser user = BECommonSystemUser.LoadBuiltin(appId, userId);
			if (user == null)
			{
				throw new InvalidOperationException(string.Format("組み込みユーザー '{0}' の読み込みに失敗しました。", userId));
			}

			var account = new IntegrationAccount();
			account.IntegratedSecurity = false;
			account.UserId = user.UserId;
			// The password is copied one character at a time into the SecureString, which is then
			// made read-only. The new account replaces Account as a whole.
			foreach (var ch in user.Password)
			{
				account.SecurePassword.AppendChar(ch);
			}
			account.SecurePassword.MakeReadOnly();
			this.Account = account;
		}

		public Dictionary<string, object> ToDictionary()
		{
			if (Account == null)
			{
				throw new InvalidOperationException("IntegrationAccount オブジェクトが設定されていません。");
			}

			var ret = new Dictionary<string, object>();
			// The credentials are read from a clone, and ClearPassword runs on that clone in
			// finally even when an Add throws. The password and hashed password still go into the
			// dictionary as plain strings.
			var temp = Account.Clone() as IntegrationAccount;
			try
			{
				ret.Add("IntegratedSecurity", temp.IntegratedSecurity);
				ret.Add("UserId", temp.UserId);
				ret.Add("Password", temp.Password);
				ret.Add("HashedPassword", temp.HashedPassword);
				ret.Add("ExtraCertified", temp.ExtraCertified);
			}
			finally
			{
				temp.ClearPassword();
			}

			// These five keys are added even when null. TryParse rejects a null value, so a
			// request without ProgramId does not round-trip.
			ret.Add("ProgramId", ProgramId);
			ret.Add("ProgramName", ProgramName);
			ret.Add("DataArea", DataArea);
			ret.Add("Uri", Uri);
			ret.Add("MethodName", MethodName);

			// Optional keys are omitted when empty, and TryParse reads each one only when its key
			// is present.
			if (!string.IsNullOrEmpty(Verb))
			{
				ret.Add("Verb", Verb);
			}
			if (!string.IsNullOrEmpty(Behavior))
			{
				ret.Add("Behavior", Behavior);
			}
			if (!string.IsNullOrEmpty(Entity))
			{
				ret.Add("Entity", Entity);
			}
			if (!string.IsNullOrEmpty(Condition))
			{
				ret.Add("Condition", Condition);
			}

			return ret;
		}


		public static bool TryParse(Dictionary<string, object> dictionary, out IntegrationRequest request)
		{
			request = null;
			if (dictionary == null)
			{
				return false;
			}

			// The object initializer replaces the default account. On failure, this partly filled
			// request is discarded.
			IntegrationRequest ret = new IntegrationRequest() { Account = new IntegrationAccount() };
			try
			{
				ret.Account.IntegratedSecurity = GetFromDictionary<bool>(dictionary, "IntegratedSecurity");
				ret.Account.UserId = GetFromDictionary<string>(dictionary, "UserId");
				{
					string tmp_Password = GetFromDictionary<string>(dictionary, "Password");
					foreach (char ch in tmp_Password)
					{
						ret.Account.SecurePassword.AppendChar(ch);
					}
					ret.Account.SecurePassword.MakeReadOnly();
				}
				{
					string tmp_HashedPassword = GetFromDictionary<string>(dictionary, "HashedPassword");
					foreach (char ch in tmp_HashedPassword)
					{
						ret.Account.SecureHashedPassword.AppendChar(ch);
					}
					ret.Account.SecureHashedPassword.MakeReadOnly();
				}

				ret.Account.ExtraCertified = GetFromDictionary<MultiFactorAuthService>(dictionary, "ExtraCertified");
				ret.ProgramId = GetFromDictionary<string>(dictionary, "ProgramId");
				ret.ProgramName = GetFromDictionary<string>(dictionary, "ProgramName");
				ret.DataArea = GetFromDictionary<string>(dictionary, "DataArea");
				ret.Uri = GetFromDictionary<string>(dictionary, "Uri");
				ret.MethodName = GetFromDictionary<string>(dictionary, "MethodName");

				if (dictionary.ContainsKey("Verb"))
				{
					ret.Verb = GetFromDictionary<string>(dictionary, "Verb");
				}
				if (dictionary.ContainsKey("Behavior"))
				{
					ret.Behavior = GetFromDictionary<string>(dictionary, "Behavior");
				}
				if (dictionary.ContainsKey("Entity"))
				{
					ret.Entity = GetFromDictionary<string>(dictionary, "Entity");
				}
				if (dictionary.ContainsKey("Condition"))
				{
					ret.Condition = GetFromDictionary<string>(dictionary, "Condition");
				}
			}
			catch (InvalidOperationException)
			{
				// A missing key, a null value or a value of another type (each an
				// InvalidOperationException from GetFromDictionary) makes TryParse return false
				// with request left null.
				return false;
			}

			try
			{
				ret.Validate();
			}
			catch (TormetoIntegratedException)
			{
				// A request that parses but fails Validate is also rejected. Exceptions of other
				// types are not caught.
				return false;
			}

			request = ret;
			return true;
		}

		private static T GetFromDictionary<T>(Dictionary<string, object> dictionary, string key)
		{
			if (dictionary == null)
			{
				throw new ArgumentNullException(nameof(dictionary));
			}
			if (string.IsNullOrEmpty(key))
			{
				throw new ArgumentNullException(nameof(key));
			}
			if (!dictionary.TryGetValue(key, out object val))
			{
				throw new InvalidOperationException($"{key} が見つかりません。");
			}
			// The runtime type must equal T exactly. The string "true" under "IntegratedSecurity"
			// fails rather than being converted.
			if (val == null || val.GetType() != typeof(T))
			{
				throw new InvalidOperationException($"null または、想定している型 {typeof(T).Name} ではありません。");
			}
			return (T)val;
		}

		public void Validate()
		{
			if (Account == null)
			{
				throw new TormetoIntegratedException("IntegrationAccount オブジェクトが設定されていません。");
			}

			ValidateNotNullOrEmpty(nameof(ProgramId), ProgramId);
			ValidateNotNullOrEmpty(nameof(ProgramName), ProgramName);
			ValidateNotNullOrEmpty(nameof(DataArea), DataArea);
			ValidateNotNullOrEmpty(nameof(Uri), Uri);
			ValidateNotNullOrEmpty(nameof(MethodName), MethodName);

			// MethodName is matched case-sensitively. "Find" needs nothing beyond the common
			// fields, while "Create" with an empty Entity, for example, throws
			// TormetoIntegratedException.
			switch (MethodName)
			{
				case "Find":
				{
					break;
				}
				case "Create":
				case "Modify":
				case "Erase":
				{
					ValidateNotNullOrEmpty(nameof(Entity), Entity);
					break;
				}
				case "InvokeVerb":
				{
					ValidateNotNullOrEmpty(nameof(Verb), Verb);
					break;
				}
				case "FindByCondition":
				{
					ValidateNotNullOrEmpty(nameof(Condition), Condition);
					break;
				}
				case "CalculateOutput":
				{
					ValidateNotNullOrEmpty(nameof(Behavior), Behavior);
					break;
				}
				default:
				{
					throw new TormetoIntegratedException($"不明なAPIメソッド名 '{MethodName}' が設定されています。");
				}
			}
		}

		private static void ValidateNotNullOrEmpty(string name, string parameter)
		{
			if (string.IsNullOrEmpty(name))
			{
				throw new ArgumentNullException(nameof(name));
			}
			if (string.IsNullOrEmpty(parameter))
			{
				throw new TormetoIntegratedException($"{name} が設定されていません。");
			}
		}

		/// <summary>
		/// Conditional("DEBUG") removes calls to this method from callers compiled without the
		/// DEBUG symbol.
		/// </summary>
		[Conditional("DEBUG")]
		public void UnsafeSetPassword(string value)
		{
			if (value == null)
			{
				throw new ArgumentNullException(nameof(value));
			}
			if (Account == null)
			{
				throw new InvalidOperationException("IntegrationAccount オブジェクトが作成されていません。");
			}

			// Clear empties any previous password before the new characters are appended.
			Account.SecurePassword.Clear();
			foreach (var ch in value)
			{
				Account.SecurePassword.AppendChar(ch);
			}

			Account.SecurePassword.MakeReadOnly();
		}
    }
}

namespace TORMETO.ApplicationIntegration
{
	public static class VersionNames
	{
		public const string PublicVersion = "PublicVersion";

		public const string PublicRevision = "PublicRevision";

		public const string PublicBuild = "PublicBuild";

		public const string UpdatePatch = "UpdatePatch";

		public static string[] GetAll()
		{
			// A new array is returned each time, in declaration order, so a caller may change it
			// without affecting others.
			return new string[]
			{
				PublicVersion,
				PublicRevision,
				PublicBuild,
				UpdatePatch
			};
		}
	}
}
