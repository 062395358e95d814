/*
 * Writes an ActivationProduct to its license config file, the inverse of Load. Text fields go in
 * as plain elements. Cal and the per-license status, serial, CAL count, dates and update time are
 * encrypted with a helper keyed to the product's alias. Before writing, an existing file whose
 * SetupMode differs is deleted. The directory is then created and the new document saved to the
 * same path, with IO failures rewrapped as a TormetoException that names the file.
 */
namespace TORMETO.Subscription
{
	using System;
	using System.IO;
	using System.Xml.Linq;
	using TORMETO.BaseFramework;
	using TORMETO.BaseFramework.Menu;

	public partial class TormetoLicenseConfig : ITormetoLicenseConfig
	{
		/// <summary>
		/// 対象製品の製品情報を保存します。
		/// </summary>
		public void Save(ActivationProduct target)
		{
			if (target == null)
				throw new ArgumentNullException(nameof(target));

			// The key comes from target.AppAlias, which also names the file below, so Load's first
			// decrypt attempt for that alias uses the same key.
			var cryptoHelper = TormetoLicenseConfigCryptoHelper.Create(AppId, target.AppAlias);
			var doc = new XDocument(new XElement("configuration", new XElement("ActivationProduct", 
				new XElement("AppAlias", target.AppAlias),
				new XElement("AppName", target.AppName),
				new XElement("SetupType", target.SetupType),
				new XElement("SetupMode", target.SetupMode),
				new XElement("LicenseText", target.LicenseText),
				new XElement("Cal", cryptoHelper.Encrypt(target.Cal.ToString())),
				new XElement("SerialNumber", target.SerialNumber))));

			// A null Licenses list writes no Licenses element, and Load then leaves the list
			// unassigned. An empty list writes an empty element.
			if (target.Licenses != null)
			{
				var configElement = doc.Root.Element("ActivationProduct");
				var licensesElement = new XElement("Licenses");

				foreach (var license in target.Licenses)
				{
					var licenseElement = new XElement("SubscriptionLicense");
					licenseElement.Add(new XElement("ProductKey", license.ProductKey));
					licenseElement.Add(new XElement("ProductType", license.ProductType));
					licenseElement.Add(new XElement("AppId", license.AppId));

					// AppAlias, AppModule and OptionId are omitted when empty, so Load reads them
					// back as null rather than as empty strings.
					if (!string.IsNullOrEmpty(license.AppAlias))
						licenseElement.Add(new XElement("AppAlias", license.AppAlias));
					if (!string.IsNullOrEmpty(license.AppModule))
						licenseElement.Add(new XElement("AppModule", license.AppModule));

					if (!string.IsNullOrEmpty(license.OptionId))
						licenseElement.Add(new XElement("OptionId", license.OptionId));
					
					licenseElement.Add(new XElement("AppName", license.AppName));
					// Format "D" writes the enum's numeric value, which Load parses back with
					// Enum.TryParse.
					licenseElement.Add(new XElement("LicenseType", license.LicenseType.ToString("D")));
					licenseElement.Add(new XElement("LicenseStatus", cryptoHelper.Encrypt(license.LicenseStatus.ToString("D"))));
					licenseElement.Add(new XElement("ContractTypeName", license.ContractTypeName));
					// An empty serial number is left out entirely, so nothing is encrypted for it.
					if (!string.IsNullOrEmpty(license.SerialNumber))
						licenseElement.Add(new XElement("SerialNumber", cryptoHelper.Encrypt(license.SerialNumber)));
					licenseElement.Add(new XElement("CalNumber", cryptoHelper.Encrypt(license.CalNumber.ToString())));
					licenseElement.Add(new XElement("StartDate", cryptoHelper.Encrypt(((int)license.StartDate).ToString())));
					licenseElement.Add(new XElement("EndDate", cryptoHelper.Encrypt(((int)license.EndDate).ToString())));
					licenseElement.Add(new XElement("UpdateTime", cryptoHelper.Encrypt(license.UpdateTime.ToSeirekiString("yyyy/MM/dd HH:mm:ss"))));
					licensesElement.Add(licenseElement);
				}
				configElement.Add(licensesElement);
			}

			// B022: サブスクリプションで被る可能性のある部材の製品シリアル情報のリスト
			if (target.ModuleSerialNumbers != null)
			{
				var configElement = doc.Root.Element("ActivationProduct");
				var modulesElement = new XElement("ModuleSerials");

				// Entries with a null or empty serial are skipped, but the ModuleSerials element
				// is added even when no entries remain.
				foreach (var kvp in target.ModuleSerialNumbers)
					if (!string.IsNullOrEmpty(kvp.Value))
					{
						var moduleElement = new XElement("ModuleSerial");
						moduleElement.Add(new XElement("Module", kvp.Key));
						moduleElement.Add(new XElement("Serial", kvp.Value));
						modulesElement.Add(moduleElement);
					}
				configElement.Add(modulesElement);
			}

			// Runs before the new file is written. Through TryGetSetupMode, it also rejects a
			// null, empty or Multi alias.
			DeleteAnotherSetupModeLicenseConfig(target);

			var configPath = GetLicenseConfigPath(target.AppAlias);
			try
			{
				// Directory creation and save run together so that any IO failure comes out as one
				// TormetoFileIOException, which is then wrapped with the file path.
				Tool.ActionWithAggregatedException(new Action(() =>
				{
					Directory.CreateDirectory(Path.GetDirectoryName(configPath));
					doc.Save(configPath);
				}));
			}
			catch (TormetoFileIOException ex)
			{
				throw new TormetoException($"ライセンス情報ファイル '{configPath}' の保存に失敗しました。{Environment.NewLine}{Environment.NewLine}{ex.Message}", ex);
			}
		}


		private void DeleteAnotherSetupModeLicenseConfig(ActivationProduct target)
		{
			// With no existing file there is nothing to replace. A file with the same SetupMode is
			// kept, because the save below overwrites that path anyway.
			if (!TryGetSetupMode(target.AppAlias, out var existsSetupMode))
				// 現行設定ファイル存在しない
				return;

			if (target.SetupMode == existsSetupMode)
				// 同じ
				return;

			var configFilePath = GetLicenseConfigPath(target.AppAlias);
			try
			{
				Tool.ActionWithAggregatedException(new Action(() =>
				{
					File.Delete(configFilePath);
				}));
			}
			catch (TormetoFileIOException ex)
			{
				throw new TormetoException($"ライセンス情報ファイル '{configFilePath}' の削除に失敗しました。{Environment.NewLine}{Environment.NewLine}{ex.Message}", ex);
			}
		}
	}
}
