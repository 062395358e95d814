namespace TORMETO.Pelrinix.Integration
{
	using System;
	using System.Xml.Serialization;
	using TORMETO.ApplicationIntegration;
	using TORMETO.BaseFramework;
	using TORMETO.Pelrinix.BusinessEntity;
	
	/// <summary>
	/// BEMasterYmsクラスの実装です。
	/// </summary>
	[Serializable]
	public class BEMasterYms : BusinessEntityBase
	{
		#region "プロパティ"

		/// <summary>
		/// 掛教が変更を行うと、掛教の内部バージョンが変わります。旧バージョンで作成された要求XMLを無効にさせるために導入しているプロパティです。
		/// </summary>
		public int BEVersion { get; set; }

		/// <summary>
		/// 直送先コードプロパティです。
		/// </summary>
		public string ChokusosakiCode { get; set; }

		/// <summary>
		/// 相手先IDプロパティです。
		/// </summary>
		public int AitesakiId { get; set; }

		/// <summary>
		/// 名称プロパティです。
		/// </summary>
		public string ChokusosakiMei1 { get; set; }

		/// <summary>
		/// 名称（漢字２）プロパティです。
		/// </summary>
		public string ChokusosakiMei2 { get; set; }

		/// <summary>
		/// 敬称プロパティです。
		/// </summary>
		public string AitesakiKeisyo { get; set; }

		/// <summary>
		/// ｶﾅ索引プロパティです。
		/// </summary>
		public string KanaSakuin { get; set; }

		/// <summary>
		/// 郵便番号プロパティです。
		/// </summary>
		public string YubinBango { get; set; }

		/// <summary>
		/// 住所プロパティです。
		/// </summary>
		public string Jyusyo1 { get; set; }

		/// <summary>
		/// 住所(丁目番地)プロパティです。
		/// </summary>
		public string Jyusyo2 { get; set; }

		/// <summary>
		/// 相手先ＴＥＬプロパティです。
		/// </summary>
		public string AitesakiTelNo { get; set; }

		/// <summary>
		/// 相手先ＦＡＸプロパティです。
		/// </summary>
		public string AitesakiFaxNo { get; set; }

		/// <summary>
		/// Ｅメールアドレスプロパティです。
		/// </summary>
		public string AitesakiMailAddress { get; set; }

		/// <summary>
		/// 企業コード１プロパティです。
		/// </summary>
		public string KigyoCode1 { get; set; }

		/// <summary>
		/// 企業コード２プロパティです。
		/// </summary>
		public string KigyoCode2 { get; set; }

		/// <summary>
		/// 法人番号プロパティです。
		/// </summary>
		public string HojinBango { get; set; }

		/// <summary>
		/// 担当者IDプロパティです。
		/// </summary>
		public int SenpoTantosyaId { get; set; }

		/// <summary>
		/// 担当者名プロパティです。
		/// </summary>
		public string SenpoTantosyaMei { get; set; }

		/// <summary>
		/// 担当部署プロパティです。
		/// </summary>
		public string TantoBusyo { get; set; }

		/// <summary>
		/// 役職プロパティです。
		/// </summary>
		public string Yakusyoku { get; set; }

		/// <summary>
		/// 担当者敬称プロパティです。
		/// </summary>
		public string SenpoTantosyaKeisyo { get; set; }

		/// <summary>
		/// 担当者ＴＥＬプロパティです。
		/// </summary>
		public string SenpoTantosyaTelNo { get; set; }

		/// <summary>
		/// 担当者ＦＡＸプロパティです。
		/// </summary>
		public string SenpoTantosyaFaxNo { get; set; }

		/// <summary>
		/// 携帯電話番号プロパティです。
		/// </summary>
		public string KeitaiTelNo { get; set; }

		/// <summary>
		/// 担当者Ｅメールアドレスプロパティです。
		/// </summary>
		public string SenpoTantosyaMailAddress { get; set; }

		/// <summary>
		/// 得意先コードプロパティです。
		/// </summary>
		public string TokuisakiCode { get; set; }

		/// <summary>
		/// コメントプロパティです。
		/// </summary>
		[AllowNewLine]
		public string Comment { get; set; }

		/// <summary>
		/// The enum backing field is kept out of XML, so only the short ShiyoKubun below is
		/// serialized; both views share this one value.
		/// </summary>
		[XmlIgnore]
		internal PermissionType ShiyoKubunEnum { get; set; }
		/// <summary>
		/// 使用区分プロパティです。
		/// </summary>
		public short ShiyoKubun
		{
			// The getter casts without checking, so it returns whatever the enum holds, including
			// the constructor's default of 0.
			get { return (short)this.ShiyoKubunEnum; }
			set {
				// Only values defined in PermissionType are accepted; any other short throws
				// TormetoIntegratedException naming 使用区分, so a bad value in request XML fails
				// during deserialization instead of being stored.
				if (Enum.IsDefined(typeof(PermissionType), (int)value))
					this.ShiyoKubunEnum = (PermissionType)value;
				else
					throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "使用区分"));
			}
		}

		/// <summary>
		/// 登録ユーザーCDプロパティです。
		/// </summary>
		public int TorokuUser { get; set; }

		/// <summary>
		/// 登録プログラムプロパティです。
		/// </summary>
		public string TorokuProgram { get; set; }

		/// <summary>
		/// 登録日プロパティです。
		/// </summary>
		public DateTime Torokubi { get; set; }

		/// <summary>
		/// 変更ユーザーCDプロパティです。
		/// </summary>
		public int KosinUser { get; set; }

		/// <summary>
		/// 変更プログラムプロパティです。
		/// </summary>
		public string KosinProgram { get; set; }

		/// <summary>
		/// 変更日プロパティです。
		/// </summary>
		public DateTime Kosinbi { get; set; }

		/// <summary>
		/// 直送先予備Shortプロパティです。
		/// </summary>
		public short ChokusosakiYobiShort1 { get; set; }

		/// <summary>
		/// 直送先予備Intプロパティです。
		/// </summary>
		public int ChokusosakiYobiInt1 { get; set; }

		/// <summary>
		/// 直送先予備Decimalプロパティです。
		/// </summary>
		public decimal ChokusosakiYobiDecimal1 { get; set; }

		/// <summary>
		/// 直送先予備String１プロパティです。
		/// </summary>
		public string ChokusosakiYobiString1 { get; set; }

		/// <summary>
		/// 直送先予備String２プロパティです。
		/// </summary>
		public string ChokusosakiYobiString2 { get; set; }

		/// <summary>
		/// 直送先予備String３プロパティです。
		/// </summary>
		public string ChokusosakiYobiString3 { get; set; }

		/// <summary>
		/// Each flag pair below follows the same pattern: an internal OnOffType field ignored by
		/// XML, exposed as a checked short.
		/// </summary>
		[XmlIgnore]
		internal OnOffType IsTmsflgEnum { get; set; }
		/// <summary>
		/// 得意先フラグプロパティです。
		/// </summary>
		public short IsTmsflg
		{
			get { return (short)this.IsTmsflgEnum; }
			set {
				// Values not defined in OnOffType throw with the caption 得意先フラグ; the same check
				// repeats for each flag with its own caption.
				if (Enum.IsDefined(typeof(OnOffType), (int)value))
					this.IsTmsflgEnum = (OnOffType)value;
				else
					throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "得意先フラグ"));
			}
		}

		[XmlIgnore]
		internal OnOffType IsRmsflgEnum { get; set; }
		/// <summary>
		/// 仕入先フラグプロパティです。
		/// </summary>
		public short IsRmsflg
		{
			get { return (short)this.IsRmsflgEnum; }
			set {
				if (Enum.IsDefined(typeof(OnOffType), (int)value))
					this.IsRmsflgEnum = (OnOffType)value;
				else
					throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "仕入先フラグ"));
			}
		}

		[XmlIgnore]
		internal OnOffType IsXmsflgEnum { get; set; }
		/// <summary>
		/// 出荷先フラグプロパティです。
		/// </summary>
		public short IsXmsflg
		{
			get { return (short)this.IsXmsflgEnum; }
			set {
				if (Enum.IsDefined(typeof(OnOffType), (int)value))
					this.IsXmsflgEnum = (OnOffType)value;
				else
					throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "出荷先フラグ"));
			}
		}

		[XmlIgnore]
		internal OnOffType IsYmsflgEnum { get; set; }
		/// <summary>
		/// 直送先フラグプロパティです。
		/// </summary>
		public short IsYmsflg
		{
			get { return (short)this.IsYmsflgEnum; }
			set {
				if (Enum.IsDefined(typeof(OnOffType), (int)value))
					this.IsYmsflgEnum = (OnOffType)value;
				else
					throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "直送先フラグ"));
			}
		}

		[XmlIgnore]
		internal OnOffType IsZeroflgEnum { get; set; }
		/// <summary>
		/// コード０フラグプロパティです。
		/// </summary>
		public short IsZeroflg
		{
			get { return (short)this.IsZeroflgEnum; }
			set {
				if (Enum.IsDefined(typeof(OnOffType), (int)value))
					this.IsZeroflgEnum = (OnOffType)value;
				else
					throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "コード０フラグ"));
			}
		}

		/// <summary>
		/// 相手先登録ユーザーCDプロパティです。
		/// </summary>
		public int AitesakiTorokuUser { get; set; }

		/// <summary>
		/// 相手先登録プログラムプロパティです。
		/// </summary>
		public string AitesakiTorokuProgram { get; set; }

		/// <summary>
		/// 相手先登録日プロパティです。
		/// </summary>
		public DateTime AitesakiTorokubi { get; set; }

		/// <summary>
		/// 相手先変更ユーザーCDプロパティです。
		/// </summary>
		public int AitesakiKosinUser { get; set; }

		/// <summary>
		/// 相手先変更プログラムプロパティです。
		/// </summary>
		public string AitesakiKosinProgram { get; set; }

		/// <summary>
		/// 相手先変更日プロパティです。
		/// </summary>
		public DateTime AitesakiKosinbi { get; set; }

		/// <summary>
		/// 相手先予備Shortプロパティです。
		/// </summary>
		public short AitesakiYobiShort1 { get; set; }

		/// <summary>
		/// 相手先予備Intプロパティです。
		/// </summary>
		public int AitesakiYobiInt1 { get; set; }

		/// <summary>
		/// 相手先予備Decimalプロパティです。
		/// </summary>
		public decimal AitesakiYobiDecimal1 { get; set; }

		/// <summary>
		/// 相手先予備String１プロパティです。
		/// </summary>
		public string AitesakiYobiString1 { get; set; }

		/// <summary>
		/// 相手先予備String２プロパティです。
		/// </summary>
		public string AitesakiYobiString2 { get; set; }

		/// <summary>
		/// 相手先予備String３プロパティです。
		/// </summary>
		public string AitesakiYobiString3 { get; set; }

		/// <summary>
		/// 担当者登録ユーザーCDプロパティです。
		/// </summary>
		public int SenpoTantosyaTorokuUser { get; set; }

		/// <summary>
		/// 担当者登録プログラムプロパティです。
		/// </summary>
		public string SenpoTantosyaTorokuProgram { get; set; }

		/// <summary>
		/// 担当者登録日プロパティです。
		/// </summary>
		public DateTime SenpoTantosyaTorokubi { get; set; }

		/// <summary>
		/// 担当者変更ユーザーCDプロパティです。
		/// </summary>
		public int SenpoTantosyaKosinUser { get; set; }

		/// <summary>
		/// 担当者変更プログラムプロパティです。
		/// </summary>
		public string SenpoTantosyaKosinProgram { get; set; }

		/// <summary>
		/// 担当者変更日プロパティです。
		/// </summary>
		public DateTime SenpoTantosyaKosinbi { get; set; }

		/// <summary>
		/// 担当者予備Shortプロパティです。
		/// </summary>
		public short SenpoTantosyaYobiShort1 { get; set; }

		/// <summary>
		/// 担当者予備Intプロパティです。
		/// </summary>
		public int SenpoTantosyaYobiInt1 { get; set; }

		/// <summary>
		/// 担当者予備Decimalプロパティです。
		/// </summary>
		public decimal SenpoTantosyaYobiDecimal1 { get; set; }

		/// <summary>
		/// 担当者予備String１プロパティです。
		/// </summary>
		public string SenpoTantosyaYobiString1 { get; set; }

		/// <summary>
		/// 担当者予備String２プロパティです。
		/// </summary>
		public string SenpoTantosyaYobiString2 { get; set; }

		/// <summary>
		/// 担当者予備String３プロパティです。
		/// </summary>
		public string SenpoTantosyaYobiString3 { get; set; }
		#endregion

		#region "コンストラクタ"

		/// <summary>
		/// BEMasterYmsの初期化処理を実行します。
		/// </summary>
		public BEMasterYms()
		{
			// Requests built against a different entity version can be told apart by this number,
			// so change it only together with the receiving side.
			this.BEVersion = 1;
			// Strings start empty rather than null, so callers and the serializer never see null
			// text on a fresh record.
			this.ChokusosakiCode = string.Empty;
			this.AitesakiId = 0;
			this.ChokusosakiMei1 = string.Empty;
			this.ChokusosakiMei2 = string.Empty;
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
			this.TokuisakiCode = string.Empty;
			this.Comment = string.Empty;
			// 0 is set directly on the enum field, bypassing the IsDefined check in the short
			// setter.
			this.ShiyoKubunEnum = (PermissionType)0;
			this.TorokuUser = 0;
			this.TorokuProgram = string.Empty;
			// Every date defaults to the construction time, not DateTime.MinValue, so an unset
			// date cannot be told apart from a real timestamp by value.
			this.Torokubi = DateTime.Now;
			this.KosinUser = 0;
			this.KosinProgram = string.Empty;
			this.Kosinbi = DateTime.Now;
			this.ChokusosakiYobiShort1 = 0;
			this.ChokusosakiYobiInt1 = 0;
			this.ChokusosakiYobiDecimal1 = 0;
			this.ChokusosakiYobiString1 = string.Empty;
			this.ChokusosakiYobiString2 = string.Empty;
			this.ChokusosakiYobiString3 = string.Empty;
			// All flags default to off except the 直送先 flag below.
			this.IsTmsflgEnum = (OnOffType)0;
			this.IsRmsflgEnum = (OnOffType)0;
			this.IsXmsflgEnum = (OnOffType)0;
			// A new record of this type starts with the 直送先 flag on, matching the entity it
			// represents; the other flags stay off.
			this.IsYmsflgEnum = (OnOffType)1;
			this.IsZeroflgEnum = (OnOffType)0;
			this.AitesakiTorokuUser = 0;
			this.AitesakiTorokuProgram = string.Empty;
			this.AitesakiTorokubi = DateTime.Now;
			this.AitesakiKosinUser = 0;
			this.AitesakiKosinProgram = string.Empty;
			this.AitesakiKosinbi = DateTime.Now;
			this.AitesakiYobiShort1 = 0;
			this.AitesakiYobiInt1 = 0;
			this.AitesakiYobiDecimal1 = 0;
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
			this.SenpoTantosyaYobiDecimal1 = 0;
			this.SenpoTantosyaYobiString1 = string.Empty;
			this.SenpoTantosyaYobiString2 = string.Empty;
			this.SenpoTantosyaYobiString3 = string.Empty;
		}
		#endregion
	}
}
