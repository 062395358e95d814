/*
 * Holds the header of the unit/quantity price master: a product code and name, a unit, audit
 * fields, coded flags and a validity date range. Each flag lives in an internal enum behind a
 * short property. That property's setter throws TormetoIntegratedException, naming the field in
 * Japanese, when the code is not defined. The date properties convert through IntDate, and a value
 * that ValidateTool.ValidateIntDate rejects becomes IntDate.Empty without an error. The
 * constructor writes the enum and IntDate properties directly, so its defaults are not checked.
 */
using System;
using System.Xml.Serialization;

using TORMETO.BaseFramework;
using TORMETO.ApplicationIntegration;
using TORMETO.Pelrinix.BusinessEntity;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.Integration
{
	/// <summary>単位数量単価マスタ・ヘッダ・クラス</summary>
	/// <remarks>単位数量単価マスタに関するユニバーサルクラスです。</remarks>
	[Serializable()]
	public class BEMasterTaniSuryoTankaHeader : BusinessEntityBase
	{
		/// <summary>通番</summary>
		public int Id { get; set; }

		/// <summary>SyohinCode</summary>
		public string SyohinCode { get; set; }

		/// <summary>
		/// Kept out of XML. The short KakeritsuKeisan is what serializes, so values read back from
		/// XML go through its check.
		/// </summary>
		[XmlIgnore]
		internal OnOffType KakeritsuKeisanEnum { get; set; }
		/// <summary>KakeritsuKeisan</summary>
		public short KakeritsuKeisan
		{
			get { return (short)KakeritsuKeisanEnum; }
			set
			{
				// IsDefined gets an int here, so it matches only when OnOffType's underlying type
				// is int. Any other underlying type makes the framework throw ArgumentException
				// instead of returning false.
				if (Enum.IsDefined(typeof(OnOffType), (int)value))
				{
					KakeritsuKeisanEnum = (OnOffType)value;
				}
				else
				{
					// For example, setting 7 when OnOffType has no member 7 throws
					// '7'は掛率計算として無効です。 and leaves the earlier flag unchanged.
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
				// Same guard pattern as KakeritsuKeisan, with only the label in the message
				// changed.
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
				// TankaKeta and SuryoKeta share the Digit enum and so accept identical sets of
				// codes.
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
				// An undefined usage code throws here. The constructor default is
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
			// A rejected date is silently replaced. The getter then returns (int)IntDate.Empty
			// rather than the value assigned, which is the only sign that the date was refused.
			set { YukoKikanKaishiIntDate = ValidateTool.ValidateIntDate((IntDate)value) ? (IntDate)value : IntDate.Empty; }
		}

		[XmlIgnore]
		internal IntDate YukoKikanSyuryoIntDate { get; set; }
		/// <summary>YukoKikanSyuryo</summary>
		public Int32 YukoKikanSyuryo
		{
			get { return (int)YukoKikanSyuryoIntDate; }
			// Validated on its own. This setter does not check the end date against
			// YukoKikanKaishi.
			set { YukoKikanSyuryoIntDate = ValidateTool.ValidateIntDate((IntDate)value) ? (IntDate)value : IntDate.Empty; }
		}

		/// <summary>コンストラクタ</summary>
		/// <remarks>単位数量単価マスタ・ヘッダの新しいインスタンスを初期化する。</remarks>
		public BEMasterTaniSuryoTankaHeader()
		{
			// プロパティに対応したインスタンス変数の初期化
			Id = 0;
			// Strings default to empty rather than null.
			SyohinCode = string.Empty;
			KakeritsuKeisanEnum = OnOffType.Off;
			TorokuUser = 0;
			TorokuProgram = string.Empty;
			// Both timestamps take the local clock at construction. After deserialization, any
			// timestamp missing from the XML keeps that construction-time value.
			Torokubi = DateTime.Now;
			KosinUser = 0;
			KosinProgram = string.Empty;
			Kosinbi = DateTime.Now;
			SyohinMei = string.Empty;
			Tani = string.Empty;
			// The defaults from here down are assigned to the backing properties and bypass the
			// setter checks.
			SystemKubunEnum = SystemType.Sales;
			TankaKetaEnum = Digit.Zero;
			SuryoKetaEnum = Digit.Zero;
			ShiyoKubunEnum = PermissionType.Permission;
			YukoKikanKaishiIntDate = IntDate.Empty;
			YukoKikanSyuryoIntDate = IntDate.Empty;
		}
	}
}
