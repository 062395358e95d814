using System;
using System.Xml.Serialization;
using TORMETO.ApplicationIntegration;
using TORMETO.BaseFramework;
using TORMETO.Pelrinix.Tools;
using TORMETO.Pelrinix.BusinessEntity;

namespace TORMETO.Pelrinix.Integration
{
	/// <summary>
	/// 休日カレンダー情報を表すビジネスエンティティです。
	/// </summary>
	[Serializable]
	public class BEHolidayCalendar : BusinessEntityBase
	{
		// プロパティ

		/// <summary>
		/// ＩＤプロパティ
		/// </summary>
		public int KyujitsuCalendarId { get; set; }

		/// <summary>
		/// コードプロパティ
		/// </summary>
		public string KyujitsuCalendarCode { get; set; }

		/// <summary>
		/// 名称プロパティ
		/// </summary>
		public string KyujitsuCalendarMei { get; set; }

		/// <summary>
		/// 更新日プロパティ
		/// </summary>
		public DateTime KyujitsuCalendarKosinbi { get; set; }

		/// <summary>
		/// 休日カレンダー情報ビジネスクラスのコンストラクタです。
		/// </summary>
		public BEHolidayCalendar()
		{
			this.KyujitsuCalendarId = 0;
			this.KyujitsuCalendarCode = string.Empty;
			this.KyujitsuCalendarMei = string.Empty;
			// The update date defaults to the time the object is built. The other fields start at
			// zero or an empty string.
			this.KyujitsuCalendarKosinbi = DateTime.Now;
		}
	}
}
