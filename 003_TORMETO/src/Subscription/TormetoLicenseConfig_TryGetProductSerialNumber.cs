/*
 * Reads the top-level SerialNumber from a product's license file, returning false with a null
 * serial only when the file does not exist.
 */
using System;

namespace TORMETO.Subscription
{
	using System;
	using System.IO;
	using TORMETO.BaseFramework;
	using TORMETO.BaseFramework.Menu;
	using System.Xml.Linq;
	using System.Xml.XPath;

	public partial class TormetoLicenseConfig : ITormetoLicenseConfig
	{
		/// <summary>
		/// 対象製品の製品シリアル番号の、存在する場合だけ取得を試みます。
		/// </summary>
		/// <remarks>
		/// 設定ファイルの存在は保証しません。
		/// </remarks>
		public bool TryGetProductSerialNumber(string targetAppAlias, out string serialNumber)
		{
			if (string.IsNullOrEmpty(targetAppAlias))
				throw new ArgumentNullException(nameof(targetAppAlias));
			if (targetAppAlias == AppAliases.Multi)
				throw new InvalidOperationException("製品ライセンス設定の読み込み対象エディションを Multi とすることはできません。");

			serialNumber = null;
			var configFilePath = GetLicenseConfigPath(targetAppAlias);

			if (!File.Exists(configFilePath))
				// 未認証
				return false;

			var configDocument = XDocument.Load(configFilePath);
			var configNode = configDocument.XPathSelectElement("/configuration/ActivationProduct");

			// True is returned whenever the file exists, even if ActivationProduct or SerialNumber
			// is missing, in which case serialNumber is null. The value is read as stored, without
			// decryption.
			serialNumber = configNode?.XPathSelectElement("SerialNumber")?.Value;
			return true;
		}
	}
}
