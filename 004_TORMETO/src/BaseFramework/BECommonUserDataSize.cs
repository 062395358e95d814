using System;

namespace TORMETO.BaseFramework
{
	/// <summary>
	/// アプリケーションのデータベース使用容量を表現するビジネスエンティティクラスです。
	/// </summary>
	[Serializable]
	public class BECommonUserDataSize : BusinessEntityBase
	{
		#region パブリックプロパティ

		/// <summary>
		/// 使用データ区分を取得／設定する
		/// </summary>
		[ToStringParameter]
		public UserDataType DataType{ get; set; }

		/// <summary>
		/// データベース名称を取得／設定する
		/// </summary>
		[ToStringParameter]
		public string DatabaseName{ get; set; }

		/// <summary>
		/// ディスクスペースサイズ（KB）を取得／設定する
		/// </summary>
		[ToStringParameter]
		public long Size{ get; set; }
		#endregion
	}
}
