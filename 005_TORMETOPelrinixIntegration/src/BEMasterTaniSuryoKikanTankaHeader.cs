/*
 * Holds the header of the period price master: codes, a product name and unit, audit fields,
 * several coded flags and a validity date range. Each coded flag is stored as an internal typed
 * enum and exposed as a short. That short's setter throws TormetoIntegratedException on an
 * undefined code, and the message names the field in Japanese. The two date properties convert
 * through IntDate. When ValidateTool.ValidateIntDate rejects a value, they store IntDate.Empty
 * instead of throwing. The constructor assigns the enum and IntDate properties directly, so its
 * defaults skip all of these checks.
 */
using System;
using System.Xml.Serialization;
using TORMETO.BaseFramework;
using TORMETO.ApplicationIntegration;
using TORMETO.Pelrinix.BusinessEntity;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.Integration
{
	/// <summary>単位数量単価（期間）マスタ・明細ヘッダクラス</summary>
	/// <remarks>単位数量単価（期間）マスタに関するユニバーサルクラスです。</remarks>
	[Serializable()]
	public class BEMasterTaniSuryoKikanTankaHeader : BusinessEntityBase
	{
		/// <summary>通番</summary>
		public int Id { get; set; }

		/// <summary>KikanTankaCode</summary>
		public string KikanTankaCode { get; set; }

		/// <summary>SyohinCode</summary>
		public string SyohinCode { get; set; }

		/// <summary>
		/// Kept out of XML. The short KakeritsuKeisan is what serializes, so a value read back from
		/// XML is checked on the way in.
		/// </summary>
		[XmlIgnore]
		internal OnOffType KakeritsuKeisanEnum { get; set; }
		/// <summary>KakeritsuKeisan</summary>
		public short KakeritsuKeisan
		{
			get { return (short)KakeritsuKeisanEnum; }
			set
			{
				// IsDefined receives an int, which matches only when the enum's underlying type is
				// int. For any other underlying type the framework throws ArgumentException rather
				// than returning false.
				if (Enum.IsDefined(typeof(OnOffType), (int)value))
				{
					KakeritsuKeisanEnum = (OnOffType)value;
				}
				else
				{
					// For example, setting 5 when OnOffType has no member 5 throws
					// '5'は掛率計算として無効です。. The assignment is never reached, so the earlier flag
					// stays.
					throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "掛率計算"));
				}
			}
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

		/// <summary>SyohinMei</summary>
		public string SyohinMei { get; set; }

		/// <summary>Tani</summary>
		public string Tani { get; set; }

		[XmlIgnore]
		internal SystemType SystemKubunEnum { get; set; }
		/// <summary>SystemKubun</summary>
		public short SystemKubun
		{
			get { return (short)SystemKubunEnum; }
			set
			{
				// Same guard as the other flags. Only the field label in the message differs.
				if (Enum.IsDefined(typeof(SystemType), (int)value))
				{
					SystemKubunEnum = (SystemType)value;
				}
				else
				{
					throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "システム区分"));
				}
			}
		}

		[XmlIgnore]
		internal Digit TankaKetaEnum { get; set; }
		/// <summary>TankaKeta</summary>
		public short TankaKeta
		{
			get { return (short)TankaKetaEnum; }
			set
			{
				// TankaKeta and SuryoKeta both use the Digit enum, so they accept exactly the same
				// set of codes.
				if (Enum.IsDefined(typeof(Digit), (int)value))
				{
					TankaKetaEnum = (Digit)value;
				}
				else
				{
					throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "単価小数桁"));
				}
			}
		}

		[XmlIgnore]
		internal Digit SuryoKetaEnum { get; set; }
		/// <summary>SuryoKeta</summary>
		public short SuryoKeta
		{
			get { return (short)SuryoKetaEnum; }
			set
			{
				if (Enum.IsDefined(typeof(Digit), (int)value))
				{
					SuryoKetaEnum = (Digit)value;
				}
				else
				{
					throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "数量小数桁"));
				}
			}
		}

		[XmlIgnore]
		internal PermissionType ShiyoKubunEnum { get; set; }
		/// <summary>ShiyoKubun</summary>
		public short ShiyoKubun
		{
			get { return (short)ShiyoKubunEnum; }
			set
			{
				// An undefined usage code throws here, even though the constructor default is
				// PermissionType.Permission.
				if (Enum.IsDefined(typeof(PermissionType), (int)value))
				{
					ShiyoKubunEnum = (PermissionType)value;
				}
				else
				{
					throw new TormetoIntegratedException(string.Format("'{0}'は{1}として無効です。", value, "使用区分"));
				}
			}
		}

		[XmlIgnore]
		internal IntDate YukoKikanKaishiIntDate { get; set; }
		/// <summary>YukoKikanKaishi</summary>
		public Int32 YukoKikanKaishi
		{
			get { return (int)YukoKikanKaishiIntDate; }
			// A rejected date is not reported. After this setter runs, the getter returns
			// (int)IntDate.Empty instead of the value given, so a caller can detect rejection only
			// by reading the value back.
			set { YukoKikanKaishiIntDate = ValidateTool.ValidateIntDate((IntDate)value) ? (IntDate)value : IntDate.Empty; }
		}

		[XmlIgnore]
		internal IntDate YukoKikanSyuryoIntDate { get; set; }
		/// <summary>YukoKikanSyuryo</summary>
		public Int32 YukoKikanSyuryo
		{
			get { return (int)YukoKikanSyuryoIntDate; }
			// Checked on its own. This setter does not compare the end date with YukoKikanKaishi.
			set { YukoKikanSyuryoIntDate = ValidateTool.ValidateIntDate((IntDate)value) ? (IntDate)value : IntDate.Empty; }
		}

		/// <summary>コンストラクタ</summary>
		/// <remarks>単位数量単価（期間）マスタ・明細ヘッダの新しいインスタンスを初期化する。</remarks>
		public BEMasterTaniSuryoKikanTankaHeader()
		{
			// プロパティに対応したインスタンス変数の初期化
			Id = 0;
			// Strings start empty rather than null, so a fresh header can be read without null
			// checks.
			KikanTankaCode = string.Empty;
			SyohinCode = string.Empty;
			KakeritsuKeisanEnum = OnOffType.Off;
			TorokuUser = 0;
			TorokuProgram = string.Empty;
			// Both timestamps take the local clock at construction. XML that lacks these elements
			// leaves that construction time in place after deserialization.
			Torokubi = DateTime.Now;
			KosinUser = 0;
			KosinProgram = string.Empty;
			Kosinbi = DateTime.Now;
			SyohinMei = string.Empty;
			Tani = string.Empty;
			// These defaults go to the enum properties directly, so they do not pass through the
			// short setters' checks.
			SystemKubunEnum = SystemType.Sales;
			TankaKetaEnum = Digit.Zero;
			SuryoKetaEnum = Digit.Zero;
			ShiyoKubunEnum = PermissionType.Permission;
			YukoKikanKaishiIntDate = IntDate.Empty;
			YukoKikanSyuryoIntDate = IntDate.Empty;
		}
	}
}
