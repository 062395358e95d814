/*
 * Carries one record as a serializable data holder whose only logic is validation in setters. Enum
 * and IntDate values live in internal properties marked XmlIgnore. Public short or int wrappers
 * expose their numeric codes, so XML and outside callers exchange plain numbers while code in the
 * assembly works with the typed values. Enum wrappers reject a code that has no matching member by
 * throwing TormetoIntegratedException. Date wrappers instead silently store IntDate.Empty for any
 * value ValidateTool.ValidateIntDate refuses. The constructor gives most fields a neutral default
 * so a fresh instance serializes with empty strings and zeros.
 */
using TORMETO.Pelrinix.BusinessEntity;
namespace TORMETO.Pelrinix.Integration
{
	using System;
	using TORMETO.BaseFramework;
	using TORMETO.ApplicationIntegration;
	using TORMETO.Pelrinix.Tools;

	using System.Xml.Serialization;
	
    [Serializable]
    public class BEInputSKN : BusinessEntityBase
    {
		/// <summary>
		/// The constructor sets this to 1, and nothing in this class reads it.
		/// </summary>
		public int BEVersion { get; set; }

        /// <summary>
        /// This is the typed state. XmlIgnore keeps it out of XML, so only the short State below is
        /// written and read.
        /// </summary>
        [XmlIgnore]
        internal BEInputSKNBase.SKNState StateEnum { get; set; }

        /// <summary>
        /// The getter casts the enum back to its numeric code. The setter checks the code with
        /// Enum.IsDefined before storing it. An undefined code throws and leaves StateEnum at its
        /// previous value. XML deserialization goes through this setter, so one bad code in
        /// incoming XML makes the whole read fail.
        /// </summary>
        public short State
        {
        	get { return (short) StateEnum; }
			set
			{
        		if (Enum.IsDefined(typeof(BEInputSKNBase.SKNState), (int) value))
        		{
        			this.StateEnum = (BEInputSKNBase.SKNState) value;
        		}
        		else
        		{
        			throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "伝票状態区分"));
        		}
        	}
        }


        /// <summary>
        /// Defaults are assigned through the internal typed properties rather than the public
        /// wrappers, so no validation runs here and each enum takes the raw value 0 by cast.
        /// ShiharaisakiCode is not assigned and starts as null. ShireKamoku and Shiharaibi keep
        /// their type defaults.
        /// </summary>
        public BEInputSKN()
        {
			this.StateEnum = (BEInputSKNBase.SKNState) 0;
			this.Id = 0;
			this.DenpyoNo = 0;
			this.AitesakiId = 0;
			this.ShiharaisakiMei1 = string.Empty;
			this.ShiharaisakiMei2 = string.Empty;
			this.Jyusyo1 = string.Empty;
			this.Jyusyo2 = string.Empty;
			this.YubinBango = string.Empty;
			this.TelNo = string.Empty;
			this.FAXNo = string.Empty;
			this.Keisyo = string.Empty;
			this.MailAddress = string.Empty;
			this.ShiharaiSyubetsu1Enum = (PaymentType) 0;
			this.TekiyoCode = string.Empty;
			this.Tekiyo = string.Empty;
			this.ProCode = string.Empty;
			this.ProMei = string.Empty;
			this.KozaId = 0;
			this.KozaCode = string.Empty;
			this.KozaMei = string.Empty;
			this.SeisanbiIntDate = IntDate.Empty;
			this.Genkin = 0M;
			this.Kogite = 0M;
			this.Furikomi = 0M;
			this.Tegata = 0M;
			this.Sosai = 0M;
			this.Nebiki = 0M;
			this.Sonota = 0M;
			this.TegataKijitsuIntDate = IntDate.Empty;
			this.TegataNo = string.Empty;
			this.FusenCommentEnum = (OnOffType) 0;
			this.FusenString = string.Empty;
			this.TorokuUser = 0;
			this.TorokuProgram = string.Empty;
			// Torokubi and Kosinbi each read the clock in a separate call, so the two times can
			// differ slightly.
			this.Torokubi = System.DateTime.Now;
			this.KosinUser = 0;
			this.KosinProgram = string.Empty;
			this.Kosinbi = System.DateTime.Now;
			this.YobiShort1 = 0;
			this.YobiShort2 = 0;
			this.YobiShort3 = 0;
			this.YobiInt1 = 0;
			this.YobiInt2 = 0;
			this.YobiDecimal1 = 0M;
			this.YobiDecimal2 = 0M;
			this.YobiDecimal3 = 0M;
			this.YobiString1 = string.Empty;
			this.YobiString2 = string.Empty;
			this.YobiString3 = string.Empty;
			this.SyoninFlagEnum = (ApprovalType) 0;
			this.SyoninUser = 0;
			this.SyoninbiIntDate = IntDate.Empty;
			this.UpdateLastDenpyoNo = false;
			// BEVersion and FurikomisakiNo are the only numeric fields that start at 1 rather than
			// 0.
			this.BEVersion = 1;
			this.Densai = 0M;
			this.ShiharaiKijitsuIntDate = IntDate.Empty;
			this.KirokuNo = string.Empty;
			this.FurikomisakiNo = 1;
        }


		public int Id { get; set; }

		[XmlIgnore]
		internal FlId ShireKamokuEnum { get; set; }

		/// <summary>
		/// Same rule as State: an undefined FlId code throws TormetoIntegratedException and leaves
		/// the old value.
		/// </summary>
		public short ShireKamoku
		{
			get { return (short) ShireKamokuEnum; }
			set
			{
				if (Enum.IsDefined(typeof(FlId), (int) value))
				{
					this.ShireKamokuEnum = (FlId) value;
				}
				else
				{
					throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "仕入科目"));
				}
			}
		}

		[XmlIgnore]
		internal IntDate ShiharaibiIntDate { get; set; }

		/// <summary>
		/// Unlike the enum wrappers, an invalid date never throws. Any value
		/// ValidateTool.ValidateIntDate rejects is replaced by IntDate.Empty, so reading it back
		/// returns the int form of Empty rather than the value that was written.
		/// </summary>
		public int Shiharaibi
		{
			get { return (int) ShiharaibiIntDate; }
			set { this.ShiharaibiIntDate = ValidateTool.ValidateIntDate(value) ? value : IntDate.Empty; }
		}
		public int DenpyoNo { get; set; }

		public string ShiharaisakiCode { get; set; }

		public int AitesakiId { get; set; }

		public string ShiharaisakiMei1 { get; set; }

		public string ShiharaisakiMei2 { get; set; }

		public string Jyusyo1 { get; set; }

		public string Jyusyo2 { get; set; }

		public string YubinBango { get; set; }

		public string TelNo { get; set; }

		public string FAXNo { get; set; }

		public string Keisyo { get; set; }

		public string MailAddress { get; set; }

		[XmlIgnore]
		internal PaymentType ShiharaiSyubetsu1Enum { get; set; }

		/// <summary>
		/// This follows the same rule as State, checked against PaymentType.
		/// </summary>
		public short ShiharaiSyubetsu1
		{
			get { return (short) ShiharaiSyubetsu1Enum; }
			set
			{
				if (Enum.IsDefined(typeof(PaymentType), (int) value))
				{
					this.ShiharaiSyubetsu1Enum = (PaymentType) value;
				}
				else
				{
					throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "支払先 支払種別１"));
				}
			}
		}

		public string TekiyoCode { get; set; }

		public string Tekiyo { get; set; }

		public string ProCode { get; set; }

		public string ProMei { get; set; }

		public int KozaId { get; set; }

		public string KozaCode { get; set; }

		public string KozaMei { get; set; }

		[XmlIgnore]
		internal IntDate SeisanbiIntDate { get; set; }

		/// <summary>
		/// This uses the same silent fallback to IntDate.Empty as Shiharaibi.
		/// </summary>
		public int Seisanbi
		{
			get { return (int) SeisanbiIntDate; }
			set { this.SeisanbiIntDate = ValidateTool.ValidateIntDate(value) ? value : IntDate.Empty; }
		}
		public decimal Genkin { get; set; }

		public decimal Kogite { get; set; }

		public decimal Furikomi { get; set; }

		public decimal Tegata { get; set; }

		public decimal Sosai { get; set; }

		public decimal Nebiki { get; set; }

		public decimal Sonota { get; set; }

		public decimal Densai { get; set; }

		[XmlIgnore]
		internal IntDate TegataKijitsuIntDate { get; set; }

		/// <summary>
		/// This uses the same silent fallback to IntDate.Empty as Shiharaibi.
		/// </summary>
		public int TegataKijitsu
		{
			get { return (int) TegataKijitsuIntDate; }
			set { this.TegataKijitsuIntDate = ValidateTool.ValidateIntDate(value) ? value : IntDate.Empty; }
		}
		public string TegataNo { get; set; }

		[XmlIgnore]
		internal IntDate ShiharaiKijitsuIntDate { get; set; }

		/// <summary>
		/// This uses the same silent fallback to IntDate.Empty as Shiharaibi.
		/// </summary>
		public int ShiharaiKijitsu
		{
			get { return (int) ShiharaiKijitsuIntDate; }
			set { this.ShiharaiKijitsuIntDate = ValidateTool.ValidateIntDate(value) ? value : IntDate.Empty; }
		}

		public string KirokuNo { get; set; }

		public short FurikomisakiNo { get; set; }

		[XmlIgnore]
		internal OnOffType FusenCommentEnum { get; set; }

		/// <summary>
		/// This follows the same rule as State, checked against OnOffType.
		/// </summary>
		public short FusenComment
		{
			get { return (short) FusenCommentEnum; }
			set
			{
				if (Enum.IsDefined(typeof(OnOffType), (int) value))
				{
					this.FusenCommentEnum = (OnOffType) value;
				}
				else
				{
					throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "フセンコメント"));
				}
			}
		}

		public string FusenString { get; set; }

		public int TorokuUser { get; set; }

		public string TorokuProgram { get; set; }

		public DateTime Torokubi { get; set; }

		public int KosinUser { get; set; }

		public string KosinProgram { get; set; }

		public DateTime Kosinbi { get; set; }

		public short YobiShort1 { get; set; }

		public short YobiShort2 { get; set; }

		public short YobiShort3 { get; set; }

		public int YobiInt1 { get; set; }

		public int YobiInt2 { get; set; }

		public decimal YobiDecimal1 { get; set; }

		public decimal YobiDecimal2 { get; set; }

		public decimal YobiDecimal3 { get; set; }

		public string YobiString1 { get; set; }

		public string YobiString2 { get; set; }

		public string YobiString3 { get; set; }

		[XmlIgnore]
		internal ApprovalType SyoninFlagEnum { get; set; }

		/// <summary>
		/// This follows the same rule as State, checked against ApprovalType.
		/// </summary>
		public short SyoninFlag
		{
			get { return (short) SyoninFlagEnum; }
			set
			{
				if (Enum.IsDefined(typeof(ApprovalType), (int) value))
				{
					this.SyoninFlagEnum = (ApprovalType) value;
				}
				else
				{
					throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "承認フラグ"));
				}
			}
		}

		public int SyoninUser { get; set; }

		[XmlIgnore]
		internal IntDate SyoninbiIntDate { get; set; }

		/// <summary>
		/// This uses the same silent fallback to IntDate.Empty as Shiharaibi.
		/// </summary>
		public int Syoninbi
		{
			get { return (int) SyoninbiIntDate; }
			set { this.SyoninbiIntDate = ValidateTool.ValidateIntDate(value) ? value : IntDate.Empty; }
		}
		public bool UpdateLastDenpyoNo { get; set; }
	}
}
