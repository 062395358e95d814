/*
 * Reads a product's license config file into an ActivationProduct. Plain elements are copied as
 * text, while Cal and most per-license fields are decrypted first. Decryption tries a key built
 * from the target alias, then falls back to one built from this instance's AppAlias, so a value
 * encrypted under either key reads back the same. Missing or unparseable numbers, enums and dates
 * get sentinel values instead of failing. When the loaded product reports UseFakeLicense, its
 * license list is replaced with a single built-in valid license.
 */
using System;
using System.Collections.Generic;

namespace TORMETO.Subscription
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Security.Cryptography;
	using System.Xml.XPath;
	using TORMETO.BaseFramework;
	using TORMETO.BaseFramework.Menu;

	public partial class TormetoLicenseConfig : ITormetoLicenseConfig
	{
		/// <summary>
		/// 対象製品の製品情報を読み込みます。
		/// </summary>
		/// <param name="targetAppAlias">
		/// 読み込み対象製品を示すアプリケーション別名 (<see cref="AppAliases"/> 参照)。
		/// </param>
		/// <returns>製品情報。</returns>
		/// <exception cref="ArgumentNullException">
		/// targetAppAlias が <see langword="null">null</see> または空です。
		/// </exception>
		/// <exception cref="InvalidOperationException">
		/// targetAppAlias が <see cref="AppAliases.Multi">Multi</see> です。
		/// <para>- または -</para>
		/// 設定ファイルが存在しません。
		/// </exception>
		/// <exception cref="CryptographicException">
		/// targetAppAlias、アプリケーション別名、アプリケーション 識別子のいずれとも一致しない、
		/// なんらかのアプリケーション情報を使って暗号化された値を読み込んだ。
		/// </exception>
		public ActivationProduct Load(string targetAppAlias)
		{
			if (string.IsNullOrEmpty(targetAppAlias))
				throw new ArgumentNullException(nameof(targetAppAlias));
			if (targetAppAlias == AppAliases.Multi)
				throw new InvalidOperationException($"製品ライセンス設定の読み込み対象エディションを {AppAliases.Multi} とすることはできません。");

			var configFilePath = GetLicenseConfigPath(targetAppAlias);

			// F0886: ライセンス認証情報ファイルがない場合は予期せぬ不正な状態なので、業務処理終了させる。
			if (!File.Exists(configFilePath))
				throw new InvalidOperationException($"読み込み対象の製品ライセンス設定ファイル {configFilePath} が存在しません。");

			// 設定ファイルハンドラの読み込み対象は ActivationProduct 要素。
			var configDocument = System.Xml.Linq.XDocument.Load(configFilePath);
			// If the root or the ActivationProduct element is missing, configNode is null and the
			// ?. chains below leave the plain text fields null.
			var configNode = configDocument.XPathSelectElement("/configuration/ActivationProduct");

			var result = new ActivationProduct
			{
				AppId = AppId,
				AppAlias = targetAppAlias
			};

			// Save encrypts with a helper built from the saved product's alias, which is also the
			// alias in this file's name, so this first helper normally matches.
			var cryptoHelper = TormetoLicenseConfigCryptoHelper.Create(AppId, targetAppAlias);
			var fallbackCryptoHelper = TormetoLicenseConfigCryptoHelper.Create(AppId, AppAlias);

			var decrypt = new Func<string, string>(value =>
			{
				try
				{
					return cryptoHelper.Decrypt(value);
				}
				catch (CryptographicException)
				{
					// This second attempt is not caught, so a value that matches neither key
					// throws CryptographicException out of Load.
					return fallbackCryptoHelper.Decrypt(value);
				}
			});

			result.AppName = configNode?.XPathSelectElement("AppName")?.Value;
			result.SetupType = configNode?.XPathSelectElement("SetupType")?.Value;
			result.SetupMode = configNode?.XPathSelectElement("SetupMode")?.Value;
			result.LicenseText = configNode?.XPathSelectElement("LicenseText")?.Value;
			// A decrypted "5" gives a Cal of 5, while a missing element or text that is not an
			// integer gives -1.
			result.Cal = int.TryParse(decrypt(configNode?.XPathSelectElement("Cal")?.Value), out var calValue) ? calValue : -1;
			result.SerialNumber = configNode?.XPathSelectElement("SerialNumber")?.Value;

			// Without a Licenses element, result.Licenses is not assigned here.
			var licensesNode = configNode?.XPathSelectElement("Licenses");

			if (licensesNode != null)
			{
				var list = new List<SubscriptionLicense>();

				// AppAlias, AppModule and OptionId read as null when Save omitted them for being
				// empty. StartDate and EndDate fall back to IntDate.MaxDate, and UpdateTime falls
				// back to DateTime.MinValue.
				foreach (var n in licensesNode.XPathSelectElements("SubscriptionLicense"))
				{
					// Save writes enums with ToString("D"), so LicenseType and LicenseStatus
					// arrive as numbers. Enum.TryParse accepts a number even when it names no
					// member, and a failed parse gives -1 cast to the enum.
					var s = new SubscriptionLicense
					{
						ProductKey = n.XPathSelectElement("ProductKey")?.Value,
						ProductType = n.XPathSelectElement("ProductType")?.Value,
						AppId = n.XPathSelectElement("AppId")?.Value,
						AppAlias = n.XPathSelectElement("AppAlias")?.Value,
						AppModule = n.XPathSelectElement("AppModule")?.Value,
						OptionId = n.XPathSelectElement("OptionId")?.Value,
						AppName = n.XPathSelectElement("AppName")?.Value,
						LicenseType = Enum.TryParse(n.XPathSelectElement("LicenseType")?.Value, out LMLicenseType licenseTypeValue) ? (LMLicenseType)licenseTypeValue : (LMLicenseType)(-1),
						LicenseStatus = Enum.TryParse(decrypt(n.XPathSelectElement("LicenseStatus")?.Value), out LMLicenseStatus licenseStatusValue) ? (LMLicenseStatus)licenseStatusValue : (LMLicenseStatus)(-1),
						ContractTypeName = n.XPathSelectElement("ContractTypeName")?.Value,
						SerialNumber = decrypt(n.XPathSelectElement("SerialNumber")?.Value),
						CalNumber = int.TryParse(decrypt(n.XPathSelectElement("CalNumber")?.Value), out var calNumberValue) ? calNumberValue : -1,
						StartDate = int.TryParse(decrypt(n.XPathSelectElement("StartDate")?.Value), out var startDateValue) ? (IntDate)startDateValue : IntDate.MaxDate,
						EndDate = int.TryParse(decrypt(n.XPathSelectElement("EndDate")?.Value), out var endDateValue) ? (IntDate)endDateValue : IntDate.MaxDate,
						UpdateTime = DateTime.TryParse(decrypt(n.XPathSelectElement("UpdateTime")?.Value), out var updateTimeValue) ? updateTimeValue : DateTime.MinValue,
					};
					list.Add(s);
				}

				result.Licenses = list;
			}

			var modulesNode = configNode?.XPathSelectElement("ModuleSerials");

			if (modulesNode != null)
			{
				result.ModuleSerialNumbers = new Dictionary<string, string>();

				foreach (var m in modulesNode.XPathSelectElements("ModuleSerial"))
				{
					var module = m.XPathSelectElement("Module")?.Value;
					var serial = m.XPathSelectElement("Serial")?.Value;
					// Dictionary.Add throws on a repeated Module name, and on a ModuleSerial with
					// no Module element because its key would be null.
					result.ModuleSerialNumbers.Add(module, serial);
				}
			}

			// サブスクリプション以外はある程度フェールセーフ
			if (result.UseFakeLicense)
			{
				// The replacement uses this instance's AppAlias rather than targetAppAlias, a CAL
				// of 1, and MinDate for both dates. It discards any licenses read above.
				var license = new SubscriptionLicense
				{
					ProductKey = null,
					ProductType = "Edition",
					AppId = AppId,
					AppAlias = AppAlias,
					AppModule = null,
					OptionId = null,
					AppName = result.AppName,
					LicenseType = LMLicenseType.Builtin,
					LicenseStatus = LMLicenseStatus.Valid,
					ContractTypeName = Tool.GetEnumFieldText(LMLicenseType.Builtin),
					SerialNumber = null,
					CalNumber = 1,
					StartDate = IntDate.MinDate,
					EndDate = IntDate.MinDate,
					UpdateTime = DateTime.Now,
				};
				result.Licenses = new List<SubscriptionLicense> { license, };
			}

			return result;
		}
	}
}
