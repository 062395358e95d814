using System;
using TORMETO.BaseFramework;

namespace TORMETO.Subscription
{
	/// <summary>
	/// MLC（マイライセンスコントローラー）から返却されるライセンスの情報。<br/>
	/// </summary>
	[Serializable]
	public class SubscriptionLicense
    {
		/// <summary>
		/// Web認証のキャッシュ有効日数。
		/// </summary>
		public const int WebAuthCacheValidDays = 14;

		/// <summary>
		/// ライセンス有効期限までの残り日数で通知を開始する日数。
		/// 契約型ライセンスの場合。
		/// </summary>
		private const int NotifyRemainDaysSubscription = 30;

		/// <summary>
		/// ライセンス有効期限までの残り日数で通知を開始する日数。
		/// 企業内利用許諾型ライセンスの場合。
		/// </summary>
		private const int NotifyRemainDaysVisitorUse = 10;

		#region -- License Member Variables --

		/// <summary>
		/// 発行された「製品キー」。<br/>
		/// 表示例：「○○-○○○-○○○-○○」
		/// </summary>
		public string ProductKey { get; set; }

		/// <summary>
		/// 製品タイトルの商品名。<br/>
		/// </summary>
		public string ProductType { get; set; }

		/// <summary>
		/// PCA社内で管理しているアプリケーションID。<br/>
		/// 表示例：MK
		/// </summary>
		public string AppId { get; set; }

		/// <summary>
		/// PCA社内で管理しているアプリケーション名称。<br/>
		/// 例：MS
		/// </summary>
		public string AppAlias { get; set; }

		/// <summary>
		/// PCA社内で管理しているアプリケーションモジュール。<br/>
		/// 表示例：MK
		/// </summary>
		public string AppModule { get; set; }

		/// <summary>
		/// オプションID。
		/// </summary>
		public string OptionId { get; set; }

		/// <summary>
		/// 製品に搭載されているモジュールの名称。<br/>
		/// </summary>
		public string AppName { get; set; }

		/// <summary>
		/// ライセンスのタイプ。<br/>
		/// </summary>
		public LMLicenseType LicenseType { get; set; }

		/// <summary>
		///企業内利用許諾型ライセンスのステータスを表す値を取得または設定します。
		/// </summary>
		public LMLicenseStatus LicenseStatus { get; set; }

		/// <summary>
		/// 契約形態名称。<br/>
		/// </summary>
		public string ContractTypeName { get; set; }

		/// <summary>
		/// 発行されたシリアル番号。<br/>
		/// </summary>
		public string SerialNumber { get; set; }

		/// <summary>
		/// 接続数。
		/// </summary>
		public int CalNumber { get; set; }

		/// <summary>
		/// ライセンスの開始日。<br/>
		/// </summary>
		public IntDate StartDate { get; set; }

		/// <summary>
		/// ライセンスの終了日。<br/>
		/// </summary>
		public IntDate EndDate { get; set; }

		/// <summary>
		/// キャッシュの取得日時を取得します。
		/// </summary>
		public DateTime UpdateTime { get; set; }

        #endregion

        /// <summary>
        /// キャッシュの有効日数を超えた経過時間を取得します。期限内の場合は <see cref="TimeSpan.Zero"/> です。
        /// </summary>
        public TimeSpan ExpiredCacheElapsed
        {
            get
            {
				// Only WebAuth licenses have a cache age limit. Other types always report
				// zero.
				if (this.LicenseType == LMLicenseType.WebAuth)
                {
					var cacheElapsed = DateTime.Now - this.UpdateTime;
					// The comparison is strict and uses local time. A cache exactly 14 days old is
					// still valid, while 14 days and 1 second returns that full elapsed span.
					if (TimeSpan.FromDays(WebAuthCacheValidDays) < cacheElapsed)
					{
						return cacheElapsed;
					}
				}

				return TimeSpan.Zero;
			}
        }

		/// <summary>
		/// 使用の可否を取得します。
		/// </summary>
		public LMLicenseUsageStatus UsageStatus
        {
            get
            {
				// キャッシャ切れのチェック
				if(this.ExpiredCacheElapsed != TimeSpan.Zero)
                {
					return LMLicenseUsageStatus.ExpiredCache;
                }

				// ライセンスが無効の場合 (読み取れなかったステータスも有効ではない)
				if (this.LicenseStatus != LMLicenseStatus.Valid)
                {
					return LMLicenseUsageStatus.Disable;
				}

				// ライセンス情報から抽出した 「ライセンスの終了日」 が未設定の場合
				if (this.EndDate.IsEmpty())
                {
					return LMLicenseUsageStatus.Valid;
				}

				// ライセンス情報から抽出した「ライセンスの終了日」 が すでにプログラム実行日の昨日以前の場合
				if (this.EndDate < IntDate.Today)
                {
					return LMLicenseUsageStatus.Lapse;
				}

				// ライセンス情報から抽出した「ライセンスの終了日」 が 
				// "ライセンスの残日数の通知開始日数" 内に収まっている場合
				if (this.LicenseType == LMLicenseType.VisitorUse)
                {
					// The threshold is inclusive. With 10 days, an end date 10 days from today
					// notifies while 11 days does not. The day-of-expiry case, 0 days, also
					// notifies.
					if ((this.EndDate - DateTime.Today).Days <= NotifyRemainDaysVisitorUse)
					{
						return LMLicenseUsageStatus.NotifyRemainDays;
					}
				}
                else
                {
					// Every type other than VisitorUse uses the 30-day threshold.
					if ((this.EndDate - DateTime.Today).Days <= NotifyRemainDaysSubscription)
					{
						return LMLicenseUsageStatus.NotifyRemainDays;
					}
				}

				return LMLicenseUsageStatus.Valid;
			}
        }

		/// <summary>
		/// ライセンスを使用できるか取得します。
		/// </summary>
		public bool CanUse
        {
            get
            {
				switch (this.UsageStatus)
				{
					// The notice period is still valid. A stale cache blocks use until the
					// licence is checked again, as Disable and Lapse do.
					case LMLicenseUsageStatus.NotifyRemainDays:
					case LMLicenseUsageStatus.Valid:
						return true;
					default:
						return false;
				}
			}
        }
    }
}
