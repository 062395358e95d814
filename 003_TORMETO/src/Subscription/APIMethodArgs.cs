using System;

namespace TORMETO.Subscription
{
	#region -- FindLicenseMethodArgs --

	/// <summary>
	/// FindLicense APIの引数クラス。
	/// </summary>
	[Serializable]
	public class FindLicenseMethodArgs
	{
		/// <summary>
		/// アプリケーションIDを取得または設定します。
		/// </summary>
		public string AppId { get; set; }

		/// <summary>
		/// アプリケーションエイリアスを取得または設定します。
		/// </summary>
		public string AppAlias { get; set; }
	}

	#endregion

	#region -- GetNotifyMessagesCountMethodArgs --

	/// <summary>
	/// GetNotifyMessagesCount APIの引数クラス。
	/// </summary>
	[Serializable]
	public class GetNotifyMessagesCountMethodArgs
	{
		/// <summary>
		/// アプリケーションIDを取得または設定します。
		/// </summary>
		public string AppId { get; set; }

		/// <summary>
		/// アプリケーションエイリアスを取得または設定します。
		/// </summary>
		public string AppAlias { get; set; }
	}
	#endregion

	#region -- ValidateTicketMethodArgs --

	/// <summary>
	/// ValidateTicket APIの引数クラス。
	/// </summary>
	[Serializable]
	public class ValidateTicketMethodArgs
	{
		/// <summary>
		/// アプリケーションIDを取得または設定します。
		/// </summary>
		public string AppId { get; set; }

		/// <summary>
		/// アプリケーションエイリアスを取得または設定します。
		/// </summary>
		public string AppAlias { get; set; }

		/// <summary>
		/// コンピュータのフィンガープリントを取得または設定します。
		/// </summary>
		public string Fingerprint { get; set; }

		/// <summary>
		/// チケット認証をする間隔を取得または設定します。
		/// </summary>
		public int CacheValidDays { get; set; } = SubscriptionLicense.WebAuthCacheValidDays;
	}

	#endregion

	#region -- RegisterTicketMethodArgs --

	/// <summary>
	/// RegisterTicket APIの引数クラス。
	/// </summary>
	[Serializable]
	public class RegisterTicketMethodArgs
	{
		/// <summary>
		/// アプリケーションIDを取得または設定します。
		/// </summary>
		public string AppId { get; set; }

		/// <summary>
		/// アプリケーションエイリアスを取得または設定します。
		/// </summary>
		public string AppAlias { get; set; }

		/// <summary>
		/// コンピュータのフィンガープリントを取得または設定します。
		/// </summary>
		public string Fingerprint { get; set; }
	}
	#endregion
}
