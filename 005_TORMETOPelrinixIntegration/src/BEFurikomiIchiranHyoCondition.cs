/*
 * Holds the search condition for the transfer list: a company account code range kept in a
 * StringCondition, a transfer date, a master-reference flag and an output order. Each is exposed
 * as a plain String, Int32 or Int16 property for serialization, over internal typed values marked
 * XmlIgnore. Coded setters reject numbers outside their enum by throwing
 * TormetoIntegratedException, while an invalid date is silently cleared instead. Validate gathers
 * every failure into one message and returns false, and GetInvalidMessage returns that text until
 * the next Validate call.
 */
using System;
using System.Text;
using System.Xml.Serialization;
using TORMETO.ApplicationIntegration;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.BusinessEntity;
using static TORMETO.Pelrinix.BusinessEntity.BES6700;

namespace TORMETO.Pelrinix.Integration
{
	/// <summary>
	/// 振込一覧表条件クラス
	/// </summary>
	[Serializable]
	public class BEFurikomiIchiranHyoCondition
		: BusinessEntityBase, IBusinessEntityBase
	{
		/// <summary>サブメッセージ</summary>
		private String m_InvalidMessage = String.Empty;

		/// <summary>コンストラクタ</summary>
		public BEFurikomiIchiranHyoCondition()
		{
			// KozaCodeFrom and KozaCodeTo both read and write this one object without a null
			// check, so it must exist before any property access; it is created only here.
			this.m_KozaCodeCondition = new StringCondition(3, "会社口座コード");
		}

		#region プロパティ

		/// <summary>
		/// 会社口座コード条件
		/// </summary>
		[XmlIgnore]
		internal StringCondition KozaCodeCondition
		{
			get { return this.m_KozaCodeCondition; }
		}
		/// <summary>会社口座コード条件</summary>
		private StringCondition m_KozaCodeCondition;

		/// <summary>
		/// 会社口座コードFROM
		/// </summary>
		public String KozaCodeFrom
		{
			get { return this.m_KozaCodeCondition.From; }
			set { this.m_KozaCodeCondition.From = value; }
		}

		/// <summary>
		/// 会社口座コードTO
		/// </summary>
		public String KozaCodeTo
		{
			get { return this.m_KozaCodeCondition.To; }
			set { this.m_KozaCodeCondition.To = value; }
		}

		/// <summary>
		/// 振込日プライベート
		/// </summary>
		[XmlIgnore]
		internal IntDate m_Furikomibi { get; set; }

		/// <summary>
		/// 振込日
		/// </summary>
		public Int32 Furikomibi
		{
			get { return (Int32)this.m_Furikomibi; }
			// A date that ValidateIntDate rejects is not an error at this point: it is replaced
			// with IntDate.Empty, and any complaint about a missing date is left to Validate.
			set { this.m_Furikomibi = ValidateTool.ValidateIntDate((IntDate)value) ? (IntDate)value : IntDate.Empty; }
		}

		/// <summary>
		/// マスター会社参照列挙型
		/// </summary>
		[XmlIgnore]
		internal OnOffType IsMasterSansyoEnum
		{
			get { return this.m_IsMasterSansyo; }
			private set { this.m_IsMasterSansyo = value; }
		}
		/// <summary>マスター会社参照</summary>
		private OnOffType m_IsMasterSansyo;

		/// <summary>
		/// マスター会社参照する
		/// </summary>
		public Int16 IsMasterSansyo
		{
			get
			{
				// The getter checks the backing value as well as the setter does, so a stored
				// value other than Off or On throws on read instead of being cast through.
				switch (this.IsMasterSansyoEnum)
				{
					case OnOffType.Off:
						return (Int16)OnOffType.Off;
					case OnOffType.On:
						return (Int16)OnOffType.On;
					default:
						throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", this.IsMasterSansyoEnum, "マスターの会社口座も参照する"));
				}
			}
			set
			{
				switch (value)
				{
					case (Int16)OnOffType.Off:
						this.IsMasterSansyoEnum = OnOffType.Off;
						break;
					case (Int16)OnOffType.On:
						this.IsMasterSansyoEnum = OnOffType.On;
						break;
					default:
						throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "マスターの会社口座も参照する"));
				}
			}
		}

		/// <summary>
		/// 出力順列挙型
		/// </summary>
		[XmlIgnore]
		internal OutputSortType OutputSortEnum
		{
			get { return this.m_OutputSort; }
			private set
			{
				this.m_OutputSort = value;
				// The first assignment also switches the operator from None to Equal; an operator
				// that was already set to something else is kept as it is.
				if (this.OutputSortOperator == WhereQueryOperator.None)
				{
					this.OutputSortOperator = WhereQueryOperator.Equal;
				}
			}
		}
		/// <summary>出力順列挙型</summary>
		private OutputSortType m_OutputSort;

		[XmlIgnore]
		internal WhereQueryOperator OutputSortOperator;

		/// <summary>
		/// 出力順
		/// </summary>
		public Int16 OutputSort
		{
			get
			{
				switch (this.OutputSortEnum)
				{
					case OutputSortType.BankAccount:
						return (Int16)OutputSortType.BankAccount;
					case OutputSortType.PaymentDestination:
						return (Int16)OutputSortType.PaymentDestination;
					default:
						throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", this.OutputSortEnum, "出力順"));
				}
			}
			set
			{
				switch (value)
				{
					case (Int16)OutputSortType.BankAccount:
						this.OutputSortEnum = OutputSortType.BankAccount;
						break;
					case (Int16)OutputSortType.PaymentDestination:
						this.OutputSortEnum = OutputSortType.PaymentDestination;
						break;
					default:
						throw new TormetoIntegratedException(String.Format("'{0}'は{1}として無効です。", value, "出力順"));
				}
			}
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
			this.m_InvalidMessage = String.Empty;

			if (!this.m_KozaCodeCondition.Validate())
			{
				sbErrorMsg.AppendLine(this.m_KozaCodeCondition.GetInvalidMessage());
			}

			// Only a stored value equal to (IntDate)0 counts as missing; the date is not
			// range-checked again here.
			if (this.m_Furikomibi == (IntDate)0)
			{
				sbErrorMsg.AppendLine(String.Format("'{0}'が指定されていません。", "振込日"));
			}

			// Each failure adds its own line, so with both the code range and the date failing,
			// the message holds two lines and false is returned; an empty builder means every
			// check passed.
			if (0 < sbErrorMsg.Length)
			{
				this.m_InvalidMessage = sbErrorMsg.ToString();
				return false;
			}

			return true;
		}

		#endregion
	}
}
