/*
 * Builds the license file path from the product's common application data folder, then "@" plus
 * this instance's AppAlias, then "License", then the target alias plus ".config". For AppAlias
 * "SQL" and target "SystemA", the path ends in @SQL\License\SystemA.config.
 */
namespace TORMETO.Subscription
{
	using System;
	using System.IO;
	using TORMETO.BaseFramework;
	using TORMETO.BaseFramework.Menu;

	public partial class TormetoLicenseConfig : ITormetoLicenseConfig
	{
		/// <remarks>
		/// 設定ファイルが存在していることは保証しません。
		/// </remarks>
		public virtual string GetLicenseConfigPath(string targetAppAlias)
		{
			if (string.IsNullOrEmpty(targetAppAlias))
				throw new ArgumentNullException(nameof(targetAppAlias));

			return Path.Combine(
				Tool.GetUserAppDataPath(AppId, Environment.SpecialFolder.CommonApplicationData),
				"@" + AppAlias,
				"License",
				targetAppAlias + ".config");
		}
	}
}
