using System;
using System.Xml.Serialization;
using TORMETO.ApplicationIntegration;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;
using TORMETO.Pelrinix.BusinessEntity;

namespace TORMETO.Pelrinix.Integration
{
	/// <summary>
	/// 地域(ユーザ)情報を表すビジネスエンティティです。
	/// </summary>
	[Serializable]
	public class BEAreaUser : BusinessEntityBase
	{
		// プロパティ

		/// <summary>
		/// ＩＤプロパティ
		/// </summary>
		public int Id { get; set; }

		/// <summary>
		/// ユーザーＩＤプロパティ
		/// </summary>
		public string UserId { get; set; }

		/// <summary>
		/// 地域の名称(ｷｬｯｼｭ)プロパティ
		/// </summary>
		public string NameCache { get; set; }

		/// <summary>
		/// 更新日プロパティ
		/// </summary>
		public DateTime Kosinbi { get; set; }

		/// <summary>
		/// 地域(ユーザ)情報ビジネスクラスのコンストラクタです。
		/// </summary>
		public BEAreaUser()
		{
			// Strings start out empty rather than null.
			this.Id = 0;
			this.UserId = string.Empty;
			this.NameCache = string.Empty;
			// The update date defaults to the time the object is built, so a new instance gets the
			// current time unless the caller sets it.
			this.Kosinbi = DateTime.Now;
		}
	}
}
