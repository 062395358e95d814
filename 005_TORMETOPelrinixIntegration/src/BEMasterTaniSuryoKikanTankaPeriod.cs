/*
 * Holds the period record of the period price master: a code and name, a validity date range and
 * audit fields. The date properties convert the stored IntDate to and from Int32. When
 * ValidateTool.ValidateIntDate rejects a value, it is replaced by IntDate.Empty rather than
 * raising an error. Strings start empty and both timestamps start at construction time.
 */
using System;
using System.Xml.Serialization;
using TORMETO.BaseFramework;
using TORMETO.ApplicationIntegration;
using TORMETO.Pelrinix.BusinessEntity;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.Integration
{
	/// <summary>単位数量単価（期間）マスタ・期間ヘッダクラス</summary>
	/// <remarks>単位数量単価マスタ（期間）に関するユニバーサルクラスです。</remarks>
	[Serializable()]
	public class BEMasterTaniSuryoKikanTankaPeriod : BusinessEntityBase
	{
		/// <summary>KikanTankaCode</summary>
		public string KikanTankaCode { get; set; }

		/// <summary>KikanTankaMei</summary>
		public string KikanTankaMei { get; set; }

		/// <summary>
		/// Kept out of XML. The Int32 YukoKikanKaishi is what serializes, so a date read back from
		/// XML passes through ValidateIntDate.
		/// </summary>
		[XmlIgnore]
		internal IntDate YukoKikanKaishiIntDate { get; set; }
		/// <summary>YukoKikanKaishi</summary>
		public Int32 YukoKikanKaishi
		{
			get { return (int)YukoKikanKaishiIntDate; }
			// For example, if ValidateIntDate rejects the given number, the setter stores
			// IntDate.Empty. Reading YukoKikanKaishi afterwards then yields (int)IntDate.Empty,
			// not the number that was set.
			set { YukoKikanKaishiIntDate = ValidateTool.ValidateIntDate((IntDate)value) ? (IntDate)value : IntDate.Empty; }
		}

		[XmlIgnore]
		internal IntDate YukoKikanSyuryoIntDate { get; set; }
		/// <summary>YukoKikanSyuryo</summary>
		public Int32 YukoKikanSyuryo
		{
			get { return (int)YukoKikanSyuryoIntDate; }
			// Start and end are validated independently. Nothing in this setter checks their
			// order.
			set { YukoKikanSyuryoIntDate = ValidateTool.ValidateIntDate((IntDate)value) ? (IntDate)value : IntDate.Empty; }
		}

		/// <summary>TorokuUser</summary>
		public int TorokuUser { get; set; }

		/// <summary>TorokuProgram</summary>
		public string TorokuProgram { get; set; }

		/// <summary>Torokubi</summary>
		public DateTime Torokubi { get; set; }

		/// <summary>KosinUser</summary>
		public int KosinUser { get; set; }

		/// <summary>KosinProgram</summary>
		public string KosinProgram { get; set; }

		/// <summary>Kosinbi</summary>
		public DateTime Kosinbi { get; set; }

		/// <summary>コンストラクタ</summary>
		/// <remarks>単位数量単価（期間）マスタ・期間ヘッダの新しいインスタンスを初期化する。</remarks>
		public BEMasterTaniSuryoKikanTankaPeriod()
		{
			// プロパティに対応したインスタンス変数の初期化
			KikanTankaCode = string.Empty;
			KikanTankaMei = string.Empty;
			YukoKikanKaishiIntDate = IntDate.Empty;
			YukoKikanSyuryoIntDate = IntDate.Empty;
			TorokuUser = 0;
			TorokuProgram = string.Empty;
			// Both timestamps take the local clock when the object is built. Deserialized XML that
			// lacks these elements keeps that construction time.
			Torokubi = DateTime.Now;
			KosinUser = 0;
			KosinProgram = string.Empty;
			Kosinbi = DateTime.Now;
		}
	}
}
