/*
 * Groups one period record, one header and a list of detail rows into a single serializable unit
 * that carries a version number. The constructor gives each of the three parts a fresh default
 * instance, so none of them is null right after construction. The period and header properties
 * have public setters, so callers can still replace them later.
 */
using System;
using System.Collections.Generic;
using TORMETO.ApplicationIntegration;
using TORMETO.BaseFramework;

namespace TORMETO.Pelrinix.Integration
{
	/// <summary>単位数量単価（期間）マスタクラス</summary>
	/// <remarks>単位数量単価（期間）マスタに関するユニバーサルクラスです。</remarks>
	[Serializable()]
	public class BEMasterTaniSuryoKikanTanka : BusinessEntityBase
	{
		/// <summary>
		/// Readonly and created once in the constructor. The property has no setter, so callers,
		/// and XmlSerializer when it reads XML, add rows to this same list instead of replacing it.
		/// </summary>
		private readonly List<BEMasterTaniSuryoKikanTankaDetail> m_MasterTaniSuryoKikanTankaDetailList;

		/// <summary>BEVersion</summary>
		public int BEVersion { get; set; }

		/// <summary>MasterTaniSuryoKikanTankaPeriod</summary>
		public BEMasterTaniSuryoKikanTankaPeriod MasterTaniSuryoKikanTankaPeriod { get; set; }

		/// <summary>MasterTaniSuryoKikanTankaHeader</summary>
		public BEMasterTaniSuryoKikanTankaHeader MasterTaniSuryoKikanTankaHeader { get; set; }

		/// <summary>MasterTaniSuryoKikanTankaDetailList</summary>
		public List<BEMasterTaniSuryoKikanTankaDetail> MasterTaniSuryoKikanTankaDetailList
		{
			get { return m_MasterTaniSuryoKikanTankaDetailList; }
		}

		/// <summary>コンストラクタ</summary>
		/// <remarks>単位数量単価（期間）マスタの新しいインスタンスを初期化する。</remarks>
		public BEMasterTaniSuryoKikanTanka()
		{
			// BusinessEntityのバージョンを1にする
			BEVersion = 1;
			// 期間ヘッダに適切な初期化子を設定
			MasterTaniSuryoKikanTankaPeriod = new BEMasterTaniSuryoKikanTankaPeriod();
			// ヘッダに適切な初期化子を設定
			MasterTaniSuryoKikanTankaHeader = new BEMasterTaniSuryoKikanTankaHeader();
			// 明細リストの初期化
			m_MasterTaniSuryoKikanTankaDetailList = new List<BEMasterTaniSuryoKikanTankaDetail>();
		}
	}
}
