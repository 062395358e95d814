/*
 * Carries the search conditions for holiday calendars. The calendar code is a single value or a
 * FROM/TO range, all kept in one StringCondition. The ID has an internal operator, which setting
 * the ID changes from None to Equal. Validate combines the code's length check with the
 * framework's ID check into one message. When either check fails, it returns false and keeps that
 * text for GetInvalidMessage.
 */
using System;
using System.Text;
using System.Xml.Serialization;
using TORMETO.ApplicationIntegration;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;
using TORMETO.Pelrinix.BusinessEntity;

namespace TORMETO.Pelrinix.Integration
{
	/// <summary>
	/// 休日カレンダーの条件情報を表すビジネスエンティティです。
	/// </summary>
	[Serializable]
	public class BEHolidayCalendarCondition : BusinessEntityBase, IBusinessEntityBase
	{
		#region 変数
		private string m_InvalidMessage = string.Empty;    // バリデートNGメッセージ
		/// <summary>
		/// 休日カレンダーＩＤ
		/// </summary>
		private int m_KyujitsuCalendarId = 0;

		/// <summary>
		/// The constructor creates this with a length limit of 4. The Code, CodeFrom and CodeTo
		/// properties all read and write this one object, so the constructor must have run before
		/// any of them is used.
		/// </summary>
		private StringCondition m_KyujitsuCalendarCodeCondition;
		/// <summary>
		/// コード プロパティ</summary>
		[XmlIgnore]
		internal StringCondition KyujitsuCalendarCodeCondition {
			get { return this.m_KyujitsuCalendarCodeCondition; }
		}

		/// <summary>
		/// コードを設定します。
		/// </summary>
		public string KyujitsuCalendarCode {
			get { return this.m_KyujitsuCalendarCodeCondition.Single; }
			set { this.m_KyujitsuCalendarCodeCondition.Single = value; }
		}

		/// <summary>
		/// 休日カレンダーコード(FROM 含む)を設定します。
		/// </summary>
		public string KyujitsuCalendarCodeFrom {
			get { return this.m_KyujitsuCalendarCodeCondition.From; }
			set { this.m_KyujitsuCalendarCodeCondition.From = value; }
		}

		/// <summary>
		/// 休日カレンダーコード(TO 含む)を設定します。
		/// </summary>
		public string KyujitsuCalendarCodeTo {
			get { return this.m_KyujitsuCalendarCodeCondition.To; }
			set { this.m_KyujitsuCalendarCodeCondition.To = value; }
		}

		/// <summary>
		/// 休日カレンダーＩＤを設定します。
		/// </summary>
		public int KyujitsuCalendarId {
			get {
				return this.m_KyujitsuCalendarId;
			}
			set {
				this.m_KyujitsuCalendarId = value;
				// Only a None operator is raised to Equal, so an operator that is already set
				// stays when the ID changes. Assigning 0 also sets Equal, because the test looks
				// at the operator and not at the value.
				if (this.KyujitsuCalendarIdOperator == WhereQueryOperator.None) {
					this.KyujitsuCalendarIdOperator = WhereQueryOperator.Equal;
				}
			}
		}
		#endregion

		#region "WhereQuery情報生成時用フィールド"
		/// <summary>
		/// 休日カレンダーＩＤの条件を設定します。
		/// </summary>
		[XmlIgnore]
		internal WhereQueryOperator KyujitsuCalendarIdOperator;
		#endregion


		// コンストラクタ
		public BEHolidayCalendarCondition()
		{
			// Sets a length limit of 4 and the item name for the code. Without this line the three
			// code properties would dereference a null field.
			m_KyujitsuCalendarCodeCondition = new StringCondition(4, "コード");
		}


		/// <summary>
		/// バリデートエラーメッセージを返します。
		/// </summary>
		/// <returns>エラーメッセージ</returns>
		public string GetInvalidMessage()
		{
			return this.m_InvalidMessage;
		}

		/// <summary>
		/// バリデートを行います。
		/// </summary>
		/// <returns>バリデートの正誤</returns>
		public bool Validate()
		{
			StringBuilder invalidMessage = new StringBuilder();

			//文字列長チェック
			this.m_InvalidMessage = string.Empty;
			// The message was cleared just above, so a pass after an earlier failure leaves
			// GetInvalidMessage empty. A failed length check appends its text, and the ID check
			// below still runs.
			if (!m_KyujitsuCalendarCodeCondition.Validate()) invalidMessage.AppendLine(m_KyujitsuCalendarCodeCondition.GetInvalidMessage());

			//必須および属性エラーチェック
			try {
				// Passes the ID twice, with true between them. Any TormetoBEException is caught
				// and becomes one more message line instead of leaving the method.
				TORMETO.BaseFramework.BEHolidayCalendar.ValidateId(this.KyujitsuCalendarId, true, this.KyujitsuCalendarId);
			} catch (TormetoBEException af) {
				invalidMessage.AppendLine(af.Message);
			}

			// Any appended line makes the length positive. If only the code check fails, its
			// single line is enough to give false.
			if (0 < invalidMessage.Length) {
				this.m_InvalidMessage = invalidMessage.ToString();
				return false;
			} else return true;
		}
	}
}
