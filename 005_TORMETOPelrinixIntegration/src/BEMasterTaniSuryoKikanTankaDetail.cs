/*
 * Holds one detail row of the period price master: a HeaderId, an Edaban, a unit code and a set of
 * decimal prices. Internally the unit code is a typed PkbnType, but outside code sees it as a
 * short. That short's setter throws on any code the enum does not define. The constructor starts
 * every numeric field at zero and the unit code at PkbnType.Sonomama.
 */
using System;
using System.Xml.Serialization;
using TORMETO.BaseFramework;
using TORMETO.ApplicationIntegration;
using TORMETO.Pelrinix.BusinessEntity;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.Integration
{
	/// <summary>単位数量単価（期間）マスタ・明細クラス</summary>
	/// <remarks>単位数量単価（期間）マスタに関するユニバーサルクラスです。</remarks>
	[Serializable()]
	public class BEMasterTaniSuryoKikanTankaDetail : BusinessEntityBase
	{
		/// <summary>通番</summary>
		public int HeaderId { get; set; }

		/// <summary>Edaban</summary>
		public short Edaban { get; set; }

		/// <summary>
		/// Kept out of XML. TaniKubun below is the property that serializes, so a value read back
		/// from XML passes through its check before it lands here.
		/// </summary>
		[XmlIgnore]
		internal PkbnType TaniKubunEnum { get; set; }
		/// <summary>TaniKubun</summary>
		public short TaniKubun
		{
			get { return (short)TaniKubunEnum; }
			set
			{
				// Enum.IsDefined is given an int, so a code matches only when PkbnType's
				// underlying type is int. For any other underlying type the framework throws
				// ArgumentException instead of returning false.
				if (Enum.IsDefined(typeof(PkbnType), (int)value))
				{
					TaniKubunEnum = (PkbnType)value;
				}
				else
				{
					// For example, setting 99 when PkbnType has no member 99 throws with the
					// message '99'は単位区分として無効です。. Because the throw comes before the assignment,
					// the previous unit code stays.
					throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "単位区分"));
				}
			}
		}

		/// <summary>Suryo</summary>
		public decimal Suryo { get; set; }

		/// <summary>HyojunKakaku</summary>
		public decimal HyojunKakaku { get; set; }

		/// <summary>Genka</summary>
		public decimal Genka { get; set; }

		/// <summary>Baika1</summary>
		public decimal Baika1 { get; set; }

		/// <summary>Baika2</summary>
		public decimal Baika2 { get; set; }

		/// <summary>Baika3</summary>
		public decimal Baika3 { get; set; }

		/// <summary>Baika4</summary>
		public decimal Baika4 { get; set; }

		/// <summary>Baika5</summary>
		public decimal Baika5 { get; set; }

		/// <summary>ShireTanka</summary>
		public decimal ShireTanka { get; set; }

		/// <summary>コンストラクタ</summary>
		/// <remarks>単位数量単価（期間）マスタ・明細の新しいインスタンスを初期化する。</remarks>
		public BEMasterTaniSuryoKikanTankaDetail()
		{
			// プロパティに対応したインスタンス変数の初期化
			HeaderId = 0;
			Edaban = 0;
			// Assigned to the enum property directly, so this default does not go through the
			// TaniKubun check.
			TaniKubunEnum = PkbnType.Sonomama;
			Suryo = decimal.Zero;
			HyojunKakaku = decimal.Zero;
			Genka = decimal.Zero;
			Baika1 = decimal.Zero;
			Baika2 = decimal.Zero;
			Baika3 = decimal.Zero;
			Baika4 = decimal.Zero;
			Baika5 = decimal.Zero;
			ShireTanka = decimal.Zero;
		}
	}
}
