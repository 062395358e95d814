using System;

namespace TORMETO.Subscription
{
	/// <summary>
	/// サーバーから取得したお知らせメッセージ件数を表現するクラス。
	/// </summary>
	[Serializable]
	public class NotifyMessagesCount
	{
		/// <summary>
		/// メッセージの件数を表わす値を取得または設定します。
		/// </summary>
		public int Count { get; set; }

		/// <summary>
		/// 未読メッセージの件数を表わす値を取得または設定します。
		/// </summary>
		public int UnReadCount { get; set; }

		/// <summary>
		/// お知らせメッセージの一覧ページのURLを取得または設定します。
		/// </summary>
		public string NotifyPageUrl { get; set; }
	}
}
