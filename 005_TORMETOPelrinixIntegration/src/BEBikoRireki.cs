using System;
using System.Xml.Serialization;
using TORMETO.ApplicationIntegration;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;
using TORMETO.Pelrinix.BusinessEntity;

namespace TORMETO.Pelrinix.Integration
{
	/// <summary>
	/// 備考履歴DT取得処理の為のビジネスエンティティです。
	/// </summary>
	[Serializable]
	public class BEBikoRireki : BusinessEntityBase
	{
		// プロパティ

		/// <summary>
		/// バージョンプロパティ
		/// </summary>
		public int BEVersion { get; set; }


		/// <summary>
		/// 備考コメントプロパティ
		/// </summary>
		public string Biko { get; set; }

	#region コンストラクタ
		/// <summary>
		/// BEBikoRirekiのコンストラクタ
		/// </summary>
		public BEBikoRireki()
		{
			// Version starts at 1 and the comment text starts empty rather than null.
			this.BEVersion = 1;
			this.Biko = string.Empty;
		}
	#endregion

	}
}
