/*
 * A search-condition entity for BEMasterXms records, plus the result container that returns
 * matching records together with lock entries. The code columns use StringCondition objects
 * holding a single value, a From/To range and, for SyukasakiCode, a list; the public properties
 * only forward to those objects. Kosinbi uses a DateTimeCondition for a date range. Free-text
 * columns are trimmed on assignment, and their first assignment picks a default match operator
 * kept in an internal field. Validate runs every check, gathers all failure messages into one text
 * and stores it, so callers call Validate and then read GetInvalidMessage.
 */
using System;
using System.Text;
using System.Xml.Serialization;
using System.Collections.Generic;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.BusinessEntity;

namespace TORMETO.Pelrinix.Integration
{
	/// <summary>
	/// The condition objects are created in the constructor and not reassigned anywhere in this
	/// class, so every forwarding property relies on the constructor having run.
	/// </summary>
	[Serializable]
	public class BEMasterXmsCondition : BusinessEntityBase, IBusinessEntityBase
	{
		public int BEVersion { get; set; }

		private StringCondition m_SyukasakiCodeCondition;

		/// <summary>
		/// 出荷先コードの条件値を取得します。
		/// </summary>
		[XmlIgnoreAttribute]
		internal StringCondition SyukasakiCodeCondition
		{
			get { return this.m_SyukasakiCodeCondition; }
		}

		/// <summary>
		/// 出荷先コードの指定値を取得/設定します。
		/// </summary>
		public string SyukasakiCode
		{
			get
			{
				// Reads and writes go straight to the StringCondition, so any trimming or checking
				// of the value is whatever StringCondition.Single does; this class adds none.
				return this.m_SyukasakiCodeCondition.Single;
			}
			set
			{
				this.m_SyukasakiCodeCondition.Single = value;
			}
		}

		/// <summary>
		/// 出荷先コードの範囲From値を取得/設定します。
		/// </summary>
		public string SyukasakiCodeFrom
		{
			get
			{
				return this.m_SyukasakiCodeCondition.From;
			}
			set
			{
				this.m_SyukasakiCodeCondition.From = value;
			}
		}

		/// <summary>
		/// 出荷先コードの範囲To値を取得/設定します。
		/// </summary>
		public string SyukasakiCodeTo
		{
			get
			{
				return this.m_SyukasakiCodeCondition.To;
			}
			set
			{
				this.m_SyukasakiCodeCondition.To = value;
			}
		}
		/// <summary>
		/// XmlArrayItem names each list entry SyukasakiCode, so the list serializes as repeated
		/// SyukasakiCode elements inside a SyukasakiCodeList element.
		/// </summary>
		[XmlArrayItem("SyukasakiCode")]
		public List<string> SyukasakiCodeList
		{
			get { return this.SyukasakiCodeCondition.List; }
			set { this.SyukasakiCodeCondition.List = value; }
		}

		private string m_SyukasakiMei = String.Empty;

		public string SyukasakiMei
		{
			get { return this.m_SyukasakiMei ?? string.Empty; }
			set
			{
				// A null assignment becomes empty and trailing whitespace is removed, so "ABC  "
				// is stored as "ABC"; leading spaces are kept.
				this.m_SyukasakiMei = (value ?? string.Empty).TrimEnd();

				// The operator is chosen only while it still holds its default, so an operator
				// already set survives later reassignments of the text; assigning an empty string
				// still sets it.
				if (this.SyukasakiMeiOperator == default(WhereQueryOperator))
				{
					this.SyukasakiMeiOperator = WhereQueryOperator.Like;
				}
			}
		}

		/// <summary>
		/// Not serialized, so after XML deserialization it is set only as a side effect of the
		/// SyukasakiMei setter running for a present element.
		/// </summary>
		[XmlIgnore()]
		internal WhereQueryOperator SyukasakiMeiOperator;

		private string m_KanaSakuin = String.Empty;
		public string KanaSakuin
		{
			get { return this.m_KanaSakuin ?? string.Empty; }
			set
			{
				// KanaSakuin and YubinBango are the only text columns here that default to
				// LikeMatchForward; the others default to Like.
				this.m_KanaSakuin = (value ?? string.Empty).TrimEnd();

				if (this.KanaSakuinOperator == default(WhereQueryOperator))
				{
					this.KanaSakuinOperator = WhereQueryOperator.LikeMatchForward;
				}
			}
		}

		[XmlIgnore()]
		internal WhereQueryOperator KanaSakuinOperator;

		private PermissionType m_ShiyoKubun;
		/// <summary>
		/// 使用区分を取得/設定します。
		/// </summary>
		[XmlIgnore()]
		internal PermissionType ShiyoKubunEnum
		{
			get { return this.m_ShiyoKubun; }
			// The private setter is reached only from ShiyoKubun, so the enum changes only through
			// the checked Int16 path; the first assignment also selects Equal as the operator.
			private set
			{
				this.m_ShiyoKubun = value;

				if (this.ShiyoKubunOperator == default(WhereQueryOperator))
				{
					this.ShiyoKubunOperator = WhereQueryOperator.Equal;
				}
			}
		}

		/// <summary>
		/// 表示用の使用区分を取得/設定します。
		/// </summary>
		/// <remarks>
		/// <para>値が無効な場合は、例外がスローされます。</para>
		/// </remarks>
		public Int16 ShiyoKubun
		{
			get { return (Int16)this.ShiyoKubunEnum; }
			set
			{
				// Convert.ToInt32 widens the Int16 just as a cast would; an undeclared number
				// throws before the enum setter runs, leaving both the value and the operator
				// untouched.
				if (Enum.IsDefined(typeof(PermissionType), Convert.ToInt32(value)) == true)
				{
					this.ShiyoKubunEnum = (PermissionType)value;
				}
				else
				{
					throw new global::TORMETO.ApplicationIntegration.TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "使用区分"));
				}
			}
		}
		[XmlIgnore()]
		internal WhereQueryOperator ShiyoKubunOperator;

		private string m_YubinBango = String.Empty;

		public string YubinBango
		{
			get { return this.m_YubinBango ?? string.Empty; }
			set
			{
				this.m_YubinBango = (value ?? string.Empty).TrimEnd();

				if (this.YubinBangoOperator == default(WhereQueryOperator))
				{
					this.YubinBangoOperator = WhereQueryOperator.LikeMatchForward;
				}
			}
		}

		[XmlIgnore()]
		internal WhereQueryOperator YubinBangoOperator;

		private string m_Jyusyo = String.Empty;
		public string Jyusyo
		{
			get { return this.m_Jyusyo ?? string.Empty; }
			set
			{
				this.m_Jyusyo = (value ?? string.Empty).TrimEnd();

				if (this.JyusyoOperator == default(WhereQueryOperator))
				{
					this.JyusyoOperator = WhereQueryOperator.Like;
				}
			}
		}

		[XmlIgnore()]
		internal WhereQueryOperator JyusyoOperator;

		private string m_AitesakiTelNo = String.Empty;
		public string AitesakiTelNo
		{
			get { return this.m_AitesakiTelNo ?? string.Empty; }
			set
			{
				this.m_AitesakiTelNo = (value ?? string.Empty).TrimEnd();

				if (this.AitesakiTelNoOperator == default(WhereQueryOperator))
				{
					this.AitesakiTelNoOperator = WhereQueryOperator.Like;
				}
			}
		}

		[XmlIgnore()]
		internal WhereQueryOperator AitesakiTelNoOperator;

		private string m_AitesakiFaxNo = String.Empty;
		public string AitesakiFaxNo
		{
			get { return this.m_AitesakiFaxNo ?? string.Empty; }
			set
			{
				this.m_AitesakiFaxNo = (value ?? string.Empty).TrimEnd();

				if (this.AitesakiFaxNoOperator == default(WhereQueryOperator))
				{
					this.AitesakiFaxNoOperator = WhereQueryOperator.Like;
				}
			}
		}

		[XmlIgnore()]
		internal WhereQueryOperator AitesakiFaxNoOperator;

		private string m_HojinBango = String.Empty;
		public string HojinBango
		{
			get { return this.m_HojinBango ?? string.Empty; }
			set
			{
				this.m_HojinBango = (value ?? string.Empty).TrimEnd();

				if (this.HojinBangoOperator == default(WhereQueryOperator))
				{
					this.HojinBangoOperator = WhereQueryOperator.Like;
				}
			}
		}

		[XmlIgnore()]
		internal WhereQueryOperator HojinBangoOperator;

		/// <summary>
		/// Syutantosya and SyuBumon follow the SyukasakiCode forwarding pattern but have no list
		/// property; their length arguments, 13 and 6, are set in the constructor.
		/// </summary>
		private StringCondition m_SyutantosyaCondition;

		/// <summary>
		/// 主担当者の条件値を取得します。
		/// </summary>
		[XmlIgnore]
		internal StringCondition SyutantosyaCondition
		{
			get { return this.m_SyutantosyaCondition; }
		}

		/// <summary>
		/// 主担当者の指定値を取得/設定します。
		/// </summary>
		public string Syutantosya
		{
			get
			{
				return this.m_SyutantosyaCondition.Single;
			}
			set
			{
				this.m_SyutantosyaCondition.Single = value;
			}
		}

		/// <summary>
		/// 主担当者の範囲From値を取得/設定します。
		/// </summary>
		public string SyutantosyaFrom
		{
			get
			{
				return this.m_SyutantosyaCondition.From;
			}
			set
			{
				this.m_SyutantosyaCondition.From = value;
			}
		}

		/// <summary>
		/// 主担当者の範囲To値を取得/設定します。
		/// </summary>
		public string SyutantosyaTo
		{
			get
			{
				return this.m_SyutantosyaCondition.To;
			}
			set
			{
				this.m_SyutantosyaCondition.To = value;
			}
		}

		private StringCondition m_SyuBumonCondition;

		/// <summary>
		/// 主部門の条件値を取得します。
		/// </summary>
		[XmlIgnore]
		internal StringCondition SyuBumonCondition
		{
			get { return this.m_SyuBumonCondition; }
		}

		/// <summary>
		/// 主部門の指定値を取得/設定します。
		/// </summary>
		public string SyuBumon
		{
			get
			{
				return this.m_SyuBumonCondition.Single;
			}
			set
			{
				this.m_SyuBumonCondition.Single = value;
			}
		}

		/// <summary>
		/// 主部門の範囲From値を取得/設定します。
		/// </summary>
		public string SyuBumonFrom
		{
			get
			{
				return this.m_SyuBumonCondition.From;
			}
			set
			{
				this.m_SyuBumonCondition.From = value;
			}
		}

		/// <summary>
		/// 主部門の範囲To値を取得/設定します。
		/// </summary>
		public string SyuBumonTo
		{
			get
			{
				return this.m_SyuBumonCondition.To;
			}
			set
			{
				this.m_SyuBumonCondition.To = value;
			}
		}

		/// <summary>
		/// This caption is handed to the DateTimeCondition in the constructor.
		/// </summary>
		private const string KosinbiCaption = "登録変更期間";

		private DateTimeCondition m_KosinbiCondition;

		/// <summary>
		/// 登録変更期間の条件値を取得します。
		/// </summary>
		[XmlIgnore]
		internal DateTimeCondition KosinbiCondition
		{
			get { return this.m_KosinbiCondition; }
		}

		/// <summary>
		/// 登録変更期間の範囲From値を取得/設定します。
		/// </summary>
		public DateTime KosinbiFrom
		{
			// Kosinbi exposes only a From/To range; there is no single-value property for it.
			get { return this.m_KosinbiCondition.From; }
			set { this.m_KosinbiCondition.From = value; }
		}

		/// <summary>
		/// 登録変更期間の範囲To値を取得/設定します。
		/// </summary>
		public DateTime KosinbiTo
		{
			get { return this.m_KosinbiCondition.To; }
			set { this.m_KosinbiCondition.To = value; }
		}

		/// <summary>
		/// 表示順
		/// </summary>
		[XmlIgnore()]
		internal BEMasterXYmsCondition.OrderByType OrderTypeEnum { get; private set; }

		/// <summary>
		/// 表示用の表示順を取得/設定します。
		/// </summary>
		/// <remarks>
		/// <para>値が無効な場合は、例外がスローされます。</para>
		/// </remarks>
		public Int16 OrderType
		{
			// Values are checked against BEMasterXYmsCondition.OrderByType, an enum nested in that
			// other class, so this property accepts exactly the numbers that enum declares and
			// throws for any other.
			get { return (Int16)this.OrderTypeEnum; }
			set
			{
				if (Enum.IsDefined(typeof(BEMasterXYmsCondition.OrderByType), Convert.ToInt32(value)) == true)
				{
					this.OrderTypeEnum = (BEMasterXYmsCondition.OrderByType)value;
				}
				else
				{
					throw new global::TORMETO.ApplicationIntegration.TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "表示順"));
				}
			}
		}
		private string m_Comment = String.Empty;
		public string Comment
		{
			get { return this.m_Comment ?? string.Empty; }
			set
			{
				this.m_Comment = (value ?? string.Empty).TrimEnd();

				if (this.CommentOperator == default(WhereQueryOperator))
				{
					this.CommentOperator = WhereQueryOperator.Like;
				}
			}
		}

		[XmlIgnore()]
		internal WhereQueryOperator CommentOperator;

		/// <summary>
		/// Holds the text built by the latest Validate call that found problems; it stays empty
		/// until then.
		/// </summary>
		private string m_InvalidMessage = string.Empty;

		/// <summary>
		/// 不正な値が格納されるプロパティに対するメッセージを返します。<br />
		/// </summary>
		/// <returns>メッセージ文字列</returns>
		public string GetInvalidMessage()
		{
			// Only returns what the latest Validate stored and does no checking itself, so calling
			// it before Validate returns an empty string.
			return this.m_InvalidMessage;
		}

		/// <summary>
		/// 値がプロパティの規定値と整合性がとれているかを検証します。<br />
		/// </summary>
		/// <returns>true：整合性がとれている、false：整合性がとれていない</returns>
		/// <remarks>
		/// <para>値がプロパティの型に格納可能かの検証、値がLength属性、Min属性、Max属性、DisplayFormatAttribute属性、Required属性等に整合性がとれているかを検証します。</para>
		/// <para>整合性がとれていない場合には、GetInvalidMessageメソッドにメッセージを返します。</para>
		/// </remarks>
		public bool Validate()
		{

			// One line is collected for each failed check, so all problems are reported together
			// instead of stopping at the first.
			System.Text.StringBuilder invalidMessageBuilder = new System.Text.StringBuilder();
			// Cleared first so that a passing call does not leave behind the messages from an
			// earlier failing call.
			this.m_InvalidMessage = string.Empty;
 
 			// Condition objects report through Validate and GetInvalidMessage, while plain string
 			// fields are checked by ValidateString, which throws TormetoBEException; both routes
 			// add lines to the same builder.
 			if (this.m_SyukasakiCodeCondition.Validate() == false)
 			{
 				invalidMessageBuilder.AppendLine(this.m_SyukasakiCodeCondition.GetInvalidMessage());			
			}

 			try
 			{
				// ValidateString signals failure by throwing TormetoBEException; catching it here
				// lets the remaining checks still run. 16 is the length argument passed for
				// SyukasakiMei.
				StringCondition.ValidateString(this.SyukasakiMei, true, this.SyukasakiMei, 16, "出荷先名");
			}
 			catch (TORMETO.BaseFramework.TormetoBEException e)
			{
				invalidMessageBuilder.AppendLine(e.Message);
			}

 			try
 			{
				// Length arguments passed: KanaSakuin 5, YubinBango 8, Jyusyo 16, AitesakiTelNo,
				// AitesakiFaxNo and HojinBango 13, and Comment 16.
				StringCondition.ValidateString(this.KanaSakuin, true, this.KanaSakuin, 5, "ｶﾅ索引");
			}
 			catch (TORMETO.BaseFramework.TormetoBEException e)
			{
				invalidMessageBuilder.AppendLine(e.Message);
			}

 			try
 			{
				StringCondition.ValidateString(this.YubinBango, true, this.YubinBango, 8, "郵便番号");
			}
 			catch (TORMETO.BaseFramework.TormetoBEException e)
			{
				invalidMessageBuilder.AppendLine(e.Message);
			}

 			try
 			{
				StringCondition.ValidateString(this.Jyusyo, true, this.Jyusyo, 16, "住所");
			}
 			catch (TORMETO.BaseFramework.TormetoBEException e)
			{
				invalidMessageBuilder.AppendLine(e.Message);
			}

 			try
 			{
				StringCondition.ValidateString(this.AitesakiTelNo, true, this.AitesakiTelNo, 13, "相手先ＴＥＬ");
			}
 			catch (TORMETO.BaseFramework.TormetoBEException e)
			{
				invalidMessageBuilder.AppendLine(e.Message);
			}

 			try
 			{
				StringCondition.ValidateString(this.AitesakiFaxNo, true, this.AitesakiFaxNo, 13, "相手先ＦＡＸ");
			}
 			catch (TORMETO.BaseFramework.TormetoBEException e)
			{
				invalidMessageBuilder.AppendLine(e.Message);
			}

 			try
 			{
				StringCondition.ValidateString(this.HojinBango, true, this.HojinBango, 13, "法人番号");
			}
 			catch (TORMETO.BaseFramework.TormetoBEException e)
			{
				invalidMessageBuilder.AppendLine(e.Message);
			}
 

			
 			// The single, range and other checks for Syutantosya, SyuBumon and Kosinbi run inside
 			// their condition objects; only the resulting messages are gathered here.
 			if (this.m_SyutantosyaCondition.Validate() == false)
 			{
 				invalidMessageBuilder.AppendLine(this.m_SyutantosyaCondition.GetInvalidMessage());			
			}

			
 			if (this.m_SyuBumonCondition.Validate() == false)
 			{
 				invalidMessageBuilder.AppendLine(this.m_SyuBumonCondition.GetInvalidMessage());			
			}

			
 			// Messages appear in the order the checks run, which follows the order of the
 			// properties, so Kosinbi's message comes before Comment's.
 			if (this.m_KosinbiCondition.Validate() == false)
 			{
 				invalidMessageBuilder.AppendLine(this.m_KosinbiCondition.GetInvalidMessage());			
			}

 			try
 			{
				StringCondition.ValidateString(this.Comment, true, this.Comment, 16, "コメント");
			}
 			catch (TORMETO.BaseFramework.TormetoBEException e)
			{
				invalidMessageBuilder.AppendLine(e.Message);
			}
 


			
			// AppendLine adds a line break even after an empty message, so any failed check makes
			// the builder non-empty and the method returns false.
			if (0 < invalidMessageBuilder.Length)
			{
				// The stored text ends with the line break added by the last AppendLine.
				this.m_InvalidMessage = invalidMessageBuilder.ToString();
				return false;
			}

			return true;

		}

 

 

		/// <summary>
		/// コンストラクタ 
		/// </summary>
		public BEMasterXmsCondition()
		{
			// メンバ変数を初期化します。
			this.BEVersion = 1;
			// Each StringCondition takes a length argument and a caption: 13 for SyukasakiCode and
			// Syutantosya, and 6 for SyuBumon.
			this.m_SyukasakiCodeCondition = new StringCondition(13, "出荷先コード");
			this.m_SyutantosyaCondition = new StringCondition(13, "主担当者");
			this.m_SyuBumonCondition = new StringCondition(6, "主部門");
			this.m_KosinbiCondition = new DateTimeCondition(KosinbiCaption);
			// The order starts at value 0 of the enum and is set on the internal property, so the
			// IsDefined check in OrderType is skipped.
			this.OrderTypeEnum = default(BEMasterXYmsCondition.OrderByType);
		}
	}

	/// <summary>
	/// XmlType gives this type the XML type name BILockResult instead of its class name.
	/// </summary>
	[Serializable()]
	[XmlType("BILockResult")]
	public class BILockMasterXmsResult : BILockResultBase
	{
		public List<BEMasterXms> ArrayOfBEMasterXms { get; set; }

		public BILockMasterXmsResult()
		{
			// Both lists start empty rather than null, so items can be added at once;
			// ArrayOfBELock comes from BILockResultBase.
			this.ArrayOfBELock = new List<BELock>();
			this.ArrayOfBEMasterXms = new List<BEMasterXms>();
		}
	}
}
