/*
 * Keeps a user ID and password pair, with the password held both as plain strings and as
 * SecureString copies that binary serialization skips. The parameterless constructor fills the
 * strings with empty values. The CallerIdSettings constructor reads the Adhoc keys and puts the
 * password characters only into SecureHashedPassword. Clone turns the secure copies back into
 * plain Password and HashedPassword strings through FromSecureString, and gives the clone
 * SecureString copies of its own.
 */
using System;
using System.Security;
using System.Security.Cryptography;

namespace TORMETO.BaseFramework
{
	using TORMETO.BaseFramework.Menu;
	using System;
	using System.Runtime.InteropServices;
	using System.Security;

	/// <summary>
	/// 論理的結合アカウント等の、ユーザIDとパスワードの組をクラスとして扱います。
	/// </summary>
	[Serializable]
	public class IntegrationAccount : ICloneable
	{
		/// <summary>
		/// Because the field is NonSerialized, binary deserialization leaves it null: neither the
		/// constructor nor the initializer runs. Clone checks for that case.
		/// </summary>
		[NonSerialized]
		private SecureString m_SecurePassword = new SecureString();

		[NonSerialized]
		private SecureString m_SecureHashedPassword = new SecureString();

		/// <summary>
		/// <see cref="IntegratedSecurity"/> には既定値として <see langword="false"/>、
		/// <see cref="UserId"/> と <see cref="Password"/> には
		/// <see cref="string.Empty"/> がセットされます。
		/// </summary>
		public IntegrationAccount()
		{
			UserId = string.Empty;
			Password = string.Empty;
			HashedPassword = string.Empty;
		}

		public IntegrationAccount(CallerIdSettings callerId)
		{
			if (callerId == null)
				throw new ArgumentNullException(nameof(callerId));

			// bool.Parse accepts only "true" or "false", ignoring case and surrounding spaces, and
			// throws on anything else, including null.
			if (callerId.ContainsKey("AdhocIntegratedSecurity"))
				IntegratedSecurity = bool.Parse(callerId["AdhocIntegratedSecurity"]);

			// In this constructor, absent keys leave UserId, Password and HashedPassword at null,
			// unlike the parameterless constructor.
			if (callerId.ContainsKey("AdhocUserId"))
				UserId = callerId["AdhocUserId"] ?? string.Empty;

			if (callerId.ContainsKey("AdhocPassword"))
			{
				var pass = callerId["AdhocPassword"] ?? string.Empty;

				for (int i = 0; i < pass.Length; i++)
				{
					var p = pass[i];
					SecureHashedPassword.AppendChar(p);
				}
				// Once it is read-only, the SecureString throws on any further AppendChar, so the
				// stored hashed password cannot be extended later.
				SecureHashedPassword.MakeReadOnly();
			}
		}

		/// <summary>
		/// Windows 認証を使用する場合は <see langword="true"/> を返します。
		/// </summary>
		public bool IntegratedSecurity { get; set; }

		/// <summary>
		/// Windows 認証を行わないとき、認証に使用されるユーザー ID を表します。
		/// </summary>
		public string UserId { get; set; }

		/// <summary>
		/// Windows 認証を行わないとき、認証に使用するパスワードを表します。
		/// </summary>
		public string Password { get; private set; }
		
		internal SecureString SecurePassword { get { return m_SecurePassword; } }

		/// <summary>
		/// Windows 認証を行わないとき、認証に使用するパスワードをハッシュ化したものを表します。
		/// </summary>
		public string HashedPassword { get; private set; }

		internal SecureString SecureHashedPassword { get { return m_SecureHashedPassword; } }
		
		/// <summary>
		/// 追加認証に利用したサービスを表します。
		/// </summary>
		/// <remarks>
		/// F0685: システム担当者ワークの認証情報の維持用情報
		/// </remarks>
		public MultiFactorAuthService ExtraCertified { get; set; }

		#region SecureString サポート

		/// <summary>
		/// セキュア文字列としてのパスワード情報をクリアします。
		/// </summary>
		public void ClearSecurePassword()
		{
			// Fresh empty instances replace the old ones. The plain Password and HashedPassword
			// strings are left untouched; ClearPassword handles those.
			m_SecurePassword = new SecureString();
			m_SecureHashedPassword = new SecureString();
		}
		#endregion //SecureString サポート

		/// <summary>
		/// 文字列型のパスワード情報をクリアします。
		/// </summary>
		public void ClearPassword()
		{
			Password = string.Empty;
			HashedPassword = string.Empty;
		}

		#region ICloneable メンバ

		public object Clone()
		{
			var clone = new IntegrationAccount
			{
				IntegratedSecurity = IntegratedSecurity,
				UserId = UserId,
				ExtraCertified = ExtraCertified,
				Password = SecurePassword == null ? string.Empty : FromSecureString(SecurePassword),
				HashedPassword = SecureHashedPassword == null ? string.Empty : FromSecureString(SecureHashedPassword),
			};
			// Copy gives the clone its own SecureString instances, so the two accounts never share
			// one.
			if (SecurePassword != null)
				clone.m_SecurePassword = SecurePassword.Copy();
			if (SecureHashedPassword != null)
				clone.m_SecureHashedPassword = SecureHashedPassword.Copy();
			return clone;
		}

		#endregion

		private string FromSecureString(System.Security.SecureString ss)
		{
			if (ss == null) throw new ArgumentNullException("ss");

			//unmanagedのメモリを参照するポインタ
			IntPtr p = IntPtr.Zero;

			try
			{
				//unmanagedのメモリを確保してコピー
				char[] array = new char[ss.Length];
				// The secret is decrypted into unmanaged memory as UTF-16. The finally block
				// zeroes and frees that memory even if the copy throws.
				p = System.Runtime.InteropServices.Marshal.SecureStringToCoTaskMemUnicode(ss);
				System.Runtime.InteropServices.Marshal.Copy(p, array, 0, array.Length);

				//managedな文字列作成
				return new string(array);
			}
			finally
			{
				//文字列の後処理
				if (p != IntPtr.Zero)
					System.Runtime.InteropServices.Marshal.ZeroFreeCoTaskMemUnicode(p);
			}
		}

		/// <summary>
		/// A shared instance built by the parameterless constructor, so its strings are empty.
		/// </summary>
		public static IntegrationAccount Null = new IntegrationAccount();
	}
}
