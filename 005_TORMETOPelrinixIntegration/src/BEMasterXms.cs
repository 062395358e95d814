/*
 * A serializable data entity for one record that spans three groups of columns: Syukasaki,
 * Aitesaki and SenpoTantosya. Each group carries its own Toroku/Kosin audit columns and Yobi spare
 * columns. Enum-valued columns are kept in internal enum properties marked XmlIgnore. Public Int16
 * wrappers expose them, so XML carries plain numbers while code works with PermissionType and
 * OnOffType. Each wrapper setter accepts only numbers declared by its enum and throws
 * TormetoIntegratedException for any other. The constructor gives every property a starting value,
 * so an element missing from deserialized XML leaves that value in place.
 */
using System;
using System.Xml.Serialization;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.BusinessEntity;

namespace TORMETO.Pelrinix.Integration
{
	/// <summary>
	/// All state in this class is in auto-properties; the only logic here is the enum wrappers'
	/// checking and the constructor defaults.
	/// </summary>
	[Serializable]
	public class BEMasterXms : BusinessEntityBase
	{
		/// <summary>
		/// Starts at 1 from the constructor and, being public, is written out with the rest of the
		/// serialized data.
		/// </summary>
		public int BEVersion { get; set; }

		public string SyukasakiCode { get; set; }

		public int AitesakiId { get; set; }

		public string SyukasakiMei1 { get; set; }

		public string SyukasakiMei2 { get; set; }

		public string AitesakiKeisyo { get; set; }

		public string KanaSakuin { get; set; }

		public string YubinBango { get; set; }

		public string Jyusyo1 { get; set; }

		public string Jyusyo2 { get; set; }

		public string AitesakiTelNo { get; set; }

		public string AitesakiFaxNo { get; set; }

		public string AitesakiMailAddress { get; set; }

		public string KigyoCode1 { get; set; }

		public string KigyoCode2 { get; set; }

		public string HojinBango { get; set; }

		public int SenpoTantosyaId { get; set; }

		public string SenpoTantosyaMei { get; set; }

		public string TantoBusyo { get; set; }

		public string Yakusyoku { get; set; }

		public string SenpoTantosyaKeisyo { get; set; }

		public string SenpoTantosyaTelNo { get; set; }

		public string SenpoTantosyaFaxNo { get; set; }

		public string KeitaiTelNo { get; set; }

		public string SenpoTantosyaMailAddress { get; set; }

		public string Syutantosya { get; set; }

		public string SyuBumon { get; set; }

		/// <summary>
		/// Comment is the only property in this class tagged AllowNewLine.
		/// </summary>
		[AllowNewLine]
		public string Comment { get; set; }

		/// <summary>
		/// 使用区分。
		/// </summary>
		[XmlIgnore]
		internal PermissionType ShiyoKubunEnum { get; set; }

		/// <summary>
		/// 表示用の使用区分を取得/設定します。
		/// </summary>
		/// <remarks>
		/// <para>値が無効な場合は、例外がスローされます。</para>
		/// </remarks>
		public Int16 ShiyoKubun
		{
			// Returns the stored enum cast to Int16; right after construction this is the number
			// of default(PermissionType), which is 0.
			get { return (Int16)this.ShiyoKubunEnum; }
			set
			{
				// Enum.IsDefined compares the number only with PermissionType's declared members,
				// so an undeclared number is rejected before the cast; a bare cast would store any
				// Int16.
				if (Enum.IsDefined(typeof(PermissionType), (Int32)value) == true)
				{
					this.ShiyoKubunEnum = (PermissionType)value;
				}
				else
				{
					// Nothing is assigned on this path, so ShiyoKubunEnum keeps its previous
					// value; the message embeds the rejected number and the caption text.
					throw new global::TORMETO.ApplicationIntegration.TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "使用区分"));
				}
			}
		}

		public int TorokuUser { get; set; }

		public string TorokuProgram { get; set; }

		public DateTime Torokubi { get; set; }

		public int KosinUser { get; set; }

		public string KosinProgram { get; set; }

		public DateTime Kosinbi { get; set; }

		public Int16 SyukasakiYobiShort1 { get; set; }

		public int SyukasakiYobiInt1 { get; set; }

		public decimal SyukasakiYobiDecimal1 { get; set; }

		public string SyukasakiYobiString1 { get; set; }

		public string SyukasakiYobiString2 { get; set; }

		public string SyukasakiYobiString3 { get; set; }

		/// <summary>
		/// 得意先フラグ。
		/// </summary>
		[XmlIgnore]
		internal OnOffType IsTmsflgEnum { get; set; }

		/// <summary>
		/// 表示用の得意先フラグを取得/設定します。
		/// </summary>
		/// <remarks>
		/// <para>値が無効な場合は、例外がスローされます。</para>
		/// </remarks>
		public Int16 IsTmsflg
		{
			// IsTmsflg, IsRmsflg, IsXmsflg, IsYmsflg and IsZeroflg repeat the ShiyoKubun pattern
			// against OnOffType: the getter casts the enum to Int16, and the setter stores only
			// declared OnOffType numbers, throwing and leaving the old value otherwise.
			get { return (Int16)this.IsTmsflgEnum; }
			set
			{
				if (Enum.IsDefined(typeof(OnOffType), (Int32)value) == true)
				{
					this.IsTmsflgEnum = (OnOffType)value;
				}
				else
				{
					throw new global::TORMETO.ApplicationIntegration.TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "得意先フラグ"));
				}
			}
		}

		/// <summary>
		/// 仕入先フラグ。
		/// </summary>
		[XmlIgnore]
		internal OnOffType IsRmsflgEnum { get; set; }

		/// <summary>
		/// 表示用の仕入先フラグを取得/設定します。
		/// </summary>
		/// <remarks>
		/// <para>値が無効な場合は、例外がスローされます。</para>
		/// </remarks>
		public Int16 IsRmsflg
		{
			get { return (Int16)this.IsRmsflgEnum; }
			set
			{
				if (Enum.IsDefined(typeof(OnOffType), (Int32)value) == true)
				{
					this.IsRmsflgEnum = (OnOffType)value;
				}
				else
				{
					throw new global::TORMETO.ApplicationIntegration.TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "仕入先フラグ"));
				}
			}
		}

		/// <summary>
		/// 出荷先フラグ。
		/// </summary>
		[XmlIgnore]
		internal OnOffType IsXmsflgEnum { get; set; }

		/// <summary>
		/// 表示用の出荷先フラグを取得/設定します。
		/// </summary>
		/// <remarks>
		/// <para>値が無効な場合は、例外がスローされます。</para>
		/// </remarks>
		public Int16 IsXmsflg
		{
			get { return (Int16)this.IsXmsflgEnum; }
			set
			{
				if (Enum.IsDefined(typeof(OnOffType), (Int32)value) == true)
				{
					this.IsXmsflgEnum = (OnOffType)value;
				}
				else
				{
					throw new global::TORMETO.ApplicationIntegration.TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "出荷先フラグ"));
				}
			}
		}

		/// <summary>
		/// 直送先フラグ。
		/// </summary>
		[XmlIgnore]
		internal OnOffType IsYmsflgEnum { get; set; }

		/// <summary>
		/// 表示用の直送先フラグを取得/設定します。
		/// </summary>
		/// <remarks>
		/// <para>値が無効な場合は、例外がスローされます。</para>
		/// </remarks>
		public Int16 IsYmsflg
		{
			get { return (Int16)this.IsYmsflgEnum; }
			set
			{
				if (Enum.IsDefined(typeof(OnOffType), (Int32)value) == true)
				{
					this.IsYmsflgEnum = (OnOffType)value;
				}
				else
				{
					throw new global::TORMETO.ApplicationIntegration.TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "直送先フラグ"));
				}
			}
		}

		/// <summary>
		/// コード０フラグ。
		/// </summary>
		[XmlIgnore]
		internal OnOffType IsZeroflgEnum { get; set; }

		/// <summary>
		/// 表示用のコード０フラグを取得/設定します。
		/// </summary>
		/// <remarks>
		/// <para>値が無効な場合は、例外がスローされます。</para>
		/// </remarks>
		public Int16 IsZeroflg
		{
			get { return (Int16)this.IsZeroflgEnum; }
			set
			{
				if (Enum.IsDefined(typeof(OnOffType), (Int32)value) == true)
				{
					this.IsZeroflgEnum = (OnOffType)value;
				}
				else
				{
					throw new global::TORMETO.ApplicationIntegration.TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "コード０フラグ"));
				}
			}
		}

		/// <summary>
		/// The Aitesaki group has its own audit and spare columns, separate from the Syukasaki ones
		/// above, so each group's users, programs and timestamps are held independently.
		/// </summary>
		public int AitesakiTorokuUser { get; set; }

		public string AitesakiTorokuProgram { get; set; }

		public DateTime AitesakiTorokubi { get; set; }

		public int AitesakiKosinUser { get; set; }

		public string AitesakiKosinProgram { get; set; }

		public DateTime AitesakiKosinbi { get; set; }

		public Int16 AitesakiYobiShort1 { get; set; }

		public int AitesakiYobiInt1 { get; set; }

		public decimal AitesakiYobiDecimal1 { get; set; }

		public string AitesakiYobiString1 { get; set; }

		public string AitesakiYobiString2 { get; set; }

		public string AitesakiYobiString3 { get; set; }

		/// <summary>
		/// The same audit and spare set, here for the SenpoTantosya group.
		/// </summary>
		public int SenpoTantosyaTorokuUser { get; set; }

		public string SenpoTantosyaTorokuProgram { get; set; }

		public DateTime SenpoTantosyaTorokubi { get; set; }

		public int SenpoTantosyaKosinUser { get; set; }

		public string SenpoTantosyaKosinProgram { get; set; }

		public DateTime SenpoTantosyaKosinbi { get; set; }

		public Int16 SenpoTantosyaYobiShort1 { get; set; }

		public int SenpoTantosyaYobiInt1 { get; set; }

		public decimal SenpoTantosyaYobiDecimal1 { get; set; }

		public string SenpoTantosyaYobiString1 { get; set; }

		public string SenpoTantosyaYobiString2 { get; set; }

		public string SenpoTantosyaYobiString3 { get; set; }

		/// <summary>
		/// コンストラクタ。
		/// </summary>
		public BEMasterXms()
		{
			// メンバ変数を初期化します。
			this.BEVersion = 1;
			// Strings start as string.Empty rather than null, so they can be used without a null
			// check until something explicitly assigns null.
			this.SyukasakiCode = string.Empty;
			this.AitesakiId = 0;
			this.SyukasakiMei1 = string.Empty;
			this.SyukasakiMei2 = string.Empty;
			this.AitesakiKeisyo = string.Empty;
			this.KanaSakuin = string.Empty;
			this.YubinBango = string.Empty;
			this.Jyusyo1 = string.Empty;
			this.Jyusyo2 = string.Empty;
			this.AitesakiTelNo = string.Empty;
			this.AitesakiFaxNo = string.Empty;
			this.AitesakiMailAddress = string.Empty;
			this.KigyoCode1 = string.Empty;
			this.KigyoCode2 = string.Empty;
			this.HojinBango = string.Empty;
			this.SenpoTantosyaId = 0;
			this.SenpoTantosyaMei = string.Empty;
			this.TantoBusyo = string.Empty;
			this.Yakusyoku = string.Empty;
			this.SenpoTantosyaKeisyo = string.Empty;
			this.SenpoTantosyaTelNo = string.Empty;
			this.SenpoTantosyaFaxNo = string.Empty;
			this.KeitaiTelNo = string.Empty;
			this.SenpoTantosyaMailAddress = string.Empty;
			// Unlike the other string properties, Syutantosya and SyuBumon start as the text "0",
			// not as empty.
			this.Syutantosya = "0";
			this.SyuBumon = "0";
			this.Comment = string.Empty;
			// The default is assigned through the internal enum property, so the Int16 setter's
			// IsDefined check does not run for it.
			this.ShiyoKubunEnum = default(PermissionType);
			this.TorokuUser = 0;
			this.TorokuProgram = string.Empty;
			// Each DateTime.Now call reads the local clock separately, so the six timestamps set
			// in this constructor can differ slightly from one another.
			this.Torokubi = DateTime.Now;
			this.KosinUser = 0;
			this.KosinProgram = string.Empty;
			this.Kosinbi = DateTime.Now;
			// The Yobi spare columns for each group start at zero, decimal.Zero or empty.
			this.SyukasakiYobiShort1 = 0;
			this.SyukasakiYobiInt1 = 0;
			this.SyukasakiYobiDecimal1 = decimal.Zero;
			this.SyukasakiYobiString1 = string.Empty;
			this.SyukasakiYobiString2 = string.Empty;
			this.SyukasakiYobiString3 = string.Empty;
			// IsXmsflg is the only flag that starts On, while the other four start Off; these
			// assignments also bypass the Int16 setters and their checks.
			this.IsTmsflgEnum = OnOffType.Off;
			this.IsRmsflgEnum = OnOffType.Off;
			this.IsXmsflgEnum = OnOffType.On;
			this.IsYmsflgEnum = OnOffType.Off;
			this.IsZeroflgEnum = OnOffType.Off;
			this.AitesakiTorokuUser = 0;
			this.AitesakiTorokuProgram = string.Empty;
			this.AitesakiTorokubi = DateTime.Now;
			this.AitesakiKosinUser = 0;
			this.AitesakiKosinProgram = string.Empty;
			this.AitesakiKosinbi = DateTime.Now;
			this.AitesakiYobiShort1 = 0;
			this.AitesakiYobiInt1 = 0;
			this.AitesakiYobiDecimal1 = decimal.Zero;
			this.AitesakiYobiString1 = string.Empty;
			this.AitesakiYobiString2 = string.Empty;
			this.AitesakiYobiString3 = string.Empty;
			this.SenpoTantosyaTorokuUser = 0;
			this.SenpoTantosyaTorokuProgram = string.Empty;
			this.SenpoTantosyaTorokubi = DateTime.Now;
			this.SenpoTantosyaKosinUser = 0;
			this.SenpoTantosyaKosinProgram = string.Empty;
			this.SenpoTantosyaKosinbi = DateTime.Now;
			this.SenpoTantosyaYobiShort1 = 0;
			this.SenpoTantosyaYobiInt1 = 0;
			this.SenpoTantosyaYobiDecimal1 = decimal.Zero;
			this.SenpoTantosyaYobiString1 = string.Empty;
			this.SenpoTantosyaYobiString2 = string.Empty;
			this.SenpoTantosyaYobiString3 = string.Empty;
		}
	}
}
