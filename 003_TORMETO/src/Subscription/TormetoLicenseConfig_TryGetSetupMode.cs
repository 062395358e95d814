/*
 * Both methods follow the same pattern. After rejecting null, empty and Multi aliases, they
 * resolve the file path and return false with a null result when the file is absent. Otherwise
 * they return true with the SetupType or SetupMode text, which is null if that element is missing.
 * Save relies on TryGetSetupMode to decide whether an existing file with a different setup mode is
 * deleted first.
 */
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
		/// 対象製品のセットアップタイプの、存在する場合だけ取得を試みます。
		/// </summary>
		/// <remarks>
		/// 設定ファイルの存在は保証しません。
		/// </remarks>
		public bool TryGetSetupType(string targetAppAlias, out string setupType)
		{
			if (string.IsNullOrEmpty(targetAppAlias))
				throw new ArgumentNullException(nameof(targetAppAlias));
			if (targetAppAlias == AppAliases.Multi)
				throw new InvalidOperationException("製品ライセンス設定の読み込み対象エディションを Multi とすることはできません。");

			setupType = null;
			var configFilePath = GetLicenseConfigPath(targetAppAlias);

			if (!File.Exists(configFilePath))
				// 未認証
				return false;

			var configDocument = XDocument.Load(configFilePath);
			var configNode = configDocument.XPathSelectElement("/configuration/ActivationProduct");

			setupType = configNode?.XPathSelectElement("SetupType")?.Value;
			return true;
		}

		/// <summary>
		/// 対象製品のセットアップモードの、存在する場合だけ取得を試みます。
		/// </summary>
		/// <remarks>
		/// 設定ファイルの存在は保証しません。
		/// </remarks>
		public bool TryGetSetupMode(string targetAppAlias, out string setupMode)
		{
			if (string.IsNullOrEmpty(targetAppAlias))
				throw new ArgumentNullException(nameof(targetAppAlias));
			if (targetAppAlias == AppAliases.Multi)
				throw new InvalidOperationException("製品ライセンス設定の読み込み対象エディションを Multi とすることはできません。");

			setupMode = null;
			var configFilePath = GetLicenseConfigPath(targetAppAlias);

			if (!File.Exists(configFilePath))
				// 未認証
				return false;

			// The whole file is parsed to read this one element, and a malformed file throws from
			// XDocument.Load rather than returning false.
			var configDocument = XDocument.Load(configFilePath);
			var configNode = configDocument.XPathSelectElement("/configuration/ActivationProduct");

			setupMode = configNode?.XPathSelectElement("SetupMode")?.Value;
			return true;
		}
	}
}
