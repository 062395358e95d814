/*
 * Holds the inputs of a logon request: the application's identity and authentication type, the
 * user's credentials, the client computer and client type, the program that asks for the logon,
 * one-time password settings, and values for Web API linkage. The properties marked with
 * ToStringParameterAttribute do not include Password or OnetimePassword. Field checks live in the
 * static Validate* helpers. Each helper hands throwOnError and a fixed sequence of EntityValidator
 * checks to ValidateItemHelper and returns its Boolean. The instance Validate always returns true.
 */
using System;

namespace TORMETO.BaseFramework
{
	[Serializable]
	public class BECommonLogOnSystemCondition : BusinessEntityBase, IBusinessEntityBase
	{
		/// <summary>
		/// The constructor sets nothing. A new instance has null strings, TrialCount 0, Sessionless
		/// false, and default values for the AppCertify and ClientType enums.
		/// </summary>
		public BECommonLogOnSystemCondition()
		{
		}

		#region const

		/// <summary>
		/// ValidateOnetimePassword requires exactly this length. A six-digit value such as "123456"
		/// passes the length check, while "12345" or "1234567" fails it.
		/// </summary>
		public const int OnetimePasswordLength = 6;

		/// <summary>
		/// ValidateOnetimePassword passes this text to every EntityValidator check as the item
		/// caption.
		/// </summary>
		public const string OnetimePasswordCaption = "ワンタイムパスワード";


		#endregion

		/// <summary>
		/// アプリケーション識別番号
		/// </summary>
		public string AppId
		{
			get;
			set;
		}

		/// <summary>
		/// アプリケーション識別名
		/// </summary>
		[ToStringParameterAttribute]
		public string AppAlias
		{
			get;
			set;
		}

		/// <summary>
		/// アプリケーションの認証方式
		/// </summary>
		[ToStringParameterAttribute]
		public ApplicationCertifyType AppCertify
		{
			get;
			set;
		}

		/// <summary>
		/// ユーザーID
		/// </summary>
		[ToStringParameterAttribute]
		public string UserId
		{
			get;
			set;
		}

		/// <summary>
		/// パスワード
		/// </summary>
		public string Password
		{
			get;
			set;
		}

		/// <summary>
		/// 利用コンピューター名
		/// </summary>
		[ToStringParameterAttribute]
		public string ComputerName
		{
			get;
			set;
		}

		/// <summary>
		/// ログオンを試行するクライアントアプリケーションの種類
		/// </summary>
		[ToStringParameterAttribute]
		public LogOnClientType ClientType
		{
			get;
			set;
		}

		/// <summary>
		/// 試行回数
		/// </summary>
		public Int16 TrialCount
		{
			get;
			set;
		}

		/// <summary>
		/// ログオンを要求する処理ID
		/// </summary>
		[ToStringParameterAttribute]
		public String ProgramId
		{
			get;
			set;
		}

		/// <summary>
		/// ログオンを要求する処理名
		/// </summary>
		public String ProgramName
		{
			get;
			set;
		}

		/// <summary>
		/// 非接続ログオンであるか
		/// </summary>
		/// <remarks>
		/// 非接続ログオンの場合、ログオンセッションを発行しない。
		/// </remarks>
		[ToStringParameterAttribute]
		public bool Sessionless
		{
			get
			{
				// The value comes from m_Sessionless, which starts as false. A new condition
				// therefore asks for a normal, session-issuing logon until Sessionless is set.
				return m_Sessionless;
			}
			set
			{
				m_Sessionless = value;
			}
		}

		/// <summary>
		/// ワンタイムパスワード
		/// </summary>
		public string OnetimePassword
		{
			get;
			set;
		}

		/// <summary>
		/// ワンタイムパスワードによるログオン(二段階認証)をバイパスするか
		/// </summary>
		/// <remarks>
		/// 前回、二段階認証が成功していて、かつ強制再認証時間内ならば
		/// 二段階認証をバイパスする。
		/// </remarks>
		public bool BypassOTP
		{
			get;
			set;
		}

		#region WebAPI連携

		/// <summary>
		/// Webのアプリケーションのuri
		/// </summary>
		public string WebAppUri
		{
			get;
			set;
		}

		/// <summary>
		/// Webのアプリケーションの端末物理名
		/// </summary>
		public string WebAppClient
		{
			get;
			set;
		}

		/// <summary>
		/// Webのアプリケーションの端末名
		/// </summary>
		public string WebAppName
		{
			get;
			set;
		}

		/// <summary>
		/// Certificateのクッキーの値
		/// </summary>
		public string CertCookie
		{
			get;
			set;
		}

		#endregion

		#region private field

		private Boolean m_Sessionless = false;

		#endregion

		/// <summary>
		/// 対話的なログオン要求であるか
		/// </summary>
		public Boolean IsInteractive
		{
			get
			{
				// The value is not stored. It is worked out from ClientType on every read, so it
				// follows any later change to ClientType.
				return BECommonLogOnInfo.IsInteractiveBehavior(ClientType);
			}
		}

		/// <summary>
		/// プログラムIDの入力チェック
		/// </summary>
		/// <param name="programId"></param>
		/// <param name="throwOnError"></param>
		/// <param name="tag"></param>
		/// <returns></returns>
		public static Boolean ValidateProgramId(String programId, Boolean throwOnError, Object tag)
		{
			// This caption is passed to each check so that its message can name the item.
			String programIdCaption = "プログラムID";

			return BusinessEntityBase.ValidateItemHelper(
				throwOnError, () =>
				{
					// Null is checked first, so the later checks never receive a null value.
					EntityValidator.CheckNull(programId, programIdCaption, tag);
					EntityValidator.CheckEmpty(programId, programIdCaption, tag);
					EntityValidator.CheckHarfCharacters(programId, programIdCaption, tag);
					// The maximum is 10 characters. A 10-character ID passes and an 11-character
					// ID fails. The ID must also be non-empty and half-width.
					EntityValidator.CheckLength(programId, 10, programIdCaption, tag);
				});
		}

		/// <summary>
		/// プログラム名の入力チェック
		/// </summary>
		/// <param name="programName"></param>
		/// <param name="throwOnError"></param>
		/// <param name="tag"></param>
		/// <returns></returns>
		public static Boolean ValidateProgramName(String programName, Boolean throwOnError, Object tag)
		{
			String programNameCaption = "プログラム名";

			return BusinessEntityBase.ValidateItemHelper(
				throwOnError, () =>
				{
					// Unlike ValidateProgramId, there is no half-width check here, and the limit
					// is 128 rather than 10.
					EntityValidator.CheckNull(programName, programNameCaption, tag);
					EntityValidator.CheckEmpty(programName, programNameCaption, tag);
					// A name of 128 characters passes and one of 129 fails.
					EntityValidator.CheckLength(programName, 128, programNameCaption, tag);
				});
		}

		/// <summary>
		/// ワンタイムパスワードの入力チェック
		/// </summary>
		/// <param name="onetimePassword"></param>
		/// <param name="throwOnError"></param>
		/// <param name="tag"></param>
		/// <returns></returns>
		public static Boolean ValidateOnetimePassword(String onetimePassword, Boolean throwOnError, Object tag)
		{
			String caption = OnetimePasswordCaption;

			return BusinessEntityBase.ValidateItemHelper(
				throwOnError, () =>
				{
					// An empty string is not rejected by a separate CheckEmpty here. With the
					// number and exact-length checks that follow, only six-character numeric input
					// is meant to pass.
					EntityValidator.CheckNull(onetimePassword, caption, tag);
					EntityValidator.CheckHarfCharacters(onetimePassword, caption, tag);
					EntityValidator.CheckNumber(onetimePassword, caption, tag);
					// The required length comes from OnetimePasswordLength, so changing that
					// constant changes this check.
					EntityValidator.CheckEqualLength(onetimePassword, OnetimePasswordLength, true, caption, tag);
				});
		}

		#region IBusinessEntityBase メンバ

		/// <summary>
		/// This instance check always succeeds. Callers check individual fields through the static
		/// Validate* methods.
		/// </summary>
		public bool Validate()
		{
			return true;
		}

		public string GetInvalidMessage()
		{
			return string.Empty;
		}

		#endregion
	}
}
