/*
 * Holds one module's license state as a serializable entity and derives answers from it.
 * ContainsOption hands the comma-separated Options string to AppOptionHelper for the lookup.
 * ClearLicense blanks the module key and every option key but keeps Status and CalCount. The
 * instance CalculateCalCount passes Status, IsSubscriptionLicense and CalCount to a static rule
 * that code in the same assembly can also call directly.
 */
using System;
using System.Collections.Generic;

namespace TORMETO.BaseFramework
{
    /// <summary>
    /// アプリケーションモジュールのライセンス情報
    /// </summary>
    [Serializable]
    public class BECommonModuleInfo : BusinessEntityBase
    {
        #region コンストラクタ
        /// <summary>
        /// 新しいインスタンスを作成します。
        /// </summary>
        public BECommonModuleInfo()
        {
            // Strings start empty and OptionLicenses starts as an empty list, so a new instance
            // can be used without null checks; Status, CalCount and IsSubscriptionLicense keep
            // their type defaults.
            this.ModuleName = string.Empty;
            this.AppName = string.Empty;
            this.License = string.Empty;
            this.Options = string.Empty;
            this.OptionLicenses = new List<BECommonOptionLicense>();
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// モジュール名
        /// </summary>
        [ToStringParameter]
        public string ModuleName { get; set; }

        /// <summary>
        /// モジュールのアプリケーション名称
        /// </summary>
        [ToStringParameter]
        public string AppName { get; set; }

        /// <summary>
        /// ライセンスキー（ユーザ入力）
        /// </summary>
        public string License { get; set; }

        /// <summary>
        /// 活性状態
        /// </summary>
        [ToStringParameter]
        public EditionStatus Status { get; set; }

        /// <summary>
        /// 同時起動数（サブスク型の場合に使用）
        /// </summary>
        [ToStringParameter]
        public int CalCount { get; set; }

        /// <summary>
        /// サブスク型ライセンス
        /// </summary>
        [ToStringParameter]
        public bool IsSubscriptionLicense { get; set; }

        /// <summary>
        /// モジュールのオプション（カンマ区切り）
        /// </summary>
        public string Options { get; set; }

        /// <summary>
        /// モジュールのオプションＯＰ
        /// </summary>
        public List<BECommonOptionLicense> OptionLicenses { get; set; }
        #endregion

        #region メソッド
        /// <summary>
        /// モジュールのオプションにオプションが含まれているかどうかを判定する
        /// </summary>
        /// <param name="option">オプション文字列</param>
        public bool ContainsOption(string option)
        {
            // A new helper is built from the current Options on every call, so any change to
            // Options is seen at once.
            return new AppOptionHelper(this.Options).ContainsOption(option);
        }

        /// <summary>
        /// ライセンスキーを消去する（状態と同時起動数は残す）
        /// </summary>
        public void ClearLicense()
        {
            this.License = string.Empty;
            // OptionLicenses has a public setter and may have been set to null, so the loop is
            // guarded.
            if (this.OptionLicenses != null)
            {
                this.OptionLicenses.ForEach(beOptionLicense => beOptionLicense.License = string.Empty);
            }
        }

        /// <summary>
        /// 同時起動数を計算する。
        /// </summary>
        /// <returns>計算した同時起動数</returns>
        public int CalculateCalCount()
        {
            return CalculateCalCount(this.Status, this.IsSubscriptionLicense, this.CalCount);
        }

        /// <summary>
        /// 同時起動数を計算する。
        /// </summary>
        /// <remarks>
        /// 利用不可能な場合は0。サブスク型の場合は認証サーバから取得した値。
        /// それ以外は0（エディション・モジュールのキーを検証するテンプレートが無いため、キーは数えない）。
        /// </remarks>
        internal static int CalculateCalCount(EditionStatus status, bool isSubscriptionLicense, int calCount)
        {
            // Status is checked first. A NotAvailable module with IsSubscriptionLicense true and
            // CalCount 5 still yields 0, an available subscription module with CalCount 5 yields
            // 5, and any other available module yields 0.
            if (status == EditionStatus.NotAvailable)
            {
                return 0;
            }
            if (isSubscriptionLicense)
            {
                return calCount;
            }
            return 0;
        }
        #endregion
    }
}
