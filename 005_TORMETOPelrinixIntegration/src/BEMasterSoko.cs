/*
 * Holds one warehouse master record as a serializable business entity; the constructor starts both
 * strings empty rather than null.
 */
namespace TORMETO.Pelrinix.Integration
{
	using System;
	using System.Xml.Serialization;
	using TORMETO.ApplicationIntegration;
	using TORMETO.BaseFramework;
	using TORMETO.Pelrinix.BusinessEntity;
	
	/// <summary>
	/// BEMasterSokoクラスの実装です。
	/// </summary>
	[Serializable]
	public class BEMasterSoko : BusinessEntityBase
	{
		/// <summary>
		/// 倉庫コードプロパティです。
		/// </summary>
		public string SokoCode { get; set; }

		/// <summary>
		/// 倉庫名プロパティです。
		/// </summary>
		public string SokoMei { get; set; }

		/// <summary>
		/// 登録変更日プロパティです。
		/// </summary>
		public DateTime Kosinbi { get; set; }

		/// <summary>
		/// Pelrinix.Integration.BEMasterSokoクラスのインスタンスを初期化します。
		/// </summary>
		public BEMasterSoko() : base()
		{
			this.SokoCode = string.Empty;
			this.SokoMei = string.Empty;
			// Kosinbi defaults to the local time at construction, so an object never given a date
			// carries that moment.
			this.Kosinbi = DateTime.Now;
		}
	}
}
