/*
 * Reads only the module-to-serial pairs from a product's license file. It returns false when the
 * file, the ActivationProduct element or the ModuleSerials element is missing, and true otherwise,
 * even when there are no pairs. Serials are returned as stored, without decryption, matching Save,
 * which writes them unencrypted.
 */
namespace TORMETO.Subscription
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using TORMETO.BaseFramework;
	using TORMETO.BaseFramework.Menu;
	using System.Xml.Linq;
	using System.Xml.XPath;

	public partial class TormetoLicenseConfig : ITormetoLicenseConfig
	{
		/// <summary>
		/// 対象製品が導入している部材ごとのシリアル番号の、存在する場合だけ取得を試みます。
		/// </summary>
		/// <remarks>
		/// 設定ファイルの存在は保証しません。
		/// </remarks>
		public bool TryGetModuleSerialNumbers(string targetAppAlias, out Dictionary<string, string> moduleSerialNumbers)
		{
			// The dictionary is assigned before the checks, so callers get an empty dictionary on
			// every false return.
			moduleSerialNumbers = new Dictionary<string, string>();

			if (string.IsNullOrEmpty(targetAppAlias))
				throw new ArgumentNullException(nameof(targetAppAlias));
			if (targetAppAlias == AppAliases.Multi)
				throw new InvalidOperationException("製品ライセンス設定の読み込み対象エディションを Multi とすることはできません。");

			var configFilePath = GetLicenseConfigPath(targetAppAlias);

			if (!File.Exists(configFilePath))
				// 未認証
				return false;

			var configDocument = XDocument.Load(configFilePath);
			var configNode = configDocument.XPathSelectElement("/configuration/ActivationProduct");

			if (configNode == null)
				return false;

			var modulesNode = configNode?.XPathSelectElement("ModuleSerials");

			if (modulesNode == null)
				return false;

			foreach (var m in modulesNode.XPathSelectElements("ModuleSerial"))
			{
				var module = m.XPathSelectElement("Module")?.Value;
				var serial = m.XPathSelectElement("Serial")?.Value;
				// A repeated Module name, or a ModuleSerial with no Module element, makes Add
				// throw.
				moduleSerialNumbers.Add(module, serial);
			}

			return true;
		}
	}
}
