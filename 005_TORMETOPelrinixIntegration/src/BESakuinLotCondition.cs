/*
 * Holds the lot search condition: product code, warehouse code and lot number kept in
 * StringCondition objects, a base date and an expiry date kept in IntDateCondition objects, and
 * three exclusion flags plus a match type held as enums. Public String, Int32 and Int16 properties
 * map onto those objects for serialization, while the typed objects and the per-flag operators
 * stay XmlIgnore for internal use. Coded setters accept only defined enum numbers and throw
 * otherwise. Validate first asks each condition object to validate itself, then applies one
 * cross-field rule, and leaves the joined messages for GetInvalidMessage.
 */
using System;
using System.Text;
using System.Xml.Serialization;
using TORMETO.ApplicationIntegration;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.BusinessEntity;

namespace TORMETO.Pelrinix.Integration
{
	/// <summary>
	/// 索引ロット条件クラス
	/// </summary>
	[Serializable]
	public class BESakuinLotCondition
		:BusinessEntityBase, IBusinessEntityBase
	{
		/// <summary>サブメッセージ</summary>
		private String m_InvalidMessage = String.Empty;

		/// <summary>コンストラクタ</summary>
		public BESakuinLotCondition()
		{
			// All five condition objects are built here and never replaced, because every public
			// code, number and date property forwards straight into one of them without a null
			// check.
			this.m_SyohinCodeCondition = new StringCondition(13, "商品コード");
			this.m_SokoCodeCondition = new StringCondition(6, "倉庫コード");
			this.m_KijunbiCondition = new IntDateCondition("基準日");
			// LotNo, LotNoFrom and LotNoTo all write to this same object, through Single, From and
			// To respectively.
			this.m_LotNoCondition = new StringCondition(20, "ロットNo");
			this.m_YukoKigenCondition = new IntDateCondition("有効期限");
		}

		#region プロパティ

		/// <summary>
		/// 商品コード条件
		/// </summary>
		[XmlIgnore]
		internal StringCondition SyohinCodeCondition
		{
			get { return this.m_SyohinCodeCondition; }
		}
		/// <summary>商品コード条件</summary>
		private StringCondition m_SyohinCodeCondition;

		/// <summary>
		/// 商品コード
		/// </summary>
		public String SyohinCode
		{
			// Only Single is exposed for the product code, so this public surface offers no From
			// or To range for it.
			get { return this.m_SyohinCodeCondition.Single; }
			set { this.m_SyohinCodeCondition.Single = value; }
		}

		/// <summary>
		/// 倉庫コード条件
		/// </summary>
		[XmlIgnore]
		internal StringCondition SokoCodeCondition
		{
			get { return this.m_SokoCodeCondition; }
		}
		/// <summary>倉庫コード条件</summary>
		private StringCondition m_SokoCodeCondition;

		/// <summary>
		/// 倉庫コード
		/// </summary>
		public String SokoCode
		{
			get { return this.m_SokoCodeCondition.Single; }
			set { this.m_SokoCodeCondition.Single = value; }
		}

		/// <summary>
		/// 使用禁止のロットを取得しない列挙型
		/// </summary>
		[XmlIgnore]
		internal OnOffType WithoutProhibitionEnum
		{
			get { return this.m_WithoutProhibition; }
			private set
			{
				this.m_WithoutProhibition = value;
				// Assigning the flag also marks its operator: a None operator becomes Equal, while
				// one set earlier to another operator is kept. The three flags and SakuinKankei
				// share this pattern.
				if (this.WithoutProhibitionOperator == WhereQueryOperator.None)
				{
					this.WithoutProhibitionOperator = WhereQueryOperator.Equal;
				}
			}
		}
		/// <summary>使用禁止のロットを取得しない</summary>
		private OnOffType m_WithoutProhibition;

		/// <summary>
		/// Stays None until the flag is first assigned through the property, unless internal code
		/// sets this field directly.
		/// </summary>
		[XmlIgnore]
		internal WhereQueryOperator WithoutProhibitionOperator;

		/// <summary>
		/// 使用禁止のロットを取得しない
		/// </summary>
		public Int16 WithoutProhibition
		{
			get { return (Int16)this.WithoutProhibitionEnum; }
			set
			{
				// Enum.IsDefined checks the number against the declared members of OnOffType; any
				// other Int16 throws, and the previous flag and operator stay untouched.
				if (Enum.IsDefined(typeof(OnOffType), (Int32)value))
				{
					this.WithoutProhibitionEnum = (OnOffType)value;
					return;
				}
				throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "使用禁止のロットを取得しない"));
			}
		}

		/// <summary>
		/// 有効在庫数が存在しないロットを取得しない列挙型
		/// </summary>
		[XmlIgnore]
		internal OnOffType WithoutYukoZaikoNashiEnum
		{
			get { return this.m_WithoutYukoZaikoNashi; }
			private set
			{
				this.m_WithoutYukoZaikoNashi = value;
				if (this.WithoutYukoZaikoNashiOperator == WhereQueryOperator.None)
				{
					this.WithoutYukoZaikoNashiOperator = WhereQueryOperator.Equal;
				}
			}
		}
		/// <summary>有効在庫数が存在しないロットを取得しない</summary>
		private OnOffType m_WithoutYukoZaikoNashi;

		[XmlIgnore]
		internal WhereQueryOperator WithoutYukoZaikoNashiOperator;

		/// <summary>
		/// 有効在庫数が存在しないロットを取得しない
		/// </summary>
		public Int16 WithoutYukoZaikoNashi
		{
			get { return (Int16)this.WithoutYukoZaikoNashiEnum; }
			set
			{
				if (Enum.IsDefined(typeof(OnOffType), (Int32)value))
				{
					this.WithoutYukoZaikoNashiEnum = (OnOffType)value;
					return;
				}
				throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "有効在庫数が存在しないロットを取得しない"));
			}
		}

		/// <summary>
		/// 有効期限切れのロットを取得しない列挙型
		/// </summary>
		[XmlIgnore]
		internal OnOffType WithoutYukoKigenGireEnum
		{
			get { return this.m_WithoutYukoKigenGire; }
			private set
			{
				this.m_WithoutYukoKigenGire = value;
				if (this.WithoutYukoKigenGireOperator == WhereQueryOperator.None)
				{
					this.WithoutYukoKigenGireOperator = WhereQueryOperator.Equal;
				}
			}
		}
		/// <summary>有効期限切れのロットを取得しない</summary>
		private OnOffType m_WithoutYukoKigenGire;

		[XmlIgnore]
		internal WhereQueryOperator WithoutYukoKigenGireOperator;

		/// <summary>
		/// 有効期限切れのロットを取得しない
		/// </summary>
		public Int16 WithoutYukoKigenGire
		{
			get { return (Int16)this.WithoutYukoKigenGireEnum; }
			set
			{
				if (Enum.IsDefined(typeof(OnOffType), (Int32)value))
				{
					this.WithoutYukoKigenGireEnum = (OnOffType)value;
					return;
				}
				throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "有効期限切れのロットを取得しない"));
			}
		}

		/// <summary>
		/// 基準日条件
		/// </summary>
		[XmlIgnore]
		internal IntDateCondition KijunbiCondition
		{
			get { return this.m_KijunbiCondition; }
		}
		/// <summary>基準日条件</summary>
		private IntDateCondition m_KijunbiCondition;

		/// <summary>
		/// 基準日
		/// </summary>
		public Int32 Kijunbi
		{
			get { return this.m_KijunbiCondition.Single_Int; }
			// Kijunbi writes through Single_Int, whereas the cross-field check in Validate reads
			// Single on this same condition object.
			set { this.m_KijunbiCondition.Single_Int = value; }
		}

		/// <summary>
		/// 索引条件の関係列挙型
		/// </summary>
		[XmlIgnore]
		internal MatchType SakuinKankeiEnum
		{
			get { return this.m_SakuinKankei; }
			private set
			{
				this.m_SakuinKankei = value;
				if (this.SakuinKankeiOperator == WhereQueryOperator.None)
				{
					this.SakuinKankeiOperator = WhereQueryOperator.Equal;
				}
			}
		}
		/// <summary>索引条件の関係</summary>
		private MatchType m_SakuinKankei;

		[XmlIgnore]
		internal WhereQueryOperator SakuinKankeiOperator;

		/// <summary>
		/// 索引条件の関係
		/// </summary>
		public Int16 SakuinKankei
		{
			get { return (Int16)this.SakuinKankeiEnum; }
			set
			{
				if (Enum.IsDefined(typeof(MatchType), (Int32)value))
				{
					this.SakuinKankeiEnum = (MatchType)value;
					return;
				}
				throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "索引条件の関係"));
			}
		}

		/// <summary>
		/// ロットNo条件
		/// </summary>
		[XmlIgnore]
		internal StringCondition LotNoCondition
		{
			get { return this.m_LotNoCondition; }
		}
		/// <summary>ロットNo条件</summary>
		private StringCondition m_LotNoCondition;

		/// <summary>
		/// ロットNo
		/// </summary>
		public String LotNo
		{
			get { return this.m_LotNoCondition.Single; }
			set { this.m_LotNoCondition.Single = value; }
		}

		/// <summary>
		/// ロットNoFROM
		/// </summary>
		public String LotNoFrom
		{
			get { return this.m_LotNoCondition.From; }
			set { this.m_LotNoCondition.From = value; }
		}

		/// <summary>
		/// ロットNoTO
		/// </summary>
		public String LotNoTo
		{
			get { return this.m_LotNoCondition.To; }
			set { this.m_LotNoCondition.To = value; }
		}

		/// <summary>
		/// 有効期限条件
		/// </summary>
		[XmlIgnore]
		internal IntDateCondition YukoKigenCondition
		{
			get { return this.m_YukoKigenCondition; }
		}
		/// <summary>有効期限条件</summary>
		private IntDateCondition m_YukoKigenCondition;

		/// <summary>
		/// 有効期限
		/// </summary>
		public Int32 YukoKigen
		{
			get { return (Int32)this.m_YukoKigenCondition.Single; }
			// Unlike Kijunbi, the expiry date passes through explicit IntDate casts on Single,
			// From and To, so callers supply all three as Int32 values.
			set { this.m_YukoKigenCondition.Single = (IntDate)value; }
		}

		/// <summary>
		/// 有効期限FROM
		/// </summary>
		public Int32 YukoKigenFrom
		{
			get { return (Int32)this.m_YukoKigenCondition.From; }
			set { this.m_YukoKigenCondition.From = (IntDate)value; }
		}

		/// <summary>
		/// 有効期限TO
		/// </summary>
		public Int32 YukoKigenTo
		{
			get { return (Int32)this.m_YukoKigenCondition.To; }
			set { this.m_YukoKigenCondition.To = (IntDate)value; }
		}

		#endregion

		#region エラーメッセージ関替メソッド

		/// <summary>
		/// エラーメッセージを取得
		/// </summary>
		/// <returns>エラーメッセージの文字列</returns>
		public String GetInvalidMessage()
		{
			return this.m_InvalidMessage;
		}

		#endregion

		#region バリデート

		/// <summary>
		/// バリデート
		/// </summary>
		/// <returns>true:正 false:誤り</returns>
		public Boolean Validate()
		{
			StringBuilder sbErrorMsg = new StringBuilder();
			// The message is cleared first so that a failure from an earlier call does not survive
			// a later passing run.
			this.m_InvalidMessage = String.Empty;

			// Every check runs even after one fails, so the message lists all problems at once, in
			// the order product, warehouse, base date, lot number, expiry date, then the
			// cross-field rule.
			if (!this.m_SyohinCodeCondition.Validate())
			{
				sbErrorMsg.AppendLine(this.m_SyohinCodeCondition.GetInvalidMessage());
			}

			if (!this.m_SokoCodeCondition.Validate())
			{
				sbErrorMsg.AppendLine(this.m_SokoCodeCondition.GetInvalidMessage());
			}

			if (!this.m_KijunbiCondition.Validate())
			{
				sbErrorMsg.AppendLine(this.m_KijunbiCondition.GetInvalidMessage());
			}

			if (!this.m_LotNoCondition.Validate())
			{
				sbErrorMsg.AppendLine(this.m_LotNoCondition.GetInvalidMessage());
			}

			if (!this.m_YukoKigenCondition.Validate())
			{
				sbErrorMsg.AppendLine(this.m_YukoKigenCondition.GetInvalidMessage());
			}

			// The cross-field rule reports its failure by throwing TormetoBEException; catching
			// it here turns that into one more line in the collected message. The private method's
			// return value is not used.
			try
			{
				this.ValidateWithoutYukoKigenGire(this.WithoutYukoKigenGireEnum, this.KijunbiCondition.Single);
			}
			catch (TormetoBEException ex)
			{
				sbErrorMsg.AppendLine(ex.Message);
			}

			// For example, with WithoutYukoKigenGire On and no base date but every condition
			// object valid, the builder holds only the cross-field line and false is returned.
			if (0 < sbErrorMsg.Length)
			{
				this.m_InvalidMessage = sbErrorMsg.ToString();
				return false;
			}

			return true;
		}

		/// <summary>
		/// 有効期限切れのロットを取得しないが指定されたときの値チェック
		/// </summary>
		/// <param name="withoutYukoKigenGire">有効期限切れのロットを取得しない</param>
		/// <param name="kijunbi">基準日</param>
		/// <returns>true:正 false:誤り</returns>
		private Boolean ValidateWithoutYukoKigenGire(OnOffType withoutYukoKigenGire, IntDate kijunbi)
		{
			// Only the On value triggers the rule; with any other flag value the base date may be
			// empty.
			if (withoutYukoKigenGire == OnOffType.On)
			{
				// Empty is compared against the Single value of the base date condition; a filled
				// date passes without further checks here.
				if (kijunbi == IntDate.Empty)
				{
					throw new TormetoBEException("有効期限切れのロットを取得しない場合は '基準日' は必須です。");
				}
			}

			// Reaching this line means the rule held, so the result is always true.
			return true;
		}

		#endregion
	}
}
