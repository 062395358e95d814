using System;
using TORMETO.BaseFramework;

namespace TORMETO.Pelrinix.Integration
{
	/// <summary>
	/// BEInput受注残入力（付箋データ）
	/// </summary>
	[Serializable]
	public class BEInputJUCC : BusinessEntityBase
	{
		#region プロパティ

		/// <summary>
		/// 受注残ヘッダID
		/// </summary>
		public int HeaderId
		{
			get;
			set;
		}

		/// <summary>
		/// 付箋文
		/// </summary>
		public string FusenString
		{
			get;
			set;
		}
		#endregion

		#region コンストラクタ
		/// <summary>
		/// 初期化
		/// </summary>
		public BEInputJUCC()
			: base()
		{
			this.HeaderId = 0;
			// Starting from an empty string means a note that is never set reads as having no text
			// rather than being null.
			this.FusenString = string.Empty;
		}

		#endregion
	}
}
