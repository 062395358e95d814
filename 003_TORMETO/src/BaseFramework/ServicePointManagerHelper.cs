namespace TORMETO.BaseFramework
{
	/// <summary>
	/// HTTPプロトコルの接続管理クラスです。
	/// </summary>
	public static class ServicePointManagerHelper
	{
		/// <summary>
		/// セキュリティプロトコルの初期設定を行います。
		/// </summary>
		public static void InitializeSecurityProtocol()
        {
			//現状DotNetFramework標準設定で問題ないため、何もしない
		}
	}
}
