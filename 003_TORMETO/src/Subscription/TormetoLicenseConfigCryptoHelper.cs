/*
 * Derives an AES key and IV from an application ID and alias, then encrypts and decrypts UTF-8
 * strings with Tool's Rijndael helpers. The same ID and alias always give the same key and IV, so
 * text encrypted by one instance can be decrypted by a later one.
 */
using TORMETO.BaseFramework;
using System;
using System.Security.Cryptography;
using System.Text;

namespace TORMETO.Subscription
{
	/// <summary>
	/// サブスクリプションの暗号化を行うユーティリティクラス。
	/// </summary>
	internal class TormetoLicenseConfigCryptoHelper
	{
		/// <summary>
		/// 暗号化に使用するキーを取得します。
		/// </summary>
		internal byte[] CryptoKey { get; }

		/// <summary>
		/// 暗号化に使用する初期化ベクトルを取得します。
		/// </summary>
		internal byte[] CryptoIV { get; }

		/// <summary>
		/// ユーティリティクラスのインスタンスを作成します。
		/// </summary>
		/// <param name="appId"> アプリケーションID</param>
		/// <param name="appAlias"> アプリケーションエイリアス</param>
		/// <returns> ライセンスコンフィグクリプトヘルパー</returns>
		public static TormetoLicenseConfigCryptoHelper Create(string appId, string appAlias)
		{
			if (string.IsNullOrEmpty(appId))
			{
				throw new ArgumentNullException("appId");
			}

			if (string.IsNullOrEmpty(appAlias))
			{
				throw new ArgumentNullException("appAlias");
			}

			// The password is appId followed by the string from Tool._fuscated(11, 0, false). The
			// salt is the SHA-512 hash of appAlias.
			var password = appId + Tool._fuscated(11, 0, false);
			var salt = Tool.ConvertToSHA512Hash(appAlias);

			using (var aes = new RijndaelManaged())
			{
				var keyspec = new Rfc2898DeriveBytes(password, salt);

				// Key and IV are read in turn from one PBKDF2 stream, so swapping these calls
				// changes both. With RijndaelManaged defaults, that is 32 key bytes, then 16 IV
				// bytes.
				var key = keyspec.GetBytes(aes.KeySize / 8);
				var iv = keyspec.GetBytes(aes.BlockSize / 8);

				return new TormetoLicenseConfigCryptoHelper(key, iv);
			}
		}
		/// <summary>
		/// ユーティリティクラスのコンストラクタ。
		/// </summary>
		private TormetoLicenseConfigCryptoHelper(byte[] key, byte[] iv)
		{
			this.CryptoKey = key ?? throw new ArgumentNullException("key");
			this.CryptoIV = iv ?? throw new ArgumentNullException("iv");
		}

		/// <summary>
		/// 指定した文字列を暗号化します。
		/// </summary>
		/// <param name="value">文字列</param>
		/// <returns>暗号化文字列</returns>
		public string Encrypt(string value)
		{
			// Null and empty pass through unchanged, so Decrypt(Encrypt(x)) returns x for these as
			// well.
			if (string.IsNullOrEmpty(value))
			{
				return value;
			}

			return Tool.EncryptByRijndael(Encoding.UTF8.GetBytes(value), this.CryptoKey, this.CryptoIV).ByteArrayToString();
		}

		/// <summary>
		/// 指定した文字列を復号化します。
		/// </summary>
		/// <param name="value">暗号化文字列</param>
		/// <returns>復号化文字列</returns>
		public string Decrypt(string value)
		{
			if (string.IsNullOrEmpty(value))
			{
				return value;
			}

			return Encoding.UTF8.GetString(Tool.DecryptByRijndael(value.StringToByteArray(), this.CryptoKey, this.CryptoIV));
		}
	}

}
