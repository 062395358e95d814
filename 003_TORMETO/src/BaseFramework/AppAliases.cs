namespace TORMETO.BaseFramework
{
	using TORMETO.BaseFramework.Menu;

	public static class AppAliases
	{
		/// <summary>
		/// PCA各製品で共通のアプリケーションエイリアス
		/// </summary>
		public const string SystemA = "SystemA";
		/// <summary>
		/// PCA各製品で共通のアプリケーションエイリアス
		/// </summary>
		public const string SystemB = "SystemB";
		/// <summary>
		/// PCA各製品で共通のアプリケーションエイリアス
		/// </summary>
		/// <remarks>
		/// forSQL
		/// </remarks>
		public const string SQL = "SQL";
		/// <summary>
		/// PCA各製品で共通のアプリケーション別名
		/// </summary>
		/// <remarks>
		/// forNetwork
		/// </remarks>
		public const string EasyNetwork = "EasyNetwork";
		/// <summary>
		/// PCA各製品で共通のアプリケーション別名
		/// </summary>
		public const string Jiman = "Jiman";
		/// <summary>
		/// TORMETO SaaS
		/// </summary>
		public const string SaaS = "SaaS";
		/// <summary>
		/// PCA各製品で共通のアプリケーション別名
		/// </summary>
		public const string PublicAPI = "PublicAPI";
		/// <summary>
		/// PCA各製品で共通のアプリケーション別名
		/// </summary>
		public const string Dream21 = "Dream21";
		/// <summary>
		/// PCA各製品で共通のアプリケーションエイリアス
		/// </summary>
		/// <remarks>
		/// 互換性ロジック制御用
		/// </remarks>
		public const string Standalone = "Standalone";
		/// <summary>
		/// PCA各製品で共通のアプリケーションエイリアス
		/// </summary>
		/// <remarks>
		/// 識別子のみ利用する場合に利用
		/// </remarks>
		public const string Multi = "Multi";

		/// <summary>
		/// 文字列でPCAネットワークエディションか判別します
		/// </summary>
		public static bool IsNetworkEdition(string appAlias)
		{
			// These three aliases count as network editions; all others, Multi included, do not.
			return appAlias == EasyNetwork || appAlias == SQL || appAlias == SaaS;
		}

		/// <summary>
		/// 名称決定、識別コードに使用する優先度
		/// </summary>
		public static readonly string[] Priority = new string[] {
			SaaS, 
			SQL,
			EasyNetwork, 
			PublicAPI, 
			SystemB,
			SystemA,
			Standalone, 
			Jiman,
			Multi, 
		};
	}
}
