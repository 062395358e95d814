using System;

namespace TORMETO.Subscription
{
	using System;
	using System.IO;
	using TORMETO.BaseFramework;
	using TORMETO.BaseFramework.Menu;

	/// <summary>
	/// 製品ライセンス設定を扱います。
	/// </summary>
	/// <remarks>
	/// インストールパス情報は当モジュールには存在しません。
	/// </remarks>
	public partial class TormetoLicenseConfig : ITormetoLicenseConfig
	{
		/// <summary>
		/// アプリケーション識別情報などの情報を指定して、
		/// <see cref="TormetoLicenseConfig"/> オブジェクトを初期化します。
		/// </summary>
		public TormetoLicenseConfig(string appId, string appAlias)
		{
			// Both values are used in the config path and as crypto keys, so empty values are
			// refused here.
			if (string.IsNullOrEmpty(appId))
				throw new ArgumentNullException(nameof(appId));
			if (string.IsNullOrEmpty(appAlias))
				throw new ArgumentNullException(nameof(appAlias));

			AppId = appId;
			AppAlias = appAlias;
		}

		public string AppId { get; }

		public string AppAlias { get; }

		/// <summary>
		/// 対象製品が認証済みである場合に <see langword="true"/> を返します。
		/// </summary>
		/// <remarks>
		/// 設定ファイルの有無しかみていないので、
		/// シリアル合わせ未実施などの未認証状態も、認証済みとみなしてしまいます。
		/// F0886: 認証ファイルの有無を判別するために必要
		/// </remarks>
		public bool Exists(string targetAppAlias)
		{
			// Only file presence is checked; an empty or null alias throws ArgumentNullException
			// from GetLicenseConfigPath.
			return File.Exists(GetLicenseConfigPath(targetAppAlias));
		}
	}
}
