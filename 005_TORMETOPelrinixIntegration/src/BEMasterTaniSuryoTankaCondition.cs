/*
 * Collects search criteria for the unit/quantity price master. The product code and product
 * categories 1 to 5 each use a StringCondition, which offers either a single value or a From/To
 * range. The product name is held as a plain string with its own match operator. The public string
 * properties only forward to the condition objects, which hold the actual state. Validate checks
 * every criterion, joins the failure messages one per line and keeps the result for
 * GetInvalidMessage. GetInvalidMessage therefore reflects only the latest Validate call, and it is
 * empty before the first one.
 */
using System;
using System.Text;
using System.Xml.Serialization;

using TORMETO.BaseFramework;
using TORMETO.ApplicationIntegration;
using TORMETO.Pelrinix.BusinessEntity;
using TORMETO.Pelrinix.Tools;

namespace TORMETO.Pelrinix.Integration
{
	/// <summary>BEMasterTaniSuryoTankaCondition</summary>
	[Serializable()]
	public class BEMasterTaniSuryoTankaCondition : BusinessEntityBase, IBusinessEntityBase
	{
		/// <summary>コンストラクタ</summary>
		public BEMasterTaniSuryoTankaCondition()
		{
			// 商品コードの入力条件
			m_SyohinCodeCondition = new StringCondition(13, "商品コード");
			// 商品区分１の入力条件
			m_SyohinKubun1Condition = new StringCondition(6, "商品区分１");
			// 商品区分２の入力条件
			m_SyohinKubun2Condition = new StringCondition(6, "商品区分２");
			// 商品区分３の入力条件
			m_SyohinKubun3Condition = new StringCondition(6, "商品区分３");
			// 商品区分４の入力条件
			m_SyohinKubun4Condition = new StringCondition(6, "商品区分４");
			// 商品区分５の入力条件
			m_SyohinKubun5Condition = new StringCondition(6, "商品区分５");
		}

		/// <summary>条件説明文プロパティ</summary>
		/// <remarks>条件内容の説明分字列を返す</remarks>
        public string GetInvalidMessage()
		{
			// Returns only what the last Validate stored; it does not run any check itself.
			return m_InvalidMessage;
		}

		/// <summary>検証メソッド</summary>
		/// <remarks>入力状態を検証する</remarks>
		public bool Validate()
		{
			// All seven checks run even after one fails, so a single call reports every invalid
			// criterion, in field order: code, name, then categories 1 to 5.
			var sb = new StringBuilder();
			// Cleared before checking so that a passing call does not leave behind the message of
			// an earlier failure.
			m_InvalidMessage = string.Empty;
			// 商品コード
			if (!m_SyohinCodeCondition.Validate()) { sb.AppendLine(m_SyohinCodeCondition.GetInvalidMessage()); }
			// 商品名
			try
			{
				// Unlike the other criteria, the product name has no condition object. It is
				// checked by a static StringCondition helper that signals failure by throwing, and
				// the catch below turns that into one message line.
				StringCondition.ValidateString(m_SyohinMei, true, SyohinMei, 16, "商品名");
			}
			catch (TormetoBEException ex)
			{
				// Only TormetoBEException is converted into a message. Any other exception type
				// propagates out of Validate.
				sb.AppendLine(ex.Message);
			}
			// 商品区分１
			if (!m_SyohinKubun1Condition.Validate()) { sb.AppendLine(m_SyohinKubun1Condition.GetInvalidMessage()); }
			// 商品区分２
			if (!m_SyohinKubun2Condition.Validate()) { sb.AppendLine(m_SyohinKubun2Condition.GetInvalidMessage()); }
			// 商品区分３
			if (!m_SyohinKubun3Condition.Validate()) { sb.AppendLine(m_SyohinKubun3Condition.GetInvalidMessage()); }
			// 商品区分４
			if (!m_SyohinKubun4Condition.Validate()) { sb.AppendLine(m_SyohinKubun4Condition.GetInvalidMessage()); }
			// 商品区分５
			if (!m_SyohinKubun5Condition.Validate()) { sb.AppendLine(m_SyohinKubun5Condition.GetInvalidMessage()); }

			// Each failure adds at least a line break through AppendLine, so any failure makes the
			// length positive even if its message is empty.
			if (0 < sb.Length)
			{
				// エラーメッセージが存在する場合には、エラーメッセージを記憶して戻り値には[False]を返す
				m_InvalidMessage = sb.ToString();
				// The return value and the stored message agree: false always comes with a
				// non-empty m_InvalidMessage.
				return false;
			}
			else
			{
				// エラーメッセージが存在しない場合には、戻り値には[True]を返す
				return true;
			}
		}

		// 商品コードの入力条件
		private StringCondition m_SyohinCodeCondition;
		/// <summary>入力条件</summary>
		/// <remarks>商品コードに対する入力条件を返す</remarks>
		[XmlIgnore]
		internal StringCondition SyohinCodeCondition
		{
			// The condition object itself is not serialized. Only the string properties below are,
			// and on deserialization they reach the condition through their setters.
			get { return m_SyohinCodeCondition; }
		}

		/// <summary>検索対象を明示クラシック プロパティ</summary>
		/// <remarks>商品コードの検索対象を明示する場合に設定する</remarks>
		public string SyohinCode
		{
			// Single, From and To all write into this one StringCondition. How they combine when
			// more than one is set is up to StringCondition.Validate.
			get { return m_SyohinCodeCondition.Single; }
			set { m_SyohinCodeCondition.Single = value; }
		}

		/// <summary>検索対象を範囲クラシック プロパティ</summary>
		/// <remarks>商品コードの検索対象を範囲として設定する場合に設定する</remarks>
		public string SyohinCodeFrom
		{
			// Setting only From, only To, or both all land in the same condition that Validate
			// checks for the product code.
			get { return m_SyohinCodeCondition.From; }
			set { m_SyohinCodeCondition.From = value; }
		}

		/// <summary>検索対象を範囲クラシック プロパティ</summary>
		/// <remarks>商品コードの検索対象を範囲として設定する場合に設定する</remarks>
		public string SyohinCodeTo
		{
			get { return m_SyohinCodeCondition.To; }
			set { m_SyohinCodeCondition.To = value; }
		}

		/// <summary>入力条件</summary>
		/// <remarks>商品名に対する入力条件を返す</remarks>
		[XmlIgnore]
		internal WhereQueryOperator SyohinMeiOperator;
		/// <summary>
		/// The product name's value and operator are held directly in this class rather than in a
		/// StringCondition.
		/// </summary>
		private string m_SyohinMei = string.Empty;
		// InvalidMessageをエラーメッセージとして運用できるようにする
		private string m_InvalidMessage = string.Empty;

		/// <summary>検索対象を明示クラシック プロパティ</summary>
		/// <remarks>商品名の検索対象を明示する場合に設定する</remarks>
		public string SyohinMei
		{
			// The caller always gets a string here; a missing name reads as empty.
			get { return m_SyohinMei ?? string.Empty; }
			set
			{
				// Null becomes empty and trailing whitespace is removed, while leading spaces
				// stay. For example, assigning 'ABC  ' stores 'ABC'.
				m_SyohinMei = (value ?? string.Empty).TrimEnd();
				// The operator changes to Like only while it is still None, so an operator chosen
				// before the name is kept. Assigning an empty name also triggers this switch.
				if (SyohinMeiOperator == WhereQueryOperator.None)
				{
					SyohinMeiOperator = WhereQueryOperator.Like;
				}
			}
		}

		// 商品区分１の入力条件
		private StringCondition m_SyohinKubun1Condition;
		/// <summary>入力条件</summary>
		/// <remarks>商品区分１に対する入力条件を返す</remarks>
		[XmlIgnore]
		internal StringCondition SyohinKubun1Condition
		{
			// Categories 1 to 5 follow the product-code pattern: an internal condition created in
			// the constructor, plus Single, From and To properties that forward to it.
			get { return m_SyohinKubun1Condition; }
		}

		/// <summary>検索対象を明示クラシック プロパティ</summary>
		/// <remarks>商品区分１の検索対象を明示する場合に設定する</remarks>
		public string SyohinKubun1
		{
			// The value goes straight into m_SyohinKubun1Condition and is checked only when
			// Validate runs, not when it is set.
			get { return m_SyohinKubun1Condition.Single; }
			set { m_SyohinKubun1Condition.Single = value; }
		}

		/// <summary>検索対象を範囲クラシック プロパティ</summary>
		/// <remarks>商品区分１の検索対象を範囲として設定する場合に設定する</remarks>
		public string SyohinKubun1From
		{
			get { return m_SyohinKubun1Condition.From; }
			set { m_SyohinKubun1Condition.From = value; }
		}

		/// <summary>検索対象を範囲クラシック プロパティ</summary>
		/// <remarks>商品区分１の検索対象を範囲として設定する場合に設定する</remarks>
		public string SyohinKubun1To
		{
			get { return m_SyohinKubun1Condition.To; }
			set { m_SyohinKubun1Condition.To = value; }
		}

		// 商品区分２の入力条件
		private StringCondition m_SyohinKubun2Condition;
		/// <summary>入力条件</summary>
		/// <remarks>商品区分２に対する入力条件を返す</remarks>
		[XmlIgnore]
		internal StringCondition SyohinKubun2Condition
		{
			get { return m_SyohinKubun2Condition; }
		}

		/// <summary>検索対象を明示クラシック プロパティ</summary>
		/// <remarks>商品区分２の検索対象を明示する場合に設定する</remarks>
		public string SyohinKubun2
		{
			// The same forwarding applies to category 2. Its failure message is appended after
			// category 1's.
			get { return m_SyohinKubun2Condition.Single; }
			set { m_SyohinKubun2Condition.Single = value; }
		}

		/// <summary>検索対象を範囲クラシック プロパティ</summary>
		/// <remarks>商品区分２の検索対象を範囲として設定する場合に設定する</remarks>
		public string SyohinKubun2From
		{
			get { return m_SyohinKubun2Condition.From; }
			set { m_SyohinKubun2Condition.From = value; }
		}

		/// <summary>検索対象を範囲クラシック プロパティ</summary>
		/// <remarks>商品区分２の検索対象を範囲として設定する場合に設定する</remarks>
		public string SyohinKubun2To
		{
			get { return m_SyohinKubun2Condition.To; }
			set { m_SyohinKubun2Condition.To = value; }
		}

		// 商品区分３の入力条件
		private StringCondition m_SyohinKubun3Condition;
		/// <summary>入力条件</summary>
		/// <remarks>商品区分３に対する入力条件を返す</remarks>
		[XmlIgnore]
		internal StringCondition SyohinKubun3Condition
		{
			get { return m_SyohinKubun3Condition; }
		}

		/// <summary>検索対象を明示クラシック プロパティ</summary>
		/// <remarks>商品区分３の検索対象を明示する場合に設定する</remarks>
		public string SyohinKubun3
		{
			// Category 3 forwards to its own condition object, so its values never affect the
			// other categories.
			get { return m_SyohinKubun3Condition.Single; }
			set { m_SyohinKubun3Condition.Single = value; }
		}

		/// <summary>検索対象を範囲クラシック プロパティ</summary>
		/// <remarks>商品区分３の検索対象を範囲として設定する場合に設定する</remarks>
		public string SyohinKubun3From
		{
			get { return m_SyohinKubun3Condition.From; }
			set { m_SyohinKubun3Condition.From = value; }
		}

		/// <summary>検索対象を範囲クラシック プロパティ</summary>
		/// <remarks>商品区分３の検索対象を範囲として設定する場合に設定する</remarks>
		public string SyohinKubun3To
		{
			get { return m_SyohinKubun3Condition.To; }
			set { m_SyohinKubun3Condition.To = value; }
		}

		// 商品区分４の入力条件
		private StringCondition m_SyohinKubun4Condition;
		/// <summary>入力条件</summary>
		/// <remarks>商品区分４に対する入力条件を返す</remarks>
		[XmlIgnore]
		internal StringCondition SyohinKubun4Condition
		{
			get { return m_SyohinKubun4Condition; }
		}

		/// <summary>検索対象を明示クラシック プロパティ</summary>
		/// <remarks>商品区分４の検索対象を明示する場合に設定する</remarks>
		public string SyohinKubun4
		{
			// Category 4 is checked fourth among the categories inside Validate.
			get { return m_SyohinKubun4Condition.Single; }
			set { m_SyohinKubun4Condition.Single = value; }
		}

		/// <summary>検索対象を範囲クラシック プロパティ</summary>
		/// <remarks>商品区分４の検索対象を範囲として設定する場合に設定する</remarks>
		public string SyohinKubun4From
		{
			get { return m_SyohinKubun4Condition.From; }
			set { m_SyohinKubun4Condition.From = value; }
		}

		/// <summary>検索対象を範囲クラシック プロパティ</summary>
		/// <remarks>商品区分４の検索対象を範囲として設定する場合に設定する</remarks>
		public string SyohinKubun4To
		{
			get { return m_SyohinKubun4Condition.To; }
			set { m_SyohinKubun4Condition.To = value; }
		}

		// 商品区分５の入力条件
		private StringCondition m_SyohinKubun5Condition;
		/// <summary>入力条件</summary>
		/// <remarks>商品区分５に対する入力条件を返す</remarks>
		[XmlIgnore]
		internal StringCondition SyohinKubun5Condition
		{
			get { return m_SyohinKubun5Condition; }
		}

		/// <summary>検索対象を明示クラシック プロパティ</summary>
		/// <remarks>商品区分５の検索対象を明示する場合に設定する</remarks>
		public string SyohinKubun5
		{
			get { return m_SyohinKubun5Condition.Single; }
			// Category 5 is the last check Validate runs, so its failure message ends the joined
			// text.
			set { m_SyohinKubun5Condition.Single = value; }
		}

		/// <summary>検索対象を範囲クラシック プロパティ</summary>
		/// <remarks>商品区分５の検索対象を範囲として設定する場合に設定する</remarks>
		public string SyohinKubun5From
		{
			get { return m_SyohinKubun5Condition.From; }
			set { m_SyohinKubun5Condition.From = value; }
		}

		/// <summary>検索対象を範囲クラシック プロパティ</summary>
		/// <remarks>商品区分５の検索対象を範囲として設定する場合に設定する</remarks>
		public string SyohinKubun5To
		{
			get { return m_SyohinKubun5Condition.To; }
			// The From and To setters write into the same condition object as Single above.
			set { m_SyohinKubun5Condition.To = value; }
		}
	}
}
